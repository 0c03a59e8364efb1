namespace mivanor.jalrevo.configurator.daliforms.control103.subform
{
    partial class FeedbackActionControls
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.FBIAblue3 = new System.Windows.Forms.Label();
            this.FBIAblue2 = new System.Windows.Forms.Label();
            this.FBIAblue1 = new System.Windows.Forms.Label();
            this.FBIAblue0 = new System.Windows.Forms.Label();
            this.lbBLE2 = new System.Windows.Forms.Label();
            this.FBIAgreen3 = new System.Windows.Forms.Label();
            this.FBIAgreen2 = new System.Windows.Forms.Label();
            this.FBIAgreen1 = new System.Windows.Forms.Label();
            this.FBIAgreen0 = new System.Windows.Forms.Label();
            this.lbGRN2 = new System.Windows.Forms.Label();
            this.FBIAred3 = new System.Windows.Forms.Label();
            this.FBIAred2 = new System.Windows.Forms.Label();
            this.FBIAred1 = new System.Windows.Forms.Label();
            this.FBIAred0 = new System.Windows.Forms.Label();
            this.lbRED2 = new System.Windows.Forms.Label();
            this.FBIAbright = new System.Windows.Forms.ComboBox();
            this.lbBRT2 = new System.Windows.Forms.Label();
            this.lbFDOINA = new System.Windows.Forms.Label();
            this.FBACapitch = new System.Windows.Forms.ComboBox();
            this.FBACavolume = new System.Windows.Forms.ComboBox();
            this.FBACblue3 = new System.Windows.Forms.Label();
            this.FBACblue2 = new System.Windows.Forms.Label();
            this.FBACblue1 = new System.Windows.Forms.Label();
            this.FBACblue0 = new System.Windows.Forms.Label();
            this.lbBLE = new System.Windows.Forms.Label();
            this.FBACgreen3 = new System.Windows.Forms.Label();
            this.FBACgreen2 = new System.Windows.Forms.Label();
            this.FBACgreen1 = new System.Windows.Forms.Label();
            this.FBACgreen0 = new System.Windows.Forms.Label();
            this.lbGRN = new System.Windows.Forms.Label();
            this.FBACred3 = new System.Windows.Forms.Label();
            this.FBACred2 = new System.Windows.Forms.Label();
            this.FBACred1 = new System.Windows.Forms.Label();
            this.FBACred0 = new System.Windows.Forms.Label();
            this.lbRED = new System.Windows.Forms.Label();
            this.FBACbright = new System.Windows.Forms.ComboBox();
            this.lbBRT1 = new System.Windows.Forms.Label();
            this.lbFDOACT = new System.Windows.Forms.Label();
            this.lbPRD = new System.Windows.Forms.Label();
            this.lbCYC = new System.Windows.Forms.Label();
            this.lbDTY = new System.Windows.Forms.Label();
            this.FBTcycle = new System.Windows.Forms.ComboBox();
            this.lbTMC = new System.Windows.Forms.Label();
            this.FBTperiod = new System.Windows.Forms.ComboBox();
            this.FBTduty = new System.Windows.Forms.ComboBox();
            this.btnINAC = new System.Windows.Forms.Button();
            this.btnACT = new System.Windows.Forms.Button();
            this.lbADV = new System.Windows.Forms.Label();
            this.lbADP = new System.Windows.Forms.Label();
            this.FBact = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Location = new System.Drawing.Point(395, 245);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 22);
            this.label44.TabIndex = 164;
            this.label44.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label43
            // 
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Location = new System.Drawing.Point(396, 104);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(77, 22);
            this.label43.TabIndex = 163;
            this.label43.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBIAblue3
            // 
            this.FBIAblue3.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue3.ForeColor = System.Drawing.Color.White;
            this.FBIAblue3.Location = new System.Drawing.Point(448, 293);
            this.FBIAblue3.Name = "FBIAblue3";
            this.FBIAblue3.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue3.TabIndex = 160;
            this.FBIAblue3.Tag = "233";
            this.FBIAblue3.Text = "3";
            this.FBIAblue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue2
            // 
            this.FBIAblue2.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue2.ForeColor = System.Drawing.Color.White;
            this.FBIAblue2.Location = new System.Drawing.Point(422, 293);
            this.FBIAblue2.Name = "FBIAblue2";
            this.FBIAblue2.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue2.TabIndex = 159;
            this.FBIAblue2.Tag = "232";
            this.FBIAblue2.Text = "2";
            this.FBIAblue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue1
            // 
            this.FBIAblue1.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue1.ForeColor = System.Drawing.Color.White;
            this.FBIAblue1.Location = new System.Drawing.Point(396, 293);
            this.FBIAblue1.Name = "FBIAblue1";
            this.FBIAblue1.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue1.TabIndex = 158;
            this.FBIAblue1.Tag = "231";
            this.FBIAblue1.Text = "1";
            this.FBIAblue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue0
            // 
            this.FBIAblue0.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue0.ForeColor = System.Drawing.Color.White;
            this.FBIAblue0.Location = new System.Drawing.Point(370, 293);
            this.FBIAblue0.Name = "FBIAblue0";
            this.FBIAblue0.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue0.TabIndex = 157;
            this.FBIAblue0.Tag = "230";
            this.FBIAblue0.Text = "0";
            this.FBIAblue0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbBLE2
            // 
            this.lbBLE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBLE2.Location = new System.Drawing.Point(366, 271);
            this.lbBLE2.Name = "lbBLE2";
            this.lbBLE2.Size = new System.Drawing.Size(106, 49);
            this.lbBLE2.TabIndex = 156;
            this.lbBLE2.Text = "Blue";
            this.lbBLE2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBIAgreen3
            // 
            this.FBIAgreen3.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen3.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen3.Location = new System.Drawing.Point(336, 293);
            this.FBIAgreen3.Name = "FBIAgreen3";
            this.FBIAgreen3.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen3.TabIndex = 155;
            this.FBIAgreen3.Tag = "223";
            this.FBIAgreen3.Text = "3";
            this.FBIAgreen3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen2
            // 
            this.FBIAgreen2.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen2.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen2.Location = new System.Drawing.Point(310, 293);
            this.FBIAgreen2.Name = "FBIAgreen2";
            this.FBIAgreen2.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen2.TabIndex = 154;
            this.FBIAgreen2.Tag = "222";
            this.FBIAgreen2.Text = "2";
            this.FBIAgreen2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen1
            // 
            this.FBIAgreen1.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen1.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen1.Location = new System.Drawing.Point(284, 293);
            this.FBIAgreen1.Name = "FBIAgreen1";
            this.FBIAgreen1.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen1.TabIndex = 153;
            this.FBIAgreen1.Tag = "221";
            this.FBIAgreen1.Text = "1";
            this.FBIAgreen1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen0
            // 
            this.FBIAgreen0.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen0.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen0.Location = new System.Drawing.Point(258, 293);
            this.FBIAgreen0.Name = "FBIAgreen0";
            this.FBIAgreen0.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen0.TabIndex = 152;
            this.FBIAgreen0.Tag = "220";
            this.FBIAgreen0.Text = "0";
            this.FBIAgreen0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbGRN2
            // 
            this.lbGRN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGRN2.Location = new System.Drawing.Point(254, 271);
            this.lbGRN2.Name = "lbGRN2";
            this.lbGRN2.Size = new System.Drawing.Size(106, 49);
            this.lbGRN2.TabIndex = 151;
            this.lbGRN2.Text = "Green";
            this.lbGRN2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBIAred3
            // 
            this.FBIAred3.BackColor = System.Drawing.Color.Red;
            this.FBIAred3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred3.ForeColor = System.Drawing.Color.White;
            this.FBIAred3.Location = new System.Drawing.Point(224, 293);
            this.FBIAred3.Name = "FBIAred3";
            this.FBIAred3.Size = new System.Drawing.Size(20, 22);
            this.FBIAred3.TabIndex = 149;
            this.FBIAred3.Tag = "213";
            this.FBIAred3.Text = "3";
            this.FBIAred3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred2
            // 
            this.FBIAred2.BackColor = System.Drawing.Color.Red;
            this.FBIAred2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred2.ForeColor = System.Drawing.Color.White;
            this.FBIAred2.Location = new System.Drawing.Point(198, 293);
            this.FBIAred2.Name = "FBIAred2";
            this.FBIAred2.Size = new System.Drawing.Size(20, 22);
            this.FBIAred2.TabIndex = 148;
            this.FBIAred2.Tag = "212";
            this.FBIAred2.Text = "2";
            this.FBIAred2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred1
            // 
            this.FBIAred1.BackColor = System.Drawing.Color.Red;
            this.FBIAred1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred1.ForeColor = System.Drawing.Color.White;
            this.FBIAred1.Location = new System.Drawing.Point(172, 293);
            this.FBIAred1.Name = "FBIAred1";
            this.FBIAred1.Size = new System.Drawing.Size(20, 22);
            this.FBIAred1.TabIndex = 147;
            this.FBIAred1.Tag = "211";
            this.FBIAred1.Text = "1";
            this.FBIAred1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred0
            // 
            this.FBIAred0.BackColor = System.Drawing.Color.Red;
            this.FBIAred0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred0.ForeColor = System.Drawing.Color.White;
            this.FBIAred0.Location = new System.Drawing.Point(146, 293);
            this.FBIAred0.Name = "FBIAred0";
            this.FBIAred0.Size = new System.Drawing.Size(20, 22);
            this.FBIAred0.TabIndex = 146;
            this.FBIAred0.Tag = "210";
            this.FBIAred0.Text = "0";
            this.FBIAred0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbRED2
            // 
            this.lbRED2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRED2.Location = new System.Drawing.Point(142, 271);
            this.lbRED2.Name = "lbRED2";
            this.lbRED2.Size = new System.Drawing.Size(106, 49);
            this.lbRED2.TabIndex = 145;
            this.lbRED2.Text = "Red";
            this.lbRED2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBIAbright
            // 
            this.FBIAbright.BackColor = System.Drawing.Color.LightCyan;
            this.FBIAbright.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBIAbright.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBIAbright.FormattingEnabled = true;
            this.FBIAbright.Location = new System.Drawing.Point(52, 291);
            this.FBIAbright.Name = "FBIAbright";
            this.FBIAbright.Size = new System.Drawing.Size(78, 23);
            this.FBIAbright.TabIndex = 17;
            this.FBIAbright.SelectedIndexChanged += new System.EventHandler(this.FBIAbright_SelectedIndexChanged);
            // 
            // lbBRT2
            // 
            this.lbBRT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBRT2.Location = new System.Drawing.Point(44, 271);
            this.lbBRT2.Name = "lbBRT2";
            this.lbBRT2.Size = new System.Drawing.Size(92, 49);
            this.lbBRT2.TabIndex = 150;
            this.lbBRT2.Text = "Brightness";
            this.lbBRT2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbFDOINA
            // 
            this.lbFDOINA.Location = new System.Drawing.Point(6, 245);
            this.lbFDOINA.Name = "lbFDOINA";
            this.lbFDOINA.Size = new System.Drawing.Size(205, 16);
            this.lbFDOINA.TabIndex = 143;
            this.lbFDOINA.Text = "Feedback on Inactive";
            // 
            // FBACapitch
            // 
            this.FBACapitch.BackColor = System.Drawing.Color.LightCyan;
            this.FBACapitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBACapitch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBACapitch.FormattingEnabled = true;
            this.FBACapitch.Location = new System.Drawing.Point(150, 205);
            this.FBACapitch.Name = "FBACapitch";
            this.FBACapitch.Size = new System.Drawing.Size(86, 23);
            this.FBACapitch.TabIndex = 16;
            this.FBACapitch.SelectedIndexChanged += new System.EventHandler(this.FBACapitch_SelectedIndexChanged);
            // 
            // FBACavolume
            // 
            this.FBACavolume.BackColor = System.Drawing.Color.LightCyan;
            this.FBACavolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBACavolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBACavolume.FormattingEnabled = true;
            this.FBACavolume.Location = new System.Drawing.Point(44, 205);
            this.FBACavolume.Name = "FBACavolume";
            this.FBACavolume.Size = new System.Drawing.Size(86, 23);
            this.FBACavolume.TabIndex = 15;
            this.FBACavolume.SelectedIndexChanged += new System.EventHandler(this.FBACavolume_SelectedIndexChanged);
            // 
            // FBACblue3
            // 
            this.FBACblue3.BackColor = System.Drawing.Color.Blue;
            this.FBACblue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue3.ForeColor = System.Drawing.Color.White;
            this.FBACblue3.Location = new System.Drawing.Point(448, 152);
            this.FBACblue3.Name = "FBACblue3";
            this.FBACblue3.Size = new System.Drawing.Size(20, 22);
            this.FBACblue3.TabIndex = 138;
            this.FBACblue3.Tag = "133";
            this.FBACblue3.Text = "3";
            this.FBACblue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACblue2
            // 
            this.FBACblue2.BackColor = System.Drawing.Color.Blue;
            this.FBACblue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue2.ForeColor = System.Drawing.Color.White;
            this.FBACblue2.Location = new System.Drawing.Point(422, 152);
            this.FBACblue2.Name = "FBACblue2";
            this.FBACblue2.Size = new System.Drawing.Size(20, 22);
            this.FBACblue2.TabIndex = 137;
            this.FBACblue2.Tag = "132";
            this.FBACblue2.Text = "2";
            this.FBACblue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACblue1
            // 
            this.FBACblue1.BackColor = System.Drawing.Color.Blue;
            this.FBACblue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue1.ForeColor = System.Drawing.Color.White;
            this.FBACblue1.Location = new System.Drawing.Point(396, 152);
            this.FBACblue1.Name = "FBACblue1";
            this.FBACblue1.Size = new System.Drawing.Size(20, 22);
            this.FBACblue1.TabIndex = 136;
            this.FBACblue1.Tag = "131";
            this.FBACblue1.Text = "1";
            this.FBACblue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACblue0
            // 
            this.FBACblue0.BackColor = System.Drawing.Color.Blue;
            this.FBACblue0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue0.ForeColor = System.Drawing.Color.White;
            this.FBACblue0.Location = new System.Drawing.Point(370, 152);
            this.FBACblue0.Name = "FBACblue0";
            this.FBACblue0.Size = new System.Drawing.Size(20, 22);
            this.FBACblue0.TabIndex = 135;
            this.FBACblue0.Tag = "130";
            this.FBACblue0.Text = "0";
            this.FBACblue0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbBLE
            // 
            this.lbBLE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBLE.Location = new System.Drawing.Point(366, 130);
            this.lbBLE.Name = "lbBLE";
            this.lbBLE.Size = new System.Drawing.Size(106, 49);
            this.lbBLE.TabIndex = 134;
            this.lbBLE.Text = "Blue";
            this.lbBLE.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACgreen3
            // 
            this.FBACgreen3.BackColor = System.Drawing.Color.Green;
            this.FBACgreen3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen3.ForeColor = System.Drawing.Color.White;
            this.FBACgreen3.Location = new System.Drawing.Point(336, 152);
            this.FBACgreen3.Name = "FBACgreen3";
            this.FBACgreen3.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen3.TabIndex = 133;
            this.FBACgreen3.Tag = "123";
            this.FBACgreen3.Text = "3";
            this.FBACgreen3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACgreen2
            // 
            this.FBACgreen2.BackColor = System.Drawing.Color.Green;
            this.FBACgreen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen2.ForeColor = System.Drawing.Color.White;
            this.FBACgreen2.Location = new System.Drawing.Point(310, 152);
            this.FBACgreen2.Name = "FBACgreen2";
            this.FBACgreen2.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen2.TabIndex = 132;
            this.FBACgreen2.Tag = "122";
            this.FBACgreen2.Text = "2";
            this.FBACgreen2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACgreen1
            // 
            this.FBACgreen1.BackColor = System.Drawing.Color.Green;
            this.FBACgreen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen1.ForeColor = System.Drawing.Color.White;
            this.FBACgreen1.Location = new System.Drawing.Point(284, 152);
            this.FBACgreen1.Name = "FBACgreen1";
            this.FBACgreen1.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen1.TabIndex = 131;
            this.FBACgreen1.Tag = "121";
            this.FBACgreen1.Text = "1";
            this.FBACgreen1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACgreen0
            // 
            this.FBACgreen0.BackColor = System.Drawing.Color.Green;
            this.FBACgreen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen0.ForeColor = System.Drawing.Color.White;
            this.FBACgreen0.Location = new System.Drawing.Point(258, 152);
            this.FBACgreen0.Name = "FBACgreen0";
            this.FBACgreen0.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen0.TabIndex = 130;
            this.FBACgreen0.Tag = "120";
            this.FBACgreen0.Text = "0";
            this.FBACgreen0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbGRN
            // 
            this.lbGRN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGRN.Location = new System.Drawing.Point(254, 130);
            this.lbGRN.Name = "lbGRN";
            this.lbGRN.Size = new System.Drawing.Size(106, 49);
            this.lbGRN.TabIndex = 129;
            this.lbGRN.Text = "Green";
            this.lbGRN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACred3
            // 
            this.FBACred3.BackColor = System.Drawing.Color.Red;
            this.FBACred3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred3.ForeColor = System.Drawing.Color.White;
            this.FBACred3.Location = new System.Drawing.Point(224, 152);
            this.FBACred3.Name = "FBACred3";
            this.FBACred3.Size = new System.Drawing.Size(20, 22);
            this.FBACred3.TabIndex = 117;
            this.FBACred3.Tag = "113";
            this.FBACred3.Text = "3";
            this.FBACred3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred2
            // 
            this.FBACred2.BackColor = System.Drawing.Color.Red;
            this.FBACred2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred2.ForeColor = System.Drawing.Color.White;
            this.FBACred2.Location = new System.Drawing.Point(198, 152);
            this.FBACred2.Name = "FBACred2";
            this.FBACred2.Size = new System.Drawing.Size(20, 22);
            this.FBACred2.TabIndex = 116;
            this.FBACred2.Tag = "112";
            this.FBACred2.Text = "2";
            this.FBACred2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred1
            // 
            this.FBACred1.BackColor = System.Drawing.Color.Red;
            this.FBACred1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred1.ForeColor = System.Drawing.Color.White;
            this.FBACred1.Location = new System.Drawing.Point(172, 152);
            this.FBACred1.Name = "FBACred1";
            this.FBACred1.Size = new System.Drawing.Size(20, 22);
            this.FBACred1.TabIndex = 115;
            this.FBACred1.Tag = "111";
            this.FBACred1.Text = "1";
            this.FBACred1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred0
            // 
            this.FBACred0.BackColor = System.Drawing.Color.Red;
            this.FBACred0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred0.ForeColor = System.Drawing.Color.White;
            this.FBACred0.Location = new System.Drawing.Point(146, 152);
            this.FBACred0.Name = "FBACred0";
            this.FBACred0.Size = new System.Drawing.Size(20, 22);
            this.FBACred0.TabIndex = 114;
            this.FBACred0.Tag = "110";
            this.FBACred0.Text = "0";
            this.FBACred0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbRED
            // 
            this.lbRED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRED.Location = new System.Drawing.Point(142, 130);
            this.lbRED.Name = "lbRED";
            this.lbRED.Size = new System.Drawing.Size(106, 49);
            this.lbRED.TabIndex = 113;
            this.lbRED.Text = "Red";
            this.lbRED.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACbright
            // 
            this.FBACbright.BackColor = System.Drawing.Color.LightCyan;
            this.FBACbright.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBACbright.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBACbright.FormattingEnabled = true;
            this.FBACbright.Location = new System.Drawing.Point(44, 150);
            this.FBACbright.Name = "FBACbright";
            this.FBACbright.Size = new System.Drawing.Size(86, 23);
            this.FBACbright.TabIndex = 14;
            this.FBACbright.SelectedIndexChanged += new System.EventHandler(this.FBACbright_SelectedIndexChanged);
            // 
            // lbBRT1
            // 
            this.lbBRT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBRT1.Location = new System.Drawing.Point(36, 130);
            this.lbBRT1.Name = "lbBRT1";
            this.lbBRT1.Size = new System.Drawing.Size(100, 49);
            this.lbBRT1.TabIndex = 128;
            this.lbBRT1.Text = "Brightness";
            this.lbBRT1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbFDOACT
            // 
            this.lbFDOACT.Location = new System.Drawing.Point(6, 104);
            this.lbFDOACT.Name = "lbFDOACT";
            this.lbFDOACT.Size = new System.Drawing.Size(205, 16);
            this.lbFDOACT.TabIndex = 82;
            this.lbFDOACT.Text = "Feedback on Active";
            // 
            // lbPRD
            // 
            this.lbPRD.Location = new System.Drawing.Point(163, 73);
            this.lbPRD.Name = "lbPRD";
            this.lbPRD.Size = new System.Drawing.Size(69, 16);
            this.lbPRD.TabIndex = 111;
            this.lbPRD.Text = "Period:";
            this.lbPRD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCYC
            // 
            this.lbCYC.Location = new System.Drawing.Point(321, 73);
            this.lbCYC.Name = "lbCYC";
            this.lbCYC.Size = new System.Drawing.Size(69, 16);
            this.lbCYC.TabIndex = 110;
            this.lbCYC.Text = "Cycle:";
            this.lbCYC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDTY
            // 
            this.lbDTY.Location = new System.Drawing.Point(6, 73);
            this.lbDTY.Name = "lbDTY";
            this.lbDTY.Size = new System.Drawing.Size(69, 16);
            this.lbDTY.TabIndex = 105;
            this.lbDTY.Text = "Duty:";
            this.lbDTY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FBTcycle
            // 
            this.FBTcycle.BackColor = System.Drawing.Color.LightCyan;
            this.FBTcycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBTcycle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBTcycle.FormattingEnabled = true;
            this.FBTcycle.Items.AddRange(new object[] {
            "1 cycle",
            "2 cycles",
            "3 cycles",
            "Endless"});
            this.FBTcycle.Location = new System.Drawing.Point(396, 70);
            this.FBTcycle.Name = "FBTcycle";
            this.FBTcycle.Size = new System.Drawing.Size(78, 23);
            this.FBTcycle.TabIndex = 13;
            this.FBTcycle.SelectedIndexChanged += new System.EventHandler(this.FBTcycle_SelectedIndexChanged);
            // 
            // lbTMC
            // 
            this.lbTMC.Location = new System.Drawing.Point(6, 45);
            this.lbTMC.Name = "lbTMC";
            this.lbTMC.Size = new System.Drawing.Size(205, 16);
            this.lbTMC.TabIndex = 109;
            this.lbTMC.Text = "Timing Control";
            this.lbTMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBTperiod
            // 
            this.FBTperiod.BackColor = System.Drawing.Color.LightCyan;
            this.FBTperiod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBTperiod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBTperiod.FormattingEnabled = true;
            this.FBTperiod.Items.AddRange(new object[] {
            "0.5 S",
            "1.0 S",
            "1.5 S",
            "2.0 S",
            "2.5 S",
            "3.0 S",
            "3.5 S",
            "4.0 S"});
            this.FBTperiod.Location = new System.Drawing.Point(238, 70);
            this.FBTperiod.Name = "FBTperiod";
            this.FBTperiod.Size = new System.Drawing.Size(78, 23);
            this.FBTperiod.TabIndex = 12;
            this.FBTperiod.SelectedIndexChanged += new System.EventHandler(this.FBTperiod_SelectedIndexChanged);
            // 
            // FBTduty
            // 
            this.FBTduty.BackColor = System.Drawing.Color.LightCyan;
            this.FBTduty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FBTduty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FBTduty.FormattingEnabled = true;
            this.FBTduty.Items.AddRange(new object[] {
            "12.5 %",
            "25.0 %",
            "37.5 %",
            "50.0 %",
            "62.5 %",
            "75.0 %",
            "87.5 %",
            "100 %"});
            this.FBTduty.Location = new System.Drawing.Point(81, 70);
            this.FBTduty.Name = "FBTduty";
            this.FBTduty.Size = new System.Drawing.Size(78, 23);
            this.FBTduty.TabIndex = 11;
            this.FBTduty.SelectedIndexChanged += new System.EventHandler(this.FBTduty_SelectedIndexChanged);
            // 
            // btnINAC
            // 
            this.btnINAC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnINAC.Location = new System.Drawing.Point(359, 6);
            this.btnINAC.Name = "btnINAC";
            this.btnINAC.Size = new System.Drawing.Size(110, 32);
            this.btnINAC.TabIndex = 3;
            this.btnINAC.Text = "Deactivate";
            this.btnINAC.UseVisualStyleBackColor = true;
            this.btnINAC.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnACT
            // 
            this.btnACT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnACT.Location = new System.Drawing.Point(243, 6);
            this.btnACT.Name = "btnACT";
            this.btnACT.Size = new System.Drawing.Size(110, 32);
            this.btnACT.TabIndex = 2;
            this.btnACT.Text = "Activate";
            this.btnACT.UseVisualStyleBackColor = true;
            this.btnACT.Click += new System.EventHandler(this.button7_Click);
            // 
            // lbADV
            // 
            this.lbADV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbADV.Location = new System.Drawing.Point(36, 185);
            this.lbADV.Name = "lbADV";
            this.lbADV.Size = new System.Drawing.Size(100, 49);
            this.lbADV.TabIndex = 161;
            this.lbADV.Text = "Audio Volume";
            this.lbADV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbADP
            // 
            this.lbADP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbADP.Location = new System.Drawing.Point(142, 185);
            this.lbADP.Name = "lbADP";
            this.lbADP.Size = new System.Drawing.Size(100, 49);
            this.lbADP.TabIndex = 162;
            this.lbADP.Text = "Audio Pitch";
            this.lbADP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBact
            // 
            this.FBact.EditableColor = System.Drawing.Color.LightCyan;
            this.FBact.LeftAlight = true;
            this.FBact.Location = new System.Drawing.Point(25, 5);
            this.FBact.Name = "FBact";
            this.FBact.ReadOnly = false;
            this.FBact.Size = new System.Drawing.Size(160, 20);
            this.FBact.TabIndex = 1;
            this.FBact.Tag = "1000";
            this.FBact.Text = "Activated";
            this.FBact.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBact.UseVisualStyleBackColor = true;
            this.FBact.CheckedChanged += new System.EventHandler(this.FBact_CheckedChanged);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(310, 196);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(31, 32);
            this.button1.TabIndex = 165;
            this.button1.Text = "A";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(347, 196);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(31, 32);
            this.button2.TabIndex = 166;
            this.button2.Text = "A";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FeedbackActionControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.FBact);
            this.Controls.Add(this.FBIAblue3);
            this.Controls.Add(this.FBIAblue2);
            this.Controls.Add(this.FBIAblue1);
            this.Controls.Add(this.btnACT);
            this.Controls.Add(this.FBIAblue0);
            this.Controls.Add(this.lbBLE2);
            this.Controls.Add(this.btnINAC);
            this.Controls.Add(this.FBIAgreen3);
            this.Controls.Add(this.FBIAgreen2);
            this.Controls.Add(this.FBIAgreen1);
            this.Controls.Add(this.FBIAgreen0);
            this.Controls.Add(this.lbGRN2);
            this.Controls.Add(this.FBIAred3);
            this.Controls.Add(this.FBTduty);
            this.Controls.Add(this.FBIAred2);
            this.Controls.Add(this.FBIAred1);
            this.Controls.Add(this.FBTperiod);
            this.Controls.Add(this.FBIAred0);
            this.Controls.Add(this.lbTMC);
            this.Controls.Add(this.lbRED2);
            this.Controls.Add(this.FBTcycle);
            this.Controls.Add(this.FBIAbright);
            this.Controls.Add(this.lbDTY);
            this.Controls.Add(this.lbBRT2);
            this.Controls.Add(this.lbCYC);
            this.Controls.Add(this.lbFDOINA);
            this.Controls.Add(this.lbPRD);
            this.Controls.Add(this.FBACapitch);
            this.Controls.Add(this.lbFDOACT);
            this.Controls.Add(this.FBACavolume);
            this.Controls.Add(this.FBACblue3);
            this.Controls.Add(this.FBACbright);
            this.Controls.Add(this.FBACblue2);
            this.Controls.Add(this.FBACblue1);
            this.Controls.Add(this.FBACred0);
            this.Controls.Add(this.FBACblue0);
            this.Controls.Add(this.FBACred1);
            this.Controls.Add(this.FBACred2);
            this.Controls.Add(this.FBACgreen3);
            this.Controls.Add(this.FBACred3);
            this.Controls.Add(this.FBACgreen2);
            this.Controls.Add(this.FBACgreen1);
            this.Controls.Add(this.FBACgreen0);
            this.Controls.Add(this.lbADP);
            this.Controls.Add(this.lbADV);
            this.Controls.Add(this.lbBRT1);
            this.Controls.Add(this.lbRED);
            this.Controls.Add(this.lbGRN);
            this.Controls.Add(this.lbBLE);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FeedbackActionControls";
            this.Size = new System.Drawing.Size(492, 333);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label FBIAblue3;
        private System.Windows.Forms.Label FBIAblue2;
        private System.Windows.Forms.Label FBIAblue1;
        private System.Windows.Forms.Label FBIAblue0;
        private System.Windows.Forms.Label lbBLE2;
        private System.Windows.Forms.Label FBIAgreen3;
        private System.Windows.Forms.Label FBIAgreen2;
        private System.Windows.Forms.Label FBIAgreen1;
        private System.Windows.Forms.Label FBIAgreen0;
        private System.Windows.Forms.Label lbGRN2;
        private System.Windows.Forms.Label FBIAred3;
        private System.Windows.Forms.Label FBIAred2;
        private System.Windows.Forms.Label FBIAred1;
        private System.Windows.Forms.Label FBIAred0;
        private System.Windows.Forms.Label lbRED2;
        private System.Windows.Forms.ComboBox FBIAbright;
        private System.Windows.Forms.Label lbBRT2;
        private System.Windows.Forms.Label lbFDOINA;
        private System.Windows.Forms.ComboBox FBACapitch;
        private System.Windows.Forms.ComboBox FBACavolume;
        private System.Windows.Forms.Label FBACblue3;
        private System.Windows.Forms.Label FBACblue2;
        private System.Windows.Forms.Label FBACblue1;
        private System.Windows.Forms.Label FBACblue0;
        private System.Windows.Forms.Label lbBLE;
        private System.Windows.Forms.Label FBACgreen3;
        private System.Windows.Forms.Label FBACgreen2;
        private System.Windows.Forms.Label FBACgreen1;
        private System.Windows.Forms.Label FBACgreen0;
        private System.Windows.Forms.Label lbGRN;
        private System.Windows.Forms.Label FBACred3;
        private System.Windows.Forms.Label FBACred2;
        private System.Windows.Forms.Label FBACred1;
        private System.Windows.Forms.Label FBACred0;
        private System.Windows.Forms.Label lbRED;
        private System.Windows.Forms.ComboBox FBACbright;
        private System.Windows.Forms.Label lbBRT1;
        private System.Windows.Forms.Label lbFDOACT;
        private System.Windows.Forms.Label lbPRD;
        private System.Windows.Forms.Label lbCYC;
        private System.Windows.Forms.Label lbDTY;
        private System.Windows.Forms.ComboBox FBTcycle;
        private System.Windows.Forms.Label lbTMC;
        private System.Windows.Forms.ComboBox FBTperiod;
        private System.Windows.Forms.ComboBox FBTduty;
        private System.Windows.Forms.Button btnINAC;
        private System.Windows.Forms.Button btnACT;
        private mivanor.jalrevo.configurator.util.AGCheckBox FBact;
        private System.Windows.Forms.Label lbADV;
        private System.Windows.Forms.Label lbADP;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
