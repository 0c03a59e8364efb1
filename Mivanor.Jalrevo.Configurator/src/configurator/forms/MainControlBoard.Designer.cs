namespace mivanor.jalrevo.configurator.forms {
    partial class MainControlBoard {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControlBoard));
            this.panel2 = new System.Windows.Forms.Panel();
            this.tstB4 = new System.Windows.Forms.Button();
            this.tstB3 = new System.Windows.Forms.Button();
            this.tstB2 = new System.Windows.Forms.Button();
            this.tstB1 = new System.Windows.Forms.Button();
            this.ckOP4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckOP3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckOP2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckOP1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.msOP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP11 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP12 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.msOP17 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.msOP16 = new System.Windows.Forms.ToolStripMenuItem();
            this.language1 = new System.Windows.Forms.ToolStripMenuItem();
            this.language2 = new System.Windows.Forms.ToolStripMenuItem();
            this.language3 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP14 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP14a = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP14c = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP14d = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.msOP15 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP21 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.msOP23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.msOP24 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP24a = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP24c = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP24d = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP24b = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOP31 = new System.Windows.Forms.ToolStripMenuItem();
            this.TestMenuBar = new System.Windows.Forms.ToolStripMenuItem();
            this.gRIDTestToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modBusTestToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muteTimer = new System.Windows.Forms.Timer(this.components);
            this.autoLoad = new System.Windows.Forms.Timer(this.components);
            this.ignoreGatewayList = new mivanor.jalrevo.configurator.daliforms.GatewayLister();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.tstB4);
            this.panel2.Controls.Add(this.tstB3);
            this.panel2.Controls.Add(this.tstB2);
            this.panel2.Controls.Add(this.tstB1);
            this.panel2.Controls.Add(this.ckOP4);
            this.panel2.Controls.Add(this.ckOP3);
            this.panel2.Controls.Add(this.ckOP2);
            this.panel2.Controls.Add(this.ckOP1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 627);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 34);
            this.panel2.TabIndex = 5;
            // 
            // tstB4
            // 
            this.tstB4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tstB4.Location = new System.Drawing.Point(811, 3);
            this.tstB4.Name = "tstB4";
            this.tstB4.Size = new System.Drawing.Size(42, 28);
            this.tstB4.TabIndex = 7;
            this.tstB4.Text = "B4";
            this.tstB4.UseVisualStyleBackColor = true;
            this.tstB4.Click += new System.EventHandler(this.tstB4_Click);
            // 
            // tstB3
            // 
            this.tstB3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tstB3.Location = new System.Drawing.Point(763, 3);
            this.tstB3.Name = "tstB3";
            this.tstB3.Size = new System.Drawing.Size(42, 28);
            this.tstB3.TabIndex = 6;
            this.tstB3.Text = "B3";
            this.tstB3.UseVisualStyleBackColor = true;
            this.tstB3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tstB2
            // 
            this.tstB2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tstB2.Location = new System.Drawing.Point(715, 3);
            this.tstB2.Name = "tstB2";
            this.tstB2.Size = new System.Drawing.Size(42, 28);
            this.tstB2.TabIndex = 5;
            this.tstB2.Text = "B2";
            this.tstB2.UseVisualStyleBackColor = true;
            this.tstB2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // tstB1
            // 
            this.tstB1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tstB1.Location = new System.Drawing.Point(667, 3);
            this.tstB1.Name = "tstB1";
            this.tstB1.Size = new System.Drawing.Size(42, 28);
            this.tstB1.TabIndex = 4;
            this.tstB1.Text = "B1";
            this.tstB1.UseVisualStyleBackColor = true;
            this.tstB1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ckOP4
            // 
            this.ckOP4.EditableColor = System.Drawing.Color.LightCyan;
            this.ckOP4.FocusedColor = System.Drawing.Color.Transparent;
            this.ckOP4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckOP4.LeftAlight = true;
            this.ckOP4.Location = new System.Drawing.Point(474, 6);
            this.ckOP4.Name = "ckOP4";
            this.ckOP4.ReadOnly = false;
            this.ckOP4.Size = new System.Drawing.Size(150, 20);
            this.ckOP4.TabIndex = 3;
            this.ckOP4.Text = "Load All Memory";
            this.ckOP4.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckOP4.UseVisualStyleBackColor = true;
            this.ckOP4.CheckedChanged += new System.EventHandler(this.agCheckBox4_CheckedChanged);
            // 
            // ckOP3
            // 
            this.ckOP3.EditableColor = System.Drawing.Color.LightCyan;
            this.ckOP3.FocusedColor = System.Drawing.Color.Transparent;
            this.ckOP3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckOP3.LeftAlight = true;
            this.ckOP3.Location = new System.Drawing.Point(318, 6);
            this.ckOP3.Name = "ckOP3";
            this.ckOP3.ReadOnly = false;
            this.ckOP3.Size = new System.Drawing.Size(150, 20);
            this.ckOP3.TabIndex = 2;
            this.ckOP3.Text = "Auto Upload";
            this.ckOP3.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckOP3.UseVisualStyleBackColor = true;
            this.ckOP3.CheckedChanged += new System.EventHandler(this.agCheckBox3_CheckedChanged);
            // 
            // ckOP2
            // 
            this.ckOP2.EditableColor = System.Drawing.Color.LightCyan;
            this.ckOP2.FocusedColor = System.Drawing.Color.Transparent;
            this.ckOP2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckOP2.LeftAlight = true;
            this.ckOP2.Location = new System.Drawing.Point(162, 6);
            this.ckOP2.Name = "ckOP2";
            this.ckOP2.ReadOnly = false;
            this.ckOP2.Size = new System.Drawing.Size(150, 20);
            this.ckOP2.TabIndex = 1;
            this.ckOP2.Text = "Mute Devices";
            this.ckOP2.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckOP2.UseVisualStyleBackColor = true;
            this.ckOP2.Click += new System.EventHandler(this.optMuteAllDevices_CheckedChanged);
            // 
            // ckOP1
            // 
            this.ckOP1.EditableColor = System.Drawing.Color.LightCyan;
            this.ckOP1.FocusedColor = System.Drawing.Color.Transparent;
            this.ckOP1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckOP1.LeftAlight = true;
            this.ckOP1.Location = new System.Drawing.Point(6, 6);
            this.ckOP1.Name = "ckOP1";
            this.ckOP1.ReadOnly = false;
            this.ckOP1.Size = new System.Drawing.Size(150, 20);
            this.ckOP1.TabIndex = 0;
            this.ckOP1.Text = "List Found Devices";
            this.ckOP1.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckOP1.UseVisualStyleBackColor = true;
            this.ckOP1.CheckedChanged += new System.EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft JhengHei", 9.75F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP1,
            this.msOP2,
            this.msOP3,
            this.TestMenuBar});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 30);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // msOP1
            // 
            this.msOP1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP11,
            this.msOP12,
            this.msOP13,
            this.toolStripMenuItem1,
            this.msOP17,
            this.msOP18,
            this.toolStripMenuItem5,
            this.msOP16,
            this.msOP14,
            this.toolStripMenuItem2,
            this.msOP15});
            this.msOP1.Name = "msOP1";
            this.msOP1.Size = new System.Drawing.Size(40, 26);
            this.msOP1.Text = "File";
            // 
            // msOP11
            // 
            this.msOP11.Name = "msOP11";
            this.msOP11.Size = new System.Drawing.Size(209, 22);
            this.msOP11.Text = "New File";
            this.msOP11.Click += new System.EventHandler(this.newFileToolStripMenuItem_Click);
            // 
            // msOP12
            // 
            this.msOP12.Name = "msOP12";
            this.msOP12.Size = new System.Drawing.Size(209, 22);
            this.msOP12.Text = "Open File";
            this.msOP12.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // msOP13
            // 
            this.msOP13.Name = "msOP13";
            this.msOP13.Size = new System.Drawing.Size(209, 22);
            this.msOP13.Text = "Save File";
            this.msOP13.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 6);
            // 
            // msOP17
            // 
            this.msOP17.Name = "msOP17";
            this.msOP17.Size = new System.Drawing.Size(209, 22);
            this.msOP17.Text = "Save to IP Gateway";
            this.msOP17.Click += new System.EventHandler(this.msOP17_Click);
            // 
            // msOP18
            // 
            this.msOP18.Name = "msOP18";
            this.msOP18.Size = new System.Drawing.Size(209, 22);
            this.msOP18.Text = "Load from IP Gateway";
            this.msOP18.Click += new System.EventHandler(this.msOP18_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(206, 6);
            // 
            // msOP16
            // 
            this.msOP16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.language1,
            this.language2,
            this.language3});
            this.msOP16.Name = "msOP16";
            this.msOP16.Size = new System.Drawing.Size(209, 22);
            this.msOP16.Text = "Language";
            // 
            // language1
            // 
            this.language1.Name = "language1";
            this.language1.Size = new System.Drawing.Size(180, 22);
            this.language1.Tag = "0";
            this.language1.Text = "Language 1";
            this.language1.Click += new System.EventHandler(this.changeLanguage_Click);
            // 
            // language2
            // 
            this.language2.Name = "language2";
            this.language2.Size = new System.Drawing.Size(180, 22);
            this.language2.Tag = "1";
            this.language2.Text = "Language 2";
            this.language2.Click += new System.EventHandler(this.changeLanguage_Click);
            // 
            // language3
            // 
            this.language3.Name = "language3";
            this.language3.Size = new System.Drawing.Size(180, 22);
            this.language3.Tag = "2";
            this.language3.Text = "Language 3";
            this.language3.Click += new System.EventHandler(this.changeLanguage_Click);
            // 
            // msOP14
            // 
            this.msOP14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP14a,
            this.msOP14c,
            this.msOP14d});
            this.msOP14.Name = "msOP14";
            this.msOP14.Size = new System.Drawing.Size(209, 22);
            this.msOP14.Text = "Options";
            this.msOP14.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // msOP14a
            // 
            this.msOP14a.Name = "msOP14a";
            this.msOP14a.Size = new System.Drawing.Size(267, 22);
            this.msOP14a.Text = "Display in Mirek";
            this.msOP14a.Click += new System.EventHandler(this.disInMirek_Click);
            // 
            // msOP14c
            // 
            this.msOP14c.Name = "msOP14c";
            this.msOP14c.Size = new System.Drawing.Size(267, 22);
            this.msOP14c.Text = "Display in DALI Arc Level";
            this.msOP14c.Click += new System.EventHandler(this.msOP14c_Click);
            // 
            // msOP14d
            // 
            this.msOP14d.Name = "msOP14d";
            this.msOP14d.Size = new System.Drawing.Size(267, 22);
            this.msOP14d.Text = "Display X/Y coor. in real number";
            this.msOP14d.Click += new System.EventHandler(this.msOP14d_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 6);
            // 
            // msOP15
            // 
            this.msOP15.Name = "msOP15";
            this.msOP15.Size = new System.Drawing.Size(209, 22);
            this.msOP15.Text = "Exit";
            this.msOP15.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // msOP2
            // 
            this.msOP2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP21,
            this.msOP22,
            this.toolStripMenuItem3,
            this.msOP23,
            this.toolStripMenuItem4,
            this.msOP24});
            this.msOP2.Name = "msOP2";
            this.msOP2.Size = new System.Drawing.Size(73, 26);
            this.msOP2.Text = "Gateway";
            // 
            // msOP21
            // 
            this.msOP21.Name = "msOP21";
            this.msOP21.Size = new System.Drawing.Size(184, 22);
            this.msOP21.Text = "Select Gateway";
            this.msOP21.Click += new System.EventHandler(this.connectSerialUSBGatewayToolStripMenuItem_Click);
            // 
            // msOP22
            // 
            this.msOP22.Name = "msOP22";
            this.msOP22.Size = new System.Drawing.Size(184, 22);
            this.msOP22.Text = "Connect by Cloud";
            this.msOP22.Visible = false;
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(181, 6);
            // 
            // msOP23
            // 
            this.msOP23.Name = "msOP23";
            this.msOP23.Size = new System.Drawing.Size(184, 22);
            this.msOP23.Text = "DALI Bus Monitor";
            this.msOP23.Click += new System.EventHandler(this.dALIBusMonitorToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(181, 6);
            // 
            // msOP24
            // 
            this.msOP24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP24a,
            this.msOP24c,
            this.msOP24d,
            this.msOP24b});
            this.msOP24.Name = "msOP24";
            this.msOP24.Size = new System.Drawing.Size(184, 22);
            this.msOP24.Text = "Extra";
            // 
            // msOP24a
            // 
            this.msOP24a.Name = "msOP24a";
            this.msOP24a.Size = new System.Drawing.Size(328, 22);
            this.msOP24a.Text = "Load all DALI devices at background";
            this.msOP24a.Click += new System.EventHandler(this.loadAllDALIDevicesAtBackgroundToolStripMenuItem_Click);
            // 
            // msOP24c
            // 
            this.msOP24c.Name = "msOP24c";
            this.msOP24c.Size = new System.Drawing.Size(328, 22);
            this.msOP24c.Text = "Load all DALI luminaires at background";
            this.msOP24c.Click += new System.EventHandler(this.msOP24c_Click);
            // 
            // msOP24d
            // 
            this.msOP24d.Name = "msOP24d";
            this.msOP24d.Size = new System.Drawing.Size(328, 22);
            this.msOP24d.Text = "Load all DALI input devices at background";
            this.msOP24d.Click += new System.EventHandler(this.msOP24d_Click);
            // 
            // msOP24b
            // 
            this.msOP24b.Name = "msOP24b";
            this.msOP24b.Size = new System.Drawing.Size(328, 22);
            this.msOP24b.Text = "Stop backgroup readings";
            this.msOP24b.Click += new System.EventHandler(this.stopBackgroupReadingsToolStripMenuItem_Click);
            // 
            // msOP3
            // 
            this.msOP3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOP31});
            this.msOP3.Name = "msOP3";
            this.msOP3.Size = new System.Drawing.Size(72, 26);
            this.msOP3.Text = "Advance";
            // 
            // msOP31
            // 
            this.msOP31.Name = "msOP31";
            this.msOP31.Size = new System.Drawing.Size(200, 22);
            this.msOP31.Text = "Tablet User Interface";
            this.msOP31.Click += new System.EventHandler(this.simpleUIToolStripMenuItem_Click);
            // 
            // TestMenuBar
            // 
            this.TestMenuBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gRIDTestToolToolStripMenuItem,
            this.modBusTestToolToolStripMenuItem});
            this.TestMenuBar.Name = "TestMenuBar";
            this.TestMenuBar.Size = new System.Drawing.Size(80, 26);
            this.TestMenuBar.Text = "Test Tools";
            // 
            // gRIDTestToolToolStripMenuItem
            // 
            this.gRIDTestToolToolStripMenuItem.Name = "gRIDTestToolToolStripMenuItem";
            this.gRIDTestToolToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.gRIDTestToolToolStripMenuItem.Text = "GRID Test Tool";
            this.gRIDTestToolToolStripMenuItem.Click += new System.EventHandler(this.gRIDTestToolToolStripMenuItem_Click);
            // 
            // modBusTestToolToolStripMenuItem
            // 
            this.modBusTestToolToolStripMenuItem.Name = "modBusTestToolToolStripMenuItem";
            this.modBusTestToolToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.modBusTestToolToolStripMenuItem.Text = "ModBus Test Tool";
            this.modBusTestToolToolStripMenuItem.Click += new System.EventHandler(this.modBusTestToolToolStripMenuItem_Click);
            // 
            // muteTimer
            // 
            this.muteTimer.Interval = 60000;
            this.muteTimer.Tick += new System.EventHandler(this.muteTimer_Tick);
            // 
            // autoLoad
            // 
            this.autoLoad.Interval = 200;
            this.autoLoad.Tick += new System.EventHandler(this.autoLoad_Tick);
            // 
            // ignoreGatewayList
            // 
            this.ignoreGatewayList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreGatewayList.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreGatewayList.Location = new System.Drawing.Point(0, 30);
            this.ignoreGatewayList.Name = "ignoreGatewayList";
            this.ignoreGatewayList.Size = new System.Drawing.Size(984, 597);
            this.ignoreGatewayList.TabIndex = 4;
            // 
            // MainControlBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.ignoreGatewayList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainControlBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mivanor Gateway Configuration Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.panel2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private daliforms.GatewayLister ignoreGatewayList;
        private System.Windows.Forms.Panel panel2;
        private util.AGCheckBox ckOP3;
        private util.AGCheckBox ckOP2;
        private util.AGCheckBox ckOP1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem msOP1;
        private System.Windows.Forms.ToolStripMenuItem msOP11;
        private System.Windows.Forms.ToolStripMenuItem msOP12;
        private System.Windows.Forms.ToolStripMenuItem msOP13;
        private System.Windows.Forms.ToolStripMenuItem msOP2;
        private System.Windows.Forms.ToolStripMenuItem msOP21;
        private util.AGCheckBox ckOP4;
        private System.Windows.Forms.ToolStripMenuItem msOP3;
        private System.Windows.Forms.ToolStripMenuItem msOP31;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem msOP14;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem msOP15;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem msOP23;
        private System.Windows.Forms.ToolStripMenuItem msOP22;
        private System.Windows.Forms.ToolStripMenuItem msOP14a;
        private System.Windows.Forms.Button tstB1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem msOP24;
        private System.Windows.Forms.ToolStripMenuItem msOP24a;
        private System.Windows.Forms.ToolStripMenuItem msOP24b;
        private System.Windows.Forms.ToolStripMenuItem msOP16;
        private System.Windows.Forms.ToolStripMenuItem language1;
        private System.Windows.Forms.ToolStripMenuItem language2;
        private System.Windows.Forms.ToolStripMenuItem language3;
        private System.Windows.Forms.ToolStripMenuItem msOP14c;
        private System.Windows.Forms.ToolStripMenuItem msOP24c;
        private System.Windows.Forms.ToolStripMenuItem msOP24d;
        private System.Windows.Forms.Timer muteTimer;
        private System.Windows.Forms.ToolStripMenuItem msOP14d;
        private System.Windows.Forms.Timer autoLoad;
        private System.Windows.Forms.ToolStripMenuItem msOP17;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem msOP18;
        private System.Windows.Forms.Button tstB2;
        private System.Windows.Forms.Button tstB3;
        private System.Windows.Forms.ToolStripMenuItem TestMenuBar;
        private System.Windows.Forms.ToolStripMenuItem gRIDTestToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modBusTestToolToolStripMenuItem;
        private System.Windows.Forms.Button tstB4;
    }
}
