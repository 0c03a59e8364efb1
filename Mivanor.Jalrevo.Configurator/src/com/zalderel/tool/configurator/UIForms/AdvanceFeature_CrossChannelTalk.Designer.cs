namespace com.zalderel.tool.configurator.UIForms
{
    partial class AdvanceFeature_CrossChannelTalk
    {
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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel4 = new System.Windows.Forms.Panel();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rightOp = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toright = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.toboth = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.toleft = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.leftOp = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.agCheckBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(725, 45);
            this.panel4.TabIndex = 12;
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(13, 12);
            this.agCheckBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(424, 22);
            this.agCheckBox1.TabIndex = 8;
            this.agCheckBox1.Text = "Color Commands (Only Allow Many-to-1 Convert)";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.CheckedChanged += new System.EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(725, 289);
            this.groupBox1.TabIndex = 400;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "List of Forwardings";
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(3, 19);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(719, 267);
            this.listBox1.TabIndex = 401;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rightOp);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.leftOp);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(725, 210);
            this.groupBox2.TabIndex = 300;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selection";
            this.groupBox2.Resize += new System.EventHandler(this.groupBox2_Resize);
            // 
            // rightOp
            // 
            this.rightOp.BackColor = System.Drawing.Color.LightCyan;
            this.rightOp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rightOp.CheckBoxList = new bool[0];
            this.rightOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightOp.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.rightOp.FullRowSelect = true;
            this.rightOp.HideSelection = false;
            this.rightOp.Indent = 308;
            this.rightOp.ItemHeight = 32;
            this.rightOp.Location = new System.Drawing.Point(384, 19);
            this.rightOp.Name = "rightOp";
            this.rightOp.ReadOnly = false;
            this.rightOp.RingColor = System.Drawing.Color.Red;
            this.rightOp.Size = new System.Drawing.Size(338, 188);
            this.rightOp.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.toright);
            this.panel1.Controls.Add(this.toboth);
            this.panel1.Controls.Add(this.toleft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(300, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(84, 188);
            this.panel1.TabIndex = 302;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 136);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 32);
            this.button2.TabIndex = 307;
            this.button2.Text = "DELETE";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler((s, e) => this.listBox1_KeyDown(this.listBox1, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete)));
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 98);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 32);
            this.button1.TabIndex = 306;
            this.button1.Text = "ADD";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toright
            // 
            this.toright.EditableColor = System.Drawing.Color.LightCyan;
            this.toright.Location = new System.Drawing.Point(9, 66);
            this.toright.Name = "toright";
            this.toright.ReadOnly = false;
            this.toright.Size = new System.Drawing.Size(65, 24);
            this.toright.TabIndex = 305;
            this.toright.Text = "->";
            this.toright.UseVisualStyleBackColor = true;
            // 
            // toboth
            // 
            this.toboth.Checked = true;
            this.toboth.EditableColor = System.Drawing.Color.LightCyan;
            this.toboth.Location = new System.Drawing.Point(9, 36);
            this.toboth.Name = "toboth";
            this.toboth.ReadOnly = false;
            this.toboth.Size = new System.Drawing.Size(65, 24);
            this.toboth.TabIndex = 304;
            this.toboth.TabStop = true;
            this.toboth.Text = "<->";
            this.toboth.UseVisualStyleBackColor = true;
            // 
            // toleft
            // 
            this.toleft.EditableColor = System.Drawing.Color.LightCyan;
            this.toleft.Location = new System.Drawing.Point(9, 6);
            this.toleft.Name = "toleft";
            this.toleft.ReadOnly = false;
            this.toleft.Size = new System.Drawing.Size(65, 24);
            this.toleft.TabIndex = 303;
            this.toleft.Text = "<-";
            this.toleft.UseVisualStyleBackColor = true;
            // 
            // leftOp
            // 
            this.leftOp.BackColor = System.Drawing.Color.LightCyan;
            this.leftOp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftOp.CheckBoxList = new bool[0];
            this.leftOp.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftOp.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.leftOp.FullRowSelect = true;
            this.leftOp.HideSelection = false;
            this.leftOp.Indent = 301;
            this.leftOp.ItemHeight = 32;
            this.leftOp.Location = new System.Drawing.Point(3, 19);
            this.leftOp.Name = "leftOp";
            this.leftOp.ReadOnly = false;
            this.leftOp.RingColor = System.Drawing.Color.Red;
            this.leftOp.Size = new System.Drawing.Size(297, 188);
            this.leftOp.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 45);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(725, 507);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 200;
            // 
            // AdvanceFeature_CrossChannelTalk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdvanceFeature_CrossChannelTalk";
            this.Size = new System.Drawing.Size(725, 552);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private mivanor.jalrevo.configurator.util.AGRadioButton toright;
        private mivanor.jalrevo.configurator.util.AGRadioButton toboth;
        private mivanor.jalrevo.configurator.util.AGRadioButton toleft;
        private mivanor.jalrevo.configurator.util.AGTreeView rightOp;
        private mivanor.jalrevo.configurator.util.AGTreeView leftOp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.Button button2;
    }
}
