namespace mivanor.jalrevo.configurator.engines
{
    partial class LORBETOR4SerialSEngine_Threads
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "", "", "", "" }, -1);
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.threadID1 = new System.Windows.Forms.ComboBox();
            this.ignorelistView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnRLD1 = new System.Windows.Forms.Button();
            this.btnRST1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.autoRefresh = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnDWN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.threadID2 = new System.Windows.Forms.ComboBox();
            this.ignorelistView2 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btnRLD2 = new System.Windows.Forms.Button();
            this.btnRST2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbp2_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.threadID1);
            this.gbp2_1.Controls.Add(this.ignorelistView1);
            this.gbp2_1.Controls.Add(this.btnRLD1);
            this.gbp2_1.Controls.Add(this.btnRST1);
            this.gbp2_1.Location = new System.Drawing.Point(10, 12);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(600, 291);
            this.gbp2_1.TabIndex = 4;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Thread Monitor A";
            // 
            // threadID1
            // 
            this.threadID1.BackColor = System.Drawing.Color.LightCyan;
            this.threadID1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.threadID1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.threadID1.FormattingEnabled = true;
            this.threadID1.Location = new System.Drawing.Point(3, 23);
            this.threadID1.Name = "threadID1";
            this.threadID1.Size = new System.Drawing.Size(163, 24);
            this.threadID1.TabIndex = 23;
            this.threadID1.SelectionChangeCommitted += new System.EventHandler(this.threadID1_SelectedIndexChanged);
            // 
            // ignorelistView1
            // 
            this.ignorelistView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.ignorelistView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ignorelistView1.Font = new System.Drawing.Font("Consolas", 10F);
            this.ignorelistView1.FullRowSelect = true;
            this.ignorelistView1.GridLines = true;
            this.ignorelistView1.HideSelection = false;
            this.ignorelistView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.ignorelistView1.Location = new System.Drawing.Point(3, 56);
            this.ignorelistView1.Name = "ignorelistView1";
            this.ignorelistView1.Size = new System.Drawing.Size(594, 232);
            this.ignorelistView1.TabIndex = 50;
            this.ignorelistView1.UseCompatibleStateImageBehavior = false;
            this.ignorelistView1.View = System.Windows.Forms.View.Details;
            this.ignorelistView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Addr";
            this.columnHeader1.Width = 44;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Decimal";
            this.columnHeader2.Width = 92;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Hex";
            this.columnHeader3.Width = 81;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Binary";
            this.columnHeader4.Width = 320;
            // 
            // btnRLD1
            // 
            this.btnRLD1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRLD1.Location = new System.Drawing.Point(288, 18);
            this.btnRLD1.Name = "btnRLD1";
            this.btnRLD1.Size = new System.Drawing.Size(110, 32);
            this.btnRLD1.TabIndex = 19;
            this.btnRLD1.Text = "Reload";
            this.btnRLD1.UseVisualStyleBackColor = true;
            this.btnRLD1.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnRST1
            // 
            this.btnRST1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRST1.Location = new System.Drawing.Point(172, 18);
            this.btnRST1.Name = "btnRST1";
            this.btnRST1.Size = new System.Drawing.Size(110, 32);
            this.btnRST1.TabIndex = 18;
            this.btnRST1.Text = "Restart";
            this.btnRST1.UseVisualStyleBackColor = true;
            this.btnRST1.Click += new System.EventHandler(this.btnRST1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.autoRefresh);
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 627);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 42);
            this.panel2.TabIndex = 31;
            // 
            // autoRefresh
            // 
            this.autoRefresh.EditableColor = System.Drawing.Color.LightCyan;
            this.autoRefresh.FocusedColor = System.Drawing.Color.Transparent;
            this.autoRefresh.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.autoRefresh.LeftAlight = true;
            this.autoRefresh.Location = new System.Drawing.Point(166, 11);
            this.autoRefresh.Name = "autoRefresh";
            this.autoRefresh.ReadOnly = false;
            this.autoRefresh.Size = new System.Drawing.Size(207, 24);
            this.autoRefresh.TabIndex = 11;
            this.autoRefresh.Text = "Auto Refresh Data";
            this.autoRefresh.TickColor = System.Drawing.SystemColors.ControlText;
            this.autoRefresh.UseVisualStyleBackColor = true;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 10;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 627);
            this.panel1.TabIndex = 32;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.threadID2);
            this.gbp2_2.Controls.Add(this.ignorelistView2);
            this.gbp2_2.Controls.Add(this.btnRLD2);
            this.gbp2_2.Controls.Add(this.btnRST2);
            this.gbp2_2.Location = new System.Drawing.Point(10, 309);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(600, 291);
            this.gbp2_2.TabIndex = 5;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Thread Monitor B";
            // 
            // threadID2
            // 
            this.threadID2.BackColor = System.Drawing.Color.LightCyan;
            this.threadID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.threadID2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.threadID2.FormattingEnabled = true;
            this.threadID2.Location = new System.Drawing.Point(3, 23);
            this.threadID2.Name = "threadID2";
            this.threadID2.Size = new System.Drawing.Size(163, 24);
            this.threadID2.TabIndex = 2;
            this.threadID2.SelectionChangeCommitted += new System.EventHandler(this.threadID2_SelectedIndexChanged);
            // 
            // ignorelistView2
            // 
            this.ignorelistView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.ignorelistView2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ignorelistView2.Font = new System.Drawing.Font("Consolas", 10F);
            this.ignorelistView2.FullRowSelect = true;
            this.ignorelistView2.GridLines = true;
            this.ignorelistView2.HideSelection = false;
            this.ignorelistView2.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.ignorelistView2.Location = new System.Drawing.Point(3, 56);
            this.ignorelistView2.Name = "ignorelistView2";
            this.ignorelistView2.Size = new System.Drawing.Size(594, 232);
            this.ignorelistView2.TabIndex = 50;
            this.ignorelistView2.UseCompatibleStateImageBehavior = false;
            this.ignorelistView2.View = System.Windows.Forms.View.Details;
            this.ignorelistView2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Addr";
            this.columnHeader5.Width = 44;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Decimal";
            this.columnHeader6.Width = 92;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Hex";
            this.columnHeader7.Width = 81;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Binary";
            this.columnHeader8.Width = 320;
            // 
            // btnRLD2
            // 
            this.btnRLD2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRLD2.Location = new System.Drawing.Point(288, 18);
            this.btnRLD2.Name = "btnRLD2";
            this.btnRLD2.Size = new System.Drawing.Size(110, 32);
            this.btnRLD2.TabIndex = 19;
            this.btnRLD2.Text = "Reload";
            this.btnRLD2.UseVisualStyleBackColor = true;
            this.btnRLD2.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnRST2
            // 
            this.btnRST2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRST2.Location = new System.Drawing.Point(172, 18);
            this.btnRST2.Name = "btnRST2";
            this.btnRST2.Size = new System.Drawing.Size(110, 32);
            this.btnRST2.TabIndex = 18;
            this.btnRST2.Text = "Restart";
            this.btnRST2.UseVisualStyleBackColor = true;
            this.btnRST2.Click += new System.EventHandler(this.btnRST2_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LORBETOR4SerialSEngine_Threads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LORBETOR4SerialSEngine_Threads";
            this.Size = new System.Drawing.Size(648, 669);
            this.gbp2_1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel2;
        private mivanor.jalrevo.configurator.util.AGCheckBox autoRefresh;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView ignorelistView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnRLD1;
        private System.Windows.Forms.Button btnRST1;
        private System.Windows.Forms.ComboBox threadID1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.ComboBox threadID2;
        private System.Windows.Forms.ListView ignorelistView2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button btnRLD2;
        private System.Windows.Forms.Button btnRST2;
    }
}
