/*
 * Builds a GRID group of up to four gateways around the gateway passed to the constructor, which
 * always holds channel 0. After the form is shown, IPv4 discovery reports gateways on a background
 * thread. Each one is probed and read there, then passed to renewList on the UI thread, which puts
 * it in a channel slot of LinkedG or in FreeG. Join, Leave and the move buttons only rearrange
 * LinkedG and FreeG and redraw through showListView. No device is written until Apply, which
 * settles the group key, writes each linked device and resets free ones that belong to the group.
 */
namespace mivanor.jalrevo.configurator.gateways.subforms {
    using mivanor.jalrevo.configurator.util;
    using mivanor.jalrevo.dali;
    using mivanor.jalrevo.dali.api;
    using mivanor.jalrevo.dali.config;
    using mivanor.jalrevo.implement.smpip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Channel 0 is always the gateway passed in; channels 1 to 3 are slots that discovered
    /// gateways can fill. LinkedG index equals the channel number.
    /// </summary>
    public class LORBETOR4IPLinkGRIDDevices : Form, LanguagChangable {

        private IContainer components;
        /// <summary>
        /// The main gateway. Apply changes its cached device information, and so do the channel
        /// count changes in the constructor and Cancel.
        /// </summary>
        private MivanorGateway gateway;
        private Button btnApply;
        private Button btnCAN;
        private ListView joinedList;
        private ColumnHeader clHeaderJ1;
        private ColumnHeader clHeaderJ2;
        private ColumnHeader clHeaderJ3;
        private ColumnHeader clHeaderJ4;
        private Button btnJoin;
        private Button btnLeave;
        private Button btnMVDwn;
        private Button btnMVup;
        private GroupBox gbJnGwy;
        private GroupBox gbAvaGWY;
        private ListView avaiList;
        private ColumnHeader clHeaderA1;
        private ColumnHeader clHeaderA2;
        private ColumnHeader clHeaderA3;
        private ColumnHeader clHeaderA4;
        public TextBox grGrp;
        private Label lbGRIDGrp;

        /// <summary>
        /// Created in the constructor, started when the form is shown and stopped when it closes.
        /// Its results arrive through IPV4SearchFoundCallback.
        /// </summary>
        private IPV4Discoverer V4Discover;
        /// <summary>
        /// LinkedG is padded to this length, and the channel bounds checks below use LinkedG.Count.
        /// </summary>
        private static int MAXDALI_CHANNELS = 4;
        /// <summary>
        /// The main gateway's channel count as read at open. It is kept so Cancel can restore it
        /// after the constructor overwrites it with 4.
        /// </summary>
        private uint foundMaxChannel;

        /// <summary>
        /// Every gateway accepted by renewList, used to reject repeats by UUID. The main gateway
        /// itself is never added.
        /// </summary>
        public List<MivanorGateway> FoundGateways = new List<MivanorGateway>();
        /// <summary>
        /// Has four entries once the constructor has run. Join, Leave and the move buttons only set
        /// or swap entries and never add or remove any, so the count stays four.
        /// </summary>
        public List<MivanorGateway> LinkedG = new List<MivanorGateway>();
        /// <summary>
        /// Discovered gateways that are not in a slot. avaiList is rebuilt from this list in order,
        /// so a row index there is an index here.
        /// </summary>
        public List<MivanorGateway> FreeG = new List<MivanorGateway>();

        /// <summary>
        /// Default texts keyed by id. changeLanguageTextAtPost passes the set to the language tool,
        /// then reads msgK2 to msgK5 for the joined list headers and msgK1 and msgK3 to msgK5 for
        /// the available list, so both lists share the name, IP and UUID texts.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK1", "GRID Group"  },
            { "msgK2", "Channel"  },
            { "msgK3", "Name"  },
            { "msgK4", "IP"  },
            { "msgK5", "UUID"  }
        };

