using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.gear102.subform
{
    partial class DALIColorPicker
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

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbFRE = new System.Windows.Forms.Label();
            this.lbAMB = new System.Windows.Forms.Label();
            this.lbWHT = new System.Windows.Forms.Label();
            this.lbBLE = new System.Windows.Forms.Label();
            this.lbGRN = new System.Windows.Forms.Label();
            this.clRed = new System.Windows.Forms.TextBox();
            this.lbRED = new System.Windows.Forms.Label();
            this.clFree = new System.Windows.Forms.TextBox();
            this.clGreen = new System.Windows.Forms.TextBox();
            this.clAmber = new System.Windows.Forms.TextBox();
            this.clBlue = new System.Windows.Forms.TextBox();
            this.clWhite = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.clCTvl = new System.Windows.Forms.TextBox();
            this.lbCLTMP = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.yCor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xCor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbCN5 = new System.Windows.Forms.Label();
            this.lbCN4 = new System.Windows.Forms.Label();
            this.lbCN3 = new System.Windows.Forms.Label();
            this.lbCN2 = new System.Windows.Forms.Label();
            this.lbCN1 = new System.Windows.Forms.Label();
            this.prn0 = new System.Windows.Forms.TextBox();
            this.lbCN0 = new System.Windows.Forms.Label();
            this.prn5 = new System.Windows.Forms.TextBox();
            this.prn1 = new System.Windows.Forms.TextBox();
            this.prn4 = new System.Windows.Forms.TextBox();
            this.prn2 = new System.Windows.Forms.TextBox();
            this.prn3 = new System.Windows.Forms.TextBox();
            this.btnPRM = new System.Windows.Forms.Button();
            this.btnXY = new System.Windows.Forms.Button();
            this.btnCT = new System.Windows.Forms.Button();
            this.btnRGB = new System.Windows.Forms.Button();
            this.btnNONE = new System.Windows.Forms.Button();
            this.lbCLED = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbFRE);
            this.panel4.Controls.Add(this.lbAMB);
            this.panel4.Controls.Add(this.lbWHT);
            this.panel4.Controls.Add(this.lbBLE);
            this.panel4.Controls.Add(this.lbGRN);
            this.panel4.Controls.Add(this.clRed);
            this.panel4.Controls.Add(this.lbRED);
            this.panel4.Controls.Add(this.clFree);
            this.panel4.Controls.Add(this.clGreen);
            this.panel4.Controls.Add(this.clAmber);
            this.panel4.Controls.Add(this.clBlue);
            this.panel4.Controls.Add(this.clWhite);
            this.panel4.Location = new System.Drawing.Point(3, 102);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(401, 59);
            this.panel4.TabIndex = 20;
            this.panel4.Visible = false;
            // 
            // lbFRE
            // 
            this.lbFRE.Location = new System.Drawing.Point(336, 5);
            this.lbFRE.Name = "lbFRE";
            this.lbFRE.Size = new System.Drawing.Size(60, 16);
            this.lbFRE.TabIndex = 21;
            this.lbFRE.Text = "Free";
            this.lbFRE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAMB
            // 
            this.lbAMB.Location = new System.Drawing.Point(270, 5);
            this.lbAMB.Name = "lbAMB";
            this.lbAMB.Size = new System.Drawing.Size(60, 16);
            this.lbAMB.TabIndex = 20;
            this.lbAMB.Text = "Amber";
            this.lbAMB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWHT
            // 
            this.lbWHT.Location = new System.Drawing.Point(204, 5);
            this.lbWHT.Name = "lbWHT";
            this.lbWHT.Size = new System.Drawing.Size(60, 16);
            this.lbWHT.TabIndex = 19;
            this.lbWHT.Text = "White";
            this.lbWHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBLE
            // 
            this.lbBLE.Location = new System.Drawing.Point(138, 5);
            this.lbBLE.Name = "lbBLE";
            this.lbBLE.Size = new System.Drawing.Size(60, 16);
            this.lbBLE.TabIndex = 18;
            this.lbBLE.Text = "Blue";
            this.lbBLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGRN
            // 
            this.lbGRN.Location = new System.Drawing.Point(72, 5);
            this.lbGRN.Name = "lbGRN";
            this.lbGRN.Size = new System.Drawing.Size(60, 16);
            this.lbGRN.TabIndex = 17;
            this.lbGRN.Text = "Green";
            this.lbGRN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clRed
            // 
            this.clRed.BackColor = System.Drawing.Color.LightCyan;
            this.clRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clRed.Location = new System.Drawing.Point(6, 25);
            this.clRed.Name = "clRed";
            this.clRed.Size = new System.Drawing.Size(60, 23);
            this.clRed.TabIndex = 21;
            this.clRed.Tag = "0";
            this.clRed.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clRed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clRed.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbRED
            // 
            this.lbRED.Location = new System.Drawing.Point(6, 5);
            this.lbRED.Name = "lbRED";
            this.lbRED.Size = new System.Drawing.Size(60, 16);
            this.lbRED.TabIndex = 7;
            this.lbRED.Text = "Red";
            this.lbRED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clFree
            // 
            this.clFree.BackColor = System.Drawing.Color.LightCyan;
            this.clFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clFree.Location = new System.Drawing.Point(336, 25);
            this.clFree.Name = "clFree";
            this.clFree.Size = new System.Drawing.Size(60, 23);
            this.clFree.TabIndex = 26;
            this.clFree.Tag = "40";
            this.clFree.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clFree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clFree.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // clGreen
            // 
            this.clGreen.BackColor = System.Drawing.Color.LightCyan;
            this.clGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clGreen.Location = new System.Drawing.Point(72, 25);
            this.clGreen.Name = "clGreen";
            this.clGreen.Size = new System.Drawing.Size(60, 23);
            this.clGreen.TabIndex = 22;
            this.clGreen.Tag = "8";
            this.clGreen.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clGreen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clGreen.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // clAmber
            // 
            this.clAmber.BackColor = System.Drawing.Color.LightCyan;
            this.clAmber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clAmber.Location = new System.Drawing.Point(270, 25);
            this.clAmber.Name = "clAmber";
            this.clAmber.Size = new System.Drawing.Size(60, 23);
            this.clAmber.TabIndex = 25;
            this.clAmber.Tag = "32";
            this.clAmber.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clAmber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clAmber.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // clBlue
            // 
            this.clBlue.BackColor = System.Drawing.Color.LightCyan;
            this.clBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clBlue.Location = new System.Drawing.Point(138, 25);
            this.clBlue.Name = "clBlue";
            this.clBlue.Size = new System.Drawing.Size(60, 23);
            this.clBlue.TabIndex = 23;
            this.clBlue.Tag = "16";
            this.clBlue.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clBlue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clBlue.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // clWhite
            // 
            this.clWhite.BackColor = System.Drawing.Color.LightCyan;
            this.clWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clWhite.Location = new System.Drawing.Point(204, 25);
            this.clWhite.Name = "clWhite";
            this.clWhite.Size = new System.Drawing.Size(60, 23);
            this.clWhite.TabIndex = 24;
            this.clWhite.Tag = "24";
            this.clWhite.TextChanged += new System.EventHandler(this.clRed_TextChanged);
            this.clWhite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clWhite.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.clCTvl);
            this.panel3.Controls.Add(this.lbCLTMP);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Location = new System.Drawing.Point(3, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(401, 36);
            this.panel3.TabIndex = 10;
            this.panel3.Visible = false;
            // 
            // clCTvl
            // 
            this.clCTvl.BackColor = System.Drawing.Color.LightCyan;
            this.clCTvl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clCTvl.Location = new System.Drawing.Point(133, 5);
            this.clCTvl.Name = "clCTvl";
            this.clCTvl.Size = new System.Drawing.Size(77, 23);
            this.clCTvl.TabIndex = 8;
            this.clCTvl.TextChanged += new System.EventHandler(this.clCTvl_TextChanged);
            this.clCTvl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.clCTvl.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbCLTMP
            // 
            this.lbCLTMP.Location = new System.Drawing.Point(2, 5);
            this.lbCLTMP.Name = "lbCLTMP";
            this.lbCLTMP.Size = new System.Drawing.Size(128, 20);
            this.lbCLTMP.TabIndex = 6;
            this.lbCLTMP.Text = "Color Temperature:";
            this.lbCLTMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(214, 5);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(47, 20);
            this.label35.TabIndex = 15;
            this.label35.Text = "kelvin";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CloseButton
            // 
            this.CloseButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CloseButton.Location = new System.Drawing.Point(383, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(21, 21);
            this.CloseButton.TabIndex = 90;
            this.CloseButton.Text = "X";
            this.CloseButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseButton.Visible = false;
            this.CloseButton.Click += new System.EventHandler(this.label51_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.yCor);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.xCor);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 167);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 36);
            this.panel1.TabIndex = 30;
            this.panel1.Visible = false;
            // 
            // yCor
            // 
            this.yCor.BackColor = System.Drawing.Color.LightCyan;
            this.yCor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yCor.Location = new System.Drawing.Point(232, 5);
            this.yCor.Name = "yCor";
            this.yCor.Size = new System.Drawing.Size(101, 23);
            this.yCor.TabIndex = 32;
            this.yCor.TextChanged += new System.EventHandler(this.yCor_TextChanged);
            this.yCor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.yCor.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(170, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Y:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xCor
            // 
            this.xCor.BackColor = System.Drawing.Color.LightCyan;
            this.xCor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xCor.Location = new System.Drawing.Point(64, 5);
            this.xCor.Name = "xCor";
            this.xCor.Size = new System.Drawing.Size(101, 23);
            this.xCor.TabIndex = 31;
            this.xCor.TextChanged += new System.EventHandler(this.xCor_TextChanged);
            this.xCor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.xCor.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "X:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbCN5);
            this.panel2.Controls.Add(this.lbCN4);
            this.panel2.Controls.Add(this.lbCN3);
            this.panel2.Controls.Add(this.lbCN2);
            this.panel2.Controls.Add(this.lbCN1);
            this.panel2.Controls.Add(this.prn0);
            this.panel2.Controls.Add(this.lbCN0);
            this.panel2.Controls.Add(this.prn5);
            this.panel2.Controls.Add(this.prn1);
            this.panel2.Controls.Add(this.prn4);
            this.panel2.Controls.Add(this.prn2);
            this.panel2.Controls.Add(this.prn3);
            this.panel2.Location = new System.Drawing.Point(3, 209);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 59);
            this.panel2.TabIndex = 40;
            this.panel2.Visible = false;
            // 
            // lbCN5
            // 
            this.lbCN5.Location = new System.Drawing.Point(336, 5);
            this.lbCN5.Name = "lbCN5";
            this.lbCN5.Size = new System.Drawing.Size(60, 16);
            this.lbCN5.TabIndex = 21;
            this.lbCN5.Text = "Chnl 5";
            this.lbCN5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCN4
            // 
            this.lbCN4.Location = new System.Drawing.Point(270, 5);
            this.lbCN4.Name = "lbCN4";
            this.lbCN4.Size = new System.Drawing.Size(60, 16);
            this.lbCN4.TabIndex = 20;
            this.lbCN4.Text = "Chnl 4";
            this.lbCN4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCN3
            // 
            this.lbCN3.Location = new System.Drawing.Point(204, 5);
            this.lbCN3.Name = "lbCN3";
            this.lbCN3.Size = new System.Drawing.Size(60, 16);
            this.lbCN3.TabIndex = 19;
            this.lbCN3.Text = "Chnl 3";
            this.lbCN3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCN2
            // 
            this.lbCN2.Location = new System.Drawing.Point(138, 5);
            this.lbCN2.Name = "lbCN2";
            this.lbCN2.Size = new System.Drawing.Size(60, 16);
            this.lbCN2.TabIndex = 18;
            this.lbCN2.Text = "Chnl 2";
            this.lbCN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCN1
            // 
            this.lbCN1.Location = new System.Drawing.Point(72, 5);
            this.lbCN1.Name = "lbCN1";
            this.lbCN1.Size = new System.Drawing.Size(60, 16);
            this.lbCN1.TabIndex = 17;
            this.lbCN1.Text = "Chnl 1";
            this.lbCN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prn0
            // 
            this.prn0.BackColor = System.Drawing.Color.LightCyan;
            this.prn0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn0.Location = new System.Drawing.Point(6, 25);
            this.prn0.Name = "prn0";
            this.prn0.Size = new System.Drawing.Size(60, 23);
            this.prn0.TabIndex = 41;
            this.prn0.Tag = "0";
            this.prn0.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn0.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbCN0
            // 
            this.lbCN0.Location = new System.Drawing.Point(6, 5);
            this.lbCN0.Name = "lbCN0";
            this.lbCN0.Size = new System.Drawing.Size(60, 16);
            this.lbCN0.TabIndex = 7;
            this.lbCN0.Text = "Chnl 0";
            this.lbCN0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prn5
            // 
            this.prn5.BackColor = System.Drawing.Color.LightCyan;
            this.prn5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn5.Location = new System.Drawing.Point(336, 25);
            this.prn5.Name = "prn5";
            this.prn5.Size = new System.Drawing.Size(60, 23);
            this.prn5.TabIndex = 46;
            this.prn5.Tag = "5";
            this.prn5.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn5.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // prn1
            // 
            this.prn1.BackColor = System.Drawing.Color.LightCyan;
            this.prn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn1.Location = new System.Drawing.Point(72, 25);
            this.prn1.Name = "prn1";
            this.prn1.Size = new System.Drawing.Size(60, 23);
            this.prn1.TabIndex = 42;
            this.prn1.Tag = "1";
            this.prn1.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // prn4
            // 
            this.prn4.BackColor = System.Drawing.Color.LightCyan;
            this.prn4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn4.Location = new System.Drawing.Point(270, 25);
            this.prn4.Name = "prn4";
            this.prn4.Size = new System.Drawing.Size(60, 23);
            this.prn4.TabIndex = 45;
            this.prn4.Tag = "4";
            this.prn4.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn4.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // prn2
            // 
            this.prn2.BackColor = System.Drawing.Color.LightCyan;
            this.prn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn2.Location = new System.Drawing.Point(138, 25);
            this.prn2.Name = "prn2";
            this.prn2.Size = new System.Drawing.Size(60, 23);
            this.prn2.TabIndex = 43;
            this.prn2.Tag = "2";
            this.prn2.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // prn3
            // 
            this.prn3.BackColor = System.Drawing.Color.LightCyan;
            this.prn3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prn3.Location = new System.Drawing.Point(204, 25);
            this.prn3.Name = "prn3";
            this.prn3.Size = new System.Drawing.Size(60, 23);
            this.prn3.TabIndex = 44;
            this.prn3.Tag = "3";
            this.prn3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.prn3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.prn3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // btnPRM
            // 
            this.btnPRM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPRM.Location = new System.Drawing.Point(155, 28);
            this.btnPRM.Name = "btnPRM";
            this.btnPRM.Size = new System.Drawing.Size(70, 24);
            this.btnPRM.TabIndex = 3;
            this.btnPRM.Text = "Primary";
            this.btnPRM.UseVisualStyleBackColor = true;
            this.btnPRM.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnXY
            // 
            this.btnXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXY.Location = new System.Drawing.Point(3, 28);
            this.btnXY.Name = "btnXY";
            this.btnXY.Size = new System.Drawing.Size(70, 24);
            this.btnXY.TabIndex = 1;
            this.btnXY.Text = "XY";
            this.btnXY.UseVisualStyleBackColor = true;
            this.btnXY.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnCT
            // 
            this.btnCT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCT.Location = new System.Drawing.Point(79, 28);
            this.btnCT.Name = "btnCT";
            this.btnCT.Size = new System.Drawing.Size(70, 24);
            this.btnCT.TabIndex = 2;
            this.btnCT.Text = "CT";
            this.btnCT.UseVisualStyleBackColor = true;
            this.btnCT.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnRGB
            // 
            this.btnRGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRGB.Location = new System.Drawing.Point(231, 28);
            this.btnRGB.Name = "btnRGB";
            this.btnRGB.Size = new System.Drawing.Size(70, 24);
            this.btnRGB.TabIndex = 4;
            this.btnRGB.Text = "RGBWAF";
            this.btnRGB.UseVisualStyleBackColor = true;
            this.btnRGB.Click += new System.EventHandler(this.button7_Click);
            // 
            // btnNONE
            // 
            this.btnNONE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNONE.Location = new System.Drawing.Point(307, 28);
            this.btnNONE.Name = "btnNONE";
            this.btnNONE.Size = new System.Drawing.Size(70, 24);
            this.btnNONE.TabIndex = 5;
            this.btnNONE.Text = "None";
            this.btnNONE.UseVisualStyleBackColor = true;
            this.btnNONE.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbCLED
            // 
            this.lbCLED.Location = new System.Drawing.Point(3, 3);
            this.lbCLED.Name = "lbCLED";
            this.lbCLED.Size = new System.Drawing.Size(374, 20);
            this.lbCLED.TabIndex = 97;
            this.lbCLED.Text = "Color Editor";
            this.lbCLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DALIColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lbCLED);
            this.Controls.Add(this.btnNONE);
            this.Controls.Add(this.btnPRM);
            this.Controls.Add(this.btnXY);
            this.Controls.Add(this.btnCT);
            this.Controls.Add(this.btnRGB);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALIColorPicker";
            this.Size = new System.Drawing.Size(415, 351);
            this.Leave += new System.EventHandler(this.DALIColorPicker_Leave);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbFRE;
        private System.Windows.Forms.Label lbAMB;
        private System.Windows.Forms.Label lbWHT;
        private System.Windows.Forms.Label lbBLE;
        private System.Windows.Forms.Label lbGRN;
        private System.Windows.Forms.TextBox clRed;
        private System.Windows.Forms.Label lbRED;
        private System.Windows.Forms.TextBox clFree;
        private System.Windows.Forms.TextBox clGreen;
        private System.Windows.Forms.TextBox clAmber;
        private System.Windows.Forms.TextBox clBlue;
        private System.Windows.Forms.TextBox clWhite;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox clCTvl;
        private System.Windows.Forms.Label lbCLTMP;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label CloseButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox yCor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox xCor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbCN5;
        private System.Windows.Forms.Label lbCN4;
        private System.Windows.Forms.Label lbCN3;
        private System.Windows.Forms.Label lbCN2;
        private System.Windows.Forms.Label lbCN1;
        private System.Windows.Forms.TextBox prn0;
        private System.Windows.Forms.Label lbCN0;
        private System.Windows.Forms.TextBox prn5;
        private System.Windows.Forms.TextBox prn1;
        private System.Windows.Forms.TextBox prn4;
        private System.Windows.Forms.TextBox prn2;
        private System.Windows.Forms.TextBox prn3;
        private System.Windows.Forms.Button btnPRM;
        private System.Windows.Forms.Button btnXY;
        private System.Windows.Forms.Button btnCT;
        private System.Windows.Forms.Button btnRGB;
        private System.Windows.Forms.Button btnNONE;
        private System.Windows.Forms.Label lbCLED;
    }
}
