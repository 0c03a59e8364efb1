namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    partial class DALI202Emergency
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
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.dt1FT7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1FT0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.dt1MD7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1MD0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.dt1ERR7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ERR0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.dt1EmgLv = new System.Windows.Forms.Panel();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dt1BtChar = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dt1DurRes = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dt1RtDur = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dt1LampTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dt1EmTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dt1PhMin = new System.Windows.Forms.TextBox();
            this.dt1PhMax = new System.Windows.Forms.TextBox();
            this.dt1EmLv = new System.Windows.Forms.TextBox();
            this.lbOGTIN = new System.Windows.Forms.Label();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.dt1ST7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dt1ST0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_7 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gbp2_8 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.gbp2_6 = new System.Windows.Forms.GroupBox();
            this.dt1DurInter = new System.Windows.Forms.TextBox();
            this.dt1FunInter = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dt1DurNext = new System.Windows.Forms.TextBox();
            this.dt1FuncNext = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.dt1PlgTime = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.dt1DurDelay = new System.Windows.Forms.TextBox();
            this.dt1FunDelay = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.gbp2_2.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.dt1EmgLv.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbp2_7.SuspendLayout();
            this.gbp2_8.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.dt1FT7);
            this.gbp2_2.Controls.Add(this.dt1FT6);
            this.gbp2_2.Controls.Add(this.dt1FT5);
            this.gbp2_2.Controls.Add(this.dt1FT4);
            this.gbp2_2.Controls.Add(this.dt1FT3);
            this.gbp2_2.Controls.Add(this.dt1FT2);
            this.gbp2_2.Controls.Add(this.dt1FT1);
            this.gbp2_2.Controls.Add(this.dt1FT0);
            this.gbp2_2.Location = new System.Drawing.Point(498, 9);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 150);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Features";
            // 
            // dt1FT7
            // 
            this.dt1FT7.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT7.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT7.LeftAlight = true;
            this.dt1FT7.Location = new System.Drawing.Point(246, 118);
            this.dt1FT7.Name = "dt1FT7";
            this.dt1FT7.ReadOnly = true;
            this.dt1FT7.Size = new System.Drawing.Size(230, 20);
            this.dt1FT7.TabIndex = 15;
            this.dt1FT7.Text = "Support Relight in Rest Mode";
            this.dt1FT7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT7.UseVisualStyleBackColor = true;
            // 
            // dt1FT6
            // 
            this.dt1FT6.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT6.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT6.LeftAlight = true;
            this.dt1FT6.Location = new System.Drawing.Point(10, 118);
            this.dt1FT6.Name = "dt1FT6";
            this.dt1FT6.ReadOnly = true;
            this.dt1FT6.Size = new System.Drawing.Size(230, 20);
            this.dt1FT6.TabIndex = 14;
            this.dt1FT6.Text = "Support Physical Selection";
            this.dt1FT6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT6.UseVisualStyleBackColor = true;
            // 
            // dt1FT5
            // 
            this.dt1FT5.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT5.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT5.LeftAlight = true;
            this.dt1FT5.Location = new System.Drawing.Point(246, 88);
            this.dt1FT5.Name = "dt1FT5";
            this.dt1FT5.ReadOnly = true;
            this.dt1FT5.Size = new System.Drawing.Size(230, 20);
            this.dt1FT5.TabIndex = 13;
            this.dt1FT5.Text = "Support Hardwired Inhibit";
            this.dt1FT5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT5.UseVisualStyleBackColor = true;
            // 
            // dt1FT4
            // 
            this.dt1FT4.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT4.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT4.LeftAlight = true;
            this.dt1FT4.Location = new System.Drawing.Point(10, 88);
            this.dt1FT4.Name = "dt1FT4";
            this.dt1FT4.ReadOnly = true;
            this.dt1FT4.Size = new System.Drawing.Size(230, 20);
            this.dt1FT4.TabIndex = 12;
            this.dt1FT4.Text = "Adjustable Emergency Level";
            this.dt1FT4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT4.UseVisualStyleBackColor = true;
            // 
            // dt1FT3
            // 
            this.dt1FT3.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT3.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT3.LeftAlight = true;
            this.dt1FT3.Location = new System.Drawing.Point(246, 58);
            this.dt1FT3.Name = "dt1FT3";
            this.dt1FT3.ReadOnly = true;
            this.dt1FT3.Size = new System.Drawing.Size(230, 20);
            this.dt1FT3.TabIndex = 11;
            this.dt1FT3.Text = "Auto Test Capability";
            this.dt1FT3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT3.UseVisualStyleBackColor = true;
            // 
            // dt1FT2
            // 
            this.dt1FT2.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT2.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT2.LeftAlight = true;
            this.dt1FT2.Location = new System.Drawing.Point(10, 58);
            this.dt1FT2.Name = "dt1FT2";
            this.dt1FT2.ReadOnly = true;
            this.dt1FT2.Size = new System.Drawing.Size(230, 20);
            this.dt1FT2.TabIndex = 10;
            this.dt1FT2.Text = "Switched Maintained Gear";
            this.dt1FT2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT2.UseVisualStyleBackColor = true;
            // 
            // dt1FT1
            // 
            this.dt1FT1.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT1.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT1.LeftAlight = true;
            this.dt1FT1.Location = new System.Drawing.Point(246, 28);
            this.dt1FT1.Name = "dt1FT1";
            this.dt1FT1.ReadOnly = true;
            this.dt1FT1.Size = new System.Drawing.Size(230, 20);
            this.dt1FT1.TabIndex = 9;
            this.dt1FT1.Text = "Maintained Control Gear";
            this.dt1FT1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT1.UseVisualStyleBackColor = true;
            // 
            // dt1FT0
            // 
            this.dt1FT0.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1FT0.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1FT0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1FT0.LeftAlight = true;
            this.dt1FT0.Location = new System.Drawing.Point(10, 28);
            this.dt1FT0.Name = "dt1FT0";
            this.dt1FT0.ReadOnly = true;
            this.dt1FT0.Size = new System.Drawing.Size(230, 20);
            this.dt1FT0.TabIndex = 8;
            this.dt1FT0.Text = "Integral Control Gear";
            this.dt1FT0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1FT0.UseVisualStyleBackColor = true;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.dt1MD7);
            this.gbp2_4.Controls.Add(this.dt1MD6);
            this.gbp2_4.Controls.Add(this.dt1MD5);
            this.gbp2_4.Controls.Add(this.dt1MD4);
            this.gbp2_4.Controls.Add(this.dt1MD3);
            this.gbp2_4.Controls.Add(this.dt1MD2);
            this.gbp2_4.Controls.Add(this.dt1MD1);
            this.gbp2_4.Controls.Add(this.dt1MD0);
            this.gbp2_4.Location = new System.Drawing.Point(498, 165);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 150);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Emergency Mode";
            // 
            // dt1MD7
            // 
            this.dt1MD7.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD7.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD7.LeftAlight = true;
            this.dt1MD7.Location = new System.Drawing.Point(246, 118);
            this.dt1MD7.Name = "dt1MD7";
            this.dt1MD7.ReadOnly = true;
            this.dt1MD7.Size = new System.Drawing.Size(230, 20);
            this.dt1MD7.TabIndex = 7;
            this.dt1MD7.Text = "Hardwired Switch On";
            this.dt1MD7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD7.UseVisualStyleBackColor = true;
            // 
            // dt1MD6
            // 
            this.dt1MD6.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD6.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD6.LeftAlight = true;
            this.dt1MD6.Location = new System.Drawing.Point(10, 118);
            this.dt1MD6.Name = "dt1MD6";
            this.dt1MD6.ReadOnly = true;
            this.dt1MD6.Size = new System.Drawing.Size(230, 20);
            this.dt1MD6.TabIndex = 6;
            this.dt1MD6.Text = "Hardwired Inhibit Active";
            this.dt1MD6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD6.UseVisualStyleBackColor = true;
            // 
            // dt1MD5
            // 
            this.dt1MD5.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD5.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD5.LeftAlight = true;
            this.dt1MD5.Location = new System.Drawing.Point(246, 88);
            this.dt1MD5.Name = "dt1MD5";
            this.dt1MD5.ReadOnly = true;
            this.dt1MD5.Size = new System.Drawing.Size(230, 20);
            this.dt1MD5.TabIndex = 5;
            this.dt1MD5.Text = "Duration Test in Progress";
            this.dt1MD5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD5.UseVisualStyleBackColor = true;
            // 
            // dt1MD4
            // 
            this.dt1MD4.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD4.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD4.LeftAlight = true;
            this.dt1MD4.Location = new System.Drawing.Point(10, 88);
            this.dt1MD4.Name = "dt1MD4";
            this.dt1MD4.ReadOnly = true;
            this.dt1MD4.Size = new System.Drawing.Size(230, 20);
            this.dt1MD4.TabIndex = 4;
            this.dt1MD4.Text = "Function Test in Progress";
            this.dt1MD4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD4.UseVisualStyleBackColor = true;
            // 
            // dt1MD3
            // 
            this.dt1MD3.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD3.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD3.LeftAlight = true;
            this.dt1MD3.Location = new System.Drawing.Point(246, 58);
            this.dt1MD3.Name = "dt1MD3";
            this.dt1MD3.ReadOnly = true;
            this.dt1MD3.Size = new System.Drawing.Size(230, 20);
            this.dt1MD3.TabIndex = 3;
            this.dt1MD3.Text = "Ext. Emergency Mode Active";
            this.dt1MD3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD3.UseVisualStyleBackColor = true;
            // 
            // dt1MD2
            // 
            this.dt1MD2.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD2.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD2.LeftAlight = true;
            this.dt1MD2.Location = new System.Drawing.Point(10, 58);
            this.dt1MD2.Name = "dt1MD2";
            this.dt1MD2.ReadOnly = true;
            this.dt1MD2.Size = new System.Drawing.Size(230, 20);
            this.dt1MD2.TabIndex = 2;
            this.dt1MD2.Text = "Emergency Mode Active";
            this.dt1MD2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD2.UseVisualStyleBackColor = true;
            // 
            // dt1MD1
            // 
            this.dt1MD1.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD1.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD1.LeftAlight = true;
            this.dt1MD1.Location = new System.Drawing.Point(246, 28);
            this.dt1MD1.Name = "dt1MD1";
            this.dt1MD1.ReadOnly = true;
            this.dt1MD1.Size = new System.Drawing.Size(230, 20);
            this.dt1MD1.TabIndex = 1;
            this.dt1MD1.Text = "Normal Mode Active";
            this.dt1MD1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD1.UseVisualStyleBackColor = true;
            // 
            // dt1MD0
            // 
            this.dt1MD0.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1MD0.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1MD0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1MD0.LeftAlight = true;
            this.dt1MD0.Location = new System.Drawing.Point(10, 28);
            this.dt1MD0.Name = "dt1MD0";
            this.dt1MD0.ReadOnly = true;
            this.dt1MD0.Size = new System.Drawing.Size(230, 20);
            this.dt1MD0.TabIndex = 0;
            this.dt1MD0.Text = "Rest Mode Active";
            this.dt1MD0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1MD0.UseVisualStyleBackColor = true;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.dt1ERR7);
            this.gbp2_3.Controls.Add(this.dt1ERR6);
            this.gbp2_3.Controls.Add(this.dt1ERR5);
            this.gbp2_3.Controls.Add(this.dt1ERR4);
            this.gbp2_3.Controls.Add(this.dt1ERR3);
            this.gbp2_3.Controls.Add(this.dt1ERR2);
            this.gbp2_3.Controls.Add(this.dt1ERR1);
            this.gbp2_3.Controls.Add(this.dt1ERR0);
            this.gbp2_3.Location = new System.Drawing.Point(8, 165);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 150);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Analog Error Status";
            // 
            // dt1ERR7
            // 
            this.dt1ERR7.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR7.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR7.LeftAlight = true;
            this.dt1ERR7.Location = new System.Drawing.Point(246, 118);
            this.dt1ERR7.Name = "dt1ERR7";
            this.dt1ERR7.ReadOnly = true;
            this.dt1ERR7.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR7.TabIndex = 15;
            this.dt1ERR7.Text = "Duration Test Failure";
            this.dt1ERR7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR7.UseVisualStyleBackColor = true;
            // 
            // dt1ERR6
            // 
            this.dt1ERR6.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR6.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR6.LeftAlight = true;
            this.dt1ERR6.Location = new System.Drawing.Point(10, 118);
            this.dt1ERR6.Name = "dt1ERR6";
            this.dt1ERR6.ReadOnly = true;
            this.dt1ERR6.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR6.TabIndex = 14;
            this.dt1ERR6.Text = "Function Test Failed";
            this.dt1ERR6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR6.UseVisualStyleBackColor = true;
            // 
            // dt1ERR5
            // 
            this.dt1ERR5.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR5.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR5.LeftAlight = true;
            this.dt1ERR5.Location = new System.Drawing.Point(246, 88);
            this.dt1ERR5.Name = "dt1ERR5";
            this.dt1ERR5.ReadOnly = true;
            this.dt1ERR5.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR5.TabIndex = 13;
            this.dt1ERR5.Text = "Duration Test Max Exceeded";
            this.dt1ERR5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR5.UseVisualStyleBackColor = true;
            // 
            // dt1ERR4
            // 
            this.dt1ERR4.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR4.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR4.LeftAlight = true;
            this.dt1ERR4.Location = new System.Drawing.Point(10, 88);
            this.dt1ERR4.Name = "dt1ERR4";
            this.dt1ERR4.ReadOnly = true;
            this.dt1ERR4.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR4.TabIndex = 12;
            this.dt1ERR4.Text = "Function Test Max Exceeded";
            this.dt1ERR4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR4.UseVisualStyleBackColor = true;
            // 
            // dt1ERR3
            // 
            this.dt1ERR3.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR3.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR3.LeftAlight = true;
            this.dt1ERR3.Location = new System.Drawing.Point(246, 58);
            this.dt1ERR3.Name = "dt1ERR3";
            this.dt1ERR3.ReadOnly = true;
            this.dt1ERR3.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR3.TabIndex = 11;
            this.dt1ERR3.Text = "Emergency Lamp Failure";
            this.dt1ERR3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR3.UseVisualStyleBackColor = true;
            // 
            // dt1ERR2
            // 
            this.dt1ERR2.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR2.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR2.LeftAlight = true;
            this.dt1ERR2.Location = new System.Drawing.Point(10, 58);
            this.dt1ERR2.Name = "dt1ERR2";
            this.dt1ERR2.ReadOnly = true;
            this.dt1ERR2.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR2.TabIndex = 10;
            this.dt1ERR2.Text = "Battery Failure";
            this.dt1ERR2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR2.UseVisualStyleBackColor = true;
            // 
            // dt1ERR1
            // 
            this.dt1ERR1.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR1.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR1.LeftAlight = true;
            this.dt1ERR1.Location = new System.Drawing.Point(246, 28);
            this.dt1ERR1.Name = "dt1ERR1";
            this.dt1ERR1.ReadOnly = true;
            this.dt1ERR1.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR1.TabIndex = 9;
            this.dt1ERR1.Text = "Battery Duration Failure";
            this.dt1ERR1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR1.UseVisualStyleBackColor = true;
            // 
            // dt1ERR0
            // 
            this.dt1ERR0.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ERR0.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ERR0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ERR0.LeftAlight = true;
            this.dt1ERR0.Location = new System.Drawing.Point(10, 28);
            this.dt1ERR0.Name = "dt1ERR0";
            this.dt1ERR0.ReadOnly = true;
            this.dt1ERR0.Size = new System.Drawing.Size(230, 20);
            this.dt1ERR0.TabIndex = 8;
            this.dt1ERR0.Text = "Circuit Failure";
            this.dt1ERR0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ERR0.UseVisualStyleBackColor = true;
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 4;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 3;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button3_Click);
            // 
            // dt1EmgLv
            // 
            this.dt1EmgLv.AutoScroll = true;
            this.dt1EmgLv.Controls.Add(this.gbp2_6);
            this.dt1EmgLv.Controls.Add(this.gbp2_8);
            this.dt1EmgLv.Controls.Add(this.gbp2_7);
            this.dt1EmgLv.Controls.Add(this.gbp2_5);
            this.dt1EmgLv.Controls.Add(this.gbp2_1);
            this.dt1EmgLv.Controls.Add(this.gbp2_2);
            this.dt1EmgLv.Controls.Add(this.gbp2_3);
            this.dt1EmgLv.Controls.Add(this.gbp2_4);
            this.dt1EmgLv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dt1EmgLv.Location = new System.Drawing.Point(0, 0);
            this.dt1EmgLv.Name = "dt1EmgLv";
            this.dt1EmgLv.Size = new System.Drawing.Size(1066, 699);
            this.dt1EmgLv.TabIndex = 1;
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.dt1PlgTime);
            this.gbp2_5.Controls.Add(this.label17);
            this.gbp2_5.Controls.Add(this.dt1BtChar);
            this.gbp2_5.Controls.Add(this.label4);
            this.gbp2_5.Controls.Add(this.dt1RtDur);
            this.gbp2_5.Controls.Add(this.dt1DurRes);
            this.gbp2_5.Controls.Add(this.label6);
            this.gbp2_5.Controls.Add(this.label3);
            this.gbp2_5.Controls.Add(this.button1);
            this.gbp2_5.Controls.Add(this.label8);
            this.gbp2_5.Controls.Add(this.label7);
            this.gbp2_5.Controls.Add(this.dt1LampTime);
            this.gbp2_5.Controls.Add(this.label2);
            this.gbp2_5.Controls.Add(this.dt1EmTime);
            this.gbp2_5.Controls.Add(this.label1);
            this.gbp2_5.Controls.Add(this.dt1PhMin);
            this.gbp2_5.Controls.Add(this.dt1PhMax);
            this.gbp2_5.Controls.Add(this.dt1EmLv);
            this.gbp2_5.Controls.Add(this.lbOGTIN);
            this.gbp2_5.Location = new System.Drawing.Point(8, 321);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 220);
            this.gbp2_5.TabIndex = 6;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Common Attributes";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(13, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 16);
            this.label8.TabIndex = 22;
            this.label8.Text = "Physical Min:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(254, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 16);
            this.label7.TabIndex = 21;
            this.label7.Text = "Physical Max:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1BtChar
            // 
            this.dt1BtChar.BackColor = System.Drawing.SystemColors.Window;
            this.dt1BtChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1BtChar.Location = new System.Drawing.Point(145, 115);
            this.dt1BtChar.Name = "dt1BtChar";
            this.dt1BtChar.ReadOnly = true;
            this.dt1BtChar.Size = new System.Drawing.Size(90, 23);
            this.dt1BtChar.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "Battery Charge:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1DurRes
            // 
            this.dt1DurRes.BackColor = System.Drawing.SystemColors.Window;
            this.dt1DurRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1DurRes.Location = new System.Drawing.Point(386, 86);
            this.dt1DurRes.Name = "dt1DurRes";
            this.dt1DurRes.ReadOnly = true;
            this.dt1DurRes.Size = new System.Drawing.Size(90, 23);
            this.dt1DurRes.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(251, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "Tested Duration:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1RtDur
            // 
            this.dt1RtDur.BackColor = System.Drawing.SystemColors.Window;
            this.dt1RtDur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1RtDur.Location = new System.Drawing.Point(145, 85);
            this.dt1RtDur.Name = "dt1RtDur";
            this.dt1RtDur.ReadOnly = true;
            this.dt1RtDur.Size = new System.Drawing.Size(90, 23);
            this.dt1RtDur.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "Rated Duration:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1LampTime
            // 
            this.dt1LampTime.BackColor = System.Drawing.SystemColors.Window;
            this.dt1LampTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1LampTime.Location = new System.Drawing.Point(386, 146);
            this.dt1LampTime.Name = "dt1LampTime";
            this.dt1LampTime.ReadOnly = true;
            this.dt1LampTime.Size = new System.Drawing.Size(90, 23);
            this.dt1LampTime.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(251, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Lamp Total Time:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1EmTime
            // 
            this.dt1EmTime.BackColor = System.Drawing.SystemColors.Window;
            this.dt1EmTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1EmTime.Location = new System.Drawing.Point(145, 145);
            this.dt1EmTime.Name = "dt1EmTime";
            this.dt1EmTime.ReadOnly = true;
            this.dt1EmTime.Size = new System.Drawing.Size(90, 23);
            this.dt1EmTime.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Emergency Time:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1PhMin
            // 
            this.dt1PhMin.BackColor = System.Drawing.SystemColors.Window;
            this.dt1PhMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1PhMin.Location = new System.Drawing.Point(145, 55);
            this.dt1PhMin.Name = "dt1PhMin";
            this.dt1PhMin.ReadOnly = true;
            this.dt1PhMin.Size = new System.Drawing.Size(90, 23);
            this.dt1PhMin.TabIndex = 8;
            // 
            // dt1PhMax
            // 
            this.dt1PhMax.BackColor = System.Drawing.SystemColors.Window;
            this.dt1PhMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1PhMax.Location = new System.Drawing.Point(386, 55);
            this.dt1PhMax.Name = "dt1PhMax";
            this.dt1PhMax.ReadOnly = true;
            this.dt1PhMax.Size = new System.Drawing.Size(90, 23);
            this.dt1PhMax.TabIndex = 7;
            // 
            // dt1EmLv
            // 
            this.dt1EmLv.BackColor = System.Drawing.Color.LightCyan;
            this.dt1EmLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1EmLv.Location = new System.Drawing.Point(145, 25);
            this.dt1EmLv.Name = "dt1EmLv";
            this.dt1EmLv.Size = new System.Drawing.Size(90, 23);
            this.dt1EmLv.TabIndex = 5;
            this.dt1EmLv.TextChanged += new System.EventHandler(this.dt1EmLv_TextChanged);
            // 
            // lbOGTIN
            // 
            this.lbOGTIN.Location = new System.Drawing.Point(10, 28);
            this.lbOGTIN.Name = "lbOGTIN";
            this.lbOGTIN.Size = new System.Drawing.Size(129, 16);
            this.lbOGTIN.TabIndex = 6;
            this.lbOGTIN.Text = "Emergency Levels:";
            this.lbOGTIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.dt1ST7);
            this.gbp2_1.Controls.Add(this.dt1ST6);
            this.gbp2_1.Controls.Add(this.dt1ST5);
            this.gbp2_1.Controls.Add(this.dt1ST4);
            this.gbp2_1.Controls.Add(this.dt1ST3);
            this.gbp2_1.Controls.Add(this.dt1ST2);
            this.gbp2_1.Controls.Add(this.dt1ST1);
            this.gbp2_1.Controls.Add(this.dt1ST0);
            this.gbp2_1.Location = new System.Drawing.Point(8, 9);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 150);
            this.gbp2_1.TabIndex = 5;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Emergency Status";
            // 
            // dt1ST7
            // 
            this.dt1ST7.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST7.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST7.LeftAlight = true;
            this.dt1ST7.Location = new System.Drawing.Point(246, 118);
            this.dt1ST7.Name = "dt1ST7";
            this.dt1ST7.ReadOnly = true;
            this.dt1ST7.Size = new System.Drawing.Size(230, 20);
            this.dt1ST7.TabIndex = 7;
            this.dt1ST7.Text = "Physically Selected";
            this.dt1ST7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST7.UseVisualStyleBackColor = true;
            // 
            // dt1ST6
            // 
            this.dt1ST6.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST6.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST6.LeftAlight = true;
            this.dt1ST6.Location = new System.Drawing.Point(10, 118);
            this.dt1ST6.Name = "dt1ST6";
            this.dt1ST6.ReadOnly = true;
            this.dt1ST6.Size = new System.Drawing.Size(230, 20);
            this.dt1ST6.TabIndex = 6;
            this.dt1ST6.Text = "Identification Active";
            this.dt1ST6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST6.UseVisualStyleBackColor = true;
            // 
            // dt1ST5
            // 
            this.dt1ST5.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST5.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST5.LeftAlight = true;
            this.dt1ST5.Location = new System.Drawing.Point(246, 88);
            this.dt1ST5.Name = "dt1ST5";
            this.dt1ST5.ReadOnly = true;
            this.dt1ST5.Size = new System.Drawing.Size(230, 20);
            this.dt1ST5.TabIndex = 5;
            this.dt1ST5.Text = "Duration Test Pending";
            this.dt1ST5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST5.UseVisualStyleBackColor = true;
            // 
            // dt1ST4
            // 
            this.dt1ST4.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST4.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST4.LeftAlight = true;
            this.dt1ST4.Location = new System.Drawing.Point(10, 88);
            this.dt1ST4.Name = "dt1ST4";
            this.dt1ST4.ReadOnly = true;
            this.dt1ST4.Size = new System.Drawing.Size(230, 20);
            this.dt1ST4.TabIndex = 4;
            this.dt1ST4.Text = "Function Test Pending";
            this.dt1ST4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST4.UseVisualStyleBackColor = true;
            // 
            // dt1ST3
            // 
            this.dt1ST3.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST3.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST3.LeftAlight = true;
            this.dt1ST3.Location = new System.Drawing.Point(246, 58);
            this.dt1ST3.Name = "dt1ST3";
            this.dt1ST3.ReadOnly = true;
            this.dt1ST3.Size = new System.Drawing.Size(230, 20);
            this.dt1ST3.TabIndex = 3;
            this.dt1ST3.Text = "Battery Fully Charged";
            this.dt1ST3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST3.UseVisualStyleBackColor = true;
            // 
            // dt1ST2
            // 
            this.dt1ST2.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST2.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST2.LeftAlight = true;
            this.dt1ST2.Location = new System.Drawing.Point(10, 58);
            this.dt1ST2.Name = "dt1ST2";
            this.dt1ST2.ReadOnly = true;
            this.dt1ST2.Size = new System.Drawing.Size(230, 20);
            this.dt1ST2.TabIndex = 2;
            this.dt1ST2.Text = "Duration Test Passed";
            this.dt1ST2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST2.UseVisualStyleBackColor = true;
            // 
            // dt1ST1
            // 
            this.dt1ST1.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST1.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST1.LeftAlight = true;
            this.dt1ST1.Location = new System.Drawing.Point(246, 28);
            this.dt1ST1.Name = "dt1ST1";
            this.dt1ST1.ReadOnly = true;
            this.dt1ST1.Size = new System.Drawing.Size(230, 20);
            this.dt1ST1.TabIndex = 1;
            this.dt1ST1.Text = "Function Test Passed";
            this.dt1ST1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST1.UseVisualStyleBackColor = true;
            // 
            // dt1ST0
            // 
            this.dt1ST0.EditableColor = System.Drawing.SystemColors.Info;
            this.dt1ST0.FocusedColor = System.Drawing.Color.Transparent;
            this.dt1ST0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dt1ST0.LeftAlight = true;
            this.dt1ST0.Location = new System.Drawing.Point(10, 28);
            this.dt1ST0.Name = "dt1ST0";
            this.dt1ST0.ReadOnly = true;
            this.dt1ST0.Size = new System.Drawing.Size(230, 20);
            this.dt1ST0.TabIndex = 0;
            this.dt1ST0.Text = "Inhibit Mode";
            this.dt1ST0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dt1ST0.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnUPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 699);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1066, 44);
            this.panel2.TabIndex = 2;
            // 
            // gbp2_7
            // 
            this.gbp2_7.Controls.Add(this.button11);
            this.gbp2_7.Controls.Add(this.button9);
            this.gbp2_7.Controls.Add(this.button7);
            this.gbp2_7.Controls.Add(this.button6);
            this.gbp2_7.Controls.Add(this.button5);
            this.gbp2_7.Location = new System.Drawing.Point(498, 321);
            this.gbp2_7.Name = "gbp2_7";
            this.gbp2_7.Size = new System.Drawing.Size(484, 170);
            this.gbp2_7.TabIndex = 23;
            this.gbp2_7.TabStop = false;
            this.gbp2_7.Text = "Emergency Test";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(257, 177);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(219, 32);
            this.button1.TabIndex = 23;
            this.button1.Text = "Reset Timer";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gbp2_8
            // 
            this.gbp2_8.Controls.Add(this.button4);
            this.gbp2_8.Controls.Add(this.button3);
            this.gbp2_8.Controls.Add(this.button2);
            this.gbp2_8.Location = new System.Drawing.Point(498, 498);
            this.gbp2_8.Name = "gbp2_8";
            this.gbp2_8.Size = new System.Drawing.Size(484, 79);
            this.gbp2_8.TabIndex = 24;
            this.gbp2_8.TabStop = false;
            this.gbp2_8.Text = "Emergency Functions";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(10, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 32);
            this.button2.TabIndex = 4;
            this.button2.Text = "Rest";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(126, 30);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 32);
            this.button3.TabIndex = 5;
            this.button3.Text = "Inhibit";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(242, 30);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(234, 32);
            this.button4.TabIndex = 6;
            this.button4.Text = "Relight/reset inhibit";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(6, 25);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(228, 32);
            this.button5.TabIndex = 19;
            this.button5.Text = "Start Function Test";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(6, 63);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(228, 32);
            this.button6.TabIndex = 20;
            this.button6.Text = "Start Duration Test";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(6, 112);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(470, 49);
            this.button7.TabIndex = 21;
            this.button7.Text = "Stop Test";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // gbp2_6
            // 
            this.gbp2_6.Controls.Add(this.label18);
            this.gbp2_6.Controls.Add(this.label16);
            this.gbp2_6.Controls.Add(this.label19);
            this.gbp2_6.Controls.Add(this.label15);
            this.gbp2_6.Controls.Add(this.label13);
            this.gbp2_6.Controls.Add(this.dt1DurDelay);
            this.gbp2_6.Controls.Add(this.dt1DurNext);
            this.gbp2_6.Controls.Add(this.dt1FuncNext);
            this.gbp2_6.Controls.Add(this.dt1FunDelay);
            this.gbp2_6.Controls.Add(this.label14);
            this.gbp2_6.Controls.Add(this.label20);
            this.gbp2_6.Controls.Add(this.label11);
            this.gbp2_6.Controls.Add(this.dt1DurInter);
            this.gbp2_6.Controls.Add(this.dt1FunInter);
            this.gbp2_6.Controls.Add(this.label12);
            this.gbp2_6.Location = new System.Drawing.Point(8, 547);
            this.gbp2_6.Name = "gbp2_6";
            this.gbp2_6.Size = new System.Drawing.Size(484, 209);
            this.gbp2_6.TabIndex = 25;
            this.gbp2_6.TabStop = false;
            this.gbp2_6.Text = "Auto Testing";
            // 
            // dt1DurInter
            // 
            this.dt1DurInter.BackColor = System.Drawing.Color.LightCyan;
            this.dt1DurInter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1DurInter.Location = new System.Drawing.Point(386, 55);
            this.dt1DurInter.Name = "dt1DurInter";
            this.dt1DurInter.Size = new System.Drawing.Size(90, 23);
            this.dt1DurInter.TabIndex = 15;
            this.dt1DurInter.TextChanged += new System.EventHandler(this.dt1DurInter_TextChanged);
            // 
            // dt1FunInter
            // 
            this.dt1FunInter.BackColor = System.Drawing.Color.LightCyan;
            this.dt1FunInter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1FunInter.Location = new System.Drawing.Point(145, 55);
            this.dt1FunInter.Name = "dt1FunInter";
            this.dt1FunInter.Size = new System.Drawing.Size(90, 23);
            this.dt1FunInter.TabIndex = 17;
            this.dt1FunInter.TextChanged += new System.EventHandler(this.dt1FunInter_TextChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(129, 16);
            this.label12.TabIndex = 18;
            this.label12.Text = "Function Test:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(251, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(129, 16);
            this.label11.TabIndex = 16;
            this.label11.Text = "Duration Test:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(251, 178);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 16);
            this.label13.TabIndex = 20;
            this.label13.Text = "Duration Test:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1DurNext
            // 
            this.dt1DurNext.BackColor = System.Drawing.SystemColors.Window;
            this.dt1DurNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1DurNext.Location = new System.Drawing.Point(386, 175);
            this.dt1DurNext.Name = "dt1DurNext";
            this.dt1DurNext.ReadOnly = true;
            this.dt1DurNext.Size = new System.Drawing.Size(90, 23);
            this.dt1DurNext.TabIndex = 19;
            // 
            // dt1FuncNext
            // 
            this.dt1FuncNext.BackColor = System.Drawing.SystemColors.Window;
            this.dt1FuncNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1FuncNext.Location = new System.Drawing.Point(145, 175);
            this.dt1FuncNext.Name = "dt1FuncNext";
            this.dt1FuncNext.ReadOnly = true;
            this.dt1FuncNext.Size = new System.Drawing.Size(90, 23);
            this.dt1FuncNext.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 178);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 16);
            this.label14.TabIndex = 22;
            this.label14.Text = "Function Test:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(466, 16);
            this.label15.TabIndex = 23;
            this.label15.Text = "---- Test Interval ----";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 148);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(466, 16);
            this.label16.TabIndex = 24;
            this.label16.Text = "---- Time to next test ----";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button9
            // 
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Location = new System.Drawing.Point(240, 25);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(236, 32);
            this.button9.TabIndex = 22;
            this.button9.Text = "Reset Function Test Flag";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // dt1PlgTime
            // 
            this.dt1PlgTime.BackColor = System.Drawing.Color.LightCyan;
            this.dt1PlgTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1PlgTime.Location = new System.Drawing.Point(386, 25);
            this.dt1PlgTime.Name = "dt1PlgTime";
            this.dt1PlgTime.Size = new System.Drawing.Size(90, 23);
            this.dt1PlgTime.TabIndex = 24;
            this.dt1PlgTime.TextChanged += new System.EventHandler(this.dt1PlgTime_TextChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(251, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 16);
            this.label17.TabIndex = 25;
            this.label17.Text = "Prolong Time:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 88);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(466, 16);
            this.label18.TabIndex = 29;
            this.label18.Text = "---- Test Delay Time (used when Test Interval is updated) ----";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(251, 118);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(129, 16);
            this.label19.TabIndex = 26;
            this.label19.Text = "Duration Test:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt1DurDelay
            // 
            this.dt1DurDelay.BackColor = System.Drawing.Color.LightCyan;
            this.dt1DurDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1DurDelay.Location = new System.Drawing.Point(386, 115);
            this.dt1DurDelay.Name = "dt1DurDelay";
            this.dt1DurDelay.Size = new System.Drawing.Size(90, 23);
            this.dt1DurDelay.TabIndex = 25;
            this.dt1DurDelay.TextChanged += new System.EventHandler(this.dt1DurDelay_TextChanged);
            // 
            // dt1FunDelay
            // 
            this.dt1FunDelay.BackColor = System.Drawing.Color.LightCyan;
            this.dt1FunDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dt1FunDelay.Location = new System.Drawing.Point(145, 115);
            this.dt1FunDelay.Name = "dt1FunDelay";
            this.dt1FunDelay.Size = new System.Drawing.Size(90, 23);
            this.dt1FunDelay.TabIndex = 27;
            this.dt1FunDelay.TextChanged += new System.EventHandler(this.dt1FunDelay_TextChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 118);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 16);
            this.label20.TabIndex = 28;
            this.label20.Text = "Function Test:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button11
            // 
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.Location = new System.Drawing.Point(240, 63);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(236, 32);
            this.button11.TabIndex = 23;
            this.button11.Text = "Reset Duration Test Flag";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // DALI202Emergency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.dt1EmgLv);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI202Emergency";
            this.Size = new System.Drawing.Size(1066, 743);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.dt1EmgLv.ResumeLayout(false);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbp2_7.ResumeLayout(false);
            this.gbp2_8.ResumeLayout(false);
            this.gbp2_6.ResumeLayout(false);
            this.gbp2_6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.GroupBox gbp2_4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1MD0;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Panel dt1EmgLv;
        private System.Windows.Forms.Panel panel2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1FT0;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ERR0;
        private System.Windows.Forms.GroupBox gbp2_1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dt1ST0;
        private System.Windows.Forms.GroupBox gbp2_5;
        private System.Windows.Forms.TextBox dt1EmLv;
        private System.Windows.Forms.Label lbOGTIN;
        private System.Windows.Forms.TextBox dt1PhMin;
        private System.Windows.Forms.TextBox dt1PhMax;
        private System.Windows.Forms.TextBox dt1EmTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox dt1LampTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dt1RtDur;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dt1DurRes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox dt1BtChar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbp2_7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox gbp2_8;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox gbp2_6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox dt1DurNext;
        private System.Windows.Forms.TextBox dt1FuncNext;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox dt1DurInter;
        private System.Windows.Forms.TextBox dt1FunInter;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox dt1PlgTime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox dt1DurDelay;
        private System.Windows.Forms.TextBox dt1FunDelay;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button button11;
    }
}
