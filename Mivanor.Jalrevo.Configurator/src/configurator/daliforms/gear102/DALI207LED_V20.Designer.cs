namespace mivanor.jalrevo.configurator.daliforms.gear102 {
    partial class DALI207LED_V20 {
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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ledMinFFT = new System.Windows.Forms.Label();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.ledTypeWithLED = new mivanor.jalrevo.configurator.util.AGCheckBox();

            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.ledFTThmPro = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledFTHeatDrop = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledFTLoadInc = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledFTLoadDec = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.ledErrLighDrop = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledErrThmDown = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledErrRefFal = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledErrLoadInc = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledErrLoadDec = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ledFastTime = new System.Windows.Forms.ComboBox();
            this.ledCurve = new System.Windows.Forms.ComboBox();
            this.btnDORef = new System.Windows.Forms.Button();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.lbFFTM = new System.Windows.Forms.Label();
            this.lbDMCV = new System.Windows.Forms.Label();
            this.agRefRunning = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.gbp2_4.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ledMinFFT
            // 
            this.ledMinFFT.AutoSize = true;
            this.ledMinFFT.Location = new System.Drawing.Point(289, 58);
            this.ledMinFFT.Name = "ledMinFFT";
            this.ledMinFFT.Size = new System.Drawing.Size(27, 16);
            this.ledMinFFT.TabIndex = 32;
            this.ledMinFFT.Text = "/ 0s";
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.ledTypeWithLED);

            this.gbp2_4.Location = new System.Drawing.Point(8, 336);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 62);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "LED Gear Type";
            // 
            // ledTypeWithLED
            // 
            this.ledTypeWithLED.EditableColor = System.Drawing.SystemColors.Info;
            this.ledTypeWithLED.LeftAlight = true;
            this.ledTypeWithLED.Location = new System.Drawing.Point(10, 28);
            this.ledTypeWithLED.Name = "ledTypeWithLED";
            this.ledTypeWithLED.ReadOnly = true;
            this.ledTypeWithLED.Size = new System.Drawing.Size(210, 20);
            this.ledTypeWithLED.TabIndex = 3;
            this.ledTypeWithLED.Text = "LED Module Included";
            this.ledTypeWithLED.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledTypeWithLED.UseVisualStyleBackColor = true;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.ledFTThmPro);
            this.gbp2_3.Controls.Add(this.ledFTHeatDrop);
            this.gbp2_3.Controls.Add(this.ledFTLoadInc);
            this.gbp2_3.Controls.Add(this.ledFTLoadDec);
            this.gbp2_3.Location = new System.Drawing.Point(8, 236);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 94);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Support Feature";
            // 
            // ledFTThmPro
            // 
            this.ledFTThmPro.EditableColor = System.Drawing.SystemColors.Info;
            this.ledFTThmPro.LeftAlight = true;
            this.ledFTThmPro.Location = new System.Drawing.Point(168, 58);
            this.ledFTThmPro.Name = "ledFTThmPro";
            this.ledFTThmPro.ReadOnly = true;
            this.ledFTThmPro.Size = new System.Drawing.Size(154, 20);
            this.ledFTThmPro.TabIndex = 7;
            this.ledFTThmPro.Text = "Thermal Shutdown";
            this.ledFTThmPro.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledFTThmPro.UseVisualStyleBackColor = true;
            // 
            // ledFTHeatDrop
            // 
            this.ledFTHeatDrop.EditableColor = System.Drawing.SystemColors.Info;
            this.ledFTHeatDrop.LeftAlight = true;
            this.ledFTHeatDrop.Location = new System.Drawing.Point(10, 58);
            this.ledFTHeatDrop.Name = "ledFTHeatDrop";
            this.ledFTHeatDrop.ReadOnly = true;
            this.ledFTHeatDrop.Size = new System.Drawing.Size(154, 20);
            this.ledFTHeatDrop.TabIndex = 6;
            this.ledFTHeatDrop.Text = "Thermal Overload";
            this.ledFTHeatDrop.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledFTHeatDrop.UseVisualStyleBackColor = true;
            // 
            // ledFTLoadInc
            // 
            this.ledFTLoadInc.EditableColor = System.Drawing.SystemColors.Info;
            this.ledFTLoadInc.LeftAlight = true;
            this.ledFTLoadInc.Location = new System.Drawing.Point(168, 28);
            this.ledFTLoadInc.Name = "ledFTLoadInc";
            this.ledFTLoadInc.ReadOnly = true;
            this.ledFTLoadInc.Size = new System.Drawing.Size(154, 20);
            this.ledFTLoadInc.TabIndex = 4;
            this.ledFTLoadInc.Text = "Load Inc. Detect";
            this.ledFTLoadInc.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledFTLoadInc.UseVisualStyleBackColor = true;
            // 
            // ledFTLoadDec
            // 
            this.ledFTLoadDec.EditableColor = System.Drawing.SystemColors.Info;
            this.ledFTLoadDec.LeftAlight = true;
            this.ledFTLoadDec.Location = new System.Drawing.Point(10, 28);
            this.ledFTLoadDec.Name = "ledFTLoadDec";
            this.ledFTLoadDec.ReadOnly = true;
            this.ledFTLoadDec.Size = new System.Drawing.Size(154, 20);
            this.ledFTLoadDec.TabIndex = 3;
            this.ledFTLoadDec.Text = "Load Dec. Detect";
            this.ledFTLoadDec.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledFTLoadDec.UseVisualStyleBackColor = true;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.ledErrLighDrop);
            this.gbp2_2.Controls.Add(this.ledErrThmDown);
            this.gbp2_2.Controls.Add(this.ledErrRefFal);
            this.gbp2_2.Controls.Add(this.ledErrLoadInc);
            this.gbp2_2.Controls.Add(this.ledErrLoadDec);
            this.gbp2_2.Location = new System.Drawing.Point(8, 138);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 92);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "LED Error Status";
            // 
            // ledErrLighDrop
            // 
            this.ledErrLighDrop.EditableColor = System.Drawing.SystemColors.Info;
            this.ledErrLighDrop.LeftAlight = true;
            this.ledErrLighDrop.Location = new System.Drawing.Point(10, 58);
            this.ledErrLighDrop.Name = "ledErrLighDrop";
            this.ledErrLighDrop.ReadOnly = true;
            this.ledErrLighDrop.Size = new System.Drawing.Size(154, 20);
            this.ledErrLighDrop.TabIndex = 6;
            this.ledErrLighDrop.Text = "Light Reduced";
            this.ledErrLighDrop.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledErrLighDrop.UseVisualStyleBackColor = true;
            // 
            // ledErrThmDown
            // 
            this.ledErrThmDown.EditableColor = System.Drawing.SystemColors.Info;
            this.ledErrThmDown.LeftAlight = true;
            this.ledErrThmDown.Location = new System.Drawing.Point(168, 58);
            this.ledErrThmDown.Name = "ledErrThmDown";
            this.ledErrThmDown.ReadOnly = true;
            this.ledErrThmDown.Size = new System.Drawing.Size(154, 20);
            this.ledErrThmDown.TabIndex = 7;
            this.ledErrThmDown.Text = "Thermal Shutdown";
            this.ledErrThmDown.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledErrThmDown.UseVisualStyleBackColor = true;
            // 
            // ledErrRefFal
            // 
            this.ledErrRefFal.EditableColor = System.Drawing.SystemColors.Info;
            this.ledErrRefFal.LeftAlight = true;
            this.ledErrRefFal.Location = new System.Drawing.Point(326, 28);
            this.ledErrRefFal.Name = "ledErrRefFal";
            this.ledErrRefFal.ReadOnly = true;
            this.ledErrRefFal.Size = new System.Drawing.Size(154, 20);
            this.ledErrRefFal.TabIndex = 5;
            this.ledErrRefFal.Text = "Reference Failed";
            this.ledErrRefFal.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledErrRefFal.UseVisualStyleBackColor = true;
            // 
            // ledErrLoadInc
            // 
            this.ledErrLoadInc.EditableColor = System.Drawing.SystemColors.Info;
            this.ledErrLoadInc.LeftAlight = true;
            this.ledErrLoadInc.Location = new System.Drawing.Point(168, 28);
            this.ledErrLoadInc.Name = "ledErrLoadInc";
            this.ledErrLoadInc.ReadOnly = true;
            this.ledErrLoadInc.Size = new System.Drawing.Size(154, 20);
            this.ledErrLoadInc.TabIndex = 4;
            this.ledErrLoadInc.Text = "Load Increased";
            this.ledErrLoadInc.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledErrLoadInc.UseVisualStyleBackColor = true;
            // 
            // ledErrLoadDec
            // 
            this.ledErrLoadDec.EditableColor = System.Drawing.SystemColors.Info;
            this.ledErrLoadDec.LeftAlight = true;
            this.ledErrLoadDec.Location = new System.Drawing.Point(10, 28);
            this.ledErrLoadDec.Name = "ledErrLoadDec";
            this.ledErrLoadDec.ReadOnly = true;
            this.ledErrLoadDec.Size = new System.Drawing.Size(154, 20);
            this.ledErrLoadDec.TabIndex = 3;
            this.ledErrLoadDec.Text = "Load Decreased";
            this.ledErrLoadDec.TickColor = System.Drawing.SystemColors.ControlText;
            this.ledErrLoadDec.UseVisualStyleBackColor = true;
            // 
            // ledFastTime
            // 
            this.ledFastTime.BackColor = System.Drawing.Color.LightCyan;
            this.ledFastTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledFastTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ledFastTime.FormattingEnabled = true;
            this.ledFastTime.Location = new System.Drawing.Point(146, 55);
            this.ledFastTime.Name = "ledFastTime";
            this.ledFastTime.Size = new System.Drawing.Size(139, 24);
            this.ledFastTime.TabIndex = 2;
            this.ledFastTime.SelectedIndexChanged += new System.EventHandler(this.ledFastTime_SelectedIndexChanged);
            // 
            // ledCurve
            // 
            this.ledCurve.BackColor = System.Drawing.Color.LightCyan;
            this.ledCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledCurve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ledCurve.FormattingEnabled = true;
            this.ledCurve.Items.AddRange(new object[] {
            "Logarithmic Mode",
            "Non-Logarithmic Mode"});
            this.ledCurve.Location = new System.Drawing.Point(146, 25);
            this.ledCurve.Name = "ledCurve";
            this.ledCurve.Size = new System.Drawing.Size(329, 24);
            this.ledCurve.TabIndex = 1;
            this.ledCurve.SelectedIndexChanged += new System.EventHandler(this.ledCurve_SelectedIndexChanged);

            // 
            // btnDORef
            // 
            this.btnDORef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDORef.Location = new System.Drawing.Point(322, 6);
            this.btnDORef.Name = "btnDORef";
            this.btnDORef.Size = new System.Drawing.Size(170, 32);
            this.btnDORef.TabIndex = 5;
            this.btnDORef.Text = "Do Reference";
            this.btnDORef.UseVisualStyleBackColor = true;
            this.btnDORef.Click += new System.EventHandler(this.button5_Click);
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
            // lbFFTM
            // 
            this.lbFFTM.Location = new System.Drawing.Point(10, 58);
            this.lbFFTM.Name = "lbFFTM";
            this.lbFFTM.Size = new System.Drawing.Size(130, 16);
            this.lbFFTM.TabIndex = 18;
            this.lbFFTM.Text = "Fast Fade Time:";
            this.lbFFTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDMCV
            // 
            this.lbDMCV.Location = new System.Drawing.Point(10, 28);
            this.lbDMCV.Name = "lbDMCV";
            this.lbDMCV.Size = new System.Drawing.Size(130, 16);
            this.lbDMCV.TabIndex = 17;
            this.lbDMCV.Text = "Dimming Curve:";
            this.lbDMCV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agRefRunning
            // 
            this.agRefRunning.EditableColor = System.Drawing.SystemColors.Info;
            this.agRefRunning.LeftAlight = true;
            this.agRefRunning.Location = new System.Drawing.Point(146, 88);
            this.agRefRunning.Name = "agRefRunning";
            this.agRefRunning.ReadOnly = true;
            this.agRefRunning.Size = new System.Drawing.Size(218, 20);
            this.agRefRunning.TabIndex = 3;
            this.agRefRunning.Text = "Reference Running";
            this.agRefRunning.TickColor = System.Drawing.SystemColors.ControlText;
            this.agRefRunning.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDWN);
            this.panel1.Controls.Add(this.btnUPL);
            this.panel1.Controls.Add(this.btnDORef);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 530);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 44);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbp2_1);
            this.panel2.Controls.Add(this.gbp2_4);
            this.panel2.Controls.Add(this.gbp2_2);
            this.panel2.Controls.Add(this.gbp2_3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(670, 530);
            this.panel2.TabIndex = 1;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.lbDMCV);
            this.gbp2_1.Controls.Add(this.ledFastTime);
            this.gbp2_1.Controls.Add(this.lbFFTM);
            this.gbp2_1.Controls.Add(this.ledMinFFT);
            this.gbp2_1.Controls.Add(this.agRefRunning);
            this.gbp2_1.Controls.Add(this.ledCurve);

            this.gbp2_1.Location = new System.Drawing.Point(8, 10);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 122);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "LED Parameters";
            // 
            // DALI207LED_V20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI207LED_V20";
            this.Size = new System.Drawing.Size(670, 574);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ledMinFFT;
        private System.Windows.Forms.GroupBox gbp2_4;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledTypeWithLED;
        private System.Windows.Forms.GroupBox gbp2_3;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledFTThmPro;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledFTHeatDrop;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledFTLoadInc;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledFTLoadDec;
        private System.Windows.Forms.GroupBox gbp2_2;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledErrLighDrop;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledErrThmDown;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledErrRefFal;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledErrLoadInc;
        private mivanor.jalrevo.configurator.util.AGCheckBox ledErrLoadDec;
        private System.Windows.Forms.ComboBox ledFastTime;
        private System.Windows.Forms.ComboBox ledCurve;
        private System.Windows.Forms.Button btnDORef;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Label lbFFTM;
        private System.Windows.Forms.Label lbDMCV;
        private mivanor.jalrevo.configurator.util.AGCheckBox agRefRunning;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbp2_1;
    }
}
