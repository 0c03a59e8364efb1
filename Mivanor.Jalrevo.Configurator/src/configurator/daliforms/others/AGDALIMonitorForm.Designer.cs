namespace mivanor.jalrevo.configurator.daliforms.others
{
    partial class AGDALIMonitorForm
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
            this.gbPMMT = new System.Windows.Forms.GroupBox();
            this.DLChnl3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.DLChnl2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.DLChnl1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbChnl = new System.Windows.Forms.Label();
            this.mn4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.DLChnl0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnSTL = new System.Windows.Forms.Button();
            this.btnRLST = new System.Windows.Forms.Button();
            this.mmOSSV = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mmHLLst = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mmAct = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnCNL = new System.Windows.Forms.Button();
            this.logFile = new System.Windows.Forms.TextBox();
            this.lbLogFile = new System.Windows.Forms.Label();
            this.mnStC = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mnRec = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mnSend = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mn3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mn2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mn1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.mnCol = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.evSrc = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evChnl = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evDir = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evSerial = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evSize = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.svCnt = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.evDesc = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gbPMMT.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPMMT
            // 
            this.gbPMMT.Controls.Add(this.DLChnl3);
            this.gbPMMT.Controls.Add(this.DLChnl2);
            this.gbPMMT.Controls.Add(this.DLChnl1);
            this.gbPMMT.Controls.Add(this.lbChnl);
            this.gbPMMT.Controls.Add(this.mn4);
            this.gbPMMT.Controls.Add(this.DLChnl0);
            this.gbPMMT.Controls.Add(this.btnSTL);
            this.gbPMMT.Controls.Add(this.btnRLST);
            this.gbPMMT.Controls.Add(this.mmOSSV);
            this.gbPMMT.Controls.Add(this.mmHLLst);
            this.gbPMMT.Controls.Add(this.mmAct);
            this.gbPMMT.Controls.Add(this.btnCNL);
            this.gbPMMT.Controls.Add(this.logFile);
            this.gbPMMT.Controls.Add(this.lbLogFile);
            this.gbPMMT.Controls.Add(this.mnStC);
            this.gbPMMT.Controls.Add(this.mnRec);
            this.gbPMMT.Controls.Add(this.mnSend);
            this.gbPMMT.Controls.Add(this.mn3);
            this.gbPMMT.Controls.Add(this.mn2);
            this.gbPMMT.Controls.Add(this.mn1);
            this.gbPMMT.Controls.Add(this.mnCol);
            this.gbPMMT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPMMT.Location = new System.Drawing.Point(0, 0);
            this.gbPMMT.Name = "gbPMMT";
            this.gbPMMT.Size = new System.Drawing.Size(819, 172);
            this.gbPMMT.TabIndex = 0;
            this.gbPMMT.TabStop = false;
            this.gbPMMT.Text = "Parameters";
            // 
            // DLChnl3
            // 
            this.DLChnl3.Checked = true;
            this.DLChnl3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DLChnl3.EditableColor = System.Drawing.Color.LightCyan;
            this.DLChnl3.LeftAlight = true;
            this.DLChnl3.Location = new System.Drawing.Point(311, 51);
            this.DLChnl3.Name = "DLChnl3";
            this.DLChnl3.ReadOnly = false;
            this.DLChnl3.Size = new System.Drawing.Size(60, 20);
            this.DLChnl3.TabIndex = 13;
            this.DLChnl3.Tag = "3";
            this.DLChnl3.Text = "D";
            this.DLChnl3.TickColor = System.Drawing.SystemColors.ControlText;
            this.DLChnl3.UseVisualStyleBackColor = true;
            this.DLChnl3.CheckedChanged += new System.EventHandler(this.DLChnl0_CheckedChanged);
            // 
            // DLChnl2
            // 
            this.DLChnl2.Checked = true;
            this.DLChnl2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DLChnl2.EditableColor = System.Drawing.Color.LightCyan;
            this.DLChnl2.LeftAlight = true;
            this.DLChnl2.Location = new System.Drawing.Point(245, 51);
            this.DLChnl2.Name = "DLChnl2";
            this.DLChnl2.ReadOnly = false;
            this.DLChnl2.Size = new System.Drawing.Size(60, 20);
            this.DLChnl2.TabIndex = 12;
            this.DLChnl2.Tag = "2";
            this.DLChnl2.Text = "C";
            this.DLChnl2.TickColor = System.Drawing.SystemColors.ControlText;
            this.DLChnl2.UseVisualStyleBackColor = true;
            this.DLChnl2.CheckedChanged += new System.EventHandler(this.DLChnl0_CheckedChanged);
            // 
            // DLChnl1
            // 
            this.DLChnl1.Checked = true;
            this.DLChnl1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DLChnl1.EditableColor = System.Drawing.Color.LightCyan;
            this.DLChnl1.LeftAlight = true;
            this.DLChnl1.Location = new System.Drawing.Point(179, 51);
            this.DLChnl1.Name = "DLChnl1";
            this.DLChnl1.ReadOnly = false;
            this.DLChnl1.Size = new System.Drawing.Size(60, 20);
            this.DLChnl1.TabIndex = 11;
            this.DLChnl1.Tag = "1";
            this.DLChnl1.Text = "B";
            this.DLChnl1.TickColor = System.Drawing.SystemColors.ControlText;
            this.DLChnl1.UseVisualStyleBackColor = true;
            this.DLChnl1.CheckedChanged += new System.EventHandler(this.DLChnl0_CheckedChanged);
            // 
            // lbChnl
            // 
            this.lbChnl.Location = new System.Drawing.Point(6, 50);
            this.lbChnl.Name = "lbChnl";
            this.lbChnl.Size = new System.Drawing.Size(101, 21);
            this.lbChnl.TabIndex = 35;
            this.lbChnl.Text = "Channels:";
            this.lbChnl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mn4
            // 
            this.mn4.Checked = true;
            this.mn4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mn4.EditableColor = System.Drawing.Color.LightCyan;
            this.mn4.LeftAlight = true;
            this.mn4.Location = new System.Drawing.Point(570, 81);
            this.mn4.Name = "mn4";
            this.mn4.ReadOnly = false;
            this.mn4.Size = new System.Drawing.Size(180, 20);
            this.mn4.TabIndex = 104;
            this.mn4.Text = "4 Byte (105)";
            this.mn4.TickColor = System.Drawing.SystemColors.ControlText;
            this.mn4.UseVisualStyleBackColor = true;
            this.mn4.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // DLChnl0
            // 
            this.DLChnl0.Checked = true;
            this.DLChnl0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DLChnl0.EditableColor = System.Drawing.Color.LightCyan;
            this.DLChnl0.LeftAlight = true;
            this.DLChnl0.Location = new System.Drawing.Point(113, 51);
            this.DLChnl0.Name = "DLChnl0";
            this.DLChnl0.ReadOnly = false;
            this.DLChnl0.Size = new System.Drawing.Size(60, 20);
            this.DLChnl0.TabIndex = 10;
            this.DLChnl0.Tag = "0";
            this.DLChnl0.Text = "A";
            this.DLChnl0.TickColor = System.Drawing.SystemColors.ControlText;
            this.DLChnl0.UseVisualStyleBackColor = true;
            this.DLChnl0.CheckedChanged += new System.EventHandler(this.DLChnl0_CheckedChanged);
            // 
            // btnSTL
            // 
            this.btnSTL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSTL.Location = new System.Drawing.Point(286, 133);
            this.btnSTL.Name = "btnSTL";
            this.btnSTL.Size = new System.Drawing.Size(120, 32);
            this.btnSTL.TabIndex = 110;
            this.btnSTL.Text = "Show Tool";
            this.btnSTL.UseVisualStyleBackColor = true;
            this.btnSTL.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnRLST
            // 
            this.btnRLST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRLST.Location = new System.Drawing.Point(16, 133);
            this.btnRLST.Name = "btnRLST";
            this.btnRLST.Size = new System.Drawing.Size(120, 32);
            this.btnRLST.TabIndex = 108;
            this.btnRLST.Text = "Reset Listener";
            this.btnRLST.UseVisualStyleBackColor = true;
            this.btnRLST.Click += new System.EventHandler(this.button1_Click);
            // 
            // mmOSSV
            // 
            this.mmOSSV.Checked = true;
            this.mmOSSV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmOSSV.EditableColor = System.Drawing.Color.LightCyan;
            this.mmOSSV.LeftAlight = true;
            this.mmOSSV.Location = new System.Drawing.Point(570, 107);
            this.mmOSSV.Name = "mmOSSV";
            this.mmOSSV.ReadOnly = false;
            this.mmOSSV.Size = new System.Drawing.Size(180, 20);
            this.mmOSSV.TabIndex = 27;
            this.mmOSSV.Text = "Only Selected Servers";
            this.mmOSSV.TickColor = System.Drawing.SystemColors.ControlText;
            this.mmOSSV.UseVisualStyleBackColor = true;
            this.mmOSSV.Visible = false;
            this.mmOSSV.CheckedChanged += new System.EventHandler(this.agCheckBox3_CheckedChanged);
            // 
            // mmHLLst
            // 
            this.mmHLLst.Checked = true;
            this.mmHLLst.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmHLLst.EditableColor = System.Drawing.Color.LightCyan;
            this.mmHLLst.LeftAlight = true;
            this.mmHLLst.Location = new System.Drawing.Point(570, 51);
            this.mmHLLst.Name = "mmHLLst";
            this.mmHLLst.ReadOnly = false;
            this.mmHLLst.Size = new System.Drawing.Size(180, 20);
            this.mmHLLst.TabIndex = 100;
            this.mmHLLst.Text = "Highlight last log";
            this.mmHLLst.TickColor = System.Drawing.SystemColors.ControlText;
            this.mmHLLst.UseVisualStyleBackColor = true;
            this.mmHLLst.CheckedChanged += new System.EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // mmAct
            // 
            this.mmAct.Checked = true;
            this.mmAct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmAct.EditableColor = System.Drawing.Color.LightCyan;
            this.mmAct.LeftAlight = true;
            this.mmAct.Location = new System.Drawing.Point(570, 22);
            this.mmAct.Name = "mmAct";
            this.mmAct.ReadOnly = false;
            this.mmAct.Size = new System.Drawing.Size(180, 20);
            this.mmAct.TabIndex = 2;
            this.mmAct.Text = "Active";
            this.mmAct.TickColor = System.Drawing.SystemColors.ControlText;
            this.mmAct.UseVisualStyleBackColor = true;
            this.mmAct.CheckedChanged += new System.EventHandler(this.mmAct_CheckedChanged);
            // 
            // btnCNL
            // 
            this.btnCNL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCNL.Location = new System.Drawing.Point(151, 133);
            this.btnCNL.Name = "btnCNL";
            this.btnCNL.Size = new System.Drawing.Size(120, 32);
            this.btnCNL.TabIndex = 109;
            this.btnCNL.Text = "Clean Logs";
            this.btnCNL.UseVisualStyleBackColor = true;
            this.btnCNL.Click += new System.EventHandler(this.button4_Click);
            // 
            // logFile
            // 
            this.logFile.BackColor = System.Drawing.SystemColors.Window;
            this.logFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logFile.Location = new System.Drawing.Point(111, 21);
            this.logFile.Name = "logFile";
            this.logFile.ReadOnly = true;
            this.logFile.Size = new System.Drawing.Size(435, 23);
            this.logFile.TabIndex = 1;
            this.logFile.Text = "C:\\Mylog.txt";
            // 
            // lbLogFile
            // 
            this.lbLogFile.Location = new System.Drawing.Point(15, 22);
            this.lbLogFile.Name = "lbLogFile";
            this.lbLogFile.Size = new System.Drawing.Size(92, 21);
            this.lbLogFile.TabIndex = 23;
            this.lbLogFile.Text = "Log File:";
            this.lbLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mnStC
            // 
            this.mnStC.Checked = true;
            this.mnStC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnStC.EditableColor = System.Drawing.Color.LightCyan;
            this.mnStC.LeftAlight = true;
            this.mnStC.Location = new System.Drawing.Point(570, 133);
            this.mnStC.Name = "mnStC";
            this.mnStC.ReadOnly = false;
            this.mnStC.Size = new System.Drawing.Size(180, 20);
            this.mnStC.TabIndex = 6;
            this.mnStC.Text = "State Change";
            this.mnStC.TickColor = System.Drawing.SystemColors.ControlText;
            this.mnStC.UseVisualStyleBackColor = true;
            this.mnStC.Visible = false;
            this.mnStC.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mnRec
            // 
            this.mnRec.Checked = true;
            this.mnRec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRec.EditableColor = System.Drawing.Color.LightCyan;
            this.mnRec.LeftAlight = true;
            this.mnRec.Location = new System.Drawing.Point(200, 107);
            this.mnRec.Name = "mnRec";
            this.mnRec.ReadOnly = false;
            this.mnRec.Size = new System.Drawing.Size(180, 20);
            this.mnRec.TabIndex = 106;
            this.mnRec.Text = "Receive";
            this.mnRec.TickColor = System.Drawing.SystemColors.ControlText;
            this.mnRec.UseVisualStyleBackColor = true;
            this.mnRec.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mnSend
            // 
            this.mnSend.Checked = true;
            this.mnSend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnSend.EditableColor = System.Drawing.Color.LightCyan;
            this.mnSend.LeftAlight = true;
            this.mnSend.Location = new System.Drawing.Point(16, 107);
            this.mnSend.Name = "mnSend";
            this.mnSend.ReadOnly = false;
            this.mnSend.Size = new System.Drawing.Size(180, 20);
            this.mnSend.TabIndex = 105;
            this.mnSend.Text = "Send";
            this.mnSend.TickColor = System.Drawing.SystemColors.ControlText;
            this.mnSend.UseVisualStyleBackColor = true;
            this.mnSend.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mn3
            // 
            this.mn3.Checked = true;
            this.mn3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mn3.EditableColor = System.Drawing.Color.LightCyan;
            this.mn3.LeftAlight = true;
            this.mn3.Location = new System.Drawing.Point(384, 81);
            this.mn3.Name = "mn3";
            this.mn3.ReadOnly = false;
            this.mn3.Size = new System.Drawing.Size(180, 20);
            this.mn3.TabIndex = 103;
            this.mn3.Text = "3 Byte (103)";
            this.mn3.TickColor = System.Drawing.SystemColors.ControlText;
            this.mn3.UseVisualStyleBackColor = true;
            this.mn3.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mn2
            // 
            this.mn2.Checked = true;
            this.mn2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mn2.EditableColor = System.Drawing.Color.LightCyan;
            this.mn2.LeftAlight = true;
            this.mn2.Location = new System.Drawing.Point(200, 81);
            this.mn2.Name = "mn2";
            this.mn2.ReadOnly = false;
            this.mn2.Size = new System.Drawing.Size(180, 20);
            this.mn2.TabIndex = 102;
            this.mn2.Text = "2 Byte (102)";
            this.mn2.TickColor = System.Drawing.SystemColors.ControlText;
            this.mn2.UseVisualStyleBackColor = true;
            this.mn2.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mn1
            // 
            this.mn1.Checked = true;
            this.mn1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mn1.EditableColor = System.Drawing.Color.LightCyan;
            this.mn1.LeftAlight = true;
            this.mn1.Location = new System.Drawing.Point(16, 81);
            this.mn1.Name = "mn1";
            this.mn1.ReadOnly = false;
            this.mn1.Size = new System.Drawing.Size(180, 20);
            this.mn1.TabIndex = 101;
            this.mn1.Text = "1 Byte Reply";
            this.mn1.TickColor = System.Drawing.SystemColors.ControlText;
            this.mn1.UseVisualStyleBackColor = true;
            this.mn1.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // mnCol
            // 
            this.mnCol.Checked = true;
            this.mnCol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnCol.EditableColor = System.Drawing.Color.LightCyan;
            this.mnCol.LeftAlight = true;
            this.mnCol.Location = new System.Drawing.Point(384, 107);
            this.mnCol.Name = "mnCol";
            this.mnCol.ReadOnly = false;
            this.mnCol.Size = new System.Drawing.Size(180, 20);
            this.mnCol.TabIndex = 107;
            this.mnCol.Text = "Collision";
            this.mnCol.TickColor = System.Drawing.SystemColors.ControlText;
            this.mnCol.UseVisualStyleBackColor = true;
            this.mnCol.CheckedChanged += new System.EventHandler(this.mnCol_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 172);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 261);
            this.panel1.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.evSrc,
            this.evChnl,
            this.evDir,
            this.evSerial,
            this.evSize,
            this.svCnt,
            this.evTime,
            this.evDesc});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(819, 261);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // evSrc
            // 
            this.evSrc.Text = "Source/Target";
            this.evSrc.Width = 120;
            // 
            // evChnl
            // 
            this.evChnl.Text = "Chnl";
            this.evChnl.Width = 37;
            // 
            // evDir
            // 
            this.evDir.Text = "Dir";
            this.evDir.Width = 40;
            // 
            // evSerial
            // 
            this.evSerial.Text = "Serial";
            this.evSerial.Width = 54;
            // 
            // evSize
            // 
            this.evSize.Text = "Size";
            this.evSize.Width = 37;
            // 
            // svCnt
            // 
            this.svCnt.Text = "Content";
            this.svCnt.Width = 104;
            // 
            // evTime
            // 
            this.evTime.Text = "Time";
            this.evTime.Width = 120;
            // 
            // evDesc
            // 
            this.evDesc.Text = "Description";
            this.evDesc.Width = 280;
            // 
            // AGDALIMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbPMMT);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AGDALIMonitorForm";
            this.Size = new System.Drawing.Size(819, 433);
            this.gbPMMT.ResumeLayout(false);
            this.gbPMMT.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPMMT;
        private System.Windows.Forms.Panel panel1;
        private mivanor.jalrevo.configurator.util.AGCheckBox mmAct;
        private mivanor.jalrevo.configurator.util.AGCheckBox mmHLLst;
        private mivanor.jalrevo.configurator.util.AGCheckBox mmOSSV;
        private mivanor.jalrevo.configurator.util.AGCheckBox mnCol;
        private mivanor.jalrevo.configurator.util.AGCheckBox mn1;
        private mivanor.jalrevo.configurator.util.AGCheckBox mn2;
        private mivanor.jalrevo.configurator.util.AGCheckBox mn3;
        private mivanor.jalrevo.configurator.util.AGCheckBox mnSend;
        private mivanor.jalrevo.configurator.util.AGCheckBox mnRec;
        private mivanor.jalrevo.configurator.util.AGCheckBox mnStC;
        private System.Windows.Forms.Button btnRLST;
        private System.Windows.Forms.Button btnCNL;
        private System.Windows.Forms.Button btnSTL;
        private System.Windows.Forms.TextBox logFile;
        private System.Windows.Forms.Label lbLogFile;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader evSrc;
        private System.Windows.Forms.ColumnHeader evSerial;
        private System.Windows.Forms.ColumnHeader evSize;
        private System.Windows.Forms.ColumnHeader evTime;
        private System.Windows.Forms.ColumnHeader evDesc;
        private mivanor.jalrevo.configurator.util.AGCheckBox mn4;
        private System.Windows.Forms.ColumnHeader evChnl;
        private System.Windows.Forms.ColumnHeader evDir;
        private System.Windows.Forms.ColumnHeader svCnt;
        private mivanor.jalrevo.configurator.util.AGCheckBox DLChnl3;
        private mivanor.jalrevo.configurator.util.AGCheckBox DLChnl2;
        private mivanor.jalrevo.configurator.util.AGCheckBox DLChnl1;
        private System.Windows.Forms.Label lbChnl;
        private mivanor.jalrevo.configurator.util.AGCheckBox DLChnl0;
    }
}