        /// <summary>
        /// InitializeComponent must run first, because changeLanguageTextAtPost writes to the
        /// column headers it creates.
        /// </summary>
        public LORBETOR4IPLinkGRIDDevices(MivanorGateway gw) {
            this.InitializeComponent();
            this.changeLanguageTextAtPost();
            this.gateway = gw;
            
            this.V4Discover = new IPV4Discoverer(true, CommonAttributes.DefaultUserPassword);

            this.grGrp.Text = gw.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey.ToString();

            // Forced to 4 so showListView draws every slot. Apply overwrites it with the real
            // count before sending; Cancel puts back the count found here.
            foundMaxChannel = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel;
            gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 4;

            // Null marks an empty channel; the list must have exactly one entry per channel so an
            // index equals a channel ID.
            while (this.LinkedG.Count < MAXDALI_CHANNELS) {
                this.LinkedG.Add(null);
            }
            // Slot 0 is set after padding, so the list already has its full length when the main
            // gateway is placed and before any discovery result is sorted.
            this.LinkedG[0] = gateway;
        }

        /// <summary>
        /// The first column differs between the two lists: the joined list shows the channel and
        /// the available list shows each device's own group key.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GatewayV4GRIDLink");
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "GatewayV4GRIDLink");

            clHeaderJ1.Text = this.suplTexts["msgK2"];
            clHeaderJ2.Text = this.suplTexts["msgK3"];
            clHeaderJ3.Text = this.suplTexts["msgK4"];
            clHeaderJ4.Text = this.suplTexts["msgK5"];

            clHeaderA1.Text = this.suplTexts["msgK1"];
            clHeaderA2.Text = this.suplTexts["msgK3"];
            clHeaderA3.Text = this.suplTexts["msgK4"];
            clHeaderA4.Text = this.suplTexts["msgK5"];
        }

        /// <summary>
        /// Writes channel, name, active IP and UUID into an existing row. The UUID is two hex parts
        /// joined by a dot, for example DeviceUUID1 0x1A and DeviceUUID2 0x3 give 1A.03.
        /// </summary>
        private void setGatewayTexts(ListViewItem itm, int gno, MivanorGateway g) {
            ControlDeviceInformation cdf = g.Cache.DeviceInformation;


            // Pads the item to four columns so the indexed writes below cannot go out of range.
            while(itm.SubItems.Count < 4)
                itm.SubItems.Add("");

            itm.SubItems[0].Text = gno.ToString();
            itm.SubItems[1].Text = cdf.DeviceName;
            itm.SubItems[2].Text = cdf.LORBETOR4Extend.ActiveConnectionIP;
            itm.SubItems[3].Text = cdf.DeviceUUID1.ToString("X2") + "." + cdf.DeviceUUID2.ToString("X2");
        }

        /// <summary>
        /// Sorts a newly discovered gateway into a channel slot or the free list. It ignores the
        /// main gateway itself and duplicates by UUID.
        /// </summary>
        private void renewList(MivanorGateway gt) {
            if (gt == null)
                return;

            ControlDeviceInformation cdf = this.gateway.Cache.DeviceInformation;
            ControlDeviceInformation cdg = gt.Cache.DeviceInformation;

            // Compares both UUID parts against the main gateway, which would otherwise show up as
            // a free gateway next to its own slot 0.
            if (cdg.DeviceUUID1 == cdf.DeviceUUID1 && cdg.DeviceUUID2 == cdf.DeviceUUID2)
                return;
            
            bool isNew = true;
        
            // IPV4SearchFoundCallback has already checked for repeats, but it did so on the
            // discovery thread before this call. Repeating the check here on the UI thread stops a
            // gateway that is reported twice in quick succession from being added twice.
            for (int i = 0; i < this.FoundGateways.Count; i++) {
                if (this.FoundGateways[i] != null) {
                    // Every known gateway's connection is closed on each pass, not only the
                    // matching one.
                    this.FoundGateways[i].closeConnection();
                    ControlDeviceInformation cdex = this.FoundGateways[i].Cache.DeviceInformation;

                    if (cdg.DeviceUUID1 == cdex.DeviceUUID1 && cdg.DeviceUUID2 == cdex.DeviceUUID2)
                        isNew = false;
                }
            }

            if (!isNew)
                return;

            this.FoundGateways.Add(gt);
            
            // The device takes its stored channel again only if it shares the main group key, the
            // channel is 1 to 3, and that slot is still empty. Otherwise it is free.
            if (cdg.LORBETOR4Extend.GRIDGroupKey == cdf.LORBETOR4Extend.GRIDGroupKey && cdg.LORBETOR4Extend.GRIDChannelID > 0 && cdg.LORBETOR4Extend.GRIDChannelID < LinkedG.Count
                 && this.LinkedG[(int)cdg.LORBETOR4Extend.GRIDChannelID] == null) {

                this.LinkedG[(int)cdg.LORBETOR4Extend.GRIDChannelID] = gt;
            }
            else {
                // A device with the main key and channel 2 lands here if LinkedG[2] is already
                // taken. Any device with another key, or with channel 0, also lands here.
                this.FreeG.Add(gt);
            }

            // Each accepted gateway triggers a full redraw of both lists.
            this.showListView();
        }

        /// <summary>
        /// Row 0 is written twice, first for the main gateway and then by the loop from LinkedG[0],
        /// which holds the same gateway.
        /// </summary>
        private void showListView() {
            // BeginUpdate and EndUpdate bracket the whole redraw, so both lists are painted once
            // at the end.
            this.joinedList.BeginUpdate();
            this.avaiList.BeginUpdate();

            ListViewItem itm;
            if (this.joinedList.Items.Count > 0)
                itm = this.joinedList.Items[0];
            else
                itm = this.joinedList.Items.Add("0");

            this.setGatewayTexts(itm, 0, this.gateway);

            // This count must not exceed LinkedG.Count, because LinkedG[i] is read for each i. The
            // constructor sets it to 4 for this reason.
            uint max = this.gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel;
            for (int i = 0; i < max; i++) {
                int count = this.joinedList.Items.Count;
                itm = null;

                // Rows are added only when needed and never removed, so the joined list keeps one
                // row per channel across redraws and a row index equals a channel.
                if (i >= count) {
                    itm = this.joinedList.Items.Add(i.ToString());
                }
                else {
                    itm = this.joinedList.Items[i];
                }

                if (itm != null) {
                    itm.Tag = this.LinkedG[i];

                    if (itm.Tag == null) {
                        // Empty slot: every column is cleared, including the channel number.
                        itm.SubItems.Clear();
                    }
                    else {
                        this.setGatewayTexts(itm, i, this.LinkedG[i]);
                    }
                }
            }

            // Unlike the joined list, this list is cleared and rebuilt each time, with one row per
            // FreeG entry.
            this.avaiList.Items.Clear();
            for (int i = 0; i < this.FreeG.Count; i++) {
                ControlDeviceInformation cdf = this.FreeG[i].Cache.DeviceInformation;

                itm = this.avaiList.Items.Add(cdf.LORBETOR4Extend.GRIDGroupKey.ToString());
                itm.Tag = this.FreeG[i];

                itm.SubItems.Add(cdf.DeviceName);
                itm.SubItems.Add(cdf.LORBETOR4Extend.ActiveConnectionIP);
                itm.SubItems.Add(cdf.DeviceUUID1.ToString("X2") + "." + cdf.DeviceUUID2.ToString("X2"));
            }

            this.joinedList.EndUpdate();
            this.avaiList.EndUpdate();
        }

        /// <summary>
        /// Apply. While a free gateway still claims the main group key as a master (channel 0), the
        /// key is bumped. This is repeated once per free gateway, so each bump can be checked
        /// again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            // The key before any bump. The last loop needs it to find free gateways that were
            // members of the old group.
            var oldGroupKey = this.gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey;

            // find a new group no. for free G
            for(int i = 0; i < this.FreeG.Count; i++) {
                // Example: the main key is 5 and there are free masters on keys 5 and 6. The first
                // pass moves the key to 6 and the second to 7; with two free gateways there are no
                // more passes.
                for (int c = 0; c < this.FreeG.Count; c++) {
                    if (this.gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey == this.FreeG[c].Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey 
                            && this.FreeG[c].Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID == 0) {
                        this.gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey ++;
                        break;
                    }
                }
            }

            // Example: slots [main, empty, X, empty] give grp 3. With no linked members grp stays
            // 0, and the master then gets a count of 0.
            int grp = 0;

            // Slot 0 is skipped here. The main gateway keeps its channel, and its key is the one
            // the bump loop left; it gets only its count in the next loop.
            for (int i = 1; i < this.LinkedG.Count; i++) {
                if (this.LinkedG[i] != null) {
                    // grp is one past the highest filled channel, so a gap between channels still
                    // counts the empty slot.
                    grp = i + 1;
                    this.LinkedG[i].Cache.DeviceInformation.USB_GRID_Enabled = true;
                    this.LinkedG[i].Cache.DeviceInformation.BLE_GRIDEvt_Enabled = true;
                    this.LinkedG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey;
                    this.LinkedG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID = (ushort)i;
                }
            }

            // Runs after the previous loop so grp is final before the master is written. Slot 0
            // comes first, so the master is updated before its members.
            for (int i = 0; i < this.LinkedG.Count; i++) {
                if (this.LinkedG[i] != null) {
                    if(i == 0) {
                        // Only the master gets the channel count; every other member is written 1.
                        this.LinkedG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = (ushort)grp;
                    }
                    else {
                        this.LinkedG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 1;
                    }

                    // Each device is taken online and its connection tested before writing. Only
                    // members are closed afterwards; the main gateway stays online.
                    this.LinkedG[i].setOnline();
                    this.LinkedG[i].testConnection(1000);
                    this.LinkedG[i].SmartEngineV4.updateCloudAndGRIDParameters(this.LinkedG[i].Cache.DeviceInformation);
                    this.LinkedG[i].SmartEngineV4.updateDeviceParameters(this.LinkedG[i].Cache.DeviceInformation);

                    if (i > 0) {
                        this.LinkedG[i].closeConnection();
                        this.LinkedG[i].setOffline();
                    }
                }
            }

            // Free gateways still holding the final group key, or the previous key as a non-master
            // member, are reset to no group and written back. This removes the ones taken out of
            // the group.
            for (int i = 0; i < this.FreeG.Count; i++) {
                // This runs after the key bump, so a free member with the old key is also reset;
                // a free master with the old key is left alone.
                if (this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey == this.gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey
                        || (this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey == oldGroupKey
                            && this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID != 0)) {
                    this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey = 0;
                    this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID = 0;
                    this.FreeG[i].Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 0;
                    this.FreeG[i].Cache.DeviceInformation.USB_GRID_Enabled = false;
                    this.FreeG[i].Cache.DeviceInformation.BLE_GRIDEvt_Enabled = false;

                    this.FreeG[i].setOnline();
                    this.FreeG[i].testConnection(1000);
                    this.FreeG[i].SmartEngineV4.updateCloudAndGRIDParameters(this.FreeG[i].Cache.DeviceInformation);
                    this.FreeG[i].SmartEngineV4.updateDeviceParameters(this.FreeG[i].Cache.DeviceInformation);
                    this.FreeG[i].closeConnection();
                    this.FreeG[i].setOffline();

                }
            }

            // Close also raises FormClosing, which stops the discovery search.
            this.Close();
        }

        /// <summary>
        /// Cancel writes no device. It only restores the main gateway's cached channel count before
        /// closing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = foundMaxChannel;
            this.Close();
        }

        /// <summary>
        /// Starting the search here means the form's handle already exists when a callback calls
        /// Invoke.
        /// </summary>
        private void LORBETOR4IPLinkGRIDDevices_Shown(object sender, EventArgs e) {
            if (this.V4Discover != null)
                this.V4Discover.startSearchLORBETOR4SimpleIPServer(this.IPV4SearchFoundCallback);
        }

        /// <summary>
        /// Runs on the discovery thread. Device I/O happens here, and only the list update is
        /// marshalled to the UI thread.
        /// </summary>
        private void IPV4SearchFoundCallback(MivanorGateway gt) {
            if (gt == null)
                return;

            // A snapshot copy is used because FoundGateways is changed on the UI thread.
            foreach(MivanorGateway g in this.FoundGateways.ToList()) {
                if (g.Cache.DeviceInformation.DeviceUUID1 == gt.Cache.DeviceInformation.DeviceUUID1
                    && g.Cache.DeviceInformation.DeviceUUID2 == gt.Cache.DeviceInformation.DeviceUUID2)
                    return;
            }

            // The device is online only long enough to run the three reads in order, and is taken
            // offline again before it is listed.
            gt.setOnline();
            TestConnectionResult r = gt.testConnection(1000);

            bool res = false;
            // LOGIN_REQUIRED still allows reading here; any other result drops the device without
            // listing it.
            if(r == TestConnectionResult.LOGIN_REQUIRED || r == TestConnectionResult.PASSED) {
                gt.SmartEngineV4.readDeviceInformation(gt.Cache.DeviceInformation);
                gt.SmartEngineV4.readEthernetParameters(gt.Cache.DeviceInformation);
                gt.SmartEngineV4.readCloudAndGRIDParameters(gt.Cache.DeviceInformation);
                res = true;
            }

            gt.closeConnection();
            gt.setOffline();

            if (!res)
                return;


            // Invoke blocks the discovery thread until renewList has run on the UI thread.
            this.Invoke((Action)delegate {
                this.renewList(gt);
            });
        }

        /// <summary>
        /// Both Apply and Cancel call Close, so the search stops on either path as well as when the
        /// window is shut.
        /// </summary>
        private void LORBETOR4IPLinkGRIDDevices_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.V4Discover != null)
                this.V4Discover.stopSearch();
        }



        /// <summary>
        /// Join. The device goes back to its stored channel if that slot is free, otherwise to the
        /// first empty slot. With all slots full nothing happens.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e) {
            ListView.SelectedIndexCollection itms = this.avaiList.SelectedIndices;

            if (itms == null || itms.Count == 0)
                return;

            // MultiSelect is off, so the first selected index is the only one.
            int ind = itms[0];

            // Returns if the row index is not a valid index into FreeG.
            if (ind < 0 || ind >= this.FreeG.Count)
                return;

            MivanorGateway gt = this.FreeG[ind];
            ControlDeviceInformation cdf = gt.Cache.DeviceInformation;

            // Channel 0 is excluded, so a gateway stored as a master never reclaims a slot by
            // channel. It falls through to the first empty slot instead.
            if (cdf.LORBETOR4Extend.GRIDChannelID > 0 && cdf.LORBETOR4Extend.GRIDChannelID < this.LinkedG.Count) {
                int ch = (int)cdf.LORBETOR4Extend.GRIDChannelID;
                if (this.LinkedG[ch] == null) {
                    this.LinkedG[ch] = gt;
                    // avaiList rows match FreeG order, since showListView rebuilds them from it,
                    // so the selected index picks the right gateway.
                    this.FreeG.Remove(gt);
                    this.showListView();
                    return;
                }
            }

            // Starts at 0, but slot 0 always holds the main gateway, so only slots 1 to 3 can
            // match.
            for (int i = 0; i < this.LinkedG.Count; i++) {
                if (this.LinkedG[i] == null) {
                    this.LinkedG[i] = gt;
                    this.FreeG.Remove(gt);
                    this.showListView();
                    return;
                }
            }
        }

        /// <summary>
        /// Move Down swaps the selected slot with the one below, empty or not, so a member can move
        /// into an empty slot. Apply later writes the new index as its channel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            ListView.SelectedIndexCollection itms = this.joinedList.SelectedIndices;

            if (itms == null || itms.Count == 0)
                return;

            int ind = itms[0];

            // Row 0 is the main gateway and cannot move; the last row has nowhere lower to go.
            if (ind <= 0)
                return;

            // With four slots, row 2 is the last one that can move down, swapping with row 3.
            if (ind >= this.LinkedG.Count - 1)
                return;


            MivanorGateway gt = this.LinkedG[ind + 1];
            this.LinkedG[ind + 1] = this.LinkedG[ind];
            this.LinkedG[ind] = gt;

            this.showListView();
        }

        /// <summary>
        /// Move Up swaps the selected slot with the one above, empty or not, so rows 2 and 3 can
        /// move and row 2 goes to row 1.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            ListView.SelectedIndexCollection itms = this.joinedList.SelectedIndices;

            if (itms == null || itms.Count == 0)
                return;

            int ind = itms[0];

            // Row 1 cannot move up, because that would swap it with the main gateway in row 0.
            if (ind <= 1)
                return;

            if (ind >= this.LinkedG.Count)
                return;

            MivanorGateway gt = this.LinkedG[ind - 1];
            this.LinkedG[ind - 1] = this.LinkedG[ind];
            this.LinkedG[ind] = gt;

            this.showListView();
        }

        /// <summary>
        /// Leave appends the gateway to FreeG, so it appears as the last row of the available list.
        /// Its device is reset only if Apply's final loop matches its cached key.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e) {
            ListView.SelectedIndexCollection itms = this.joinedList.SelectedIndices;

            if (itms == null || itms.Count == 0)
                return;

            int ind = itms[0];

            // The main gateway at row 0 cannot leave. An empty slot is ignored.
            if (ind <= 0 || ind >= this.LinkedG.Count)
                return;

            MivanorGateway gt = this.LinkedG[ind];

            if (gt == null)
                return;

            this.LinkedG[ind] = null;
            this.FreeG.Add(gt);
            this.showListView();
        }

        /// <summary>
        /// Disposes the component container only when disposing is true and the container is set,
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two list views, the group key text box and the six buttons. It wires Apply,
        /// Cancel, Join, Leave, Move Up and Move Down to their handlers and hooks the Shown and
        /// FormClosing handlers. The handlers are named button1_Click and so on, not after their
        /// buttons.
        /// </summary>
        private void InitializeComponent() {
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCAN = new System.Windows.Forms.Button();
            this.joinedList = new System.Windows.Forms.ListView();
            this.clHeaderJ1 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderJ2 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderJ3 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderJ4 = new System.Windows.Forms.ColumnHeader();
            this.btnJoin = new System.Windows.Forms.Button();
            this.btnLeave = new System.Windows.Forms.Button();
            this.btnMVDwn = new System.Windows.Forms.Button();
            this.btnMVup = new System.Windows.Forms.Button();
            this.gbJnGwy = new System.Windows.Forms.GroupBox();
            this.grGrp = new System.Windows.Forms.TextBox();
            this.lbGRIDGrp = new System.Windows.Forms.Label();
            this.gbAvaGWY = new System.Windows.Forms.GroupBox();
            this.avaiList = new System.Windows.Forms.ListView();
            this.clHeaderA1 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderA2 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderA3 = new System.Windows.Forms.ColumnHeader();
            this.clHeaderA4 = new System.Windows.Forms.ColumnHeader();
            this.gbJnGwy.SuspendLayout();
            this.gbAvaGWY.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Location = new System.Drawing.Point(582, 426);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(140, 32);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCAN
            // 
            this.btnCAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCAN.Location = new System.Drawing.Point(12, 426);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new System.Drawing.Size(140, 32);
            this.btnCAN.TabIndex = 10;
            this.btnCAN.Text = "Cancel";
            this.btnCAN.UseVisualStyleBackColor = true;
            this.btnCAN.Click += new System.EventHandler(this.button2_Click);
            // 
            // joinedList
            // 
            this.joinedList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clHeaderJ1,
            this.clHeaderJ2,
            this.clHeaderJ3,
            this.clHeaderJ4});
            this.joinedList.FullRowSelect = true;
            this.joinedList.HideSelection = false;
            this.joinedList.Location = new System.Drawing.Point(6, 51);
            this.joinedList.MultiSelect = false;
            this.joinedList.Name = "joinedList";
            this.joinedList.Size = new System.Drawing.Size(698, 163);
            this.joinedList.TabIndex = 21;
            this.joinedList.UseCompatibleStateImageBehavior = false;
            this.joinedList.View = System.Windows.Forms.View.Details;
            // 
            // clHeaderJ1
            // 
            this.clHeaderJ1.Text = "Channel";
            this.clHeaderJ1.Width = 64;
            // 
            // clHeaderJ2
            // 
            this.clHeaderJ2.Text = "Name";
            this.clHeaderJ2.Width = 210;
            // 
            // clHeaderJ3
            // 
            this.clHeaderJ3.Text = "IP";
            this.clHeaderJ3.Width = 210;
            // 
            // clHeaderJ4
            // 
            this.clHeaderJ4.Text = "UUID";
            this.clHeaderJ4.Width = 280;
            // 
            // btnJoin
            // 
            this.btnJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJoin.Location = new System.Drawing.Point(728, 260);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(100, 32);
            this.btnJoin.TabIndex = 22;
            this.btnJoin.Text = "Join";
            this.btnJoin.UseVisualStyleBackColor = true;
            this.btnJoin.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnLeave
            // 
            this.btnLeave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeave.Location = new System.Drawing.Point(728, 194);
            this.btnLeave.Name = "btnLeave";
            this.btnLeave.Size = new System.Drawing.Size(100, 32);
            this.btnLeave.TabIndex = 23;
            this.btnLeave.Text = "Leave";
            this.btnLeave.UseVisualStyleBackColor = true;
            this.btnLeave.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnMVDwn
            // 
            this.btnMVDwn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMVDwn.Location = new System.Drawing.Point(728, 72);
            this.btnMVDwn.Name = "btnMVDwn";
            this.btnMVDwn.Size = new System.Drawing.Size(100, 32);
            this.btnMVDwn.TabIndex = 25;
            this.btnMVDwn.Text = "Move Down";
            this.btnMVDwn.UseVisualStyleBackColor = true;
            this.btnMVDwn.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnMVup
            // 
            this.btnMVup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMVup.Location = new System.Drawing.Point(728, 34);
            this.btnMVup.Name = "btnMVup";
            this.btnMVup.Size = new System.Drawing.Size(100, 32);
            this.btnMVup.TabIndex = 24;
            this.btnMVup.Text = "Move Up";
            this.btnMVup.UseVisualStyleBackColor = true;
            this.btnMVup.Click += new System.EventHandler(this.button4_Click);
            // 
            // gbJnGwy
            // 
            this.gbJnGwy.Controls.Add(this.grGrp);
            this.gbJnGwy.Controls.Add(this.lbGRIDGrp);
            this.gbJnGwy.Controls.Add(this.joinedList);
            this.gbJnGwy.Location = new System.Drawing.Point(12, 12);
            this.gbJnGwy.Name = "gbJnGwy";
            this.gbJnGwy.Size = new System.Drawing.Size(710, 220);
            this.gbJnGwy.TabIndex = 26;
            this.gbJnGwy.TabStop = false;
            this.gbJnGwy.Text = "Joined Gateways";
            // 
            // grGrp
            // 
            this.grGrp.BackColor = System.Drawing.Color.LightCyan;
            this.grGrp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grGrp.Location = new System.Drawing.Point(553, 20);
            this.grGrp.Name = "grGrp";
            this.grGrp.Size = new System.Drawing.Size(151, 23);
            this.grGrp.TabIndex = 23;
            // 
            // lbGRIDGrp
            // 
            this.lbGRIDGrp.Location = new System.Drawing.Point(6, 24);
            this.lbGRIDGrp.Name = "lbGRIDGrp";
            this.lbGRIDGrp.Size = new System.Drawing.Size(541, 16);
            this.lbGRIDGrp.TabIndex = 22;
            this.lbGRIDGrp.Text = "GRID Group Number:";
            this.lbGRIDGrp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAvaGWY
            // 
            this.gbAvaGWY.Controls.Add(this.avaiList);
            this.gbAvaGWY.Location = new System.Drawing.Point(12, 238);
            this.gbAvaGWY.Name = "gbAvaGWY";
            this.gbAvaGWY.Size = new System.Drawing.Size(710, 182);
            this.gbAvaGWY.TabIndex = 27;
            this.gbAvaGWY.TabStop = false;
            this.gbAvaGWY.Text = "Available Gateways";
            // 
            // avaiList
            // 
            this.avaiList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clHeaderA1,
            this.clHeaderA2,
            this.clHeaderA3,
            this.clHeaderA4});
            this.avaiList.FullRowSelect = true;
            this.avaiList.HideSelection = false;
            this.avaiList.Location = new System.Drawing.Point(6, 22);
            this.avaiList.MultiSelect = false;
            this.avaiList.Name = "avaiList";
            this.avaiList.Size = new System.Drawing.Size(698, 154);
            this.avaiList.TabIndex = 21;
            this.avaiList.UseCompatibleStateImageBehavior = false;
            this.avaiList.View = System.Windows.Forms.View.Details;
            // 
            // clHeaderA1
            // 
            this.clHeaderA1.Text = "GRID Group";
            this.clHeaderA1.Width = 120;
            // 
            // clHeaderA2
            // 
            this.clHeaderA2.Text = "Name";
            this.clHeaderA2.Width = 210;
            // 
            // clHeaderA3
            // 
            this.clHeaderA3.Text = "IP";
            this.clHeaderA3.Width = 210;
            // 
            // clHeaderA4
            // 
            this.clHeaderA4.Text = "UUID";
            this.clHeaderA4.Width = 280;
            //
            // LORBETOR4IPLinkGRIDDevices
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(840, 466);
            this.Controls.Add(this.gbAvaGWY);
            this.Controls.Add(this.gbJnGwy);
            this.Controls.Add(this.btnMVDwn);
            this.Controls.Add(this.btnMVup);
            this.Controls.Add(this.btnLeave);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.btnCAN);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LORBETOR4IPLinkGRIDDevices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GRID Channel Linking";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LORBETOR4IPLinkGRIDDevices_FormClosing);
            this.Shown += new System.EventHandler(this.LORBETOR4IPLinkGRIDDevices_Shown);
            this.gbJnGwy.ResumeLayout(false);
            this.gbJnGwy.PerformLayout();
            this.gbAvaGWY.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
