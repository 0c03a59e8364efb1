/*
 * Shows DALI bus traffic from the configured gateways in a list view and appends each queued event
 * to a CSV-style log file. Gateway callbacks enter through DALIEventListener, which only queues
 * messages under a lock on eventMsgs. A background thread started in the constructor wakes every
 * 100 ms and runs mnLoad_Tick, which drains the queue, formats each message into columns, logs it,
 * filters it, and marshals the accepted rows to the UI thread with Invoke. The checkbox handlers
 * copy their states into fields that this loop reads. setWorkingGateway must be called to attach
 * the listener, and clearing or toggling Active replaces the log file under the same lock.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using System.Dynamic;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.daliforms.others.dalidecode;
using mivanor.jalrevo.configurator.forms;
using mivanor.jalrevo.configurator.util;
using System.IO;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public partial class AGDALIMonitorForm : UserControl
    {

        /// <summary>
        /// Target of every formatted event line; null while logging is switched off. Clean Logs and
        /// Active close and recreate it under the eventMsgs lock, so the drain loop never writes to
        /// a stream that is being swapped.
        /// </summary>
        private FileStream logStream;

        [DllImport("user32.dll")]
        internal static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns the Logs folder under the company folder in the user's Personal folder, creating
        /// it first if it does not exist; DefaultLogFile calls it for each new log file.
        /// </summary>
        public static string DefaultLoggingDirectory()
        {
            string _defaultLogFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                + "\\" + CommonAttributes.DefaultCompany + "\\Logs";
            DirectoryInfo dirInfo = new DirectoryInfo(_defaultLogFolder);
            if (!dirInfo.Exists){
                dirInfo.Create();
            }
            return _defaultLogFolder;
        }

        public static string DefaultLogFile()
        {
            string _defaultLogFolder = DefaultLoggingDirectory();
            // "hh" is the 12-hour clock, so a file created at 15:04:05 gets "-030405" in its name.
            return _defaultLogFolder + "\\" + CommonAttributes.DefaultKeywork + "LOGS_" + DateTime.Now.ToString("yyyyMMdd-hhmmss") + ".logs";
        }

        /// <summary>
        /// Fixed display strings looked up by key; this file reads only msgK06 through msgK09.
        /// </summary>
        public Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            {"msgK01", "Source/Target"},
            {"msgK02", "Chnl.Dir.Serial"},
            {"msgK03", "Size [Data]"},
            {"msgK04", "Time"},
            {"msgK05", "Description"},
            {"msgK06", "Unknown"},
            {"msgK07", "Local Serial"},
            {"msgK08", "Error"},
            {"msgK09", "Count: "}
        };
        /// <summary>
        /// Filter flags mirrored from the checkboxes by mnCol_CheckedChanged and read by
        /// mnLoad_Tick on the background thread.
        /// </summary>
        bool mnCollision = true;
        bool mn1Byte = true;
        bool mn2Byte = true;
        bool mn3Byte = true;
        bool mn4Byte = true;
        bool mnSent = true;
        bool mnReceive = true;
        bool mnChange = true;
        bool mmActive = true;

        bool highlightlast = true;
        bool onlySelectedServers = true;

        /// <summary>
        /// Row cap for the list view; once it is exceeded, the oldest rows are removed first.
        /// </summary>
        int logMaxSize = 2000;

        /// <summary>
        /// Gateways that currently have this control's listener registered; null until
        /// setWorkingGateway runs.
        /// </summary>
        MivanorGateway[] daligateway;
        /// <summary>
        /// Queue filled by gateway callbacks and drained by the background loop. It is also the
        /// lock object that guards logStream replacement.
        /// </summary>
        List<AccessEventMesssage> eventMsgs = new List<AccessEventMesssage>();
        List<DateTime> eventTime = new List<DateTime>();

        /// <summary>
        /// Largest channel count across the gateways, never below 1; it decides how many of the
        /// four channel checkboxes are visible.
        /// </summary>
        int maxChannels = 1;
        /// <summary>
        /// Indexed by replied channel. Only the first four entries have checkboxes, so entries 4 to
        /// 63 stay true.
        /// </summary>
        bool[] DisplayChannels = new bool[64];
        /// <summary>
        /// Array order matches each box's Tag, so index i toggles DisplayChannels[i].
        /// </summary>
        AGCheckBox[] ChKDALIChanls;

        /// <summary>
        /// Doubles as the run flag for BKCheck: the loop continues while this field is non-null.
        /// </summary>
        Thread localThread = null;
        private int tmpcnt;

        public AGDALIMonitorForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the checkbox fields are null before it
            // runs.
            ChKDALIChanls = new AGCheckBox[] { DLChnl0, DLChnl1, DLChnl2, DLChnl3 };
            for (int i = 0; i < DisplayChannels.Length; i++)
            {
                DisplayChannels[i] = true;
            }
            for (int i = 0; i < ChKDALIChanls.Length; i++)
            {
                ChKDALIChanls[i].Checked = DisplayChannels[i];
            }
            
            logFile.Text = DefaultLogFile();
            // FileShare.Read lets other programs open the log while this stream is still writing
            // to it.
            logStream = new FileStream(logFile.Text, FileMode.Create, FileAccess.Write, FileShare.Read);

            // A single left click, not a double click, toggles the collapsed state.
            gbPMMT.MouseClick += new System.Windows.Forms.MouseEventHandler(groupBoxDoubleClick);

            localThread = new Thread(BKCheck);
            localThread.Start();
        }

        /// <summary>
        /// Only clears the flag. The loop exits after its current sleep and tick, and the thread is
        /// not joined.
        /// </summary>
        public void closeThread()
        {
            localThread = null;
        }

        private void BKCheck()
        {
            while(localThread != null)
            {
                Thread.Sleep(100);
                mnLoad_Tick();
            }
        }

        Dictionary<Control, int> ctrlHeights = new Dictionary<Control, int>();
        /// <summary>
        /// The first click stores the original height and collapses the group box to logFile.Top,
        /// leaving only the log-path row. Later clicks toggle between the two heights, e.g. 172 to
        /// 21 and back at design scale.
        /// </summary>
        private void groupBoxDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            GroupBox groupBox = (GroupBox)sender;
            if (ctrlHeights.ContainsKey(groupBox))
            {
                if(groupBox.Height == ctrlHeights[groupBox])
                {
                    groupBox.Height = this.logFile.Top;
                }
                else
                {
                    groupBox.Height = ctrlHeights[groupBox];
                }
            }
            else
            {
                ctrlHeights.Add(groupBox, groupBox.Height);
                groupBox.Height = this.logFile.Top;
            }
        }

        /// <summary>
        /// Detaches from every registered gateway and drops the array.
        /// </summary>
        ~AGDALIMonitorForm()
        {
            if (daligateway != null)
            {
                foreach (MivanorGateway dg in daligateway)
                {
                    dg.unregisterNotifyListeners(new APIMivanorGateway.DALIEventListener(DALIEventListener));
                }
            }
            daligateway = null;
        }

        /// <summary>
        /// Unregisters from the previous gateway set, resets maxChannels, registers on each new
        /// gateway, then updates checkbox visibility. Control.Invoke needs the control's handle to
        /// exist when this is called.
        /// </summary>
        public void setWorkingGateway(MivanorConfiguration gateway)
        {
            if (daligateway != null)
            {
                foreach (MivanorGateway dg in daligateway)
                {
                    dg.unregisterNotifyListeners(new APIMivanorGateway.DALIEventListener(DALIEventListener));
                }
            }

            maxChannels = 1;
            daligateway = gateway.Gateways.ToArray();
            foreach (MivanorGateway dg in daligateway)
            {
                dg.registerNotifyListeners(new APIMivanorGateway.DALIEventListener(DALIEventListener));
                // Example: gateways with 2 and 4 channels give maxChannels 4, so all four boxes
                // show. With null or empty Channels it stays 1, so only A shows.
                if (dg.Channels != null && dg.Channels.Length > maxChannels)
                {
                    maxChannels = dg.Channels.Length;
                }
            }
            Invoke((Action)(() =>
            {
                for (int i = 0; i < ChKDALIChanls.Length; i++)
                {
                    ChKDALIChanls[i].Visible = i < maxChannels;
                }
            }));
        }
        /// <summary>
        /// Called every 100 ms from BKCheck on the background thread. It returns immediately when
        /// the queue is empty, which also skips the quiet-mode check below.
        /// </summary>
        private void mnLoad_Tick()
        {
            if (eventMsgs.Count == 0) { return; }

            List<String> txtNds = new List<String>();
            List<List<String>> AllLogNodes = new List<List<String>>();

            bool hasIncomeData = false;

            bool updated = false;
            // Same lock as DALIEventListener, which enqueues from gateway callbacks, and as Clear
            // and Active, which swap the log file; the whole queue is drained in one pass.
            lock (eventMsgs)
            {
                while (eventMsgs.Count > 0)
                {
                    AccessEventMesssage oneMsg = eventMsgs[0];
                    eventMsgs.RemoveAt(0);

                    // True when any received message in this pass is larger than 8, the size the
                    // filter treats as a 1-byte reply.
                    hasIncomeData |= (oneMsg.isEventIncome() && oneMsg.DALIMessageSize() > 8);

                    // Used both for the channel letter (0 gives A, 2 gives C) and as the
                    // DisplayChannels index.
                    int chL = oneMsg.RepliedChannel();

                    txtNds = new List<string>();

                    if (oneMsg.Gateway == null)
                    {
                        txtNds.Add(suplTexts["msgK06"]);
                    }
                    else
                    {
                        // Source column text depends on the connection type. Zenrivan gets "MW-"
                        // plus the connection, the two IP types get "IP:" plus the connection,
                        // serial gets the local serial label, and anything else gets the unknown
                        // text.
                        string contype = oneMsg.Gateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTTYPE];
                        if (contype == APIMivanorGateway.GATEWAY_TYPE_SERIAL)
                        {
                            txtNds.Add(suplTexts["msgK07"]);
                        }
                        else if (contype == APIMivanorGateway.GATEWAY_TYPE_BLE)
                        {
                            txtNds.Add("BLE");
                        }
                        else if (contype == APIMivanorGateway.GATEWAY_TYPE_ZENRIVAN)
                        {
                            string con = oneMsg.Gateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION];
                            txtNds.Add("MW-" + con);
                        }
                        else if (contype == APIMivanorGateway.GATEWAY_TYPE_LORBETOR3)
                        {
                            string con = oneMsg.Gateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION];
                            txtNds.Add("IP:" + con);
                        }
                        else if (contype == APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP)
                        {
                            string con = oneMsg.Gateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION];
                            txtNds.Add("IP:" + con);
                        }
                        else
                        {
                            txtNds.Add(suplTexts["msgK06"]);
                        }
                    }

                    txtNds.Add(((char)('A' + chL)).ToString());
                    txtNds.Add(oneMsg.isEventIncome()?"Rec":"Snt");
                    txtNds.Add(oneMsg.SerialNumber().ToString());
                    txtNds.Add(oneMsg.DALIMessageSize().ToString());
                    
                    StringBuilder sb = new StringBuilder();
                    // Content column holds buffer bytes 9 to 12 in hex, joined with dots, e.g.
                    // "01.FE.00.A3". The buffer needs at least 14 bytes; otherwise the column
                    // shows the error text.
                    if (oneMsg.buffer != null && oneMsg.buffer.Length > 13)
                    {
                        for (int ix = 9; ix < 13; ix++)
                        {
                            sb.Append(oneMsg.buffer[ix].ToString("X2") + ".");
                        }
                    }
                    else
                    {
                        sb.Append(suplTexts["msgK08"]);
                    }
                    // Trims the dot left after the last byte; the error text has no trailing dot
                    // and stays unchanged.
                    if(sb.Length > 0 && sb[sb.Length - 1] == '.')
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    txtNds.Add(sb.ToString());
                    // 24-hour time with ten-thousandths of a second.
                    txtNds.Add(oneMsg.CreateTime.ToString("HH:mm:ss.ffff"));
                    txtNds.Add(CommandCodeDecoder.decode(oneMsg));

                    // Each field is wrapped in quotes with inner quotes doubled (a"b becomes
                    // "a""b"), followed by a comma even after the last field, and each line ends
                    // with CRLF. This runs before the channel and type filters, so the file holds
                    // events the view hides.
                    if(logStream != null)
                    {
                        sb.Clear();
                        for(int i = 0; i < txtNds.Count;i++)
                        {
                            sb.Append("\"");
                            sb.Append(txtNds[i].Replace("\"","\"\""));
                            sb.Append("\",");
                        }
                        sb.Append("\r\n");

                        byte[] tbyts = Encoding.UTF8.GetBytes(sb.ToString());

                        logStream.Write(tbyts,0, tbyts.Length);
                    }

                    // Hides only from the view; the message is already logged. A channel outside 0
                    // to 63 bypasses this check.
                    if(chL >= 0 && chL < DisplayChannels.Length && !DisplayChannels[chL])
                    {
                        continue;
                    }

                    //filter
                    if (mmActive == true && (oneMsg.isEventIncome() ? mnReceive:mnSent) == true
                        && (
                            (oneMsg.DALIMessageSize() == 8 ? mn1Byte
                            : oneMsg.DALIMessageSize() == 16 ? mn2Byte
                            : oneMsg.DALIMessageSize() == 24 ? mn3Byte
                            : oneMsg.DALIMessageSize() == 32 ? mn4Byte : mnCollision)))
                    {
                        // Reached only when mmActive, the direction flag and the size flag all
                        // pass: sizes 8, 16, 24 and 32 map to the 1 to 4 Byte boxes, and any other
                        // size uses Collision. The extra field, e.g. "B.Snt:17", is added after
                        // logging, so it never reaches the file.
                        txtNds.Add(((char)('A' + oneMsg.RepliedChannel())).ToString() + (oneMsg.isEventIncome() ? ".Rec:" : ".Snt:") + oneMsg.SerialNumber().ToString());
                        AllLogNodes.Add(txtNds);
                    }
                }
            }

            if(AllLogNodes.Count > 0)
            {
                // Runs outside the lock, so gateway callbacks can keep enqueuing while the UI
                // updates. Invoke blocks this thread until the rows are added.
                Invoke((Action)(()=>
                {

                    SuspendLayout();
                    listView1.SuspendLayout();
                    listView1.BeginUpdate();

                    ListViewItem lstvi = null;
                    for (int i = 0; i < AllLogNodes.Count; i++)
                    {
                        txtNds = AllLogNodes[i];

                        // The first field becomes the item text and the remaining fields become
                        // subitems, in column order.
                        lstvi = listView1.Items.Add(txtNds[0]);
                        updated = true;

                        for (int ix = 1; ix < txtNds.Count; ix++)
                        {
                            lstvi.SubItems.Add(txtNds[ix].ToString());
                        }
                    }

                    while (listView1.Items.Count > logMaxSize)
                    {
                        updated = true;
                        listView1.Items.RemoveAt(0);
                    }

                    // Scrolls to the newest row only when highlighting is on and rows changed in
                    // this call.
                    if (highlightlast & updated && listView1.Items.Count > 0)
                    {
                        listView1.Items[listView1.Items.Count - 1].EnsureVisible();
                    }

                    listView1.EndUpdate();
                    listView1.ResumeLayout();
                    ResumeLayout();
                }));

            }

            // Runs at most once per 10 seconds. If this pass saw received data beyond one byte and
            // the global mute setting is on, it sends startQuiescent to all short addresses on
            // every channel of every gateway. Data seen during a throttled pass is not carried
            // forward.
            if(lastDT < DateTime.Now)
            {
                if(hasIncomeData && daligateway != null && CommonAttributes.DALI_MuteAllDevices)
                {
                    for (int i = 0; i < daligateway.Length; i++)
                    {
                        for (int ix = 0; daligateway[i].Channels != null && ix < daligateway[i].Channels.Length; ix++)
                        {
                            daligateway[i].Channels[ix].CtrlInput.startQuiescent(
                                DALIAddress.fromAllShortAddress());
                        }
                    }
                }
                lastDT = DateTime.Now;
                lastDT = lastDT.AddSeconds(10);
            }
        }
        /// <summary>
        /// Starts at MinValue so the first pass that has messages passes the throttle check.
        /// </summary>
        DateTime lastDT = DateTime.MinValue;

        /// <summary>
        /// Clean Logs clears the view and counter, then starts a fresh log file under the lock. It
        /// opens a new file even when logStream was null, so logging resumes in that case.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            tmpcnt = 0;
            this.Text = suplTexts["msgK09"] + tmpcnt.ToString();

            lock (eventMsgs)
            {
                if(logStream != null)
                {
                    logStream.Close();
                }
                logFile.Text = DefaultLogFile();
                logStream = new FileStream(logFile.Text, FileMode.Create, FileAccess.Write, FileShare.Read);
            }
        }

        /// <summary>
        /// Several boxes share this handler, so every flag is re-read from its box on any change.
        /// </summary>
        private void mnCol_CheckedChanged(object sender, EventArgs e)
        {
            mnCollision = mnCol.Checked;
            mn1Byte = mn1.Checked;
            mn2Byte = mn2.Checked;
            mn3Byte = mn3.Checked;
            mn4Byte = mn4.Checked;
            mnSent = mnSend.Checked;
            mnReceive = mnRec.Checked;
            mnChange = mnStC.Checked;
            mmActive = mmAct.Checked;
        }


        /// <summary>
        /// Called on gateway threads. It drops non-event messages and only enqueues the rest, so a
        /// row can appear up to one poll interval later.
        /// </summary>
        public void DALIEventListener(MivanorGateway srcGateway,byte[] evdata, DateTime ctime)
        {
            AccessEventMesssage oneMsg = new AccessEventMesssage(evdata);
            if (!oneMsg.isEventMessage()) { return; }

            oneMsg.Gateway = srcGateway;
            oneMsg.CreateTime = ctime;

            lock (eventMsgs) {
                eventMsgs.Add(oneMsg);
            }
        }

        private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            highlightlast = mmHLLst.Checked;
        }

        private void agCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            onlySelectedServers = mmOSSV.Checked;
        }

        /// <summary>
        /// Restarts the notifier daemon on each registered gateway; does nothing if no gateway has
        /// been set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (daligateway == null) { return; }
            foreach(MivanorGateway dag in daligateway)
            {
                dag.startDaemonNotifier();
            }
        }

        /// <summary>
        /// Raises the main tool window by making it TopMost for 100 ms and then clearing that, so
        /// it comes to the front without staying pinned. Every call goes through Invoke on that
        /// window's thread, and the sleep blocks this control's thread.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (MainControlBoard.MainTool == null) { return; }
            MainControlBoard.MainTool.Invoke((Action)(() => {
                MainControlBoard.MainTool.TopMost = true;
                MainControlBoard.MainTool.Focus();
                MainControlBoard.MainTool.BringToFront();
            }));
            Thread.Sleep(100);
            MainControlBoard.MainTool.Invoke((Action)(() => {
                MainControlBoard.MainTool.TopMost = false;
            }));
            MainControlBoard.MainTool.Invoke((Action)(() => {
                MainControlBoard.MainTool.Focus();
            }));
        }

        /// <summary>
        /// When checked, opens a new timestamped log file. When unchecked, closes the stream and
        /// nulls it so the drain loop stops writing. Both paths hold the queue lock.
        /// </summary>
        private void mmAct_CheckedChanged(object sender, EventArgs e)
        {
            lock (eventMsgs)
            {
                if (mmAct.Checked)
                {
                    if (logStream != null)
                    {
                        logStream.Close();
                    }
                    logFile.Text = DefaultLogFile();
                    logStream = new FileStream(logFile.Text, FileMode.Create, FileAccess.Write, FileShare.Read);
                }else{
                    logStream.Close();
                    logStream = null;
                }
            }
        }

        /// <summary>
        /// Shared by the four channel boxes. The box's Tag is parsed as the channel index, and the
        /// handler ignores senders that are not checkboxes, missing or non-numeric tags, and
        /// indexes outside DisplayChannels.
        /// </summary>
        private void DLChnl0_CheckedChanged(object sender, EventArgs e)
        {
            if(sender == null || !(sender is CheckBox))
            {
                return;
            }
            CheckBox cb = (CheckBox)sender;
            if(cb.Tag == null)
            {
                return;
            }
            int cc = 0;
            if(!int.TryParse(cb.Tag.ToString(), out cc))
            {
                return;
            }
            if(cc < 0 || cc >= DisplayChannels.Length)
            {
                return;
            }
            DisplayChannels[cc] = cb.Checked;
        }
    }
}
