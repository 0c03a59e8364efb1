namespace mivanor.jalrevo.configurator.engines
{
    partial class LORBETOR4UI_Main
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Circadian Lighting");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Midday Rest CCT");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Energy Management");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Off Hour Manager");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("ModBus TCP Service");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("MQTT Service");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Cross Channel");
            this.btnGSUP = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbRGCTL = new System.Windows.Forms.TabPage();
            this.ignoreUIRegions = new mivanor.jalrevo.configurator.engines.LORBETOR4UI_UIRegion();
            this.tbFlrCtrl = new System.Windows.Forms.TabPage();
            this.ignoreGraphicFloor = new mivanor.jalrevo.configurator.engines.LORBETOR4UI_UIGraphicFloors();
            this.tbADVFET = new System.Windows.Forms.TabPage();
            this.splitAdvFeatures = new System.Windows.Forms.SplitContainer();
            this.advCtrlList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.xF3_lbNOTE2 = new System.Windows.Forms.Label();
            this.tbSrvFuncs = new System.Windows.Forms.TabPage();
            this.splitAdvGateFuns = new System.Windows.Forms.SplitContainer();
            this.advFunList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.xF3_lbNOTE3 = new System.Windows.Forms.Label();
            this.tbCTLUPL = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xF2_Note = new System.Windows.Forms.TextBox();
            this.xF3_lbNOTE = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnQRCDGen = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbActCloud = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbRenFDTme = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbUpLamp = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbUpScene = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbUpRegion = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbUPDOpt = new System.Windows.Forms.Label();
            this.cbUPDLSce = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbRmvGrpLum = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbAddGrpLum = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbRstAllLum = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbUPLM = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tbRGCTL.SuspendLayout();
            this.tbFlrCtrl.SuspendLayout();
            this.tbADVFET.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAdvFeatures)).BeginInit();
            this.splitAdvFeatures.Panel1.SuspendLayout();
            this.splitAdvFeatures.SuspendLayout();
            this.tbSrvFuncs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAdvGateFuns)).BeginInit();
            this.splitAdvGateFuns.Panel1.SuspendLayout();
            this.splitAdvGateFuns.SuspendLayout();
            this.tbCTLUPL.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGSUP
            // 
            this.btnGSUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGSUP.Location = new System.Drawing.Point(10, 8);
            this.btnGSUP.Name = "btnGSUP";
            this.btnGSUP.Size = new System.Drawing.Size(350, 61);
            this.btnGSUP.TabIndex = 0;
            this.btnGSUP.Text = "Start User Interface Generation";
            this.btnGSUP.UseVisualStyleBackColor = true;
            this.btnGSUP.Click += new System.EventHandler(this.button4_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbRGCTL);
            this.tabControl1.Controls.Add(this.tbFlrCtrl);
            this.tabControl1.Controls.Add(this.tbADVFET);
            this.tabControl1.Controls.Add(this.tbSrvFuncs);
            this.tabControl1.Controls.Add(this.tbCTLUPL);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1058, 589);
            this.tabControl1.TabIndex = 34;
            // 
            // tbRGCTL
            // 
            this.tbRGCTL.BackColor = System.Drawing.SystemColors.Window;
            this.tbRGCTL.Controls.Add(this.ignoreUIRegions);
            this.tbRGCTL.Location = new System.Drawing.Point(4, 25);
            this.tbRGCTL.Name = "tbRGCTL";
            this.tbRGCTL.Padding = new System.Windows.Forms.Padding(3);
            this.tbRGCTL.Size = new System.Drawing.Size(1050, 560);
            this.tbRGCTL.TabIndex = 2;
            this.tbRGCTL.Text = "Region Controls";
            // 
            // ignoreUIRegions
            // 
            this.ignoreUIRegions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ignoreUIRegions.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreUIRegions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreUIRegions.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreUIRegions.Location = new System.Drawing.Point(3, 3);
            this.ignoreUIRegions.Name = "ignoreUIRegions";
            this.ignoreUIRegions.Size = new System.Drawing.Size(1044, 554);
            this.ignoreUIRegions.TabIndex = 0;
            // 
            // tbFlrCtrl
            // 
            this.tbFlrCtrl.Controls.Add(this.ignoreGraphicFloor);
            this.tbFlrCtrl.Location = new System.Drawing.Point(4, 25);
            this.tbFlrCtrl.Name = "tbFlrCtrl";
            this.tbFlrCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.tbFlrCtrl.Size = new System.Drawing.Size(1050, 560);
            this.tbFlrCtrl.TabIndex = 5;
            this.tbFlrCtrl.Text = "Graphical View";
            this.tbFlrCtrl.UseVisualStyleBackColor = true;
            // 
            // ignoreGraphicFloor
            // 
            this.ignoreGraphicFloor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ignoreGraphicFloor.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreGraphicFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreGraphicFloor.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreGraphicFloor.Location = new System.Drawing.Point(3, 3);
            this.ignoreGraphicFloor.Name = "ignoreGraphicFloor";
            this.ignoreGraphicFloor.Size = new System.Drawing.Size(1044, 554);
            this.ignoreGraphicFloor.TabIndex = 0;
            // 
            // tbADVFET
            // 
            this.tbADVFET.BackColor = System.Drawing.SystemColors.Window;
            this.tbADVFET.Controls.Add(this.splitAdvFeatures);
            this.tbADVFET.Controls.Add(this.xF3_lbNOTE2);
            this.tbADVFET.Location = new System.Drawing.Point(4, 25);
            this.tbADVFET.Name = "tbADVFET";
            this.tbADVFET.Padding = new System.Windows.Forms.Padding(3);
            this.tbADVFET.Size = new System.Drawing.Size(1050, 560);
            this.tbADVFET.TabIndex = 3;
            this.tbADVFET.Text = "Advance Features";
            // 
            // splitAdvFeatures
            // 
            this.splitAdvFeatures.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitAdvFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitAdvFeatures.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitAdvFeatures.Location = new System.Drawing.Point(3, 51);
            this.splitAdvFeatures.Name = "splitAdvFeatures";
            // 
            // splitAdvFeatures.Panel1
            // 
            this.splitAdvFeatures.Panel1.Controls.Add(this.advCtrlList);
            this.splitAdvFeatures.Size = new System.Drawing.Size(1044, 506);
            this.splitAdvFeatures.SplitterDistance = 200;
            this.splitAdvFeatures.SplitterWidth = 10;
            this.splitAdvFeatures.TabIndex = 13;
            // 
            // advCtrlList
            // 
            this.advCtrlList.BackColor = System.Drawing.Color.LightCyan;
            this.advCtrlList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.advCtrlList.CheckBoxList = new bool[] {
        true};
            this.advCtrlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advCtrlList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.advCtrlList.FullRowSelect = true;
            this.advCtrlList.HideSelection = false;
            this.advCtrlList.ItemHeight = 28;
            this.advCtrlList.Location = new System.Drawing.Point(0, 0);
            this.advCtrlList.Name = "advCtrlList";
            treeNode1.Name = "Circadian";
            treeNode1.Text = "Circadian Lighting";
            treeNode2.Name = "MiddayCCT";
            treeNode2.Text = "Midday Rest CCT";
            treeNode3.Name = "EMSManager";
            treeNode3.Text = "Energy Management";
            treeNode4.Name = "OfficeOff";
            treeNode4.Text = "Off Hour Manager";
            treeNode5.Name = "modBusTCP";
            treeNode5.Text = "ModBus TCP Service";
            treeNode6.Name = "mqttServ";
            treeNode6.Text = "MQTT Service";
            this.advCtrlList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.advCtrlList.ReadOnly = false;
            this.advCtrlList.RingColor = System.Drawing.Color.OrangeRed;
            this.advCtrlList.Size = new System.Drawing.Size(198, 504);
            this.advCtrlList.TabIndex = 0;
            this.advCtrlList.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.advCtrlList_BeforeCheck);
            this.advCtrlList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.advCtrlList_AfterCheck);
            this.advCtrlList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.agTreeView1_AfterSelect);
            // 
            // xF3_lbNOTE2
            // 
            this.xF3_lbNOTE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbNOTE2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbNOTE2.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbNOTE2.Location = new System.Drawing.Point(3, 3);
            this.xF3_lbNOTE2.Name = "xF3_lbNOTE2";
            this.xF3_lbNOTE2.Size = new System.Drawing.Size(1044, 48);
            this.xF3_lbNOTE2.TabIndex = 14;
            this.xF3_lbNOTE2.Text = "Advance Features are hosted in computers or tablets. It is not run in gateways\' s" +
    "mart engine.";
            // 
            // tbSrvFuncs
            // 
            this.tbSrvFuncs.Controls.Add(this.splitAdvGateFuns);
            this.tbSrvFuncs.Controls.Add(this.xF3_lbNOTE3);
            this.tbSrvFuncs.Location = new System.Drawing.Point(4, 25);
            this.tbSrvFuncs.Name = "tbSrvFuncs";
            this.tbSrvFuncs.Padding = new System.Windows.Forms.Padding(3);
            this.tbSrvFuncs.Size = new System.Drawing.Size(1050, 560);
            this.tbSrvFuncs.TabIndex = 6;
            this.tbSrvFuncs.Text = "Gateway Features";
            this.tbSrvFuncs.UseVisualStyleBackColor = true;
            // 
            // splitAdvGateFuns
            // 
            this.splitAdvGateFuns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitAdvGateFuns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitAdvGateFuns.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitAdvGateFuns.Location = new System.Drawing.Point(3, 51);
            this.splitAdvGateFuns.Name = "splitAdvGateFuns";
            // 
            // splitAdvGateFuns.Panel1
            // 
            this.splitAdvGateFuns.Panel1.Controls.Add(this.advFunList);
            this.splitAdvGateFuns.Size = new System.Drawing.Size(1044, 506);
            this.splitAdvGateFuns.SplitterDistance = 200;
            this.splitAdvGateFuns.SplitterWidth = 10;
            this.splitAdvGateFuns.TabIndex = 15;
            // 
            // advFunList
            // 
            this.advFunList.BackColor = System.Drawing.Color.LightCyan;
            this.advFunList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.advFunList.CheckBoxList = new bool[] {
        true};
            this.advFunList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advFunList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.advFunList.FullRowSelect = true;
            this.advFunList.HideSelection = false;
            this.advFunList.ItemHeight = 28;
            this.advFunList.Location = new System.Drawing.Point(0, 0);
            this.advFunList.Name = "advFunList";
            treeNode7.Name = "CrossChnl";
            treeNode7.Text = "Cross Channel";
            this.advFunList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7});
            this.advFunList.ReadOnly = false;
            this.advFunList.RingColor = System.Drawing.Color.OrangeRed;
            this.advFunList.Size = new System.Drawing.Size(198, 504);
            this.advFunList.TabIndex = 0;
            this.advFunList.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.advCtrlList_BeforeCheck);
            this.advFunList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.advCtrlList_AfterCheck);
            this.advFunList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.advFunList_AfterSelect);
            // 
            // xF3_lbNOTE3
            // 
            this.xF3_lbNOTE3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbNOTE3.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbNOTE3.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbNOTE3.Location = new System.Drawing.Point(3, 3);
            this.xF3_lbNOTE3.Name = "xF3_lbNOTE3";
            this.xF3_lbNOTE3.Size = new System.Drawing.Size(1044, 48);
            this.xF3_lbNOTE3.TabIndex = 16;
            this.xF3_lbNOTE3.Text = "Advance Gateway Features are executed by the gateways. They may run individually " +
    "or along with other gateways.";
            // 
            // tbCTLUPL
            // 
            this.tbCTLUPL.BackColor = System.Drawing.SystemColors.Window;
            this.tbCTLUPL.Controls.Add(this.panel1);
            this.tbCTLUPL.Controls.Add(this.panel2);
            this.tbCTLUPL.Controls.Add(this.panel3);
            this.tbCTLUPL.Location = new System.Drawing.Point(4, 25);
            this.tbCTLUPL.Name = "tbCTLUPL";
            this.tbCTLUPL.Padding = new System.Windows.Forms.Padding(3);
            this.tbCTLUPL.Size = new System.Drawing.Size(1050, 560);
            this.tbCTLUPL.TabIndex = 4;
            this.tbCTLUPL.Text = "Control Upload";
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.xF2_Note);
            this.panel1.Controls.Add(this.xF3_lbNOTE);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1044, 375);
            this.panel1.TabIndex = 5;
            // 
            // xF2_Note
            // 
            this.xF2_Note.BackColor = System.Drawing.Color.White;
            this.xF2_Note.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF2_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xF2_Note.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xF2_Note.Location = new System.Drawing.Point(0, 76);
            this.xF2_Note.Multiline = true;
            this.xF2_Note.Name = "xF2_Note";
            this.xF2_Note.ReadOnly = true;
            this.xF2_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.xF2_Note.Size = new System.Drawing.Size(1044, 299);
            this.xF2_Note.TabIndex = 0;
            this.xF2_Note.Text = "Result Memo\r\n";
            // 
            // xF3_lbNOTE
            // 
            this.xF3_lbNOTE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbNOTE.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbNOTE.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xF3_lbNOTE.Location = new System.Drawing.Point(0, 0);
            this.xF3_lbNOTE.Name = "xF3_lbNOTE";
            this.xF3_lbNOTE.Padding = new System.Windows.Forms.Padding(2);
            this.xF3_lbNOTE.Size = new System.Drawing.Size(1044, 76);
            this.xF3_lbNOTE.TabIndex = 11;
            this.xF3_lbNOTE.Text = "This tool will automatically generate scripts and update DALI devices. Read the r" +
    "esult diagram when finished.\r\nPlease, make sure you have completed all device ad" +
    "dressing and read their attributes. ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnQRCDGen);
            this.panel2.Controls.Add(this.btnGSUP);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 477);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1044, 80);
            this.panel2.TabIndex = 6;
            // 
            // btnQRCDGen
            // 
            this.btnQRCDGen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQRCDGen.Location = new System.Drawing.Point(411, 8);
            this.btnQRCDGen.Name = "btnQRCDGen";
            this.btnQRCDGen.Size = new System.Drawing.Size(320, 61);
            this.btnQRCDGen.TabIndex = 2;
            this.btnQRCDGen.Text = "Show Auto Login QR-Code";
            this.btnQRCDGen.UseVisualStyleBackColor = true;
            this.btnQRCDGen.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.cbActCloud);
            this.panel3.Controls.Add(this.cbRenFDTme);
            this.panel3.Controls.Add(this.cbUpLamp);
            this.panel3.Controls.Add(this.cbUpScene);
            this.panel3.Controls.Add(this.cbUpRegion);
            this.panel3.Controls.Add(this.lbUPDOpt);
            this.panel3.Controls.Add(this.cbUPDLSce);
            this.panel3.Controls.Add(this.cbRmvGrpLum);
            this.panel3.Controls.Add(this.cbAddGrpLum);
            this.panel3.Controls.Add(this.cbRstAllLum);
            this.panel3.Controls.Add(this.lbUPLM);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1044, 99);
            this.panel3.TabIndex = 7;
            // 
            // cbActCloud
            // 
            this.cbActCloud.EditableColor = System.Drawing.Color.LightCyan;
            this.cbActCloud.FocusedColor = System.Drawing.Color.Transparent;
            this.cbActCloud.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbActCloud.LeftAlight = true;
            this.cbActCloud.Location = new System.Drawing.Point(827, 44);
            this.cbActCloud.Name = "cbActCloud";
            this.cbActCloud.ReadOnly = false;
            this.cbActCloud.Size = new System.Drawing.Size(209, 24);
            this.cbActCloud.TabIndex = 10;
            this.cbActCloud.Text = "Activate Cloud Service";
            this.cbActCloud.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbActCloud.UseVisualStyleBackColor = true;
            this.cbActCloud.CheckedChanged += new System.EventHandler(this.cbActCloud_CheckedChanged);
            // 
            // cbRenFDTme
            // 
            this.cbRenFDTme.EditableColor = System.Drawing.Color.LightCyan;
            this.cbRenFDTme.FocusedColor = System.Drawing.Color.Transparent;
            this.cbRenFDTme.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbRenFDTme.LeftAlight = true;
            this.cbRenFDTme.Location = new System.Drawing.Point(1042, 12);
            this.cbRenFDTme.Name = "cbRenFDTme";
            this.cbRenFDTme.ReadOnly = false;
            this.cbRenFDTme.Size = new System.Drawing.Size(209, 24);
            this.cbRenFDTme.TabIndex = 5;
            this.cbRenFDTme.Text = "Renew Fading Time";
            this.cbRenFDTme.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbRenFDTme.UseVisualStyleBackColor = true;
            // 
            // cbUpLamp
            // 
            this.cbUpLamp.EditableColor = System.Drawing.Color.LightCyan;
            this.cbUpLamp.FocusedColor = System.Drawing.Color.Transparent;
            this.cbUpLamp.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbUpLamp.LeftAlight = true;
            this.cbUpLamp.Location = new System.Drawing.Point(588, 44);
            this.cbUpLamp.Name = "cbUpLamp";
            this.cbUpLamp.ReadOnly = false;
            this.cbUpLamp.Size = new System.Drawing.Size(209, 24);
            this.cbUpLamp.TabIndex = 8;
            this.cbUpLamp.Text = "Update Luminaire Name";
            this.cbUpLamp.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbUpLamp.UseVisualStyleBackColor = true;
            this.cbUpLamp.CheckedChanged += new System.EventHandler(this.cbUpRegion_CheckedChanged);
            // 
            // cbUpScene
            // 
            this.cbUpScene.EditableColor = System.Drawing.Color.LightCyan;
            this.cbUpScene.FocusedColor = System.Drawing.Color.Transparent;
            this.cbUpScene.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbUpScene.LeftAlight = true;
            this.cbUpScene.Location = new System.Drawing.Point(373, 44);
            this.cbUpScene.Name = "cbUpScene";
            this.cbUpScene.ReadOnly = false;
            this.cbUpScene.Size = new System.Drawing.Size(209, 24);
            this.cbUpScene.TabIndex = 7;
            this.cbUpScene.Text = "Update Scene Name";
            this.cbUpScene.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbUpScene.UseVisualStyleBackColor = true;
            this.cbUpScene.CheckedChanged += new System.EventHandler(this.cbUpRegion_CheckedChanged);
            // 
            // cbUpRegion
            // 
            this.cbUpRegion.EditableColor = System.Drawing.Color.LightCyan;
            this.cbUpRegion.FocusedColor = System.Drawing.Color.Transparent;
            this.cbUpRegion.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbUpRegion.LeftAlight = true;
            this.cbUpRegion.Location = new System.Drawing.Point(158, 43);
            this.cbUpRegion.Name = "cbUpRegion";
            this.cbUpRegion.ReadOnly = false;
            this.cbUpRegion.Size = new System.Drawing.Size(209, 24);
            this.cbUpRegion.TabIndex = 6;
            this.cbUpRegion.Text = "Update Region Name";
            this.cbUpRegion.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbUpRegion.UseVisualStyleBackColor = true;
            this.cbUpRegion.CheckedChanged += new System.EventHandler(this.cbUpRegion_CheckedChanged);
            // 
            // lbUPDOpt
            // 
            this.lbUPDOpt.Location = new System.Drawing.Point(3, 44);
            this.lbUPDOpt.Name = "lbUPDOpt";
            this.lbUPDOpt.Size = new System.Drawing.Size(149, 20);
            this.lbUPDOpt.TabIndex = 5;
            this.lbUPDOpt.Text = "UI Access Options:";
            this.lbUPDOpt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUPDLSce
            // 
            this.cbUPDLSce.EditableColor = System.Drawing.Color.LightCyan;
            this.cbUPDLSce.FocusedColor = System.Drawing.Color.Transparent;
            this.cbUPDLSce.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbUPDLSce.LeftAlight = true;
            this.cbUPDLSce.Location = new System.Drawing.Point(827, 12);
            this.cbUPDLSce.Name = "cbUPDLSce";
            this.cbUPDLSce.ReadOnly = false;
            this.cbUPDLSce.Size = new System.Drawing.Size(209, 24);
            this.cbUPDLSce.TabIndex = 4;
            this.cbUPDLSce.Text = "Renew DALI scenes";
            this.cbUPDLSce.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbUPDLSce.UseVisualStyleBackColor = true;
            this.cbUPDLSce.CheckedChanged += new System.EventHandler(this.cbRstAllLum_CheckedChanged);
            // 
            // cbRmvGrpLum
            // 
            this.cbRmvGrpLum.EditableColor = System.Drawing.Color.LightCyan;
            this.cbRmvGrpLum.FocusedColor = System.Drawing.Color.Transparent;
            this.cbRmvGrpLum.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbRmvGrpLum.LeftAlight = true;
            this.cbRmvGrpLum.Location = new System.Drawing.Point(588, 12);
            this.cbRmvGrpLum.Name = "cbRmvGrpLum";
            this.cbRmvGrpLum.ReadOnly = false;
            this.cbRmvGrpLum.Size = new System.Drawing.Size(233, 24);
            this.cbRmvGrpLum.TabIndex = 3;
            this.cbRmvGrpLum.Text = "Remove non-region groups";
            this.cbRmvGrpLum.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbRmvGrpLum.UseVisualStyleBackColor = true;
            this.cbRmvGrpLum.CheckedChanged += new System.EventHandler(this.cbRstAllLum_CheckedChanged);
            // 
            // cbAddGrpLum
            // 
            this.cbAddGrpLum.Checked = true;
            this.cbAddGrpLum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddGrpLum.EditableColor = System.Drawing.Color.LightCyan;
            this.cbAddGrpLum.FocusedColor = System.Drawing.Color.Transparent;
            this.cbAddGrpLum.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbAddGrpLum.LeftAlight = true;
            this.cbAddGrpLum.Location = new System.Drawing.Point(373, 12);
            this.cbAddGrpLum.Name = "cbAddGrpLum";
            this.cbAddGrpLum.ReadOnly = false;
            this.cbAddGrpLum.Size = new System.Drawing.Size(209, 24);
            this.cbAddGrpLum.TabIndex = 2;
            this.cbAddGrpLum.Text = "Add to region groups";
            this.cbAddGrpLum.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbAddGrpLum.UseVisualStyleBackColor = true;
            this.cbAddGrpLum.CheckedChanged += new System.EventHandler(this.cbRstAllLum_CheckedChanged);
            // 
            // cbRstAllLum
            // 
            this.cbRstAllLum.EditableColor = System.Drawing.Color.LightCyan;
            this.cbRstAllLum.FocusedColor = System.Drawing.Color.Transparent;
            this.cbRstAllLum.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbRstAllLum.LeftAlight = true;
            this.cbRstAllLum.Location = new System.Drawing.Point(158, 11);
            this.cbRstAllLum.Name = "cbRstAllLum";
            this.cbRstAllLum.ReadOnly = false;
            this.cbRstAllLum.Size = new System.Drawing.Size(209, 24);
            this.cbRstAllLum.TabIndex = 1;
            this.cbRstAllLum.Text = "Reset all attributes";
            this.cbRstAllLum.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbRstAllLum.UseVisualStyleBackColor = true;
            this.cbRstAllLum.CheckedChanged += new System.EventHandler(this.cbRstAllLum_CheckedChanged);
            // 
            // lbUPLM
            // 
            this.lbUPLM.Location = new System.Drawing.Point(3, 12);
            this.lbUPLM.Name = "lbUPLM";
            this.lbUPLM.Size = new System.Drawing.Size(149, 20);
            this.lbUPLM.TabIndex = 0;
            this.lbUPLM.Text = "Update Luminaires:";
            this.lbUPLM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LORBETOR4UI_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR4UI_Main";
            this.Size = new System.Drawing.Size(1058, 589);
            this.tabControl1.ResumeLayout(false);
            this.tbRGCTL.ResumeLayout(false);
            this.tbFlrCtrl.ResumeLayout(false);
            this.tbADVFET.ResumeLayout(false);
            this.splitAdvFeatures.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAdvFeatures)).EndInit();
            this.splitAdvFeatures.ResumeLayout(false);
            this.tbSrvFuncs.ResumeLayout(false);
            this.splitAdvGateFuns.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAdvGateFuns)).EndInit();
            this.splitAdvGateFuns.ResumeLayout(false);
            this.tbCTLUPL.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnGSUP;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbRGCTL;
        private System.Windows.Forms.TabPage tbADVFET;
        private System.Windows.Forms.TabPage tbCTLUPL;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox xF2_Note;
        private System.Windows.Forms.SplitContainer splitAdvFeatures;
        private mivanor.jalrevo.configurator.util.AGTreeView advCtrlList;
        private System.Windows.Forms.Label xF3_lbNOTE2;
        private System.Windows.Forms.Label xF3_lbNOTE;
        private System.Windows.Forms.TabPage tbFlrCtrl;
        private LORBETOR4UI_UIGraphicFloors ignoreGraphicFloor;
        private LORBETOR4UI_UIRegion ignoreUIRegions;
        private System.Windows.Forms.Panel panel3;
        private util.AGCheckBox cbRmvGrpLum;
        private util.AGCheckBox cbAddGrpLum;
        private util.AGCheckBox cbRstAllLum;
        private System.Windows.Forms.Label lbUPLM;
        private util.AGCheckBox cbUPDLSce;
        private util.AGCheckBox cbUpScene;
        private util.AGCheckBox cbUpRegion;
        private System.Windows.Forms.Label lbUPDOpt;
        private util.AGCheckBox cbUpLamp;
        private util.AGCheckBox cbRenFDTme;
        private util.AGCheckBox cbActCloud;
        private System.Windows.Forms.Button btnQRCDGen;
        private System.Windows.Forms.TabPage tbSrvFuncs;
        private System.Windows.Forms.SplitContainer splitAdvGateFuns;
        private mivanor.jalrevo.configurator.util.AGTreeView advFunList;
        private System.Windows.Forms.Label xF3_lbNOTE3;
    }
}
