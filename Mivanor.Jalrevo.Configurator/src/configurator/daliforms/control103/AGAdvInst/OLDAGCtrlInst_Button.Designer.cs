namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    partial class OLDAGCtrlInst_Button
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
        this.gb2_3 = new System.Windows.Forms.GroupBox();
        this.InstAG2ByteTarget = new System.Windows.Forms.ComboBox();
        this.InstAG2byte1 = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.InstAG2byte2 = new System.Windows.Forms.ComboBox();
        this.label20 = new System.Windows.Forms.Label();
        this.label39 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.InstAG2byte8 = new System.Windows.Forms.ComboBox();
        this.label18 = new System.Windows.Forms.Label();
        this.InstAG2byte7 = new System.Windows.Forms.ComboBox();
        this.label25 = new System.Windows.Forms.Label();
        this.InstAG2byte3 = new System.Windows.Forms.ComboBox();
        this.InstAG2byte4 = new System.Windows.Forms.ComboBox();
        this.label24 = new System.Windows.Forms.Label();
        this.InstAG2byte5 = new System.Windows.Forms.ComboBox();
        this.InstAG2byte6 = new System.Windows.Forms.ComboBox();
        this.label23 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.gb2_4 = new System.Windows.Forms.GroupBox();
        this.groupBox14 = new System.Windows.Forms.GroupBox();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.InstAGDefault = new System.Windows.Forms.ComboBox();
        this.label52 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.InstAGIndicator = new System.Windows.Forms.ComboBox();
        this.InstWorkMode = new System.Windows.Forms.ComboBox();
        this.button5 = new System.Windows.Forms.Button();
        this.button8 = new System.Windows.Forms.Button();
        this.gb2_2 = new System.Windows.Forms.GroupBox();
        this.T2 = new System.Windows.Forms.Label();
        this.T1 = new System.Windows.Forms.Label();
        this.delay1 = new System.Windows.Forms.TextBox();
        this.delay0 = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.gb2_1 = new System.Windows.Forms.GroupBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.gb2_ex1 = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.InstAG3Byte = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGReversed = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAG2Byte = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGEffForce = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGEffUNADDR = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGEffALL = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGTrack = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.InstAGTrackEff = new mivanor.jalrevo.configurator.util.AGCheckBox();
        this.gb2_3.SuspendLayout();
        this.gb2_4.SuspendLayout();
        this.gb2_2.SuspendLayout();
        this.gb2_1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.gb2_ex1.SuspendLayout();
        this.SuspendLayout();
        // 
        // gb2_3
        // 
        this.gb2_3.Controls.Add(this.InstAG2ByteTarget);
        this.gb2_3.Controls.Add(this.InstAG2byte1);
        this.gb2_3.Controls.Add(this.label9);
        this.gb2_3.Controls.Add(this.InstAG2byte2);
        this.gb2_3.Controls.Add(this.label20);
        this.gb2_3.Controls.Add(this.label39);
        this.gb2_3.Controls.Add(this.label19);
        this.gb2_3.Controls.Add(this.InstAG2byte8);
        this.gb2_3.Controls.Add(this.label18);
        this.gb2_3.Controls.Add(this.InstAG2byte7);
        this.gb2_3.Controls.Add(this.label25);
        this.gb2_3.Controls.Add(this.InstAG2byte3);
        this.gb2_3.Controls.Add(this.InstAG2byte4);
        this.gb2_3.Controls.Add(this.label24);
        this.gb2_3.Controls.Add(this.InstAG2byte5);
        this.gb2_3.Controls.Add(this.InstAG2byte6);
        this.gb2_3.Controls.Add(this.label23);
        this.gb2_3.Controls.Add(this.label22);
        this.gb2_3.Location = new System.Drawing.Point(12, 380);
        this.gb2_3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_3.Name = "gb2_3";
        this.gb2_3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_3.Size = new System.Drawing.Size(494, 176);
        this.gb2_3.TabIndex = 52;
        this.gb2_3.TabStop = false;
        this.gb2_3.Text = "2-Byte Commands";
        // 
        // InstAG2ByteTarget
        // 
        this.InstAG2ByteTarget.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2ByteTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2ByteTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2ByteTarget.FormattingEnabled = true;
        this.InstAG2ByteTarget.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "...",
            "Device 0",
            "Device 1",
            "..."});
        this.InstAG2ByteTarget.Location = new System.Drawing.Point(126, 20);
        this.InstAG2ByteTarget.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2ByteTarget.Name = "InstAG2ByteTarget";
        this.InstAG2ByteTarget.Size = new System.Drawing.Size(221, 24);
        this.InstAG2ByteTarget.TabIndex = 10;
        this.InstAG2ByteTarget.SelectedIndexChanged += new System.EventHandler(this.InstAG2ByteTarget_SelectedIndexChanged);
        // 
        // InstAG2byte1
        // 
        this.InstAG2byte1.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte1.FormattingEnabled = true;
        this.InstAG2byte1.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte1.Location = new System.Drawing.Point(95, 50);
        this.InstAG2byte1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte1.Name = "InstAG2byte1";
        this.InstAG2byte1.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte1.TabIndex = 13;
        this.InstAG2byte1.Tag = "1";
        this.InstAG2byte1.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(244, 143);
        this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(85, 16);
        this.label9.TabIndex = 39;
        this.label9.Text = "Event 8:";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAG2byte2
        // 
        this.InstAG2byte2.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte2.FormattingEnabled = true;
        this.InstAG2byte2.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte2.Location = new System.Drawing.Point(334, 50);
        this.InstAG2byte2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte2.Name = "InstAG2byte2";
        this.InstAG2byte2.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte2.TabIndex = 14;
        this.InstAG2byte2.Tag = "2";
        this.InstAG2byte2.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label20
        // 
        this.label20.Location = new System.Drawing.Point(244, 53);
        this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(85, 16);
        this.label20.TabIndex = 12;
        this.label20.Text = "Event 2(Down):";
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label39
        // 
        this.label39.Location = new System.Drawing.Point(5, 143);
        this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label39.Name = "label39";
        this.label39.Size = new System.Drawing.Size(85, 16);
        this.label39.TabIndex = 38;
        this.label39.Text = "Event 7:";
        this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label19
        // 
        this.label19.Location = new System.Drawing.Point(5, 53);
        this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(85, 16);
        this.label19.TabIndex = 11;
        this.label19.Text = "Event 1(Up):";
        this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAG2byte8
        // 
        this.InstAG2byte8.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte8.FormattingEnabled = true;
        this.InstAG2byte8.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte8.Location = new System.Drawing.Point(334, 140);
        this.InstAG2byte8.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte8.Name = "InstAG2byte8";
        this.InstAG2byte8.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte8.TabIndex = 37;
        this.InstAG2byte8.Tag = "8";
        this.InstAG2byte8.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label18
        // 
        this.label18.Location = new System.Drawing.Point(5, 23);
        this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(117, 16);
        this.label18.TabIndex = 9;
        this.label18.Text = "2-byte CMD target:";
        this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAG2byte7
        // 
        this.InstAG2byte7.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte7.FormattingEnabled = true;
        this.InstAG2byte7.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte7.Location = new System.Drawing.Point(95, 140);
        this.InstAG2byte7.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte7.Name = "InstAG2byte7";
        this.InstAG2byte7.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte7.TabIndex = 36;
        this.InstAG2byte7.Tag = "7";
        this.InstAG2byte7.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label25
        // 
        this.label25.Location = new System.Drawing.Point(244, 113);
        this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(85, 16);
        this.label25.TabIndex = 35;
        this.label25.Text = "Event 6:";
        this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAG2byte3
        // 
        this.InstAG2byte3.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte3.FormattingEnabled = true;
        this.InstAG2byte3.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte3.Location = new System.Drawing.Point(95, 80);
        this.InstAG2byte3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte3.Name = "InstAG2byte3";
        this.InstAG2byte3.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte3.TabIndex = 28;
        this.InstAG2byte3.Tag = "3";
        this.InstAG2byte3.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // InstAG2byte4
        // 
        this.InstAG2byte4.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte4.FormattingEnabled = true;
        this.InstAG2byte4.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte4.Location = new System.Drawing.Point(334, 80);
        this.InstAG2byte4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte4.Name = "InstAG2byte4";
        this.InstAG2byte4.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte4.TabIndex = 29;
        this.InstAG2byte4.Tag = "4";
        this.InstAG2byte4.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label24
        // 
        this.label24.Location = new System.Drawing.Point(5, 113);
        this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(85, 16);
        this.label24.TabIndex = 34;
        this.label24.Text = "Event 5:";
        this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAG2byte5
        // 
        this.InstAG2byte5.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte5.FormattingEnabled = true;
        this.InstAG2byte5.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte5.Location = new System.Drawing.Point(95, 110);
        this.InstAG2byte5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte5.Name = "InstAG2byte5";
        this.InstAG2byte5.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte5.TabIndex = 30;
        this.InstAG2byte5.Tag = "5";
        this.InstAG2byte5.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // InstAG2byte6
        // 
        this.InstAG2byte6.BackColor = System.Drawing.Color.LightCyan;
        this.InstAG2byte6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAG2byte6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAG2byte6.FormattingEnabled = true;
        this.InstAG2byte6.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
        this.InstAG2byte6.Location = new System.Drawing.Point(334, 110);
        this.InstAG2byte6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2byte6.Name = "InstAG2byte6";
        this.InstAG2byte6.Size = new System.Drawing.Size(140, 24);
        this.InstAG2byte6.TabIndex = 31;
        this.InstAG2byte6.Tag = "6";
        this.InstAG2byte6.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
        // 
        // label23
        // 
        this.label23.Location = new System.Drawing.Point(244, 83);
        this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(85, 16);
        this.label23.TabIndex = 33;
        this.label23.Text = "Event 4:";
        this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label22
        // 
        this.label22.Location = new System.Drawing.Point(5, 83);
        this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(85, 16);
        this.label22.TabIndex = 32;
        this.label22.Text = "Event 3:";
        this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // gb2_4
        // 
        this.gb2_4.Controls.Add(this.InstAGEffForce);
        this.gb2_4.Controls.Add(this.InstAGEffUNADDR);
        this.gb2_4.Controls.Add(this.InstAGEffALL);
        this.gb2_4.Controls.Add(this.groupBox14);
        this.gb2_4.Controls.Add(this.groupBox6);
        this.gb2_4.Controls.Add(this.InstAGTrack);
        this.gb2_4.Controls.Add(this.InstAGDefault);
        this.gb2_4.Controls.Add(this.InstAGTrackEff);
        this.gb2_4.Controls.Add(this.label52);
        this.gb2_4.Location = new System.Drawing.Point(520, 22);
        this.gb2_4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_4.Name = "gb2_4";
        this.gb2_4.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_4.Size = new System.Drawing.Size(494, 548);
        this.gb2_4.TabIndex = 51;
        this.gb2_4.TabStop = false;
        this.gb2_4.Text = "Interactive Switch (Tracking Mode)";
        // 
        // groupBox14
        // 
        this.groupBox14.Location = new System.Drawing.Point(5, 253);
        this.groupBox14.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.groupBox14.Name = "groupBox14";
        this.groupBox14.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.groupBox14.Size = new System.Drawing.Size(483, 278);
        this.groupBox14.TabIndex = 55;
        this.groupBox14.TabStop = false;
        this.groupBox14.Text = "2Byte CMD Target\'s Members";
        // 
        // groupBox6
        // 
        this.groupBox6.Location = new System.Drawing.Point(5, 150);
        this.groupBox6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.groupBox6.Size = new System.Drawing.Size(483, 96);
        this.groupBox6.TabIndex = 40;
        this.groupBox6.TabStop = false;
        this.groupBox6.Text = "2Byte CMD Target\'s sub-groups";
        // 
        // InstAGDefault
        // 
        this.InstAGDefault.BackColor = System.Drawing.Color.LightCyan;
        this.InstAGDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAGDefault.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAGDefault.FormattingEnabled = true;
        this.InstAGDefault.Items.AddRange(new object[] {
            "Event 1",
            "Event 2",
            "Event 3",
            "Event 4",
            "Event 5",
            "Event 6",
            "Event 7",
            "Event 8",
            "Unchanged"});
        this.InstAGDefault.Location = new System.Drawing.Point(377, 26);
        this.InstAGDefault.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGDefault.Name = "InstAGDefault";
        this.InstAGDefault.Size = new System.Drawing.Size(111, 24);
        this.InstAGDefault.TabIndex = 8;
        this.InstAGDefault.SelectedIndexChanged += new System.EventHandler(this.InstAGDefault_SelectedIndexChanged);
        // 
        // label52
        // 
        this.label52.Location = new System.Drawing.Point(216, 31);
        this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(155, 16);
        this.label52.TabIndex = 36;
        this.label52.Text = "Unmatch Default State:";
        this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(5, 27);
        this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(93, 16);
        this.label10.TabIndex = 49;
        this.label10.Text = "Working Mode:";
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label16
        // 
        this.label16.Location = new System.Drawing.Point(5, 60);
        this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(93, 16);
        this.label16.TabIndex = 42;
        this.label16.Text = "Indicator:";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // InstAGIndicator
        // 
        this.InstAGIndicator.BackColor = System.Drawing.Color.LightCyan;
        this.InstAGIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstAGIndicator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstAGIndicator.FormattingEnabled = true;
        this.InstAGIndicator.Items.AddRange(new object[] {
            "Fixed On/Off Mode",
            "Flashing Mode",
            "Short Period Mode",
            "Follow On/Off Mode",
            "Dim Level Mode",
            "Half-Up Dim Level Mode",
            "Half-Down Dim Level Mode",
            "Unknown Mode"});
        this.InstAGIndicator.Location = new System.Drawing.Point(103, 57);
        this.InstAGIndicator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGIndicator.Name = "InstAGIndicator";
        this.InstAGIndicator.Size = new System.Drawing.Size(146, 24);
        this.InstAGIndicator.TabIndex = 46;
        this.InstAGIndicator.SelectedIndexChanged += new System.EventHandler(this.InstAGIndicator_SelectedIndexChanged);
        // 
        // InstWorkMode
        // 
        this.InstWorkMode.BackColor = System.Drawing.Color.LightCyan;
        this.InstWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InstWorkMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.InstWorkMode.FormattingEnabled = true;
        this.InstWorkMode.Items.AddRange(new object[] {
            "Switch Mode",
            "Push Switch Mode",
            "Rotator Switch Mode",
            "Rotator Push Mode",
            "Dimmer Mode",
            "Dimmer&Switch Mode",
            "Combined 3-Set Mode",
            "Dimmer Rotary Mode",
            "1-State Switch Mode",
            "1-State Push Mode"});
        this.InstWorkMode.Location = new System.Drawing.Point(103, 24);
        this.InstWorkMode.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstWorkMode.Name = "InstWorkMode";
        this.InstWorkMode.Size = new System.Drawing.Size(238, 24);
        this.InstWorkMode.TabIndex = 50;
        this.InstWorkMode.SelectedIndexChanged += new System.EventHandler(this.InstWorkMode_SelectedIndexChanged);
        // 
        // button5
        // 
        this.button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.button5.Location = new System.Drawing.Point(402, 67);
        this.button5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(82, 43);
        this.button5.TabIndex = 48;
        this.button5.Text = "Upload";
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // button8
        // 
        this.button8.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.button8.Location = new System.Drawing.Point(402, 18);
        this.button8.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.button8.Name = "button8";
        this.button8.Size = new System.Drawing.Size(82, 43);
        this.button8.TabIndex = 47;
        this.button8.Text = "Download";
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new System.EventHandler(this.button8_Click);
        // 
        // gb2_2
        // 
        this.gb2_2.Controls.Add(this.T2);
        this.gb2_2.Controls.Add(this.T1);
        this.gb2_2.Controls.Add(this.delay1);
        this.gb2_2.Controls.Add(this.delay0);
        this.gb2_2.Controls.Add(this.label1);
        this.gb2_2.Controls.Add(this.label2);
        this.gb2_2.Location = new System.Drawing.Point(12, 293);
        this.gb2_2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_2.Name = "gb2_2";
        this.gb2_2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_2.Size = new System.Drawing.Size(494, 81);
        this.gb2_2.TabIndex = 53;
        this.gb2_2.TabStop = false;
        this.gb2_2.Text = "Action Behavior";
        // 
        // T2
        // 
        this.T2.Location = new System.Drawing.Point(466, 34);
        this.T2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.T2.Name = "T2";
        this.T2.Size = new System.Drawing.Size(14, 19);
        this.T2.TabIndex = 17;
        this.T2.Text = "s";
        this.T2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // T1
        // 
        this.T1.Location = new System.Drawing.Point(225, 34);
        this.T1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.T1.Name = "T1";
        this.T1.Size = new System.Drawing.Size(14, 19);
        this.T1.TabIndex = 16;
        this.T1.Text = "s";
        this.T1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // delay1
        // 
        this.delay1.BackColor = System.Drawing.Color.LightCyan;
        this.delay1.Location = new System.Drawing.Point(334, 30);
        this.delay1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.delay1.Name = "delay1";
        this.delay1.Size = new System.Drawing.Size(129, 23);
        this.delay1.TabIndex = 15;
        this.delay1.TextChanged += new System.EventHandler(this.delay1_TextChanged);
        // 
        // delay0
        // 
        this.delay0.BackColor = System.Drawing.Color.LightCyan;
        this.delay0.Location = new System.Drawing.Point(95, 30);
        this.delay0.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.delay0.Name = "delay0";
        this.delay0.Size = new System.Drawing.Size(129, 23);
        this.delay0.TabIndex = 14;
        this.delay0.TextChanged += new System.EventHandler(this.delay0_TextChanged);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(244, 33);
        this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(85, 16);
        this.label1.TabIndex = 13;
        this.label1.Text = "Down Delay:";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(5, 33);
        this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(85, 16);
        this.label2.TabIndex = 8;
        this.label2.Text = "Up Delay:";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // gb2_1
        // 
        this.gb2_1.Controls.Add(this.label10);
        this.gb2_1.Controls.Add(this.button8);
        this.gb2_1.Controls.Add(this.button5);
        this.gb2_1.Controls.Add(this.InstWorkMode);
        this.gb2_1.Controls.Add(this.InstAGIndicator);
        this.gb2_1.Controls.Add(this.label16);
        this.gb2_1.Controls.Add(this.InstAG3Byte);
        this.gb2_1.Controls.Add(this.InstAGReversed);
        this.gb2_1.Controls.Add(this.InstAG2Byte);
        this.gb2_1.Location = new System.Drawing.Point(12, 137);
        this.gb2_1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_1.Name = "gb2_1";
        this.gb2_1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_1.Size = new System.Drawing.Size(494, 150);
        this.gb2_1.TabIndex = 54;
        this.gb2_1.TabStop = false;
        this.gb2_1.Text = "Working Mode";
        // 
        // panel1
        // 
        this.panel1.AutoScroll = true;
        this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panel1.Controls.Add(this.gb2_ex1);
        this.panel1.Controls.Add(this.gb2_1);
        this.panel1.Controls.Add(this.gb2_4);
        this.panel1.Controls.Add(this.gb2_2);
        this.panel1.Controls.Add(this.gb2_3);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1152, 670);
        this.panel1.TabIndex = 55;
        // 
        // gb2_ex1
        // 
        this.gb2_ex1.Controls.Add(this.label3);
        this.gb2_ex1.Location = new System.Drawing.Point(12, 9);
        this.gb2_ex1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_ex1.Name = "gb2_ex1";
        this.gb2_ex1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.gb2_ex1.Size = new System.Drawing.Size(494, 120);
        this.gb2_ex1.TabIndex = 55;
        this.gb2_ex1.TabStop = false;
        // 
        // label3
        // 
        this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
        this.label3.Location = new System.Drawing.Point(2, 19);
        this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(490, 98);
        this.label3.TabIndex = 9;
        this.label3.Text = "OLD MODEL - This device is an old model, and it is subject to retire. Recommend y" +
    "ou to replace with new models.";
        this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // InstAG3Byte
        // 
        this.InstAG3Byte.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAG3Byte.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAG3Byte.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAG3Byte.LeftAlight = true;
        this.InstAG3Byte.Location = new System.Drawing.Point(12, 119);
        this.InstAG3Byte.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG3Byte.Name = "InstAG3Byte";
        this.InstAG3Byte.ReadOnly = false;
        this.InstAG3Byte.Size = new System.Drawing.Size(329, 20);
        this.InstAG3Byte.TabIndex = 45;
        this.InstAG3Byte.Text = "Enable 3-byte events";
        this.InstAG3Byte.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAG3Byte.UseVisualStyleBackColor = true;
        this.InstAG3Byte.CheckedChanged += new System.EventHandler(this.InstAG3Byte_CheckedChanged);
        // 
        // InstAGReversed
        // 
        this.InstAGReversed.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGReversed.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGReversed.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGReversed.LeftAlight = true;
        this.InstAGReversed.Location = new System.Drawing.Point(253, 59);
        this.InstAGReversed.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGReversed.Name = "InstAGReversed";
        this.InstAGReversed.ReadOnly = false;
        this.InstAGReversed.Size = new System.Drawing.Size(111, 20);
        this.InstAGReversed.TabIndex = 43;
        this.InstAGReversed.Text = "Reverse";
        this.InstAGReversed.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGReversed.UseVisualStyleBackColor = true;
        this.InstAGReversed.CheckedChanged += new System.EventHandler(this.InstAGReversed_CheckedChanged);
        // 
        // InstAG2Byte
        // 
        this.InstAG2Byte.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAG2Byte.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAG2Byte.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAG2Byte.LeftAlight = true;
        this.InstAG2Byte.Location = new System.Drawing.Point(12, 94);
        this.InstAG2Byte.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAG2Byte.Name = "InstAG2Byte";
        this.InstAG2Byte.ReadOnly = false;
        this.InstAG2Byte.Size = new System.Drawing.Size(329, 20);
        this.InstAG2Byte.TabIndex = 44;
        this.InstAG2Byte.Text = "Enable 2-byte commands";
        this.InstAG2Byte.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAG2Byte.UseVisualStyleBackColor = true;
        this.InstAG2Byte.CheckedChanged += new System.EventHandler(this.InstAG2Byte_CheckedChanged);
        // 
        // InstAGEffForce
        // 
        this.InstAGEffForce.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGEffForce.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGEffForce.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGEffForce.LeftAlight = true;
        this.InstAGEffForce.Location = new System.Drawing.Point(22, 89);
        this.InstAGEffForce.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGEffForce.Name = "InstAGEffForce";
        this.InstAGEffForce.ReadOnly = false;
        this.InstAGEffForce.Size = new System.Drawing.Size(407, 20);
        this.InstAGEffForce.TabIndex = 58;
        this.InstAGEffForce.Text = "Force to Default State on subgroup or members";
        this.InstAGEffForce.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGEffForce.UseVisualStyleBackColor = true;
        this.InstAGEffForce.CheckedChanged += new System.EventHandler(this.InstAGEffForce_CheckedChanged);
        // 
        // InstAGEffUNADDR
        // 
        this.InstAGEffUNADDR.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGEffUNADDR.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGEffUNADDR.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGEffUNADDR.LeftAlight = true;
        this.InstAGEffUNADDR.Location = new System.Drawing.Point(246, 115);
        this.InstAGEffUNADDR.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGEffUNADDR.Name = "InstAGEffUNADDR";
        this.InstAGEffUNADDR.ReadOnly = false;
        this.InstAGEffUNADDR.Size = new System.Drawing.Size(210, 20);
        this.InstAGEffUNADDR.TabIndex = 57;
        this.InstAGEffUNADDR.Text = "Also Effective On Unaddressed";
        this.InstAGEffUNADDR.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGEffUNADDR.UseVisualStyleBackColor = true;
        this.InstAGEffUNADDR.CheckedChanged += new System.EventHandler(this.InstAGEffUNADDR_CheckedChanged);
        // 
        // InstAGEffALL
        // 
        this.InstAGEffALL.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGEffALL.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGEffALL.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGEffALL.LeftAlight = true;
        this.InstAGEffALL.Location = new System.Drawing.Point(22, 115);
        this.InstAGEffALL.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGEffALL.Name = "InstAGEffALL";
        this.InstAGEffALL.ReadOnly = false;
        this.InstAGEffALL.Size = new System.Drawing.Size(210, 20);
        this.InstAGEffALL.TabIndex = 56;
        this.InstAGEffALL.Text = "Also Effective On ALL";
        this.InstAGEffALL.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGEffALL.UseVisualStyleBackColor = true;
        this.InstAGEffALL.CheckedChanged += new System.EventHandler(this.InstAGEffALL_CheckedChanged);
        // 
        // InstAGTrack
        // 
        this.InstAGTrack.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGTrack.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGTrack.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGTrack.LeftAlight = true;
        this.InstAGTrack.Location = new System.Drawing.Point(5, 26);
        this.InstAGTrack.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGTrack.Name = "InstAGTrack";
        this.InstAGTrack.ReadOnly = false;
        this.InstAGTrack.Size = new System.Drawing.Size(210, 20);
        this.InstAGTrack.TabIndex = 5;
        this.InstAGTrack.Text = "Enable 2Byte CMD Tracking";
        this.InstAGTrack.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGTrack.UseVisualStyleBackColor = true;
        this.InstAGTrack.CheckedChanged += new System.EventHandler(this.InstAGTrack_CheckedChanged);
        // 
        // InstAGTrackEff
        // 
        this.InstAGTrackEff.EditableColor = System.Drawing.Color.LightCyan;
        this.InstAGTrackEff.FocusedColor = System.Drawing.Color.Transparent;
        this.InstAGTrackEff.FocusedRingColor = System.Drawing.Color.DarkOrange;
        this.InstAGTrackEff.LeftAlight = true;
        this.InstAGTrackEff.Location = new System.Drawing.Point(22, 62);
        this.InstAGTrackEff.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.InstAGTrackEff.Name = "InstAGTrackEff";
        this.InstAGTrackEff.ReadOnly = false;
        this.InstAGTrackEff.Size = new System.Drawing.Size(407, 20);
        this.InstAGTrackEff.TabIndex = 6;
        this.InstAGTrackEff.Text = "Enable Address Effective  Mode";
        this.InstAGTrackEff.TickColor = System.Drawing.SystemColors.ControlText;
        this.InstAGTrackEff.UseVisualStyleBackColor = true;
        this.InstAGTrackEff.CheckedChanged += new System.EventHandler(this.InstAGTrackEff_CheckedChanged);
        // 
        // OLDAGCtrlInst_Button
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.panel1);
        this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "OLDAGCtrlInst_Button";
        this.Size = new System.Drawing.Size(1152, 670);
        this.gb2_3.ResumeLayout(false);
        this.gb2_4.ResumeLayout(false);
        this.gb2_2.ResumeLayout(false);
        this.gb2_2.PerformLayout();
        this.gb2_1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.gb2_ex1.ResumeLayout(false);
        this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb2_3;
        private System.Windows.Forms.ComboBox InstAG2ByteTarget;
        private System.Windows.Forms.ComboBox InstAG2byte1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox InstAG2byte2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox InstAG2byte8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox InstAG2byte7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox InstAG2byte3;
        private System.Windows.Forms.ComboBox InstAG2byte4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox InstAG2byte5;
        private System.Windows.Forms.ComboBox InstAG2byte6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox gb2_4;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGEffForce;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGEffUNADDR;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGEffALL;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox6;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGTrack;
        private System.Windows.Forms.ComboBox InstAGDefault;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGTrackEff;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAGReversed;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAG2Byte;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAG3Byte;
        private System.Windows.Forms.ComboBox InstAGIndicator;
        private System.Windows.Forms.ComboBox InstWorkMode;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox gb2_2;
        private System.Windows.Forms.TextBox delay1;
        private System.Windows.Forms.TextBox delay0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label T2;
        private System.Windows.Forms.Label T1;
        private System.Windows.Forms.GroupBox gb2_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gb2_ex1;
        private System.Windows.Forms.Label label3;
    }
}
