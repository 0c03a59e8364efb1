namespace mivanor.jalrevo.uipages.simpleui
{
    partial class EMSHourlyStatisticSubPage
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計器產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.digitA0 = new System.Windows.Forms.Label();
            this.digitA1 = new System.Windows.Forms.Label();
            this.digitA2 = new System.Windows.Forms.Label();
            this.digitA5 = new System.Windows.Forms.Label();
            this.digitA4 = new System.Windows.Forms.Label();
            this.digitA3 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.anaCharts = new System.Windows.Forms.PictureBox();
            this.opPanel = new System.Windows.Forms.Panel();
            this.labelA5 = new System.Windows.Forms.Label();
            this.labelA4 = new System.Windows.Forms.Label();
            this.labelA3 = new System.Windows.Forms.Label();
            this.labelA2 = new System.Windows.Forms.Label();
            this.labelA1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.disOpt1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.standbyWHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversionLoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.disOpt2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.disOpt3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.repoweredDriverCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lightonLuminaireCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disOpt4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.driverErrorCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.luminaireErrorCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disOpt5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.disableFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCO2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pileupPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainDisplay = new System.Windows.Forms.Panel();
            this.weekDF0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.weekDF1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.anaCharts)).BeginInit();
            this.opPanel.SuspendLayout();
            this.disOpt1.SuspendLayout();
            this.disOpt2.SuspendLayout();
            this.disOpt3.SuspendLayout();
            this.disOpt4.SuspendLayout();
            this.disOpt5.SuspendLayout();
            this.mainDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(31, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 50);
            this.label1.TabIndex = 37;
            this.label1.Text = "Region > Test Region > All Devices";
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseClick);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(15, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 50);
            this.label2.TabIndex = 38;
            this.label2.Tag = "P5_T6";
            this.label2.Text = "Range:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // digitA0
            // 
            this.digitA0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA0.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA0.ForeColor = System.Drawing.Color.White;
            this.digitA0.Location = new System.Drawing.Point(187, 25);
            this.digitA0.Name = "digitA0";
            this.digitA0.Size = new System.Drawing.Size(87, 50);
            this.digitA0.TabIndex = 54;
            this.digitA0.Text = "8888";
            this.digitA0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // digitA1
            // 
            this.digitA1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA1.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA1.ForeColor = System.Drawing.Color.White;
            this.digitA1.Location = new System.Drawing.Point(280, 25);
            this.digitA1.Name = "digitA1";
            this.digitA1.Size = new System.Drawing.Size(56, 50);
            this.digitA1.TabIndex = 55;
            this.digitA1.Text = "88";
            this.digitA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // digitA2
            // 
            this.digitA2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA2.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA2.ForeColor = System.Drawing.Color.White;
            this.digitA2.Location = new System.Drawing.Point(342, 25);
            this.digitA2.Name = "digitA2";
            this.digitA2.Size = new System.Drawing.Size(56, 50);
            this.digitA2.TabIndex = 56;
            this.digitA2.Text = "88";
            this.digitA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // digitA5
            // 
            this.digitA5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA5.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA5.ForeColor = System.Drawing.Color.White;
            this.digitA5.Location = new System.Drawing.Point(585, 25);
            this.digitA5.Name = "digitA5";
            this.digitA5.Size = new System.Drawing.Size(56, 50);
            this.digitA5.TabIndex = 65;
            this.digitA5.Text = "22";
            this.digitA5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // digitA4
            // 
            this.digitA4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA4.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA4.ForeColor = System.Drawing.Color.White;
            this.digitA4.Location = new System.Drawing.Point(523, 25);
            this.digitA4.Name = "digitA4";
            this.digitA4.Size = new System.Drawing.Size(56, 50);
            this.digitA4.TabIndex = 64;
            this.digitA4.Text = "22";
            this.digitA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // digitA3
            // 
            this.digitA3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitA3.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.digitA3.ForeColor = System.Drawing.Color.White;
            this.digitA3.Location = new System.Drawing.Point(430, 25);
            this.digitA3.Name = "digitA3";
            this.digitA3.Size = new System.Drawing.Size(87, 50);
            this.digitA3.TabIndex = 63;
            this.digitA3.Text = "2022";
            this.digitA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 18F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(404, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 2);
            this.label3.TabIndex = 71;
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // anaCharts
            // 
            this.anaCharts.Location = new System.Drawing.Point(15, 157);
            this.anaCharts.Name = "anaCharts";
            this.anaCharts.Size = new System.Drawing.Size(1258, 600);
            this.anaCharts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.anaCharts.TabIndex = 72;
            this.anaCharts.TabStop = false;
            // 
            // opPanel
            // 
            this.opPanel.Controls.Add(this.labelA5);
            this.opPanel.Controls.Add(this.labelA4);
            this.opPanel.Controls.Add(this.labelA3);
            this.opPanel.Controls.Add(this.labelA2);
            this.opPanel.Controls.Add(this.labelA1);
            this.opPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opPanel.Location = new System.Drawing.Point(0, 781);
            this.opPanel.Name = "opPanel";
            this.opPanel.Size = new System.Drawing.Size(1284, 86);
            this.opPanel.TabIndex = 102;
            // 
            // labelA5
            // 
            this.labelA5.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.labelA5.ForeColor = System.Drawing.Color.White;
            this.labelA5.Location = new System.Drawing.Point(1033, 9);
            this.labelA5.Name = "labelA5";
            this.labelA5.Size = new System.Drawing.Size(240, 50);
            this.labelA5.TabIndex = 4;
            this.labelA5.Tag = "4";
            this.labelA5.Text = "Options";
            this.labelA5.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelA4
            // 
            this.labelA4.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.labelA4.ForeColor = System.Drawing.Color.White;
            this.labelA4.Location = new System.Drawing.Point(787, 9);
            this.labelA4.Name = "labelA4";
            this.labelA4.Size = new System.Drawing.Size(240, 50);
            this.labelA4.TabIndex = 3;
            this.labelA4.Tag = "4";
            this.labelA4.Text = "Temperature";
            this.labelA4.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelA3
            // 
            this.labelA3.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.labelA3.ForeColor = System.Drawing.Color.White;
            this.labelA3.Location = new System.Drawing.Point(541, 9);
            this.labelA3.Name = "labelA3";
            this.labelA3.Size = new System.Drawing.Size(240, 50);
            this.labelA3.TabIndex = 2;
            this.labelA3.Tag = "3";
            this.labelA3.Text = "Time Usage";
            this.labelA3.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelA2
            // 
            this.labelA2.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.labelA2.ForeColor = System.Drawing.Color.White;
            this.labelA2.Location = new System.Drawing.Point(295, 9);
            this.labelA2.Name = "labelA2";
            this.labelA2.Size = new System.Drawing.Size(240, 50);
            this.labelA2.TabIndex = 1;
            this.labelA2.Tag = "2";
            this.labelA2.Text = "Luminaire Output";
            this.labelA2.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelA1
            // 
            this.labelA1.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.labelA1.ForeColor = System.Drawing.Color.White;
            this.labelA1.Location = new System.Drawing.Point(49, 9);
            this.labelA1.Name = "labelA1";
            this.labelA1.Size = new System.Drawing.Size(240, 50);
            this.labelA1.TabIndex = 0;
            this.labelA1.Tag = "1";
            this.labelA1.Text = "Input Data";
            this.labelA1.Click += new System.EventHandler(this.label5_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(187, 79);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(240, 72);
            this.button1.TabIndex = 104;
            this.button1.Tag = "P5_T5";
            this.button1.Text = "Export";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // disOpt1
            // 
            this.disOpt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.disOpt1.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.disOpt1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.standbyWHToolStripMenuItem,
            this.conversionLoseToolStripMenuItem,
            this.toolStripMenuItem16});
            this.disOpt1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.disOpt1.Name = "contextMenuStrip1";
            this.disOpt1.Size = new System.Drawing.Size(331, 354);
            this.disOpt1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(330, 50);
            this.toolStripMenuItem12.Tag = "0";
            this.toolStripMenuItem12.Text = "Input Voltage";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(330, 50);
            this.toolStripMenuItem13.Tag = "5";
            this.toolStripMenuItem13.Text = "Input Hz";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Checked = true;
            this.toolStripMenuItem14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem14.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(330, 50);
            this.toolStripMenuItem14.Tag = "1";
            this.toolStripMenuItem14.Text = "Input WH";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(330, 50);
            this.toolStripMenuItem15.Tag = "2";
            this.toolStripMenuItem15.Text = "Input VAH";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // standbyWHToolStripMenuItem
            // 
            this.standbyWHToolStripMenuItem.Checked = true;
            this.standbyWHToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.standbyWHToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.standbyWHToolStripMenuItem.Name = "standbyWHToolStripMenuItem";
            this.standbyWHToolStripMenuItem.Size = new System.Drawing.Size(330, 50);
            this.standbyWHToolStripMenuItem.Tag = "26";
            this.standbyWHToolStripMenuItem.Text = "Standby WH";
            this.standbyWHToolStripMenuItem.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // conversionLoseToolStripMenuItem
            // 
            this.conversionLoseToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.conversionLoseToolStripMenuItem.Name = "conversionLoseToolStripMenuItem";
            this.conversionLoseToolStripMenuItem.Size = new System.Drawing.Size(330, 50);
            this.conversionLoseToolStripMenuItem.Tag = "28";
            this.conversionLoseToolStripMenuItem.Text = "Conversion Loss";
            this.conversionLoseToolStripMenuItem.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(330, 50);
            this.toolStripMenuItem16.Tag = "25";
            this.toolStripMenuItem16.Text = "Power factor";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // disOpt2
            // 
            this.disOpt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.disOpt2.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.disOpt2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21});
            this.disOpt2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.disOpt2.Name = "contextMenuStrip1";
            this.disOpt2.Size = new System.Drawing.Size(413, 304);
            this.disOpt2.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Checked = true;
            this.toolStripMenuItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem11.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem11.Tag = "6";
            this.toolStripMenuItem11.Text = "Output WH";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem17.Tag = "8";
            this.toolStripMenuItem17.Text = "Output Voltage(Avg)";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem18.Tag = "9";
            this.toolStripMenuItem18.Text = "Output Current(Avg)";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem19.Tag = "34";
            this.toolStripMenuItem19.Text = "Output Arc Level(Avg)";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem20.Tag = "24";
            this.toolStripMenuItem20.Text = "Output CCT(Avg)";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(412, 50);
            this.toolStripMenuItem21.Tag = "7";
            this.toolStripMenuItem21.Text = "Output Lumen*Hour";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // disOpt3
            // 
            this.disOpt3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.disOpt3.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.disOpt3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.repoweredDriverCountToolStripMenuItem,
            this.lightonLuminaireCountToolStripMenuItem});
            this.disOpt3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.disOpt3.Name = "contextMenuStrip1";
            this.disOpt3.Size = new System.Drawing.Size(564, 304);
            this.disOpt3.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(563, 50);
            this.toolStripMenuItem23.Tag = "18";
            this.toolStripMenuItem23.Text = "Number of Repowered Count";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(563, 50);
            this.toolStripMenuItem24.Tag = "20";
            this.toolStripMenuItem24.Text = "Total Time of Powered Drivers";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(563, 50);
            this.toolStripMenuItem25.Tag = "19";
            this.toolStripMenuItem25.Text = "Number of Light-on Counts";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(563, 50);
            this.toolStripMenuItem26.Tag = "21";
            this.toolStripMenuItem26.Text = "Total Time of Lighted Luminaires";
            this.toolStripMenuItem26.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // repoweredDriverCountToolStripMenuItem
            // 
            this.repoweredDriverCountToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.repoweredDriverCountToolStripMenuItem.Name = "repoweredDriverCountToolStripMenuItem";
            this.repoweredDriverCountToolStripMenuItem.Size = new System.Drawing.Size(563, 50);
            this.repoweredDriverCountToolStripMenuItem.Tag = "33";
            this.repoweredDriverCountToolStripMenuItem.Text = "Percentage of Used Drivers";
            this.repoweredDriverCountToolStripMenuItem.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // lightonLuminaireCountToolStripMenuItem
            // 
            this.lightonLuminaireCountToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.lightonLuminaireCountToolStripMenuItem.Name = "lightonLuminaireCountToolStripMenuItem";
            this.lightonLuminaireCountToolStripMenuItem.Size = new System.Drawing.Size(563, 50);
            this.lightonLuminaireCountToolStripMenuItem.Tag = "32";
            this.lightonLuminaireCountToolStripMenuItem.Text = "Percentage of Used Luminaire";
            this.lightonLuminaireCountToolStripMenuItem.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // disOpt4
            // 
            this.disOpt4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.disOpt4.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.disOpt4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem22,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.driverErrorCountToolStripMenuItem,
            this.luminaireErrorCountToolStripMenuItem});
            this.disOpt4.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.disOpt4.Name = "contextMenuStrip1";
            this.disOpt4.Size = new System.Drawing.Size(514, 304);
            this.disOpt4.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(513, 50);
            this.toolStripMenuItem10.Tag = "11";
            this.toolStripMenuItem10.Text = "Driver Temperature(Avg)";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(513, 50);
            this.toolStripMenuItem22.Tag = "12";
            this.toolStripMenuItem22.Text = "Driver Temperature(Peak)";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(513, 50);
            this.toolStripMenuItem27.Text = "Luminaire Temperature(Avg)";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(513, 50);
            this.toolStripMenuItem28.Text = "Luminaire Temperature(Peak)";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.anaOption1_Click);
            // 
            // driverErrorCountToolStripMenuItem
            // 
            this.driverErrorCountToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.driverErrorCountToolStripMenuItem.Name = "driverErrorCountToolStripMenuItem";
            this.driverErrorCountToolStripMenuItem.Size = new System.Drawing.Size(513, 50);
            this.driverErrorCountToolStripMenuItem.Text = "Driver Error Count";
            // 
            // luminaireErrorCountToolStripMenuItem
            // 
            this.luminaireErrorCountToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.luminaireErrorCountToolStripMenuItem.Name = "luminaireErrorCountToolStripMenuItem";
            this.luminaireErrorCountToolStripMenuItem.Size = new System.Drawing.Size(513, 50);
            this.luminaireErrorCountToolStripMenuItem.Text = "Luminaire Error Count";
            // 
            // disOpt5
            // 
            this.disOpt5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.disOpt5.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.disOpt5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.disableFilterToolStripMenuItem,
            this.showCO2ToolStripMenuItem,
            this.pileupPowerToolStripMenuItem});
            this.disOpt5.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.disOpt5.Name = "contextMenuStrip1";
            this.disOpt5.Size = new System.Drawing.Size(298, 204);
            this.disOpt5.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(297, 50);
            this.toolStripMenuItem1.Tag = "11";
            this.toolStripMenuItem1.Text = "Auto Range ";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // disableFilterToolStripMenuItem
            // 
            this.disableFilterToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.disableFilterToolStripMenuItem.Name = "disableFilterToolStripMenuItem";
            this.disableFilterToolStripMenuItem.Size = new System.Drawing.Size(297, 50);
            this.disableFilterToolStripMenuItem.Text = "Disable Filter";
            this.disableFilterToolStripMenuItem.Click += new System.EventHandler(this.disableFilterToolStripMenuItem_Click);
            // 
            // showCO2ToolStripMenuItem
            // 
            this.showCO2ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.showCO2ToolStripMenuItem.Name = "showCO2ToolStripMenuItem";
            this.showCO2ToolStripMenuItem.Size = new System.Drawing.Size(297, 50);
            this.showCO2ToolStripMenuItem.Text = "CO2 Emission";
            this.showCO2ToolStripMenuItem.Click += new System.EventHandler(this.showCO2ToolStripMenuItem_Click);
            // 
            // pileupPowerToolStripMenuItem
            // 
            this.pileupPowerToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.pileupPowerToolStripMenuItem.Name = "pileupPowerToolStripMenuItem";
            this.pileupPowerToolStripMenuItem.Size = new System.Drawing.Size(297, 50);
            this.pileupPowerToolStripMenuItem.Text = "Pile-up Power";
            this.pileupPowerToolStripMenuItem.Click += new System.EventHandler(this.pileupPowerToolStripMenuItem_Click);
            // 
            // mainDisplay
            // 
            this.mainDisplay.BackColor = System.Drawing.Color.Transparent;
            this.mainDisplay.Controls.Add(this.weekDF0);
            this.mainDisplay.Controls.Add(this.weekDF6);
            this.mainDisplay.Controls.Add(this.weekDF5);
            this.mainDisplay.Controls.Add(this.weekDF4);
            this.mainDisplay.Controls.Add(this.weekDF3);
            this.mainDisplay.Controls.Add(this.weekDF2);
            this.mainDisplay.Controls.Add(this.weekDF1);
            this.mainDisplay.Controls.Add(this.label2);
            this.mainDisplay.Controls.Add(this.digitA0);
            this.mainDisplay.Controls.Add(this.digitA1);
            this.mainDisplay.Controls.Add(this.digitA2);
            this.mainDisplay.Controls.Add(this.opPanel);
            this.mainDisplay.Controls.Add(this.button1);
            this.mainDisplay.Controls.Add(this.anaCharts);
            this.mainDisplay.Controls.Add(this.digitA3);
            this.mainDisplay.Controls.Add(this.digitA4);
            this.mainDisplay.Controls.Add(this.digitA5);
            this.mainDisplay.Controls.Add(this.label3);
            this.mainDisplay.Location = new System.Drawing.Point(9, 71);
            this.mainDisplay.Name = "mainDisplay";
            this.mainDisplay.Size = new System.Drawing.Size(1284, 867);
            this.mainDisplay.TabIndex = 105;
            // 
            // weekDF0
            // 
            this.weekDF0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF0.Checked = true;
            this.weekDF0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF0.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF0.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF0.ForeColor = System.Drawing.Color.White;
            this.weekDF0.LeftAlight = true;
            this.weekDF0.Location = new System.Drawing.Point(1007, 52);
            this.weekDF0.Name = "weekDF0";
            this.weekDF0.ReadOnly = false;
            this.weekDF0.Size = new System.Drawing.Size(104, 32);
            this.weekDF0.TabIndex = 111;
            this.weekDF0.Tag = "0";
            this.weekDF0.Text = "Sun";
            this.weekDF0.TickColor = System.Drawing.Color.White;
            this.weekDF0.UseVisualStyleBackColor = false;
            this.weekDF0.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF6
            // 
            this.weekDF6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF6.Checked = true;
            this.weekDF6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF6.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF6.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF6.ForeColor = System.Drawing.Color.White;
            this.weekDF6.LeftAlight = true;
            this.weekDF6.Location = new System.Drawing.Point(897, 52);
            this.weekDF6.Name = "weekDF6";
            this.weekDF6.ReadOnly = false;
            this.weekDF6.Size = new System.Drawing.Size(104, 32);
            this.weekDF6.TabIndex = 110;
            this.weekDF6.Tag = "6";
            this.weekDF6.Text = "Sat";
            this.weekDF6.TickColor = System.Drawing.Color.White;
            this.weekDF6.UseVisualStyleBackColor = false;
            this.weekDF6.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF5
            // 
            this.weekDF5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF5.Checked = true;
            this.weekDF5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF5.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF5.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF5.ForeColor = System.Drawing.Color.White;
            this.weekDF5.LeftAlight = true;
            this.weekDF5.Location = new System.Drawing.Point(787, 52);
            this.weekDF5.Name = "weekDF5";
            this.weekDF5.ReadOnly = false;
            this.weekDF5.Size = new System.Drawing.Size(104, 32);
            this.weekDF5.TabIndex = 109;
            this.weekDF5.Tag = "5";
            this.weekDF5.Text = "Fri";
            this.weekDF5.TickColor = System.Drawing.Color.White;
            this.weekDF5.UseVisualStyleBackColor = false;
            this.weekDF5.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF4
            // 
            this.weekDF4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF4.Checked = true;
            this.weekDF4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF4.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF4.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF4.ForeColor = System.Drawing.Color.White;
            this.weekDF4.LeftAlight = true;
            this.weekDF4.Location = new System.Drawing.Point(677, 52);
            this.weekDF4.Name = "weekDF4";
            this.weekDF4.ReadOnly = false;
            this.weekDF4.Size = new System.Drawing.Size(104, 32);
            this.weekDF4.TabIndex = 108;
            this.weekDF4.Tag = "4";
            this.weekDF4.Text = "Thu";
            this.weekDF4.TickColor = System.Drawing.Color.White;
            this.weekDF4.UseVisualStyleBackColor = false;
            this.weekDF4.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF3
            // 
            this.weekDF3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF3.Checked = true;
            this.weekDF3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF3.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF3.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF3.ForeColor = System.Drawing.Color.White;
            this.weekDF3.LeftAlight = true;
            this.weekDF3.Location = new System.Drawing.Point(897, 14);
            this.weekDF3.Name = "weekDF3";
            this.weekDF3.ReadOnly = false;
            this.weekDF3.Size = new System.Drawing.Size(104, 32);
            this.weekDF3.TabIndex = 107;
            this.weekDF3.Tag = "3";
            this.weekDF3.Text = "Wed";
            this.weekDF3.TickColor = System.Drawing.Color.White;
            this.weekDF3.UseVisualStyleBackColor = false;
            this.weekDF3.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF2
            // 
            this.weekDF2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF2.Checked = true;
            this.weekDF2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF2.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF2.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF2.ForeColor = System.Drawing.Color.White;
            this.weekDF2.LeftAlight = true;
            this.weekDF2.Location = new System.Drawing.Point(787, 14);
            this.weekDF2.Name = "weekDF2";
            this.weekDF2.ReadOnly = false;
            this.weekDF2.Size = new System.Drawing.Size(104, 32);
            this.weekDF2.TabIndex = 106;
            this.weekDF2.Tag = "2";
            this.weekDF2.Text = "Tue";
            this.weekDF2.TickColor = System.Drawing.Color.White;
            this.weekDF2.UseVisualStyleBackColor = false;
            this.weekDF2.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // weekDF1
            // 
            this.weekDF1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF1.Checked = true;
            this.weekDF1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.weekDF1.EditableColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.weekDF1.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.weekDF1.ForeColor = System.Drawing.Color.White;
            this.weekDF1.LeftAlight = true;
            this.weekDF1.Location = new System.Drawing.Point(677, 14);
            this.weekDF1.Name = "weekDF1";
            this.weekDF1.ReadOnly = false;
            this.weekDF1.Size = new System.Drawing.Size(104, 32);
            this.weekDF1.TabIndex = 105;
            this.weekDF1.Tag = "1";
            this.weekDF1.Text = "Mon";
            this.weekDF1.TickColor = System.Drawing.Color.White;
            this.weekDF1.UseVisualStyleBackColor = false;
            this.weekDF1.CheckedChanged += new System.EventHandler(this.weekDF1_Click);
            // 
            // EMSHourlyStatisticSubPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScrollMargin = new System.Drawing.Size(0, 30);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.Controls.Add(this.mainDisplay);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.Name = "EMSHourlyStatisticSubPage";
            this.Padding = new System.Windows.Forms.Padding(30, 15, 0, 0);
            this.Size = new System.Drawing.Size(1075, 633);
            this.Resize += new System.EventHandler(this.EMSDailyStatisticSubPage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.anaCharts)).EndInit();
            this.opPanel.ResumeLayout(false);
            this.disOpt1.ResumeLayout(false);
            this.disOpt2.ResumeLayout(false);
            this.disOpt3.ResumeLayout(false);
            this.disOpt4.ResumeLayout(false);
            this.disOpt5.ResumeLayout(false);
            this.mainDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label digitA0;
        private System.Windows.Forms.Label digitA1;
        private System.Windows.Forms.Label digitA2;
        private System.Windows.Forms.Label digitA5;
        private System.Windows.Forms.Label digitA4;
        private System.Windows.Forms.Label digitA3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox anaCharts;
        private System.Windows.Forms.Panel opPanel;
        private System.Windows.Forms.Label labelA1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip disOpt1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ContextMenuStrip disOpt2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.Label labelA4;
        private System.Windows.Forms.Label labelA3;
        private System.Windows.Forms.Label labelA2;
        private System.Windows.Forms.ContextMenuStrip disOpt3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ContextMenuStrip disOpt4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.Label labelA5;
        private System.Windows.Forms.ContextMenuStrip disOpt5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem disableFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standbyWHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem repoweredDriverCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lightonLuminaireCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem driverErrorCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem luminaireErrorCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conversionLoseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCO2ToolStripMenuItem;
        private System.Windows.Forms.Panel mainDisplay;
        private configurator.util.AGCheckBox weekDF0;
        private configurator.util.AGCheckBox weekDF6;
        private configurator.util.AGCheckBox weekDF5;
        private configurator.util.AGCheckBox weekDF4;
        private configurator.util.AGCheckBox weekDF3;
        private configurator.util.AGCheckBox weekDF2;
        private configurator.util.AGCheckBox weekDF1;
        private System.Windows.Forms.ToolStripMenuItem pileupPowerToolStripMenuItem;
    }
}
