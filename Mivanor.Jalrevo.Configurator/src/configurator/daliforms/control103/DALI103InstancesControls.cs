/*
 * A user control that shows a DALI 103 input instance in a tab control. The first tab always holds
 * a DALI103InstanceBasic editor. The second, application-controller tab is shown only when
 * ControlInstanceParser returns an advanced control for the instance. setAccessDevice passes the
 * gateway and instance to the editor, then adds or removes the second tab to match.
 */
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103 {
    /// <summary>
    /// Main control for 103 Standard DALI Input Instance.
    /// </summary>
    public class DALI103InstancesControls : System.Windows.Forms.UserControl , LanguagChangable {
        public DALI103InstancesControls() {
            InitializeComponent();
            // Runs after InitializeComponent, so the child controls exist when the localized text
            // is applied.
            changeLanguageTextAtPost();
        }

        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103INSTANCE");
        }


        public void setAccessDevice(MivanorGateway daligateway, DALI103InputInstance acdev) {
            ignoreDalI103InstanceBasic.setAccessDevice(daligateway,acdev);
            UserControl instctrl = ControlInstanceParser.getInstanceAdvAppController(daligateway, acdev, true);
            if (instctrl != null) {
                // The page's contents are replaced only when a different control comes back.
                // Clearing first keeps the page to a single hosted control.
                if (!tbcAPPCTRL.Controls.Contains(instctrl)) {
                    tbcAPPCTRL.Controls.Clear();
                    tbcAPPCTRL.Controls.Add(instctrl);
                }
                // The page may have been removed by an earlier call, so it is added back, appended
                // as the last tab.
                if (!tabControl1.TabPages.Contains(tbcAPPCTRL)) {
                    tabControl1.TabPages.Add(tbcAPPCTRL);

                }
            } else {
                // With no advanced controller, the page is emptied and removed, so an earlier
                // instance's controller cannot stay visible.
                if(tabControl1.TabPages.Contains(tbcAPPCTRL)) {
                    tbcAPPCTRL.Controls.Clear();
                    tabControl1.TabPages.Remove(tbcAPPCTRL);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbcINPINS = new System.Windows.Forms.TabPage();
            this.ignoreDalI103InstanceBasic = new mivanor.jalrevo.configurator.daliforms.control103.DALI103InstanceBasic();
            this.tbcAPPCTRL = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tbcINPINS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbcINPINS);
            this.tabControl1.Controls.Add(this.tbcAPPCTRL);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 26);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(740, 534);
            this.tabControl1.TabIndex = 0;
            // 
            // tbcINPINS
            // 
            this.tbcINPINS.Controls.Add(this.ignoreDalI103InstanceBasic);
            this.tbcINPINS.Location = new System.Drawing.Point(4, 30);
            this.tbcINPINS.Name = "tbcINPINS";
            this.tbcINPINS.Padding = new System.Windows.Forms.Padding(3);
            this.tbcINPINS.Size = new System.Drawing.Size(732, 500);
            this.tbcINPINS.TabIndex = 0;
            this.tbcINPINS.Text = "Input Instance";
            this.tbcINPINS.UseVisualStyleBackColor = true;
            // 
            // ignoreDalI103InstanceBasic
            // 
            this.ignoreDalI103InstanceBasic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ignoreDalI103InstanceBasic.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreDalI103InstanceBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDalI103InstanceBasic.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDalI103InstanceBasic.Location = new System.Drawing.Point(3, 3);
            this.ignoreDalI103InstanceBasic.Name = "ignoreDalI103InstanceBasic";
            this.ignoreDalI103InstanceBasic.Size = new System.Drawing.Size(726, 494);
            this.ignoreDalI103InstanceBasic.TabIndex = 0;
            // 
            // tbcAPPCTRL
            // 
            this.tbcAPPCTRL.Location = new System.Drawing.Point(4, 30);
            this.tbcAPPCTRL.Name = "tbcAPPCTRL";
            this.tbcAPPCTRL.Padding = new System.Windows.Forms.Padding(3);
            this.tbcAPPCTRL.Size = new System.Drawing.Size(732, 500);
            this.tbcAPPCTRL.TabIndex = 1;
            this.tbcAPPCTRL.Text = "Application Controller";
            this.tbcAPPCTRL.UseVisualStyleBackColor = true;
            // 
            // DALI103InstancesControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI103InstancesControls";
            this.Size = new System.Drawing.Size(740, 534);
            this.tabControl1.ResumeLayout(false);
            this.tbcINPINS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tbcINPINS;
        /// <summary>
        /// The designer adds this page at startup; setAccessDevice later decides whether it stays.
        /// </summary>
        private TabPage tbcAPPCTRL;
        private DALI103InstanceBasic ignoreDalI103InstanceBasic;
    }
}
