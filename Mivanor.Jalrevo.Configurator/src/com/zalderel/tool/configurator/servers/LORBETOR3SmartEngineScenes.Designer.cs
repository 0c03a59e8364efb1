namespace com.zalderel.tool.configurator.servers
{
    partial class LORBETOR3SmartEngineScenes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.popupItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ppMNAdd1SS = new System.Windows.Forms.ToolStripMenuItem();
            this.ppMNAdd5SS = new System.Windows.Forms.ToolStripMenuItem();
            this.ppMNAdd10SS = new System.Windows.Forms.ToolStripMenuItem();
            this.ppMNAdd1ST = new System.Windows.Forms.ToolStripMenuItem();
            this.ppMNAdd5ST = new System.Windows.Forms.ToolStripMenuItem();
            this.ppMNAdd10ST = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDWAll = new System.Windows.Forms.Button();
            this.btnUPCodes = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabTrigger = new System.Windows.Forms.TabPage();
            this.gpTrCnf = new System.Windows.Forms.GroupBox();
            this.btnTDelete = new System.Windows.Forms.Button();
            this.tgDName = new System.Windows.Forms.TextBox();
            this.lbTName = new System.Windows.Forms.Label();
            this.tgType = new System.Windows.Forms.ComboBox();
            this.lbTType = new System.Windows.Forms.Label();
            this.gbTTMTgr = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lbTNtTme = new System.Windows.Forms.Label();
            this.btnRLoad = new System.Windows.Forms.Button();
            this.lbTSecond = new System.Windows.Forms.Label();
            this.lbTMinute = new System.Windows.Forms.Label();
            this.tgSecond = new System.Windows.Forms.ComboBox();
            this.tgMinute = new System.Windows.Forms.ComboBox();
            this.tgHour = new System.Windows.Forms.ComboBox();
            this.tgWeek = new System.Windows.Forms.ComboBox();
            this.tgDay = new System.Windows.Forms.ComboBox();
            this.tgMonth = new System.Windows.Forms.ComboBox();
            this.lbTHour = new System.Windows.Forms.Label();
            this.lbTWeek = new System.Windows.Forms.Label();
            this.lbTDay = new System.Windows.Forms.Label();
            this.lbTMonth = new System.Windows.Forms.Label();
            this.gbDLTGR = new System.Windows.Forms.GroupBox();
            this.tgdInstID = new System.Windows.Forms.ComboBox();
            this.lbTInNo = new System.Windows.Forms.Label();
            this.tgdUintID = new System.Windows.Forms.ComboBox();
            this.tgdChannel = new System.Windows.Forms.ComboBox();
            this.tgdServer = new System.Windows.Forms.ComboBox();
            this.lbTUUID = new System.Windows.Forms.Label();
            this.lbTChnl = new System.Windows.Forms.Label();
            this.lbTSvr = new System.Windows.Forms.Label();
            this.tabScene = new System.Windows.Forms.TabPage();
            this.gbSSMI = new System.Windows.Forms.GroupBox();
            this.btnSSP = new System.Windows.Forms.Button();
            this.ssScriptHash = new System.Windows.Forms.TextBox();
            this.btnEXE = new System.Windows.Forms.Button();
            this.lbSHash = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnLDPrm = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.ssScriptSize = new System.Windows.Forms.TextBox();
            this.lbSSSize = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.btnUPLd = new System.Windows.Forms.Button();
            this.ssName = new System.Windows.Forms.TextBox();
            this.lbSName = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.ssTimerID = new System.Windows.Forms.TextBox();
            this.ssID = new System.Windows.Forms.TextBox();
            this.lbSSyID = new System.Windows.Forms.Label();
            this.lbSScID = new System.Windows.Forms.Label();
            this.tabDefVal = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDUPVL = new System.Windows.Forms.Button();
            this.btnDDWVL = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnUPTrg = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSDelete = new System.Windows.Forms.Button();
            this.tgList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.lbTFcAlRun = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbTMplRun = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbTEnable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgd3ByteEvt = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgd2Byte = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgd3ByteCMD = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgd1Byte = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgdCollision = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgdSent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tgdReceived = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ssHex = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.popupItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabTrigger.SuspendLayout();
            this.gpTrCnf.SuspendLayout();
            this.gbTTMTgr.SuspendLayout();
            this.gbDLTGR.SuspendLayout();
            this.tabScene.SuspendLayout();
            this.gbSSMI.SuspendLayout();
            this.tabDefVal.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupItems
            // 
            this.popupItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ppMNAdd1SS,
            this.ppMNAdd5SS,
            this.ppMNAdd10SS,
            this.ppMNAdd1ST,
            this.ppMNAdd5ST,
            this.ppMNAdd10ST});
            this.popupItems.Name = "popupItems";
            this.popupItems.Size = new System.Drawing.Size(191, 136);
            // 
            // ppMNAdd1SS
            // 
            this.ppMNAdd1SS.Name = "ppMNAdd1SS";
            this.ppMNAdd1SS.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd1SS.Tag = "S1";
            this.ppMNAdd1SS.Text = "Add 1 Smart Scene";
            this.ppMNAdd1SS.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // ppMNAdd5SS
            // 
            this.ppMNAdd5SS.Name = "ppMNAdd5SS";
            this.ppMNAdd5SS.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd5SS.Tag = "S5";
            this.ppMNAdd5SS.Text = "Add 5 Smart Scenes";
            this.ppMNAdd5SS.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // ppMNAdd10SS
            // 
            this.ppMNAdd10SS.Name = "ppMNAdd10SS";
            this.ppMNAdd10SS.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd10SS.Tag = "S10";
            this.ppMNAdd10SS.Text = "Add 10 Smart Scenes";
            this.ppMNAdd10SS.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // ppMNAdd1ST
            // 
            this.ppMNAdd1ST.Name = "ppMNAdd1ST";
            this.ppMNAdd1ST.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd1ST.Tag = "T1";
            this.ppMNAdd1ST.Text = "Add 1 Smart Trigger";
            this.ppMNAdd1ST.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // ppMNAdd5ST
            // 
            this.ppMNAdd5ST.Name = "ppMNAdd5ST";
            this.ppMNAdd5ST.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd5ST.Tag = "T5";
            this.ppMNAdd5ST.Text = "Add 5 Smart Triggers";
            this.ppMNAdd5ST.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // ppMNAdd10ST
            // 
            this.ppMNAdd10ST.Name = "ppMNAdd10ST";
            this.ppMNAdd10ST.Size = new System.Drawing.Size(190, 22);
            this.ppMNAdd10ST.Tag = "T10";
            this.ppMNAdd10ST.Text = "Add 10 Smart Triggers";
            this.ppMNAdd10ST.Click += new System.EventHandler(this.add1SmartSceneToolStripMenuItem_Click);
            // 
            // btnDWAll
            // 
            this.btnDWAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWAll.Location = new System.Drawing.Point(10, 6);
            this.btnDWAll.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDWAll.Name = "btnDWAll";
            this.btnDWAll.Size = new System.Drawing.Size(140, 32);
            this.btnDWAll.TabIndex = 3;
            this.btnDWAll.Text = "Download All";
            this.btnDWAll.UseVisualStyleBackColor = true;
            this.btnDWAll.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnUPCodes
            // 
            this.btnUPCodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPCodes.Location = new System.Drawing.Point(154, 6);
            this.btnUPCodes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnUPCodes.Name = "btnUPCodes";
            this.btnUPCodes.Size = new System.Drawing.Size(140, 32);
            this.btnUPCodes.TabIndex = 4;
            this.btnUPCodes.Text = "Upload + Codes";
            this.btnUPCodes.UseVisualStyleBackColor = true;
            this.btnUPCodes.Click += new System.EventHandler(this.button3_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.tgList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(819, 532);
            this.splitContainer1.SplitterDistance = 194;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabTrigger);
            this.tabControl1.Controls.Add(this.tabScene);
            this.tabControl1.Controls.Add(this.tabDefVal);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(89, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(613, 530);
            this.tabControl1.TabIndex = 11;
            // 
            // tabTrigger
            // 
            this.tabTrigger.AutoScroll = true;
            this.tabTrigger.BackColor = System.Drawing.SystemColors.Window;
            this.tabTrigger.Controls.Add(this.gpTrCnf);
            this.tabTrigger.Controls.Add(this.gbTTMTgr);
            this.tabTrigger.Controls.Add(this.gbDLTGR);
            this.tabTrigger.Location = new System.Drawing.Point(4, 28);
            this.tabTrigger.Name = "tabTrigger";
            this.tabTrigger.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrigger.Size = new System.Drawing.Size(605, 498);
            this.tabTrigger.TabIndex = 0;
            this.tabTrigger.Text = "Smart Trigger";
            // 
            // gpTrCnf
            // 
            this.gpTrCnf.Controls.Add(this.btnTDelete);
            this.gpTrCnf.Controls.Add(this.tgDName);
            this.gpTrCnf.Controls.Add(this.lbTName);
            this.gpTrCnf.Controls.Add(this.lbTFcAlRun);
            this.gpTrCnf.Controls.Add(this.lbTMplRun);
            this.gpTrCnf.Controls.Add(this.lbTEnable);
            this.gpTrCnf.Controls.Add(this.tgType);
            this.gpTrCnf.Controls.Add(this.lbTType);
            this.gpTrCnf.Location = new System.Drawing.Point(8, 10);
            this.gpTrCnf.Name = "gpTrCnf";
            this.gpTrCnf.Size = new System.Drawing.Size(484, 194);
            this.gpTrCnf.TabIndex = 1;
            this.gpTrCnf.TabStop = false;
            this.gpTrCnf.Text = "Trigger Configuration";
            // 
            // btnTDelete
            // 
            this.btnTDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTDelete.Location = new System.Drawing.Point(338, 149);
            this.btnTDelete.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnTDelete.Name = "btnTDelete";
            this.btnTDelete.Size = new System.Drawing.Size(140, 32);
            this.btnTDelete.TabIndex = 6;
            this.btnTDelete.Text = "Delete";
            this.btnTDelete.UseVisualStyleBackColor = true;
            this.btnTDelete.Click += new System.EventHandler(this.button2_Click);
            // 
            // tgDName
            // 
            this.tgDName.BackColor = System.Drawing.Color.LightCyan;
            this.tgDName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgDName.Location = new System.Drawing.Point(120, 25);
            this.tgDName.Name = "tgDName";
            this.tgDName.Size = new System.Drawing.Size(358, 23);
            this.tgDName.TabIndex = 1;
            this.tgDName.TextChanged += new System.EventHandler(this.tgDName_TextChanged);
            // 
            // lbTName
            // 
            this.lbTName.Location = new System.Drawing.Point(10, 27);
            this.lbTName.Name = "lbTName";
            this.lbTName.Size = new System.Drawing.Size(104, 16);
            this.lbTName.TabIndex = 7;
            this.lbTName.Text = "Name:";
            this.lbTName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgType
            // 
            this.tgType.BackColor = System.Drawing.Color.LightCyan;
            this.tgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgType.FormattingEnabled = true;
            this.tgType.Items.AddRange(new object[] {
            "NONE",
            "Immediately",
            "Timer/Clock",
            "DALI Event"});
            this.tgType.Location = new System.Drawing.Point(120, 55);
            this.tgType.Name = "tgType";
            this.tgType.Size = new System.Drawing.Size(358, 24);
            this.tgType.TabIndex = 2;
            this.tgType.SelectedIndexChanged += new System.EventHandler(this.tgType_SelectedIndexChanged);
            // 
            // lbTType
            // 
            this.lbTType.Location = new System.Drawing.Point(10, 58);
            this.lbTType.Name = "lbTType";
            this.lbTType.Size = new System.Drawing.Size(104, 16);
            this.lbTType.TabIndex = 0;
            this.lbTType.Text = "Type:";
            this.lbTType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbTTMTgr
            // 
            this.gbTTMTgr.Controls.Add(this.label25);
            this.gbTTMTgr.Controls.Add(this.lbTNtTme);
            this.gbTTMTgr.Controls.Add(this.btnRLoad);
            this.gbTTMTgr.Controls.Add(this.lbTSecond);
            this.gbTTMTgr.Controls.Add(this.lbTMinute);
            this.gbTTMTgr.Controls.Add(this.tgSecond);
            this.gbTTMTgr.Controls.Add(this.tgMinute);
            this.gbTTMTgr.Controls.Add(this.tgHour);
            this.gbTTMTgr.Controls.Add(this.tgWeek);
            this.gbTTMTgr.Controls.Add(this.tgDay);
            this.gbTTMTgr.Controls.Add(this.tgMonth);
            this.gbTTMTgr.Controls.Add(this.lbTHour);
            this.gbTTMTgr.Controls.Add(this.lbTWeek);
            this.gbTTMTgr.Controls.Add(this.lbTDay);
            this.gbTTMTgr.Controls.Add(this.lbTMonth);
            this.gbTTMTgr.Location = new System.Drawing.Point(8, 501);
            this.gbTTMTgr.Name = "gbTTMTgr";
            this.gbTTMTgr.Size = new System.Drawing.Size(484, 197);
            this.gbTTMTgr.TabIndex = 9;
            this.gbTTMTgr.TabStop = false;
            this.gbTTMTgr.Text = "Time/Clock Trigger";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(121, 159);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(213, 16);
            this.label25.TabIndex = 14;
            this.label25.Text = "----";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Visible = false;
            // 
            // lbTNtTme
            // 
            this.lbTNtTme.Location = new System.Drawing.Point(11, 159);
            this.lbTNtTme.Name = "lbTNtTme";
            this.lbTNtTme.Size = new System.Drawing.Size(104, 16);
            this.lbTNtTme.TabIndex = 13;
            this.lbTNtTme.Text = "Next Time:";
            this.lbTNtTme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTNtTme.Visible = false;
            // 
            // btnRLoad
            // 
            this.btnRLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRLoad.Location = new System.Drawing.Point(339, 151);
            this.btnRLoad.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnRLoad.Name = "btnRLoad";
            this.btnRLoad.Size = new System.Drawing.Size(140, 32);
            this.btnRLoad.TabIndex = 7;
            this.btnRLoad.Text = "Reload";
            this.btnRLoad.UseVisualStyleBackColor = true;
            this.btnRLoad.Visible = false;
            this.btnRLoad.Click += new System.EventHandler(this.button18_Click);
            // 
            // lbTSecond
            // 
            this.lbTSecond.Location = new System.Drawing.Point(11, 120);
            this.lbTSecond.Name = "lbTSecond";
            this.lbTSecond.Size = new System.Drawing.Size(104, 16);
            this.lbTSecond.TabIndex = 11;
            this.lbTSecond.Text = "Second:";
            this.lbTSecond.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTMinute
            // 
            this.lbTMinute.Location = new System.Drawing.Point(230, 89);
            this.lbTMinute.Name = "lbTMinute";
            this.lbTMinute.Size = new System.Drawing.Size(104, 16);
            this.lbTMinute.TabIndex = 10;
            this.lbTMinute.Text = "Minute:";
            this.lbTMinute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgSecond
            // 
            this.tgSecond.BackColor = System.Drawing.Color.LightCyan;
            this.tgSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgSecond.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgSecond.FormattingEnabled = true;
            this.tgSecond.Location = new System.Drawing.Point(120, 117);
            this.tgSecond.Name = "tgSecond";
            this.tgSecond.Size = new System.Drawing.Size(95, 24);
            this.tgSecond.TabIndex = 6;
            this.tgSecond.SelectedIndexChanged += new System.EventHandler(this.tgSecond_SelectedIndexChanged);
            // 
            // tgMinute
            // 
            this.tgMinute.BackColor = System.Drawing.Color.LightCyan;
            this.tgMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgMinute.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgMinute.FormattingEnabled = true;
            this.tgMinute.Location = new System.Drawing.Point(338, 85);
            this.tgMinute.Name = "tgMinute";
            this.tgMinute.Size = new System.Drawing.Size(95, 24);
            this.tgMinute.TabIndex = 5;
            this.tgMinute.SelectedIndexChanged += new System.EventHandler(this.tgMinute_SelectedIndexChanged);
            // 
            // tgHour
            // 
            this.tgHour.BackColor = System.Drawing.Color.LightCyan;
            this.tgHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgHour.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgHour.FormattingEnabled = true;
            this.tgHour.Items.AddRange(new object[] {
            "ANY",
            "0 (Mid-Night)",
            "1 (1 am)",
            "2 (2 am)",
            "3 (3 am)",
            "4 (4 am)",
            "5 (5 am)",
            "6 (6 am)",
            "7 (7 am)",
            "8 (8 am)",
            "9 (9 am)",
            "10 (10 am)",
            "11 (11 am)",
            "12 (Mid-Day)",
            "13 (1 pm)",
            "14 (2 pm)",
            "15 (3 pm)",
            "16 (4 pm)",
            "17 (5 pm)",
            "18 (6 pm)",
            "19 (7 pm)",
            "20 (8 pm)",
            "21 (9 pm)",
            "22 (10 pm)",
            "23 (11 pm)"});
            this.tgHour.Location = new System.Drawing.Point(120, 86);
            this.tgHour.Name = "tgHour";
            this.tgHour.Size = new System.Drawing.Size(95, 24);
            this.tgHour.TabIndex = 4;
            this.tgHour.SelectedIndexChanged += new System.EventHandler(this.tgHour_SelectedIndexChanged);
            // 
            // tgWeek
            // 
            this.tgWeek.BackColor = System.Drawing.Color.LightCyan;
            this.tgWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgWeek.FormattingEnabled = true;
            this.tgWeek.Items.AddRange(new object[] {
            "ANY",
            "Mon (1)",
            "Tue (2)",
            "Wed (3)",
            "Thu (4)",
            "Fri (5)",
            "Sat (6)",
            "Sun (0/7)"});
            this.tgWeek.Location = new System.Drawing.Point(338, 55);
            this.tgWeek.Name = "tgWeek";
            this.tgWeek.Size = new System.Drawing.Size(95, 24);
            this.tgWeek.TabIndex = 3;
            this.tgWeek.SelectedIndexChanged += new System.EventHandler(this.tgWeek_SelectedIndexChanged);
            // 
            // tgDay
            // 
            this.tgDay.BackColor = System.Drawing.Color.LightCyan;
            this.tgDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgDay.FormattingEnabled = true;
            this.tgDay.Location = new System.Drawing.Point(338, 24);
            this.tgDay.Name = "tgDay";
            this.tgDay.Size = new System.Drawing.Size(95, 24);
            this.tgDay.TabIndex = 2;
            this.tgDay.SelectedIndexChanged += new System.EventHandler(this.tgDay_SelectedIndexChanged);
            // 
            // tgMonth
            // 
            this.tgMonth.BackColor = System.Drawing.Color.LightCyan;
            this.tgMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgMonth.FormattingEnabled = true;
            this.tgMonth.Items.AddRange(new object[] {
            "ANY",
            "Jan (1)",
            "Feb (2)",
            "Mar (3)",
            "Apr (4)",
            "May (5)",
            "Jun (6)",
            "Jul (7)",
            "Aug (8)",
            "Sep (9)",
            "Oct (10)",
            "Nov (11)",
            "Dec (12)"});
            this.tgMonth.Location = new System.Drawing.Point(120, 24);
            this.tgMonth.Name = "tgMonth";
            this.tgMonth.Size = new System.Drawing.Size(95, 24);
            this.tgMonth.TabIndex = 1;
            this.tgMonth.SelectedIndexChanged += new System.EventHandler(this.tgMonth_SelectedIndexChanged);
            // 
            // lbTHour
            // 
            this.lbTHour.Location = new System.Drawing.Point(11, 89);
            this.lbTHour.Name = "lbTHour";
            this.lbTHour.Size = new System.Drawing.Size(104, 16);
            this.lbTHour.TabIndex = 3;
            this.lbTHour.Text = "Hour:";
            this.lbTHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTWeek
            // 
            this.lbTWeek.Location = new System.Drawing.Point(230, 58);
            this.lbTWeek.Name = "lbTWeek";
            this.lbTWeek.Size = new System.Drawing.Size(104, 16);
            this.lbTWeek.TabIndex = 2;
            this.lbTWeek.Text = "Week:";
            this.lbTWeek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTDay
            // 
            this.lbTDay.Location = new System.Drawing.Point(230, 27);
            this.lbTDay.Name = "lbTDay";
            this.lbTDay.Size = new System.Drawing.Size(104, 16);
            this.lbTDay.TabIndex = 1;
            this.lbTDay.Text = "Day:";
            this.lbTDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTMonth
            // 
            this.lbTMonth.Location = new System.Drawing.Point(10, 27);
            this.lbTMonth.Name = "lbTMonth";
            this.lbTMonth.Size = new System.Drawing.Size(104, 16);
            this.lbTMonth.TabIndex = 0;
            this.lbTMonth.Text = "Month:";
            this.lbTMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDLTGR
            // 
            this.gbDLTGR.Controls.Add(this.tgd3ByteEvt);
            this.gbDLTGR.Controls.Add(this.tgd2Byte);
            this.gbDLTGR.Controls.Add(this.tgd3ByteCMD);
            this.gbDLTGR.Controls.Add(this.tgd1Byte);
            this.gbDLTGR.Controls.Add(this.tgdCollision);
            this.gbDLTGR.Controls.Add(this.tgdSent);
            this.gbDLTGR.Controls.Add(this.tgdReceived);
            this.gbDLTGR.Controls.Add(this.tgdInstID);
            this.gbDLTGR.Controls.Add(this.lbTInNo);
            this.gbDLTGR.Controls.Add(this.tgdUintID);
            this.gbDLTGR.Controls.Add(this.tgdChannel);
            this.gbDLTGR.Controls.Add(this.tgdServer);
            this.gbDLTGR.Controls.Add(this.lbTUUID);
            this.gbDLTGR.Controls.Add(this.lbTChnl);
            this.gbDLTGR.Controls.Add(this.lbTSvr);
            this.gbDLTGR.Location = new System.Drawing.Point(8, 210);
            this.gbDLTGR.Name = "gbDLTGR";
            this.gbDLTGR.Size = new System.Drawing.Size(484, 285);
            this.gbDLTGR.TabIndex = 10;
            this.gbDLTGR.TabStop = false;
            this.gbDLTGR.Text = "DALI Trigger";
            // 
            // tgdInstID
            // 
            this.tgdInstID.BackColor = System.Drawing.Color.LightCyan;
            this.tgdInstID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgdInstID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgdInstID.FormattingEnabled = true;
            this.tgdInstID.Location = new System.Drawing.Point(120, 242);
            this.tgdInstID.Name = "tgdInstID";
            this.tgdInstID.Size = new System.Drawing.Size(358, 24);
            this.tgdInstID.TabIndex = 11;
            this.tgdInstID.Visible = false;
            this.tgdInstID.SelectedIndexChanged += new System.EventHandler(this.tgdInstID_SelectedIndexChanged);
            // 
            // lbTInNo
            // 
            this.lbTInNo.Location = new System.Drawing.Point(10, 245);
            this.lbTInNo.Name = "lbTInNo";
            this.lbTInNo.Size = new System.Drawing.Size(104, 16);
            this.lbTInNo.TabIndex = 8;
            this.lbTInNo.Text = "Instance No:";
            this.lbTInNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTInNo.Visible = false;
            // 
            // tgdUintID
            // 
            this.tgdUintID.BackColor = System.Drawing.Color.LightCyan;
            this.tgdUintID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgdUintID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgdUintID.FormattingEnabled = true;
            this.tgdUintID.Location = new System.Drawing.Point(120, 212);
            this.tgdUintID.Name = "tgdUintID";
            this.tgdUintID.Size = new System.Drawing.Size(358, 24);
            this.tgdUintID.TabIndex = 10;
            this.tgdUintID.Visible = false;
            this.tgdUintID.SelectedIndexChanged += new System.EventHandler(this.tgdUintID_SelectedIndexChanged);
            // 
            // tgdChannel
            // 
            this.tgdChannel.BackColor = System.Drawing.Color.LightCyan;
            this.tgdChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgdChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgdChannel.FormattingEnabled = true;
            this.tgdChannel.Items.AddRange(new object[] {
            "Any Channel",
            "Channel 0",
            "Channel 1",
            "Channel 2",
            "Channel 3"});
            this.tgdChannel.Location = new System.Drawing.Point(120, 55);
            this.tgdChannel.Name = "tgdChannel";
            this.tgdChannel.Size = new System.Drawing.Size(135, 24);
            this.tgdChannel.TabIndex = 2;
            this.tgdChannel.SelectedIndexChanged += new System.EventHandler(this.tgdChannel_SelectedIndexChanged);
            // 
            // tgdServer
            // 
            this.tgdServer.BackColor = System.Drawing.Color.LightCyan;
            this.tgdServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgdServer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgdServer.FormattingEnabled = true;
            this.tgdServer.Items.AddRange(new object[] {
            "Local Server",
            "Any Server"});
            this.tgdServer.Location = new System.Drawing.Point(120, 24);
            this.tgdServer.Name = "tgdServer";
            this.tgdServer.Size = new System.Drawing.Size(358, 24);
            this.tgdServer.TabIndex = 1;
            this.tgdServer.SelectedIndexChanged += new System.EventHandler(this.tgdServer_SelectedIndexChanged);
            // 
            // lbTUUID
            // 
            this.lbTUUID.Location = new System.Drawing.Point(10, 215);
            this.lbTUUID.Name = "lbTUUID";
            this.lbTUUID.Size = new System.Drawing.Size(104, 16);
            this.lbTUUID.TabIndex = 3;
            this.lbTUUID.Text = "Unit ID:";
            this.lbTUUID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTUUID.Visible = false;
            // 
            // lbTChnl
            // 
            this.lbTChnl.Location = new System.Drawing.Point(10, 58);
            this.lbTChnl.Name = "lbTChnl";
            this.lbTChnl.Size = new System.Drawing.Size(104, 16);
            this.lbTChnl.TabIndex = 1;
            this.lbTChnl.Text = "Channel:";
            this.lbTChnl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTSvr
            // 
            this.lbTSvr.Location = new System.Drawing.Point(10, 27);
            this.lbTSvr.Name = "lbTSvr";
            this.lbTSvr.Size = new System.Drawing.Size(104, 16);
            this.lbTSvr.TabIndex = 0;
            this.lbTSvr.Text = "Server:";
            this.lbTSvr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabScene
            // 
            this.tabScene.AutoScroll = true;
            this.tabScene.BackColor = System.Drawing.SystemColors.Window;
            this.tabScene.Controls.Add(this.gbSSMI);
            this.tabScene.Location = new System.Drawing.Point(4, 28);
            this.tabScene.Name = "tabScene";
            this.tabScene.Padding = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.tabScene.Size = new System.Drawing.Size(605, 498);
            this.tabScene.TabIndex = 1;
            this.tabScene.Text = "Smart Scene";
            // 
            // gbSSMI
            // 
            this.gbSSMI.Controls.Add(this.btnSDelete);
            this.gbSSMI.Controls.Add(this.btnSSP);
            this.gbSSMI.Controls.Add(this.ssScriptHash);
            this.gbSSMI.Controls.Add(this.btnEXE);
            this.gbSSMI.Controls.Add(this.lbSHash);
            this.gbSSMI.Controls.Add(this.textBox1);
            this.gbSSMI.Controls.Add(this.btnLDPrm);
            this.gbSSMI.Controls.Add(this.button9);
            this.gbSSMI.Controls.Add(this.ssScriptSize);
            this.gbSSMI.Controls.Add(this.lbSSSize);
            this.gbSSMI.Controls.Add(this.button10);
            this.gbSSMI.Controls.Add(this.btnUPLd);
            this.gbSSMI.Controls.Add(this.ssName);
            this.gbSSMI.Controls.Add(this.lbSName);
            this.gbSSMI.Controls.Add(this.button4);
            this.gbSSMI.Controls.Add(this.ssTimerID);
            this.gbSSMI.Controls.Add(this.ssID);
            this.gbSSMI.Controls.Add(this.lbSSyID);
            this.gbSSMI.Controls.Add(this.lbSScID);
            this.gbSSMI.Location = new System.Drawing.Point(8, 10);
            this.gbSSMI.Name = "gbSSMI";
            this.gbSSMI.Size = new System.Drawing.Size(484, 343);
            this.gbSSMI.TabIndex = 3;
            this.gbSSMI.TabStop = false;
            this.gbSSMI.Text = "Smart Scene Information";
            // 
            // btnSSP
            // 
            this.btnSSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSSP.Location = new System.Drawing.Point(316, 240);
            this.btnSSP.Name = "btnSSP";
            this.btnSSP.Size = new System.Drawing.Size(160, 32);
            this.btnSSP.TabIndex = 10;
            this.btnSSP.Text = "Stop";
            this.btnSSP.UseVisualStyleBackColor = true;
            this.btnSSP.Click += new System.EventHandler(this.button7_Click);
            // 
            // ssScriptHash
            // 
            this.ssScriptHash.BackColor = System.Drawing.SystemColors.Window;
            this.ssScriptHash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssScriptHash.Location = new System.Drawing.Point(120, 145);
            this.ssScriptHash.Name = "ssScriptHash";
            this.ssScriptHash.ReadOnly = true;
            this.ssScriptHash.Size = new System.Drawing.Size(356, 23);
            this.ssScriptHash.TabIndex = 6;
            // 
            // btnEXE
            // 
            this.btnEXE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEXE.Location = new System.Drawing.Point(120, 240);
            this.btnEXE.Name = "btnEXE";
            this.btnEXE.Size = new System.Drawing.Size(160, 32);
            this.btnEXE.TabIndex = 9;
            this.btnEXE.Text = "Execute";
            this.btnEXE.UseVisualStyleBackColor = true;
            this.btnEXE.Click += new System.EventHandler(this.button16_Click);
            // 
            // lbSHash
            // 
            this.lbSHash.Location = new System.Drawing.Point(10, 147);
            this.lbSHash.Name = "lbSHash";
            this.lbSHash.Size = new System.Drawing.Size(104, 16);
            this.lbSHash.TabIndex = 23;
            this.lbSHash.Text = "Script Hash:";
            this.lbSHash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.LightCyan;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(261, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(180, 23);
            this.textBox1.TabIndex = 2;
            this.textBox1.Visible = false;
            // 
            // btnLDPrm
            // 
            this.btnLDPrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLDPrm.Location = new System.Drawing.Point(120, 190);
            this.btnLDPrm.Name = "btnLDPrm";
            this.btnLDPrm.Size = new System.Drawing.Size(160, 32);
            this.btnLDPrm.TabIndex = 7;
            this.btnLDPrm.Text = "Load Program";
            this.btnLDPrm.UseVisualStyleBackColor = true;
            this.btnLDPrm.Click += new System.EventHandler(this.button17_Click);
            // 
            // button9
            // 
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button9.Location = new System.Drawing.Point(512, 94);
            this.button9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(121, 54);
            this.button9.TabIndex = 19;
            this.button9.Text = "Stop";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // ssScriptSize
            // 
            this.ssScriptSize.BackColor = System.Drawing.SystemColors.Window;
            this.ssScriptSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssScriptSize.Location = new System.Drawing.Point(120, 116);
            this.ssScriptSize.Name = "ssScriptSize";
            this.ssScriptSize.ReadOnly = true;
            this.ssScriptSize.Size = new System.Drawing.Size(135, 23);
            this.ssScriptSize.TabIndex = 5;
            // 
            // lbSSSize
            // 
            this.lbSSSize.Location = new System.Drawing.Point(10, 118);
            this.lbSSSize.Name = "lbSSSize";
            this.lbSSSize.Size = new System.Drawing.Size(104, 16);
            this.lbSSSize.TabIndex = 16;
            this.lbSSSize.Text = "Script Size:";
            this.lbSSSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button10
            // 
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button10.Location = new System.Drawing.Point(512, 172);
            this.button10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(121, 50);
            this.button10.TabIndex = 14;
            this.button10.Text = "Select File";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // btnUPLd
            // 
            this.btnUPLd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPLd.Location = new System.Drawing.Point(316, 190);
            this.btnUPLd.Name = "btnUPLd";
            this.btnUPLd.Size = new System.Drawing.Size(160, 32);
            this.btnUPLd.TabIndex = 8;
            this.btnUPLd.Text = "Upload";
            this.btnUPLd.UseVisualStyleBackColor = true;
            this.btnUPLd.Click += new System.EventHandler(this.button8_Click);
            // 
            // ssName
            // 
            this.ssName.BackColor = System.Drawing.Color.LightCyan;
            this.ssName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssName.Location = new System.Drawing.Point(120, 56);
            this.ssName.Name = "ssName";
            this.ssName.Size = new System.Drawing.Size(356, 23);
            this.ssName.TabIndex = 3;
            this.ssName.TextChanged += new System.EventHandler(this.ssName_TextChanged);
            // 
            // lbSName
            // 
            this.lbSName.Location = new System.Drawing.Point(5, 58);
            this.lbSName.Name = "lbSName";
            this.lbSName.Size = new System.Drawing.Size(104, 16);
            this.lbSName.TabIndex = 10;
            this.lbSName.Text = "Name:";
            this.lbSName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button4.Location = new System.Drawing.Point(512, 32);
            this.button4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(121, 54);
            this.button4.TabIndex = 9;
            this.button4.Text = "Activate";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // ssTimerID
            // 
            this.ssTimerID.BackColor = System.Drawing.Color.LightCyan;
            this.ssTimerID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssTimerID.Location = new System.Drawing.Point(120, 85);
            this.ssTimerID.Name = "ssTimerID";
            this.ssTimerID.Size = new System.Drawing.Size(356, 23);
            this.ssTimerID.TabIndex = 4;
            this.ssTimerID.TextChanged += new System.EventHandler(this.ssTimerID_TextChanged);
            // 
            // ssID
            // 
            this.ssID.BackColor = System.Drawing.SystemColors.Window;
            this.ssID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssID.Location = new System.Drawing.Point(120, 25);
            this.ssID.Name = "ssID";
            this.ssID.ReadOnly = true;
            this.ssID.Size = new System.Drawing.Size(135, 23);
            this.ssID.TabIndex = 1;
            // 
            // lbSSyID
            // 
            this.lbSSyID.Location = new System.Drawing.Point(10, 87);
            this.lbSSyID.Name = "lbSSyID";
            this.lbSSyID.Size = new System.Drawing.Size(104, 16);
            this.lbSSyID.TabIndex = 4;
            this.lbSSyID.Text = "Sync Timer ID:";
            this.lbSSyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSScID
            // 
            this.lbSScID.Location = new System.Drawing.Point(10, 27);
            this.lbSScID.Name = "lbSScID";
            this.lbSScID.Size = new System.Drawing.Size(104, 16);
            this.lbSScID.TabIndex = 0;
            this.lbSScID.Text = "Smart Scene ID:";
            this.lbSScID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDefVal
            // 
            this.tabDefVal.BackColor = System.Drawing.SystemColors.Window;
            this.tabDefVal.Controls.Add(this.panel1);
            this.tabDefVal.Controls.Add(this.panel5);
            this.tabDefVal.Location = new System.Drawing.Point(4, 28);
            this.tabDefVal.Name = "tabDefVal";
            this.tabDefVal.Padding = new System.Windows.Forms.Padding(3);
            this.tabDefVal.Size = new System.Drawing.Size(605, 498);
            this.tabDefVal.TabIndex = 2;
            this.tabDefVal.Text = "Default Values";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 443);
            this.panel1.TabIndex = 1;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ssHex);
            this.panel5.Controls.Add(this.btnDUPVL);
            this.panel5.Controls.Add(this.btnDDWVL);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 446);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(599, 49);
            this.panel5.TabIndex = 2;
            // 
            // btnDUPVL
            // 
            this.btnDUPVL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDUPVL.Location = new System.Drawing.Point(166, 8);
            this.btnDUPVL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDUPVL.Name = "btnDUPVL";
            this.btnDUPVL.Size = new System.Drawing.Size(154, 32);
            this.btnDUPVL.TabIndex = 4;
            this.btnDUPVL.Text = "Upload Values";
            this.btnDUPVL.UseVisualStyleBackColor = true;
            this.btnDUPVL.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnDDWVL
            // 
            this.btnDDWVL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDDWVL.Location = new System.Drawing.Point(6, 8);
            this.btnDDWVL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDDWVL.Name = "btnDDWVL";
            this.btnDDWVL.Size = new System.Drawing.Size(154, 32);
            this.btnDDWVL.TabIndex = 3;
            this.btnDDWVL.Text = "Download Values";
            this.btnDDWVL.UseVisualStyleBackColor = true;
            this.btnDDWVL.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.btnUPTrg);
            this.panel2.Controls.Add(this.btnDWAll);
            this.panel2.Controls.Add(this.btnUPCodes);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 532);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(819, 44);
            this.panel2.TabIndex = 2;
            // 
            // btnUPTrg
            // 
            this.btnUPTrg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPTrg.Location = new System.Drawing.Point(298, 6);
            this.btnUPTrg.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnUPTrg.Name = "btnUPTrg";
            this.btnUPTrg.Size = new System.Drawing.Size(140, 32);
            this.btnUPTrg.TabIndex = 5;
            this.btnUPTrg.Text = "Update Triggers";
            this.btnUPTrg.UseVisualStyleBackColor = true;
            this.btnUPTrg.Click += new System.EventHandler(this.button11_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSDelete
            // 
            this.btnSDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSDelete.Location = new System.Drawing.Point(316, 290);
            this.btnSDelete.Name = "btnSDelete";
            this.btnSDelete.Size = new System.Drawing.Size(160, 32);
            this.btnSDelete.TabIndex = 24;
            this.btnSDelete.Text = "Delete";
            this.btnSDelete.UseVisualStyleBackColor = true;
            this.btnSDelete.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // tgList
            // 
            this.tgList.BackColor = System.Drawing.Color.LightCyan;
            this.tgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tgList.CheckBoxList = new bool[0];
            this.tgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tgList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tgList.FullRowSelect = true;
            this.tgList.HideSelection = false;
            this.tgList.Indent = 28;
            this.tgList.ItemHeight = 28;
            this.tgList.Location = new System.Drawing.Point(0, 0);
            this.tgList.Name = "tgList";
            this.tgList.ReadOnly = false;
            this.tgList.RingColor = System.Drawing.Color.Red;
            this.tgList.Size = new System.Drawing.Size(192, 530);
            this.tgList.TabIndex = 2;
            this.tgList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tgList_AfterSelect);
            this.tgList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tgList_NodeMouseClick);
            // 
            // lbTFcAlRun
            // 
            this.lbTFcAlRun.EditableColor = System.Drawing.Color.LightCyan;
            this.lbTFcAlRun.LeftAlight = true;
            this.lbTFcAlRun.Location = new System.Drawing.Point(240, 119);
            this.lbTFcAlRun.Name = "lbTFcAlRun";
            this.lbTFcAlRun.ReadOnly = false;
            this.lbTFcAlRun.Size = new System.Drawing.Size(220, 20);
            this.lbTFcAlRun.TabIndex = 5;
            this.lbTFcAlRun.Text = "Force Always Run";
            this.lbTFcAlRun.TickColor = System.Drawing.SystemColors.ControlText;
            this.lbTFcAlRun.UseVisualStyleBackColor = true;
            this.lbTFcAlRun.CheckedChanged += new System.EventHandler(this.tgAlways_CheckedChanged);
            // 
            // lbTMplRun
            // 
            this.lbTMplRun.EditableColor = System.Drawing.Color.LightCyan;
            this.lbTMplRun.LeftAlight = true;
            this.lbTMplRun.Location = new System.Drawing.Point(8, 119);
            this.lbTMplRun.Name = "lbTMplRun";
            this.lbTMplRun.ReadOnly = false;
            this.lbTMplRun.Size = new System.Drawing.Size(220, 20);
            this.lbTMplRun.TabIndex = 4;
            this.lbTMplRun.Text = "Multiple Run";
            this.lbTMplRun.TickColor = System.Drawing.SystemColors.ControlText;
            this.lbTMplRun.UseVisualStyleBackColor = true;
            this.lbTMplRun.CheckedChanged += new System.EventHandler(this.tgMultiple_CheckedChanged);
            // 
            // lbTEnable
            // 
            this.lbTEnable.EditableColor = System.Drawing.Color.LightCyan;
            this.lbTEnable.LeftAlight = true;
            this.lbTEnable.Location = new System.Drawing.Point(8, 89);
            this.lbTEnable.Name = "lbTEnable";
            this.lbTEnable.ReadOnly = false;
            this.lbTEnable.Size = new System.Drawing.Size(220, 20);
            this.lbTEnable.TabIndex = 3;
            this.lbTEnable.Text = "Enabled";
            this.lbTEnable.TickColor = System.Drawing.SystemColors.ControlText;
            this.lbTEnable.UseVisualStyleBackColor = true;
            this.lbTEnable.CheckedChanged += new System.EventHandler(this.tgEnabled_CheckedChanged);
            // 
            // tgd3ByteEvt
            // 
            this.tgd3ByteEvt.EditableColor = System.Drawing.Color.LightCyan;
            this.tgd3ByteEvt.LeftAlight = true;
            this.tgd3ByteEvt.Location = new System.Drawing.Point(239, 179);
            this.tgd3ByteEvt.Name = "tgd3ByteEvt";
            this.tgd3ByteEvt.ReadOnly = false;
            this.tgd3ByteEvt.Size = new System.Drawing.Size(220, 20);
            this.tgd3ByteEvt.TabIndex = 9;
            this.tgd3ByteEvt.Text = "3 Byte Event";
            this.tgd3ByteEvt.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgd3ByteEvt.UseVisualStyleBackColor = true;
            this.tgd3ByteEvt.CheckedChanged += new System.EventHandler(this.tgd3ByteEvt_CheckedChanged);
            // 
            // tgd2Byte
            // 
            this.tgd2Byte.EditableColor = System.Drawing.Color.LightCyan;
            this.tgd2Byte.LeftAlight = true;
            this.tgd2Byte.Location = new System.Drawing.Point(8, 149);
            this.tgd2Byte.Name = "tgd2Byte";
            this.tgd2Byte.ReadOnly = false;
            this.tgd2Byte.Size = new System.Drawing.Size(220, 20);
            this.tgd2Byte.TabIndex = 6;
            this.tgd2Byte.Text = "2 Byte CMD";
            this.tgd2Byte.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgd2Byte.UseVisualStyleBackColor = true;
            this.tgd2Byte.CheckedChanged += new System.EventHandler(this.tgd2Byte_CheckedChanged);
            // 
            // tgd3ByteCMD
            // 
            this.tgd3ByteCMD.EditableColor = System.Drawing.Color.LightCyan;
            this.tgd3ByteCMD.LeftAlight = true;
            this.tgd3ByteCMD.Location = new System.Drawing.Point(8, 179);
            this.tgd3ByteCMD.Name = "tgd3ByteCMD";
            this.tgd3ByteCMD.ReadOnly = false;
            this.tgd3ByteCMD.Size = new System.Drawing.Size(220, 20);
            this.tgd3ByteCMD.TabIndex = 8;
            this.tgd3ByteCMD.Text = "3 Byte CMD";
            this.tgd3ByteCMD.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgd3ByteCMD.UseVisualStyleBackColor = true;
            this.tgd3ByteCMD.CheckedChanged += new System.EventHandler(this.tgd3Byte_CheckedChanged);
            // 
            // tgd1Byte
            // 
            this.tgd1Byte.EditableColor = System.Drawing.Color.LightCyan;
            this.tgd1Byte.LeftAlight = true;
            this.tgd1Byte.Location = new System.Drawing.Point(239, 149);
            this.tgd1Byte.Name = "tgd1Byte";
            this.tgd1Byte.ReadOnly = false;
            this.tgd1Byte.Size = new System.Drawing.Size(220, 20);
            this.tgd1Byte.TabIndex = 7;
            this.tgd1Byte.Text = "1 Byte Reply";
            this.tgd1Byte.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgd1Byte.UseVisualStyleBackColor = true;
            this.tgd1Byte.CheckedChanged += new System.EventHandler(this.tgd1Byte_CheckedChanged);
            // 
            // tgdCollision
            // 
            this.tgdCollision.EditableColor = System.Drawing.Color.LightCyan;
            this.tgdCollision.LeftAlight = true;
            this.tgdCollision.Location = new System.Drawing.Point(8, 119);
            this.tgdCollision.Name = "tgdCollision";
            this.tgdCollision.ReadOnly = false;
            this.tgdCollision.Size = new System.Drawing.Size(220, 20);
            this.tgdCollision.TabIndex = 5;
            this.tgdCollision.Text = "Collision";
            this.tgdCollision.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgdCollision.UseVisualStyleBackColor = true;
            this.tgdCollision.CheckedChanged += new System.EventHandler(this.tgdCollision_CheckedChanged);
            // 
            // tgdSent
            // 
            this.tgdSent.EditableColor = System.Drawing.Color.LightCyan;
            this.tgdSent.LeftAlight = true;
            this.tgdSent.Location = new System.Drawing.Point(240, 89);
            this.tgdSent.Name = "tgdSent";
            this.tgdSent.ReadOnly = false;
            this.tgdSent.Size = new System.Drawing.Size(220, 20);
            this.tgdSent.TabIndex = 4;
            this.tgdSent.Text = "Sent";
            this.tgdSent.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgdSent.UseVisualStyleBackColor = true;
            this.tgdSent.CheckedChanged += new System.EventHandler(this.tgdSent_CheckedChanged);
            // 
            // tgdReceived
            // 
            this.tgdReceived.EditableColor = System.Drawing.Color.LightCyan;
            this.tgdReceived.LeftAlight = true;
            this.tgdReceived.Location = new System.Drawing.Point(8, 89);
            this.tgdReceived.Name = "tgdReceived";
            this.tgdReceived.ReadOnly = false;
            this.tgdReceived.Size = new System.Drawing.Size(220, 20);
            this.tgdReceived.TabIndex = 3;
            this.tgdReceived.Text = "Received";
            this.tgdReceived.TickColor = System.Drawing.SystemColors.ControlText;
            this.tgdReceived.UseVisualStyleBackColor = true;
            this.tgdReceived.CheckedChanged += new System.EventHandler(this.tgdReceived_CheckedChanged);
            // 
            // ssHex
            // 
            this.ssHex.EditableColor = System.Drawing.Color.LightCyan;
            this.ssHex.LeftAlight = true;
            this.ssHex.Location = new System.Drawing.Point(338, 13);
            this.ssHex.Name = "ssHex";
            this.ssHex.ReadOnly = false;
            this.ssHex.Size = new System.Drawing.Size(100, 24);
            this.ssHex.TabIndex = 5;
            this.ssHex.Text = "Hex";
            this.ssHex.TickColor = System.Drawing.SystemColors.ControlText;
            this.ssHex.UseVisualStyleBackColor = true;
            this.ssHex.CheckedChanged += new System.EventHandler(this.ssHex_CheckedChanged);
            // 
            // LORBETOR3SmartEngineScenes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LORBETOR3SmartEngineScenes";
            this.Size = new System.Drawing.Size(819, 576);
            this.popupItems.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabTrigger.ResumeLayout(false);
            this.gpTrCnf.ResumeLayout(false);
            this.gpTrCnf.PerformLayout();
            this.gbTTMTgr.ResumeLayout(false);
            this.gbDLTGR.ResumeLayout(false);
            this.tabScene.ResumeLayout(false);
            this.gbSSMI.ResumeLayout(false);
            this.gbSSMI.PerformLayout();
            this.tabDefVal.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnDWAll;
        private System.Windows.Forms.Button btnUPCodes;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private mivanor.jalrevo.configurator.util.AGTreeView tgList;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabTrigger;
        private System.Windows.Forms.GroupBox gpTrCnf;
        private System.Windows.Forms.TextBox tgDName;
        private System.Windows.Forms.Label lbTName;
        private mivanor.jalrevo.configurator.util.AGCheckBox lbTFcAlRun;
        private mivanor.jalrevo.configurator.util.AGCheckBox lbTMplRun;
        private mivanor.jalrevo.configurator.util.AGCheckBox lbTEnable;
        private System.Windows.Forms.ComboBox tgType;
        private System.Windows.Forms.Label lbTType;
        private System.Windows.Forms.GroupBox gbTTMTgr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbTNtTme;
        private System.Windows.Forms.Button btnRLoad;
        private System.Windows.Forms.Label lbTSecond;
        private System.Windows.Forms.Label lbTMinute;
        private System.Windows.Forms.ComboBox tgSecond;
        private System.Windows.Forms.ComboBox tgMinute;
        private System.Windows.Forms.ComboBox tgHour;
        private System.Windows.Forms.ComboBox tgWeek;
        private System.Windows.Forms.ComboBox tgDay;
        private System.Windows.Forms.ComboBox tgMonth;
        private System.Windows.Forms.Label lbTHour;
        private System.Windows.Forms.Label lbTWeek;
        private System.Windows.Forms.Label lbTDay;
        private System.Windows.Forms.Label lbTMonth;
        private System.Windows.Forms.GroupBox gbDLTGR;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgd3ByteEvt;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgd2Byte;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgd3ByteCMD;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgd1Byte;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgdCollision;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgdSent;
        private mivanor.jalrevo.configurator.util.AGCheckBox tgdReceived;
        private System.Windows.Forms.ComboBox tgdInstID;
        private System.Windows.Forms.Label lbTInNo;
        private System.Windows.Forms.ComboBox tgdUintID;
        private System.Windows.Forms.ComboBox tgdChannel;
        private System.Windows.Forms.ComboBox tgdServer;
        private System.Windows.Forms.Label lbTUUID;
        private System.Windows.Forms.Label lbTChnl;
        private System.Windows.Forms.Label lbTSvr;
        private System.Windows.Forms.TabPage tabScene;
        private System.Windows.Forms.Panel panel5;
        private mivanor.jalrevo.configurator.util.AGCheckBox ssHex;
        private System.Windows.Forms.Button btnDUPVL;
        private System.Windows.Forms.Button btnDDWVL;
        private System.Windows.Forms.GroupBox gbSSMI;
        private System.Windows.Forms.Button btnLDPrm;
        private System.Windows.Forms.Button btnEXE;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox ssScriptSize;
        private System.Windows.Forms.Label lbSSSize;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button btnUPLd;
        private System.Windows.Forms.TextBox ssName;
        private System.Windows.Forms.Label lbSName;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox ssTimerID;
        private System.Windows.Forms.TextBox ssID;
        private System.Windows.Forms.Label lbSSyID;
        private System.Windows.Forms.Label lbSScID;
        private System.Windows.Forms.TabPage tabDefVal;
        private System.Windows.Forms.ContextMenuStrip popupItems;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd1SS;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd5SS;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd10SS;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd1ST;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd5ST;
        private System.Windows.Forms.ToolStripMenuItem ppMNAdd10ST;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnTDelete;
        private System.Windows.Forms.TextBox ssScriptHash;
        private System.Windows.Forms.Label lbSHash;
        private System.Windows.Forms.Button btnSSP;
        private System.Windows.Forms.Button btnUPTrg;
        private System.Windows.Forms.Button btnSDelete;
    }
}
