/*
 * Lets the user tick which instances of an input device should receive cloned settings. showDialog
 * lists the given instances in order, opens the form modally and returns it once it is closed, so
 * the caller can then read Selected and update from it. OK maps each ticked row back to its
 * instance by index. Cancel closes the form without adding anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103.optForm
{
    /// <summary>
    /// Asks which instances of an input device the advanced settings are cloned to, and whether
    /// the clones are uploaded to the device too.
    /// </summary>
    public class DALI103SelectInstances : Form, LanguagChangable
    {
        /// <summary>
        /// The ticked instances after OK; empty after Cancel.
        /// </summary>
        public List<DALI103InputInstance> Selected = new List<DALI103InputInstance>();
        /// <summary>
        /// Keeps the caller's list in row order, so a checked row index indexes straight into it.
        /// </summary>
        private List<DALI103InputInstance> offered;

        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Instance #" },
        };

        public DALI103SelectInstances()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        /// <summary>
        /// Shows the instances of list (all of dev) and returns the closed dialog.
        /// </summary>
        public static DALI103SelectInstances showDialog(DALI103Inputs dev, List<DALI103InputInstance> list)
        {
            DALI103SelectInstances f = new DALI103SelectInstances();
            f.offered = list;
            f.Text += " - " + dev.DisplayName;
            foreach (DALI103InputInstance inst in list)
                f.instList.Items.Add(f.suplTexts["msgK01"] + inst.InstanceSequence + " " + inst.DisplayName);
            // Blocks until the user closes the form; a form shown modally is not disposed on
            // Close, so its fields stay readable after it returns.
            f.ShowDialog();
            return f;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CheckedIndices come in ascending order, so Selected keeps the order of the offered
            // list.
            foreach (int i in instList.CheckedIndices) Selected.Add(offered[i]);
            Close();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103SELECTINSTANCES");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103SELECTINSTANCES");
        }

        private void InitializeComponent()
        {
            this.instList = new CheckedListBox();
            this.update = new CheckBox();
            this.btnOK = new Button();
            this.btnCNL = new Button();
            this.SuspendLayout();
            // 
            // instList
            // 
            this.instList.CheckOnClick = true;
            this.instList.Location = new System.Drawing.Point(12, 12);
            this.instList.Name = "instList";
            this.instList.Size = new System.Drawing.Size(300, 220);
            // 
            // update
            // 
            this.update.Location = new System.Drawing.Point(12, 240);
            this.update.Name = "update";
            this.update.Size = new System.Drawing.Size(300, 24);
            this.update.Text = "Upload the cloned instances to the device";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(132, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCNL
            // 
            this.btnCNL.DialogResult = DialogResult.Cancel;
            this.btnCNL.Location = new System.Drawing.Point(226, 272);
            this.btnCNL.Name = "btnCNL";
            this.btnCNL.Size = new System.Drawing.Size(86, 28);
            this.btnCNL.Text = "Cancel";
            // 
            // DALI103SelectInstances
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCNL;
            this.ClientSize = new System.Drawing.Size(324, 312);
            this.Controls.Add(this.instList);
            this.Controls.Add(this.update);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCNL);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DALI103SelectInstances";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Clone to instances";
            this.ResumeLayout(false);
        }

        private CheckedListBox instList;
        /// <summary>
        /// Ticked when the clones are uploaded to the device as well.
        /// </summary>
        public CheckBox update;
        private Button btnOK, btnCNL;
    }
}
