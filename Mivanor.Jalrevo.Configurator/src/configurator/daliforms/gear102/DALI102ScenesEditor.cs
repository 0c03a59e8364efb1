/*
 * Edits the groups and scenes of every responding luminaire on one channel in a grid with one row
 * per gear. setAccessDevice stores the gateway and channel and fills the grid from the channel
 * cache. Cell edits write straight back into the cached gear objects, found by row index through
 * the gears list. Load reads the devices in a wait form and then refills the grid; Upload writes
 * the channel's groups and then its scenes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    /// <summary>
    /// Scenes and groups of all luminaires found on one channel, one row a luminaire. Edits change
    /// the cached gear; Upload writes the groups and scenes of the channel to the devices.
    /// </summary>
    public class DALI102ScenesEditor : UserControl, LanguagChangable
    {
        private MivanorGateway gateway;
        private DALIChannelControl chnl;
        /// <summary>
        /// Row i of the grid is always gears[i]; gears with NoReply get neither a row nor a list
        /// entry.
        /// </summary>
        private List<DALI102Gear> gears = new List<DALI102Gear>();
        /// <summary>
        /// Set while the grid is being refilled, so values added by Rows.Add are not written back
        /// into the gears.
        /// </summary>
        private bool stopHandleEvents = false;

        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            { "msgK01", "Luminaire" },
            { "msgK02", "Are you sure to upload the groups and scenes of all luminaires on this channel? Select Yes to continue." },
            { "msgK03", "Upload Groups and Scenes" },
            { "msgK04", "Luminaire #%1%" }
        };

        public DALI102ScenesEditor()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            // Columns: 0 is the name, 1 to 16 are groups G0 to G15, and 17 to 32 are scenes S0 to
            // S15, which gives 33 columns to match the cell array below.
            grid.Columns.Add("cName", suplTexts["msgK01"]);
            grid.Columns[0].ReadOnly = true;
            grid.Columns[0].Frozen = true;
            for (int i = 0; i < 16; i++)
            {
                grid.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "cG" + i, HeaderText = "G" + i, Width = 32 });
            }
            for (int i = 0; i < 16; i++)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "cS" + i, HeaderText = "S" + i, Width = 48 });
            }
        }

        public void setAccessDevice(MivanorGateway daligateway, DALIChannelControl acdev)
        {
            gateway = daligateway;
            chnl = acdev;
            updateDALIText();
        }

        /// <summary>
        /// Lists the luminaires that answered on the channel with their cached groups and scenes.
        /// </summary>
        public void updateDALIText()
        {
            stopHandleEvents = true;
            try
            {
                gears.Clear();
                grid.Rows.Clear();
                // With no channel the grid stays empty; the finally block still clears the flag.
                if (chnl == null) return;
                foreach (DALI102Gear g in chnl.Cache.Gears)
                {
                    if (g.Status.NoReply) continue;
                    gears.Add(g);
                    object[] cells = new object[33];
                    cells[0] = g.DisplayName;
                    for (int i = 0; i < 16; i++)
                    {
                        cells[1 + i] = g.Groups[i];
                        // Scene levels are shown as display text and parsed back from text in
                        // grid_CellValueChanged.
                        cells[17 + i] = DALITypeTexts.getArcDisplayText(g.Scenes[i]);
                    }
                    grid.Rows.Add(cells);
                }
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The name column, header rows and rows without a gear are ignored.
            if (stopHandleEvents || e.RowIndex < 0 || e.RowIndex >= gears.Count || e.ColumnIndex < 1) return;
            DALI102Gear g = gears[e.RowIndex];
            object v = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Example: column 5 sets group 4, and column 20 sets scene 3.
            if (e.ColumnIndex <= 16)
            {
                // Any value that is not a bool, such as null, counts as unchecked.
                g.Groups[e.ColumnIndex - 1] = (v is bool) && (bool)v;
            }
            else
            {
                // A null cell is parsed as an empty string, and the parsed level is narrowed to
                // short.
                g.Scenes[e.ColumnIndex - 17] = (short)DALI102Gear.getDALIArcLevelByString(v == null ? "" : v.ToString());
            }
        }

        private void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell reports its value only once committed.
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing at once makes CellValueChanged fire on the click itself rather than
                // when the cell loses focus.
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (gateway == null || chnl == null) return;
            // loadData does the device reads, and updateDALIText is passed as the second callback
            // so the grid can be refilled from the cache.
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateDALIText, gateway, chnl);
        }

        /// <summary>
        /// Finds the luminaires on the channel, then reads the groups and scenes of each one found.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            // Statuses are refreshed first, so the NoReply check below reflects the latest scan.
            DALIQuickAccess.loadAllDALI102Status(chnl, pm, suplTexts["msgK04"]);
            foreach (DALI102Gear g in chnl.Cache.Gears)
            {
                // Cancelling stops between gears; gears already read keep their new values, and no
                // change notification is sent.
                if (pm.isCancel()) return;
                if (g.Status.NoReply) continue;
                // Groups are copied into the existing object, while Scenes is replaced by the
                // array that was read.
                g.copyGroups(chnl.CtrlGear.getDeviceGroups(g.ShortAddress));
                g.Scenes = chnl.CtrlGear.getDeviceAllSceneLevels(g.ShortAddress);
            }
            // The notification is raised on the UI thread with this control as its source, so
            // listeners that skip their own events, such as DALI102Controls, still react.
            Invoke(new Action(() =>
            {
                NotifierManager.notifyAttributeChanges(this, gateway, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED, 0);
            }));
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (gateway == null || chnl == null) return;
            if (MessageBox.Show(suplTexts["msgK02"], suplTexts["msgK03"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DaemonBackAccessManager.startProcessWaitForm(uploadData, null, gateway, chnl);
        }

        /// <summary>
        /// Parameter1 is the gateway and Parameter2 the channel, as the channel uploads take them.
        /// </summary>
        public void uploadData(ProcessingMessage pm)
        {
            // Groups are uploaded before scenes, and a cancel after the group upload skips the
            // scenes.
            ChannelMultiAccess.GearUploadGroups(pm);
            if (pm.isCancel()) return;
            ChannelMultiAccess.GearUploadScenes(pm);
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102ScenesEditor");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI102ScenesEditor");
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DataGridView grid;
        private Panel panel1;
        private Button btnLoad;
        private Button btnUpload;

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
            this.grid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.TabIndex = 0;
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoad);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 44);
            this.panel1.TabIndex = 1;
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(6, 6);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(180, 32);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load Groups && Scenes";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Location = new System.Drawing.Point(192, 6);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(180, 32);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload Groups && Scenes";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // DALI102ScenesEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI102ScenesEditor";
            this.Size = new System.Drawing.Size(726, 658);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
