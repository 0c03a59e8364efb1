/*
 * A WinForms user control that edits a gateway's smart scenes and their triggers as a tree with a
 * root node, one node per scene and one child node per trigger. A tab pane edits whichever item is
 * selected. setAccessDevice must run before any download or upload: it binds this control's scene
 * and trigger lists to the gateway cache and stores the access layer that every worker method
 * calls. Each tree node's Tag refers to an object in those lists, so the change handlers edit the
 * list objects directly, while stopHandleEvents blocks those writes during programmatic fills.
 * Download paths read the device into the lists and rebuild the tree; upload paths write list
 * contents back through DaemonBackAccessManager.startProcessWaitForm workers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.implement;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;
using mivanor.jalrevo.implement.v3old.dscompiler;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.configurator.util;

namespace com.zalderel.tool.configurator.servers
{
    public partial class LORBETOR3SmartEngineScenes : UserControl, LanguagChangable
    {
        /// <summary>
        /// Both lists start empty, so handlers can run before setAccessDevice. setAccessDevice then
        /// assigns the gateway cache's own list instances to these fields, so every Add, Remove,
        /// Clear or index assignment made later in this class changes the cache as well.
        /// </summary>
        private List<LORBETOR3SmartScene> SmartScenes = new List<LORBETOR3SmartScene>();
        private List<LORBETOR3Trigger> SmartTriggers = new List<LORBETOR3Trigger>();

        /// <summary>
        /// Holds the device's active-trigger buffer as read by loadBasic and button18_Click, null
        /// slots included, because AddRange copies the whole array.
        /// </summary>
        private List<LORBETOR3Trigger> ActiveTriggers = new List<LORBETOR3Trigger>();

        private MivanorConfiguration configFile;
        private MivanorGateway gateway;
        private MivanorV3AccessImp lorbetor3Imp;

        private String defaultDir = null;
        /// <summary>
        /// Set to true around code that fills controls from the model. Most change handlers return
        /// early while it is set, so values written into combos, text boxes and check boxes are not
        /// copied back into the selected scene or trigger.
        /// </summary>
        private bool stopHandleEvents = false;

        /// <summary>
        /// Default English texts looked up by key throughout the class. changeLanguageTextAtPost
        /// passes this dictionary to ToolDisplayLanguage.roundDisplayTextOfSets under the same
        /// section name. msgK01 carries a %1% placeholder that the constructor replaces with the
        /// variable index, and msgK02 is the ANY entry placed first in every selection combo.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string>
        { { "msgK01", "Var. #%1%:" },
          { "msgK02", "ANY" },
          { "msgK03", "Device #" },
          { "msgK04", "Group #" },
          { "msgK05", "Inst #" },
          { "msgK06", "Inst Group #" },
          { "msgK07", "Inst Type #" },
          { "msgK08", "Available Smart Scenes" },
          { "msgK09", "Smart Scene #" },
          { "msgK10", "Please Click on Upload All update Smart Scene caches." },
          { "msgK11", "Upload failed, error Line: " },
          { "msgK12", "Text File (*.txt)|*.txt|All Files (*.*)|*.*" },
          { "msgK13", "You are about to upload all Smart Scenes and its triggers.\r\nPlease, select Yes to continue." },
          { "msgK14", "Upload all Smart Scenes and Triggers" },
          { "msgK15", "You are about to upload all Smart Triggers.\r\nPlease, select Yes to continue." },
          { "msgK16", "Upload all Smart Triggers" },
          { "msgK17", "Do you want to execute this thread now?\r\nPlease, select Yes to continue." },
          { "msgK18", "Execute Thread" },
          { "msgK19", "Do you want to upload the thread's new codes?\r\nPlease, select Yes to continue." },
          { "msgK20", "Upload Thread's new codes" },
          { "msgK21", "Do you want to stop the current thread?\r\nPlease, select Yes to continue." },
          { "msgK22", "Stop Active Thread" },
          { "msgK23", "Do you want to delete the selected thread?\r\nPlease, select Yes to continue." },
          { "msgK24", "Delete Thread" },
        };

        /// <summary>
        /// Sixty-four caption/text-box pairs built in code for the Default Values tab, one per
        /// default local variable of a scene. Index i in both arrays belongs to variable i, and
        /// reorderDisplay positions the pairs as a grid.
        /// </summary>
        private Label[] ssTitle = new Label[64];
        private TextBox[] ssdflv32Vars = new TextBox[64];

        public LORBETOR3SmartEngineScenes()
        {
            InitializeComponent();
            // Runs right after InitializeComponent and before the combos are filled, so the ANY
            // entries and variable captions below already use the text that roundDisplayTextOfSets
            // placed in suplTexts.
            changeLanguageTextAtPost();

            // The time group box is moved onto the DALI group box, so both occupy the same area.
            // tgType_SelectedIndexChanged and updateTriggerView show at most one of them for a
            // given trigger type.
            gbTTMTgr.Location = gbDLTGR.Location;
            gpTrCnf.Visible = false;
            gbDLTGR.Visible = false;
            gbTTMTgr.Visible = false;

            // days
            tgDay.Items.Clear();
            // Index 0 is ANY and indexes 1 to 31 hold the day numbers themselves, so
            // tgDay.SelectedIndex equals the Day value written by tgDay_SelectedIndexChanged. For
            // example, picking "15" gives index 15 and Day 15.
            tgDay.Items.Add(suplTexts["msgK02"]);
            for (int d = 1; d < 32; d++)
            {
                tgDay.Items.Add(d.ToString());
            }
            // minutes
            tgMinute.Items.Clear();
            // Unlike the day list, minute n sits at index n + 1 because 0 to 59 are all valid
            // values, so the handler and updateTriggerView shift by one. Minute 30 is index 31.
            tgMinute.Items.Add(suplTexts["msgK02"]);
            for (int d = 0; d < 60; d++)
            {
                tgMinute.Items.Add(d.ToString());
            }
            // Seconds use the same layout as minutes: index 0 is ANY and second n is at index n +
            // 1.
            tgSecond.Items.Clear();
            tgSecond.Items.Add(suplTexts["msgK02"]);
            for (int d = 0; d < 60; d++)
            {
                tgSecond.Items.Add(d.ToString());
            }

            // Initial positions are copied from the scene tab's controls. tOfX is the row pitch
            // between the ID and Name rows, 58 - 27 = 31 pixels with the designer values.
            // reorderDisplay later recomputes every position from panel1's width, so these first
            // positions only hold until it runs.
            int tLeft = lbSScID.Left;
            int tWidth = lbSScID.Width;
            int tTop = lbSScID.Top;
            int tOfX = lbSName.Top - lbSScID.Top;
            int vLeft = ssID.Left;
            int vTop = ssID.Top;
            int vWidth = textBox1.Width;
            for (int i = 0; i < ssdflv32Vars.Length; i++)
            {
                Label lb = new Label();
                lb.Location = new System.Drawing.Point(tLeft, tTop + i * tOfX);
                lb.AutoSize = false;
                // For i = 5 the caption becomes "Var. #5:" with the default text.
                lb.Text = suplTexts["msgK01"].Replace("%1%", i.ToString());
                lb.Width = tWidth;
                lb.Height = lbSScID.Height;
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                ssTitle[i] = lb;
                this.panel1.Controls.Add(lb);

                ssdflv32Vars[i] = new TextBox();
                ssdflv32Vars[i].Location = new System.Drawing.Point(vLeft, vTop + i * tOfX);
                ssdflv32Vars[i].Visible = true;
                ssdflv32Vars[i].Width = vWidth;
                // The boxed index in Tag is what dfTxtChange32 reads to know which
                // DefaultLocalVariables slot a text box edits.
                ssdflv32Vars[i].Tag = i;
                // The hidden textBox1 acts only as a template: its width, colour and border style
                // are copied to every generated box.
                ssdflv32Vars[i].BackColor = textBox1.BackColor;
                ssdflv32Vars[i].BorderStyle = textBox1.BorderStyle;
                ssdflv32Vars[i].TextChanged += new EventHandler(dfTxtChange32);
                this.panel1.Controls.Add(ssdflv32Vars[i]);
            }
            
            // clear all tabs
            tabControl1.TabPages.Clear();
        }

        /// <summary>
        /// Applies translated texts to the control tree, to the suplTexts table and to the context
        /// menu. It is part of the LanguagChangable interface the class implements, and the
        /// constructor calls it once.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINEV3SmartScenes");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "SMENGINEV3SmartScenes");
            ToolDisplayLanguage.roundDisplayTextByName(popupItems, "SMENGINEV3SmartScenes");
        }

        /// <summary>
        /// Copies one edited default-variable text box into the selected scene's
        /// DefaultLocalVariables. It gives up silently when events are suppressed, when the
        /// selected node is not a scene, when the sender has no int Tag, when the text does not
        /// parse, or when the index lies outside the scene's array.
        /// </summary>
        private void dfTxtChange32(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            Object sel = tgList.SelectedNode.Tag;
            if (!(sel is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene att = (LORBETOR3SmartScene)sel;
            Control ctl = (Control)sender;
            if (!(ctl.Tag is int))
            {
                return;
            }
            long v = 0;
            // long.TryParse rejects the "0x" prefix, so text written in hex mode, such as
            // "0x000000FF", leaves the variable unchanged. Only decimal input is written back.
            if (!long.TryParse(ctl.Text, out v))
            {
                return;
            }
            int idx = (int)ctl.Tag;
            if ((idx >= 0) && (idx < att.DefaultLocalVariables.Length))
            {
                // The long is narrowed to uint. In the default unchecked context, a negative entry
                // such as -1 is stored as 4294967295.
                att.DefaultLocalVariables[idx] = (uint)v;
            }
        }

        /// <summary>
        /// Binds the control to a gateway. The AccessLayer is cast to MivanorV3AccessImp, which
        /// holds the scene and trigger API used by all workers, and the cache's scene and trigger
        /// lists replace this control's fields.
        /// </summary>
        public void setAccessDevice(MivanorConfiguration cfil, MivanorGateway daligateway)
        {
            configFile = cfil;
            gateway = daligateway;
            lorbetor3Imp = (MivanorV3AccessImp)gateway.AccessLayer;
            SmartScenes = gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes;
            SmartTriggers = gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartTriggers;
            // Grid layout is recomputed before the tree is filled. The tree fill runs under
            // stopHandleEvents so no handler writes back while nodes are created.
            reorderDisplay();
            stopHandleEvents = true;
            try
            {
                updateList();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Returns the triggers whose DynamicSceneID equals the scene's SceneID, in SmartTriggers
        /// order. A scene with none returns an empty list. The result is correct only if SceneID
        /// already matches the scene's list position, which updateList sets before calling it.
        /// </summary>
        public List<LORBETOR3Trigger> getAssociatedTriggers(LORBETOR3SmartScene ss)
        {
            List<LORBETOR3Trigger> r = new List<LORBETOR3Trigger>();
            for (int i = 0; i < SmartTriggers.Count; i++)
            {
                if (SmartTriggers[i].DynamicSceneID == ss.SceneID)
                {
                    r.Add(SmartTriggers[i]);
                }
            }
            return r;
        }

        /// <summary>
        /// Brings the tree in line with SmartScenes and SmartTriggers while reusing existing nodes
        /// where it can, so only the root node is ever recreated. Node i under the root always
        /// belongs to SmartScenes[i], and each scene's child j belongs to the j-th associated
        /// trigger. Surplus nodes are removed from the end.
        /// </summary>
        public void updateList()
        {
            tgList.BeginUpdate();
            tgList.SuspendLayout();
            bool doExpand = false;
            // The root is recreated only when the tree does not hold exactly one top node, for
            // example on the first call. In that case all nodes are rebuilt and expanded;
            // otherwise the current expansion state is kept.
            if (tgList.Nodes.Count != 1)
            {
                tgList.Nodes.Clear();
                tgList.Nodes.Add(suplTexts["msgK08"]);
                doExpand = true;
            }
            TreeNode rot = tgList.Nodes[0];
            for (int i = 0; i < SmartScenes.Count; i++)
            {
                // SceneID is overwritten with the list position on every call. Deleting or adding
                // scenes therefore renumbers them, and ssName_TextChanged relies on a node's Index
                // equalling this position.
                SmartScenes[i].SceneID = (uint)i;
                // A scene named "Lobby" at position 2 shows "#2 - Lobby". An unnamed one shows "#2
                // - Smart Scene #2" with the default msgK09 text.
                string ss2 = "#" + i.ToString() + " - " + (((SmartScenes[i].DisplayName == "") ? (suplTexts["msgK09"] + i.ToString()) : (SmartScenes[i].DisplayName)));
                TreeNode ss;
                if (i < rot.Nodes.Count)
                {
                    ss = rot.Nodes[i];
                    ss.Text = ss2;
                }
                else
                {
                    ss = rot.Nodes.Add(ss2);
                }
                ss.Tag = SmartScenes[i];
                // A trigger's label number is its position j among this scene's triggers, not its
                // TriggerID. Two scenes can therefore both show a "#0" child.
                List<LORBETOR3Trigger> s = getAssociatedTriggers(SmartScenes[i]);
                for (int j = 0; j < s.Count; j++)
                {
                    string tg2 = "#" + j.ToString() + " - " + (s[j].DisplayName);
                    if (j < ss.Nodes.Count)
                    {
                        ss.Nodes[j].Text = tg2;
                    }
                    else
                    {
                        ss.Nodes.Add(tg2);
                    }
                    ss.Nodes[j].Tag = s[j];
                }
                // Removes trailing child nodes when the scene now has fewer triggers than nodes,
                // for example after a trigger was deleted.
                while (ss.Nodes.Count > s.Count)
                {
                    ss.Nodes.RemoveAt(ss.Nodes.Count - 1);
                }
            }
            while (rot.Nodes.Count > SmartScenes.Count)
            {
                rot.Nodes.RemoveAt(rot.Nodes.Count - 1);
            }
            if (doExpand)
            {
                tgList.ExpandAll();
            }
            tgList.ResumeLayout();
            tgList.EndUpdate();
        }

        /// <summary>
        /// Lays the 64 caption/box pairs out as a grid sized to panel1's current width. It runs
        /// from setAccessDevice and from timer1_Tick after a resize.
        /// </summary>
        public void reorderDisplay()
        {
            panel1.SuspendLayout();
            int tLeft = lbSScID.Left;
            int vLeft = ssID.Left;
            int tTop = lbSScID.Top;
            int vTop = ssID.Top;
            // Column pitch is the box's left offset plus textBox1's width plus the horizontal
            // margins. With ssID at Left 120, textBox1 180 wide and 3-pixel margins, opX is 306.
            // Row pitch is the box height plus twice the vertical margins: 23 + 12 = 35.
            int opX = ssID.Left + textBox1.Width + ssID.Margin.Left + ssID.Margin.Right;
            int opY = ssID.Height + (ssID.Margin.Top + ssID.Margin.Bottom) * 2;
            // Columns that fit the panel. With the figures above, a 599-wide panel gives (599 - 6)
            // / 306 = 1 column, and a 700-wide one gives 2. At least one column is kept so the
            // division and modulo below stay valid.
            int rN = (panel1.Width - (ssID.Margin.Left + ssID.Margin.Right)) / opX;
            if (rN <= 0)
            {
                rN = 1;
            }
            // Pair i goes to column i % rN and row i / rN. With rN = 2, pair 5 lands in column 1,
            // row 2.
            for (int i = 0; i < ssTitle.Length; i++)
            {
                ssTitle[i].Left = tLeft + (i % rN) * opX;
                ssTitle[i].Top = tTop + (i / rN) * opY;
                ssdflv32Vars[i].Left = vLeft + (i % rN) * opX;
                ssdflv32Vars[i].Top = vTop + (i / rN) * opY;
            }
            panel1.ResumeLayout();
        }

        /// <summary>
        /// Leaves only ANY in both the unit and instance combos.
        /// </summary>
        private void changeUnitTo1Bytes()
        {
            tgdUintID.Items.Clear();
            tgdUintID.Items.Add(suplTexts["msgK02"]);
            tgdInstID.Items.Clear();
            tgdInstID.Items.Add(suplTexts["msgK02"]);
        }

        /// <summary>
        /// Fills the unit combo for a trigger that matches 2-byte commands: ANY, then 64 device
        /// entries, then 16 group entries. tgdUintID_SelectedIndexChanged and updateTriggerView
        /// rely on this order. The method returns without touching the lists when the selection is
        /// not a trigger or no gateway is bound.
        /// </summary>
        private void changeUnitTo2Bytes()
        {
            TreeNode tn = tgList.SelectedNode;
            Object sel = tn.Tag;
            TreeNode pn = tn.Parent;
            Object pa = (pn == null) ? null : pn.Tag;
            TreeNode ppn = (pn == null) ? null : pn.Parent;
            Object ppa = (ppn == null) ? null : ppn.Tag;
            if (!(sel is LORBETOR3Trigger))
            {
                return;
            }
            if (gateway == null)
            {
                return;
            }
            tgdUintID.Items.Clear();
            tgdUintID.Items.Add(suplTexts["msgK02"]);
            // The channel combo puts "Any Channel" at index 0, so ch is -1 for any channel and 0
            // to 3 for channels 0 to 3.
            int ch = tgdChannel.SelectedIndex - 1;
            if (ch < 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    tgdUintID.Items.Add(suplTexts["msgK03"] + i.ToString());
                }
                for (int i = 0; i < 16; i++)
                {
                    tgdUintID.Items.Add(suplTexts["msgK04"] + i.ToString());
                }
            }
            else
            {
                // With a concrete channel, each entry is labelled with the name cached for that
                // channel's gear or gear group, for example "Device #3 - (Corridor)".
                for (int i = 0; i < 64; i++)
                {
                    tgdUintID.Items.Add(suplTexts["msgK03"] + i.ToString() + " - (" + gateway.Channels[ch].Cache.Gears[i].DisplayName + ")");
                }
                for (int i = 0; i < 16; i++)
                {
                    tgdUintID.Items.Add(suplTexts["msgK04"] + i.ToString() + " - (" + gateway.Channels[ch].Cache.GearGroups[i].DisplayName + ")");
                }
            }
            tgdInstID.Items.Clear();
            tgdInstID.Items.Add(suplTexts["msgK02"]);
        }

        /// <summary>
        /// Fills the combos for 3-byte commands. The unit list is ANY, 64 devices and 32 groups, 97
        /// items in all. The instance list is ANY, then 32 instance numbers, 32 instance groups and
        /// 32 instance types. tgdInstID_SelectedIndexChanged and updateTriggerView map indexes with
        /// these same block boundaries.
        /// </summary>
        private void changeUnitTo3ByteCMD()
        {
            tgdUintID.Items.Clear();
            tgdUintID.Items.Add(suplTexts["msgK02"]);
            tgdInstID.Items.Clear();
            tgdInstID.Items.Add(suplTexts["msgK02"]);
            int ch = tgdChannel.SelectedIndex;
            for (int i = 0; i < 64; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK03"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK04"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdInstID.Items.Add(suplTexts["msgK05"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdInstID.Items.Add(suplTexts["msgK06"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdInstID.Items.Add(suplTexts["msgK07"] + i.ToString());
            }
        }

        /// <summary>
        /// Fills the combos for 3-byte events. The unit list is ANY, 64 devices, 32 groups, 32
        /// instance groups and 32 instance types, which places the blocks at indexes 1–64, 65–96,
        /// 97–128 and 129–160. The instance list is ANY, 32 instance numbers and 32 instance types.
        /// </summary>
        private void changeUnitTo3BytesEvt()
        {
            tgdUintID.Items.Clear();
            tgdUintID.Items.Add(suplTexts["msgK02"]);
            tgdInstID.Items.Clear();
            tgdInstID.Items.Add(suplTexts["msgK02"]);
            int ch = tgdChannel.SelectedIndex;
            for (int i = 0; i < 64; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK03"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK04"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK06"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdUintID.Items.Add(suplTexts["msgK07"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdInstID.Items.Add(suplTexts["msgK05"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                tgdInstID.Items.Add(suplTexts["msgK07"] + i.ToString());
            }
        }

        /// <summary>
        /// Downloads triggers, the active-trigger buffer and all scenes, including their compiled
        /// code, from the device into the shared lists. Display names are not read from the device;
        /// they are carried over from the existing entries at the same index. Returns false on an
        /// implausible trigger count or on any missing scene.
        /// </summary>
        public bool loadBasic()
        {
            uint nTrigger = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getMaxTriggerSize();
            // A reported size above 10000 ends the download before any list is touched.
            if (nTrigger > 10000)
            {
                return false;
            }
            LORBETOR3Trigger[] tglist = new LORBETOR3Trigger[nTrigger];
            for (uint i = 0; i < tglist.Length; i++)
            {
                tglist[i] = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getTrigger(i);
                if (tglist[i] != null)
                {
                    if (i < SmartTriggers.Count)
                    {
                        // Names are matched by slot index i. A slot whose trigger comes back null
                        // keeps no entry, so the later triggers shift down when added below.
                        tglist[i].DisplayName = SmartTriggers[(int)i].DisplayName;
                    }
                }
            }
            // Clear and Add keep the same List instance, which setAccessDevice took from the
            // gateway cache, so the cache sees the downloaded data as well.
            SmartTriggers.Clear();
            // Clear and Add keep the same list instance, which is the gateway cache's list, so the
            // cache sees the downloaded triggers as well. Null slots are dropped.
            foreach (LORBETOR3Trigger dtg in tglist)
            {
                if (dtg != null)
                {
                    SmartTriggers.Add(dtg);
                }
            }

            // The active buffer is copied whole, null entries included.
            nTrigger = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getActiveBufferSize();
            tglist = new LORBETOR3Trigger[nTrigger];
            for (uint i = 0; i < tglist.Length; i++)
            {
                tglist[i] = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getActiveTrigger(i);
            }
            ActiveTriggers.Clear();
            ActiveTriggers.AddRange(tglist);

            // Scenes are read slot by slot. Each one gets SceneID equal to its slot, the old
            // display name at that index (or an empty name), and its code read into a
            // MemoryStream.
            uint nSS = lorbetor3Imp.lorbetor3Imp.SmartScene.getMaxSmartSceneSize();
            LORBETOR3SmartScene[] sslist = new LORBETOR3SmartScene[nSS];
            for (uint i = 0; i < nSS; i++)
            {
                sslist[i] = lorbetor3Imp.lorbetor3Imp.SmartScene.getFullData(i);
                if (sslist[i] == null)
                {
                    // A null scene returns false after SmartTriggers and ActiveTriggers have
                    // already been replaced, while SmartScenes stays as it was.
                    return false;
                }
                if (i < SmartScenes.Count)
                {
                    sslist[i].DisplayName = SmartScenes[(int)i].DisplayName;
                }
                else
                {
                    sslist[i].DisplayName = "";
                }
                sslist[i].SceneID = i;
                MemoryStream ms = new MemoryStream();
                lorbetor3Imp.lorbetor3Imp.SmartScene.readWholeContentToStream(i, ms);
                sslist[i].Codes = ms.ToArray();
            }
            // The scene list is replaced only after every slot was read, again keeping the same
            // list instance.
            SmartScenes.Clear();
            SmartScenes.AddRange(sslist);
            return true;
        }

        /// <summary>
        /// The Download All button. It passes loadSmartScenes as the work step and
        /// updateSmartSceneView as the follow-up to startProcessWaitForm. loadBasic's true/false
        /// result is not checked on this path.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadSmartScenes, updateSmartSceneView, null, null, null);
        }

        private void loadSmartScenes(ProcessingMessage pm)
        {
            DateTime s = DateTime.Now;
            loadBasic();
            // Sleeps 200 ms when the Milliseconds component of the elapsed time is below 300. The
            // other worker methods in this class end the same way.
            if ((DateTime.Now - s).Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Rebuilds and fully expands the tree from the freshly loaded lists while events are
        /// suppressed. It then calls tgList_AfterSelect directly, after the flag is cleared, so the
        /// editor pane reloads from whatever objects the selected node's Tag now refers to.
        /// </summary>
        private void updateSmartSceneView()
        {
            stopHandleEvents = true;
            try
            {
                updateList();
                tgList.ExpandAll();
            }
            finally
            {
                stopHandleEvents = false;
            }
            tgList_AfterSelect(null, null);
        }

        /// <summary>
        /// Changes a trigger's type by building an object of the matching subclass (index 0 NONE, 1
        /// Immediately, 2 Timer/Clock, 3 DALI Event). The new object replaces the old one at the
        /// same index in SmartTriggers and in the node's Tag. The handler does not check
        /// stopHandleEvents, so it also runs when updateTriggerView changes tgType.SelectedIndex.
        /// </summary>
        private void tgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbDLTGR.Visible = false;
            gbTTMTgr.Visible = false;
            Object sel = tgList.SelectedNode.Tag;
            if (!(sel is LORBETOR3Trigger))
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)sel;
            int n = SmartTriggers.IndexOf(tg);
            if (n < 0)
            {
                return;
            }
            // The old trigger is serialised into a 256-byte buffer and the new object is loaded
            // from it, so shared binary fields carry over. TriggerID, DynamicSceneID and
            // DisplayName are then copied explicitly.
            byte[] tgb = new byte[256];
            tg.CopyToChars(tgb, 0);
            if (tgType.SelectedIndex == 1)
            {
                LORBETOR3Trigger tg2 = new LORBETOR3TriggerImmediately();
                tg2.CopyFromChars(tgb, 0);
                tg2.TriggerID = tg.TriggerID;
                tg2.DynamicSceneID = tg.DynamicSceneID;
                tg2.DisplayName = tg.DisplayName;
                tg = tg2;
            }
            else if (tgType.SelectedIndex == 2)
            {
                LORBETOR3Trigger tg2 = new LORBETOR3TriggerTimer();
                tg2.CopyFromChars(tgb, 0);
                tg2.TriggerID = tg.TriggerID;
                tg2.DynamicSceneID = tg.DynamicSceneID;
                tg2.DisplayName = tg.DisplayName;
                tg = tg2;
                gbTTMTgr.Visible = true;
            }
            else if (tgType.SelectedIndex == 3)
            {
                LORBETOR3Trigger tg2 = new LORBETOR3TriggerDALICMD();
                tg2.CopyFromChars(tgb, 0);
                tg2.TriggerID = tg.TriggerID;
                tg2.DynamicSceneID = tg.DynamicSceneID;
                tg2.DisplayName = tg.DisplayName;
                tg = tg2;
                gbDLTGR.Visible = true;
            }
            else
            {
                LORBETOR3Trigger tg2 = new LORBETOR3Trigger();
                tg2.CopyFromChars(tgb, 0);
                tg2.TriggerID = tg.TriggerID;
                tg2.DynamicSceneID = tg.DynamicSceneID;
                tg2.DisplayName = tg.DisplayName;
                tg = tg2;
            }
            // Both references must be updated. Later handlers read the node's Tag, while the
            // upload workers read SmartTriggers; updating only one would make them edit or send
            // different objects.
            SmartTriggers[n] = tg;
            tgList.SelectedNode.Tag = tg;
            updateTriggerView(tg);
        }

        /// <summary>
        /// Month index equals the month number, and 0 stands for ANY, so "Mar (3)" at index 3
        /// stores Month 3.
        /// </summary>
        private void tgMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                ((LORBETOR3TriggerTimer)tg).Month = (byte)tgMonth.SelectedIndex;
            }
        }

        /// <summary>
        /// Day holds either a day of month (1–31) or, when 128 or more, a weekday, so choosing a
        /// day and choosing a weekday exclude each other. Picking a day stores it and resets the
        /// week combo to ANY. That raises tgWeek_SelectedIndexChanged, which leaves Day alone
        /// because tgDay is then above 0.
        /// </summary>
        private void tgDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                if (tgDay.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerTimer)tg).Day = (byte)tgDay.SelectedIndex;
                    tgWeek.SelectedIndex = 0;
                }
                else
                {
                    // Selecting ANY clears Day to 0 only when no weekday is chosen. Otherwise the
                    // weekday value already in Day is kept.
                    if (tgWeek.SelectedIndex <= 0)
                    {
                        ((LORBETOR3TriggerTimer)tg).Day = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Weekday index k is stored as Day = k - 1 + 128. "Wed (3)" at index 3 gives 130 and "Sun
        /// (0/7)" at index 7 gives 134, which is the 128–134 range that updateTriggerView reads
        /// back.
        /// </summary>
        private void tgWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                // Choosing a weekday resets the day combo to ANY. The resulting
                // tgDay_SelectedIndexChanged sees index 0 and a week above 0, so the weekday code
                // just stored is kept.
                if (tgWeek.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerTimer)tg).Day = (byte)(tgWeek.SelectedIndex - 1 + 128);
                    tgDay.SelectedIndex = 0;
                }
                else
                {
                    if (tgDay.SelectedIndex <= 0)
                    {
                        ((LORBETOR3TriggerTimer)tg).Day = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Hour combo index k means hour k - 1. "13 (1 pm)" at index 14 stores Hour 13, and ANY
        /// stores 255, which updateTriggerView maps back to ANY because it is 24 or more.
        /// </summary>
        private void tgHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                if (tgHour.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerTimer)tg).Hour = (byte)(tgHour.SelectedIndex - 1);
                }
                else
                {
                    ((LORBETOR3TriggerTimer)tg).Hour = 255;
                }
            }
        }

        /// <summary>
        /// Same offset as the hour combo: index k stores minute k - 1, and ANY stores 255.
        /// </summary>
        private void tgMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                if (tgMinute.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerTimer)tg).Minute = (byte)(tgMinute.SelectedIndex - 1);
                }
                else
                {
                    ((LORBETOR3TriggerTimer)tg).Minute = 255;
                }
            }
        }

        /// <summary>
        /// Same offset again: index k stores second k - 1, and ANY stores 255.
        /// </summary>
        private void tgSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerTimer)
            {
                if (tgSecond.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerTimer)tg).Second = (byte)(tgSecond.SelectedIndex - 1);
                }
                else
                {
                    ((LORBETOR3TriggerTimer)tg).Second = 255;
                }
            }
        }

        /// <summary>
        /// Renames the selected trigger and refreshes its node label at once. The label number is
        /// the node's position among its siblings, matching how updateList numbers triggers.
        /// </summary>
        private void tgDName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            ((LORBETOR3Trigger)tgList.SelectedNode.Tag).DisplayName = tgDName.Text;
            int n = tgList.SelectedNode.Index;
            string ss2 = "#" + n.ToString() + " - " + (((LORBETOR3Trigger)tgList.SelectedNode.Tag).DisplayName);
            tgList.SelectedNode.Text = ss2;
        }

        /// <summary>
        /// Copies the Enabled check box into the selected trigger through setEnabled. Scene nodes
        /// are ignored by the type check.
        /// </summary>
        private void tgEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            ((LORBETOR3Trigger)tgList.SelectedNode.Tag).setEnabled(lbTEnable.Checked);
        }

        /// <summary>
        /// Copies the Multiple Run check box into the selected trigger through setMultipleRun.
        /// </summary>
        private void tgMultiple_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            ((LORBETOR3Trigger)tgList.SelectedNode.Tag).setMultipleRun(lbTMplRun.Checked);
        }

        /// <summary>
        /// Copies the Force Always Run check box into the selected trigger through
        /// setForceAlwaysRun.
        /// </summary>
        private void tgAlways_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            ((LORBETOR3Trigger)tgList.SelectedNode.Tag).setForceAlwaysRun(lbTFcAlRun.Checked);
        }

        /// <summary>
        /// Shows one trigger: the common fields first, then the fields of its subclass. The method
        /// is not wrapped in stopHandleEvents as a whole, so most SelectedIndex assignments below
        /// raise their change handlers, which write the same values back into the selected trigger.
        /// Only the DALI flag check boxes are filled with events suppressed.
        /// </summary>
        private void updateTriggerView(LORBETOR3Trigger tgr)
        {
            tgDName.Text = tgr.DisplayName;
            // A Type value outside the four combo entries shows as NONE. Changing the index here
            // raises tgType_SelectedIndexChanged, which rebuilds the trigger as the matching
            // subclass and calls this method again for the new object.
            if (tgType.Items.Count > tgr.Type)
            {
                tgType.SelectedIndex = (int)tgr.Type;
            }
            else
            {
                tgType.SelectedIndex = 0;
            }
            lbTEnable.Checked = tgr.isEnabled();
            lbTMplRun.Checked = tgr.isMultipleRun();
            lbTFcAlRun.Checked = tgr.isForceAlwaysRun();
            gpTrCnf.Visible = true;
            if (tgr is LORBETOR3TriggerImmediately)
            {
                return;
            }
            if (tgr is LORBETOR3TriggerTimer)
            {
                LORBETOR3TriggerTimer trt = (LORBETOR3TriggerTimer)tgr;
                // Out-of-range values show as ANY: a Month above 12 gives index 0, and so does a
                // Day above 31. A weekday code such as 130 therefore leaves the day combo on ANY.
                if (trt.Month > 12)
                {
                    tgMonth.SelectedIndex = 0;
                }
                else
                {
                    tgMonth.SelectedIndex = trt.Month;
                }
                if (trt.Day > 31)
                {
                    tgDay.SelectedIndex = 0;
                }
                else
                {
                    tgDay.SelectedIndex = trt.Day;
                }
                // Weekday codes 128 to 134 select week indexes 1 to 7. For example, 130 selects
                // index 3, "Wed (3)".
                if ((trt.Day >= 128) && (trt.Day <= 134))
                {
                    tgWeek.SelectedIndex = (trt.Day - 128 + 1);
                }
                else
                {
                    tgWeek.SelectedIndex = 0;
                }
                // Hour, minute and second values stored as 255 for ANY, or any other out-of-range
                // value, select index 0. A valid value v selects index v + 1.
                if (trt.Hour >= 24)
                {
                    tgHour.SelectedIndex = 0;
                }
                else
                {
                    tgHour.SelectedIndex = trt.Hour + 1;
                }
                if (trt.Minute >= 60)
                {
                    tgMinute.SelectedIndex = 0;
                }
                else
                {
                    tgMinute.SelectedIndex = trt.Minute + 1;
                }
                if (trt.Second >= 60)
                {
                    tgSecond.SelectedIndex = 0;
                }
                else
                {
                    tgSecond.SelectedIndex = trt.Second + 1;
                }
                // label25 shows the trigger's NextTriggerDateTime in a sortable yyyy-MM-dd
                // HH:mm:ss form, although the designer keeps it hidden.
                gbTTMTgr.Visible = true;
                label25.Text = "";
                label25.Text = trt.NextTriggerDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                return;
            }
            if (tgr is LORBETOR3TriggerDALICMD)
            {
                LORBETOR3TriggerDALICMD tgr2 = (LORBETOR3TriggerDALICMD)tgr;
                // Server combo index 0 is local and 1 is any, matching
                // tgdServer_SelectedIndexChanged. Other IDs are shown only when the combo has an
                // entry at ServerID + 2; otherwise the previous selection stays.
                if (tgr2.ServerID == LORBETOR3TriggerDALICMD.ANY_SERVER)
                {
                    tgdServer.SelectedIndex = 1;
                }
                else if (tgr2.ServerID == LORBETOR3TriggerDALICMD.LOCAL_SERVER)
                {
                    tgdServer.SelectedIndex = 0;
                }
                else if(tgdServer.Items.Count > (tgr2.ServerID + 2))
                {
                    tgdServer.SelectedIndex = tgr2.ServerID + 2;
                }
                // With the five channel entries, ChannelID 0 to 3 selects index ChannelID + 1. Any
                // other value is rewritten in the trigger to ANY_CHANNEL, so simply viewing a
                // trigger can change it.
                if (tgr2.ChannelID < (tgdChannel.Items.Count - 1))
                {
                    tgdChannel.SelectedIndex = tgr2.ChannelID + 1;
                }
                else
                {
                    tgr2.ChannelID = LORBETOR3TriggerDALICMD.ANY_CHANNEL;
                    tgdChannel.SelectedIndex = 0;
                }
                // The flag check boxes are filled with events suppressed. Their handlers also
                // reset the device and instance IDs to ANY, which would otherwise erase the stored
                // IDs every time a trigger is shown.
                bool prevStop = stopHandleEvents;
                stopHandleEvents = true;
                tgdReceived.Checked = tgr2.isOnReceivingEvent();
                tgdSent.Checked = tgr2.isOnSendingEvent();
                tgd1Byte.Checked = tgr2.isOn1Byte();
                tgd2Byte.Checked = tgr2.isOn2Byte();
                tgd3ByteCMD.Checked = tgr2.isOn3ByteCMD();
                tgd3ByteEvt.Checked = tgr2.isOn3ByteEvent();
                tgdCollision.Checked = tgr2.isOnError();
                stopHandleEvents = prevStop;
                
                // The 2-byte unit list is rebuilt before selecting, so its indexes match. UnitID
                // 0–63 is a device at index UnitID + 1, and 256–271 is a group: UnitID 260 gives
                // (260 & 15) + 1 + 64 = 69, "Group #4". Anything else shows ANY.
                if (tgr2.isOn2Byte())
                {
                    changeUnitTo2Bytes();
                    if (tgr2.UnitID < 64)
                    {
                        tgdUintID.SelectedIndex = tgr2.UnitID + 1;
                    }
                    else if ((tgr2.UnitID < 272) && (tgr2.UnitID >= 256))
                    {
                        tgdUintID.SelectedIndex = (tgr2.UnitID & 15) + 1 + 64;
                    }
                    else
                    {
                        tgdUintID.SelectedIndex = 0;
                    }
                }

                // For 3-byte commands, UnitID 256–287 selects the group block, for example 261
                // gives 5 + 65 = 70, "Group #5". Instance IDs 0–31, 256–287 and 512–543 select the
                // instance number, group and type blocks at offsets 1, 33 and 65.
                if (tgr2.isOn3ByteCMD())
                {
                    changeUnitTo3ByteCMD();

                    if (tgr2.UnitID < 64)
                    {
                        tgdUintID.SelectedIndex = tgr2.UnitID + 1;
                    }
                    else if ((tgr2.UnitID < 288) && (tgr2.UnitID >= 256))
                    {
                        tgdUintID.SelectedIndex = (tgr2.UnitID & 31) + 1 + 64;
                    }
                    else
                    {
                        tgdUintID.SelectedIndex = 0;
                    }
                    if (tgr2.InstanceID < 32)
                    {
                        tgdInstID.SelectedIndex = tgr2.InstanceID + 1;
                    }
                    else if ((tgr2.InstanceID < (32 + 256)) && (tgr2.InstanceID >= 256))
                    {
                        tgdInstID.SelectedIndex = (tgr2.InstanceID & 31) + 1 + 32;
                    }
                    else if ((tgr2.InstanceID < (288 + 256)) && (tgr2.InstanceID >= (512)))
                    {
                        tgdInstID.SelectedIndex = (tgr2.InstanceID & 31) + 1 + 32 + 32;
                    }
                    else
                    {
                        tgdInstID.SelectedIndex = 0;
                    }
                }

                // For 3-byte events, units 256–287 map to the group block at offset 65, 1792–1823
                // to the instance-group block at 97, and 1536–1567 to the instance-type block at
                // 129. For example, 1795 selects index 3 + 97 = 100, "Inst Group #3". Instance IDs
                // 0–31 and 512–543 map to offsets 1 and 33.
                if (tgr2.isOn3ByteEvent())
                {
                    changeUnitTo3BytesEvt();
                    if (tgr2.UnitID < 64)
                    {
                        tgdUintID.SelectedIndex = tgr2.UnitID + 1;
                    }
                    else if ((tgr2.UnitID < (32 + 256)) && (tgr2.UnitID >= 256))
                    {
                        tgdUintID.SelectedIndex = (tgr2.UnitID & 31) + 1 + 64;
                    }
                    else if ((tgr2.UnitID < 1824) && (tgr2.UnitID >= 1792))
                    {
                        tgdUintID.SelectedIndex = (tgr2.UnitID & 31) + 1 + 64 + 32;
                    }
                    else if ((tgr2.UnitID < 1568) && (tgr2.UnitID >= 1536))
                    {
                        tgdUintID.SelectedIndex = (tgr2.UnitID & 31) + 1 + 64 + 32 + 32;
                    }
                    else
                    {
                        tgdUintID.SelectedIndex = 0;
                    }
                    if (tgr2.InstanceID < 32)
                    {
                        tgdInstID.SelectedIndex = tgr2.InstanceID + 1;
                    }
                    else if ((tgr2.InstanceID < 544) && (tgr2.InstanceID >= 512))
                    {
                        tgdInstID.SelectedIndex = (tgr2.InstanceID & 31) + 1 + 32;
                    }
                    else
                    {
                        tgdInstID.SelectedIndex = 0;
                    }
                }

                gbDLTGR.Visible = true;
                return;
            }
        }

        /// <summary>
        /// Chooses the editor pane for the selected node. A trigger gets only the trigger tab, a
        /// scene gets the scene and default-values tabs, and the root node or no selection hides
        /// all tabs. Tabs are rebuilt only when the wrong set is showing, and focus returns to the
        /// tree afterwards.
        /// </summary>
        private void tgList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                tabControl1.TabPages.Clear();
                gpTrCnf.Visible = false;
                gbDLTGR.Visible = false;
                gbTTMTgr.Visible = false;
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                tabControl1.TabPages.Clear();
                gpTrCnf.Visible = false;
                gbDLTGR.Visible = false;
                gbTTMTgr.Visible = false;
                return;
            }
            Object t = tgList.SelectedNode.Tag;
            if (t is LORBETOR3Trigger)
            {
                tabControl1.SuspendLayout();
                // The constructor removes every tab page, so tabs exist only after this method
                // adds them.
                if ((tabControl1.TabPages.Count != 1) || (tabControl1.TabPages[0] != tabTrigger))
                {
                    tabControl1.TabPages.Clear();
                    tabControl1.TabPages.Add(tabTrigger);
                }
                LORBETOR3Trigger tgr = (LORBETOR3Trigger)t;
                updateTriggerView(tgr);
                tabControl1.ResumeLayout();
                tgList.Focus();
                return;
            }
            if (t is LORBETOR3SmartScene)
            {
                tabControl1.SuspendLayout();
                // A scene needs two tabs, so the set is rebuilt unless exactly two pages are
                // present with the scene tab first.
                if ((tabControl1.TabPages.Count != 2) || (tabControl1.TabPages[0] != tabScene))
                {
                    tabControl1.TabPages.Clear();
                    tabControl1.TabPages.Add(tabScene);
                    tabControl1.TabPages.Add(tabDefVal);
                }
                LORBETOR3SmartScene ss = (LORBETOR3SmartScene)t;                
                ssID.Text = ss.SceneID.ToString();
                ssName.Text = ss.DisplayName;
                ssTimerID.Text = ss.SyncTimerID.ToString();
                ssScriptSize.Text = ss.Codes.Length.ToString();
                // The size and SHA-1 hash, shown as Base64, are computed over the compiled Codes
                // bytes held in memory. Comparing them before and after a download or upload shows
                // whether the code differs.
                byte[] hashCode = SHA1.Create().ComputeHash(ss.Codes);
                ssScriptHash.Text = Convert.ToBase64String(hashCode);

                // Variables are always shown in decimal here, whatever ssHex says. Setting each
                // Text raises dfTxtChange32, which writes the same value back.
                for (int i = 0; i < ss.DefaultLocalVariables.Length; i++)
                {
                    if (i < ssdflv32Vars.Length)
                    {
                        ssdflv32Vars[i].Text = ss.DefaultLocalVariables[i].ToString();
                    }
                }
                tabControl1.ResumeLayout();
                tgList.Focus();
                return;
            }
            tabControl1.TabPages.Clear();
            gpTrCnf.Visible = false;
            gbDLTGR.Visible = false;
            gbTTMTgr.Visible = false;
        }

        /// <summary>
        /// Toggles 1-byte reply matching and resets the device and instance IDs to ANY, since each
        /// frame type uses its own ID layout. The unit and instance combos are not rebuilt here;
        /// updateTriggerView refills them the next time the trigger is selected.
        /// </summary>
        private void tgd1Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOn1Byte(tgd1Byte.Checked);
                ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
            }
        }

        /// <summary>
        /// Same as the 1-byte handler but for 2-byte commands. It checks the selection before the
        /// suppression flag, which ends in the same early return.
        /// </summary>
        private void tgd2Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (stopHandleEvents)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOn2Byte(tgd2Byte.Checked);
                ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
            }
        }

        /// <summary>
        /// Toggles 3-byte command matching and resets the device and instance IDs to ANY.
        /// </summary>
        private void tgd3Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOn3ByteCMD(tgd3ByteCMD.Checked);
                ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
            }
        }

        /// <summary>
        /// Toggles matching on received frames. Direction flags leave the device and instance IDs
        /// untouched.
        /// </summary>
        private void tgdReceived_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOnReceivingEvent(tgdReceived.Checked);
            }
        }

        /// <summary>
        /// Toggles matching on sent frames, likewise without touching the IDs.
        /// </summary>
        private void tgdSent_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOnSendingEvent(tgdSent.Checked);
            }
        }

        /// <summary>
        /// Toggles matching on collisions and errors and resets the IDs to ANY, like the frame-type
        /// flags.
        /// </summary>
        private void tgdCollision_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOnError(tgdCollision.Checked);
                ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
            }
        }

        /// <summary>
        /// The Upload + Codes button. It rewrites every scene and every trigger on the device, but
        /// only after the user confirms with Yes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK13"], suplTexts["msgK14"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadSmartScenses, null, null, null, null);
        }

        /// <summary>
        /// Runs a full upload in a fixed order. The device's trigger table is first emptied and
        /// reloaded, and all scenes are stopped. The scene table is resized to the local count when
        /// it differs, then each scene's configuration, code and default variables are written at
        /// its position. Only then is the trigger table sized to the local count, filled and
        /// reloaded.
        /// </summary>
        private void uploadSmartScenses(ProcessingMessage pm)
        {
            DateTime s = DateTime.Now;
            // The trigger table is shrunk to zero and reloaded before any scene is touched, so no
            // trigger entries exist on the device while the scenes are rewritten.
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reallocatMaxTriggerSize(0);
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers();

            lorbetor3Imp.lorbetor3Imp.SmartScene.stopAllDynamicScene();
            if (lorbetor3Imp.lorbetor3Imp.SmartScene.getMaxSmartSceneSize() != SmartScenes.Count)
            {
                lorbetor3Imp.lorbetor3Imp.SmartScene.reallocatMaxSmartSceneSize((uint)SmartScenes.Count);
            }
            lorbetor3Imp.lorbetor3Imp.SmartScene.stopAllDynamicScene();
            for (uint i = 0; i < SmartScenes.Count; i++)
            {
                lorbetor3Imp.lorbetor3Imp.SmartScene.setConfiguration(i, SmartScenes[(int)i]);
                // A scene with no local defaults takes the device's current ones, and those are
                // then written back unchanged below.
                if ((SmartScenes[(int)i].DefaultLocalVariables == null) || (SmartScenes[(int)i].DefaultLocalVariables.Length == 0))
                {
                    SmartScenes[(int)i].DefaultLocalVariables = lorbetor3Imp.lorbetor3Imp.SmartScene.getDefaultLocalVariable(i);
                }
                MemoryStream ms = new MemoryStream(SmartScenes[(int)i].Codes);
                lorbetor3Imp.lorbetor3Imp.SmartScene.writeWholeStreamToContent(i, ms);
                lorbetor3Imp.lorbetor3Imp.SmartScene.setDefaultLocalVariable(i, SmartScenes[(int)i].DefaultLocalVariables);
            }

            // Trigger i is written to slot i, so the device's trigger order follows SmartTriggers.
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reallocatMaxTriggerSize((uint)SmartTriggers.Count);
            for (uint i = 0; i < SmartTriggers.Count; i++)
            {
                lorbetor3Imp.lorbetor3Imp.SmartTrigger.setTrigger(i, SmartTriggers[(int)i]);
            }
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers();
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Toggles 3-byte event matching and resets the device and instance IDs to ANY.
        /// </summary>
        private void tgd3ByteEvt_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                ((LORBETOR3TriggerDALICMD)tg).setOn3ByteEvent(tgd3ByteEvt.Checked);
                ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
            }
        }

        /// <summary>
        /// The Download Values button. The selected node's Tag is passed along, and
        /// downloadThreadDefVars expects it back as pm.Parameter1. updateThreadDefVarsView then
        /// shows the result.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(downloadThreadDefVars, updateThreadDefVarsView, tgList.SelectedNode.Tag, null, null);
        }

        /// <summary>
        /// Shows the selected scene's default variables in decimal or, when ssHex is checked, as
        /// 0x-prefixed eight-digit hex. It reads the node that is selected when it runs, not the
        /// scene that was downloaded.
        /// </summary>
        private void updateThreadDefVarsView()
        {
            if (!(tgList.SelectedNode.Tag is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)tgList.SelectedNode.Tag;
            bool isHex = ssHex.Checked;
            for (int i = 0; i < ss.DefaultLocalVariables.Length; i++)
            {
                if (i < ssdflv32Vars.Length)
                {
                    ssdflv32Vars[i].Text = isHex ? ("0x" + ss.DefaultLocalVariables[i].ToString("X8")) : ss.DefaultLocalVariables[i].ToString();
                }
            }
        }

        /// <summary>
        /// Replaces the scene's DefaultLocalVariables with the device's values, fetched by SceneID.
        /// Any other selection, such as a trigger or the root, does nothing.
        /// </summary>
        private void downloadThreadDefVars(ProcessingMessage pm)
        {
            if (!(pm.Parameter1 is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)pm.Parameter1;
            if (ss == null)
            {
                return;
            }
            DateTime s = DateTime.Now;
            ss.DefaultLocalVariables = lorbetor3Imp.lorbetor3Imp.SmartScene.getDefaultLocalVariable(ss.SceneID);
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The Upload Values button. It writes the in-memory default variables of the selected
        /// scene to the device without a confirmation prompt.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(UploadThreadDefVars, tgList.SelectedNode.Tag, null, null);
        }

        /// <summary>
        /// Sends the scene's DefaultLocalVariables to the device slot given by its SceneID.
        /// Anything other than a scene is ignored.
        /// </summary>
        private void UploadThreadDefVars(ProcessingMessage pm)
        {
            if (!(pm.Parameter1 is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)pm.Parameter1;
            if (ss == null)
            {
                return;
            }
            DateTime s = DateTime.Now;
            lorbetor3Imp.lorbetor3Imp.SmartScene.setDefaultLocalVariable(ss.SceneID, ss.DefaultLocalVariables);
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The Upload button. It uploads only the selected scene's code. When more scenes exist
        /// locally than the device holds, it shows msgK10 first but still continues if the user
        /// confirms.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3SmartScene))
            {
                return;
            }
            uint mss = lorbetor3Imp.lorbetor3Imp.SmartScene.getMaxSmartSceneSize();
            if (SmartScenes.Count > mss)
            {
                MessageBox.Show(suplTexts["msgK10"]);
            }
            if (MessageBox.Show(suplTexts["msgK19"], suplTexts["msgK20"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadThreads, tgList.SelectedNode.Tag, null, null);
        }

        /// <summary>
        /// Stops the scene on the device, then overwrites its code at the SceneID slot.
        /// Configuration and default variables are not sent on this path.
        /// </summary>
        private void uploadThreads(ProcessingMessage pm)
        {
            if (!(pm.Parameter1 is LORBETOR3SmartScene))
            {
                return;
            }
            DateTime s = DateTime.Now;
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)pm.Parameter1;
            MemoryStream ms = new MemoryStream(ss.Codes);
            lorbetor3Imp.lorbetor3Imp.SmartScene.stopDynamicSceneByID(ss.SceneID);
            lorbetor3Imp.lorbetor3Imp.SmartScene.writeWholeStreamToContent(ss.SceneID, ms);
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The Execute button. After confirmation it passes whatever node is selected.
        /// executeThreads acts only on scenes, so a trigger or the root is ignored.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK17"], suplTexts["msgK18"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(executeThreads, tgList.SelectedNode.Tag, null, null);
        }

        /// <summary>
        /// Starts the scene with this SceneID on the device, passing false as the second argument.
        /// </summary>
        private void executeThreads(ProcessingMessage pm)
        {
            DateTime s = DateTime.Now;
            if (pm.Parameter1 is LORBETOR3SmartScene)
            {
                LORBETOR3SmartScene ss = (LORBETOR3SmartScene)pm.Parameter1;
                lorbetor3Imp.lorbetor3Imp.SmartScene.startDynamicScene(ss.SceneID, false);
            }
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Renames the selected scene and relabels its node. The label uses SmartScenes[n], where n
        /// is the node's index, which updateList keeps equal to the scene's position. An empty name
        /// falls back to "Smart Scene #n".
        /// </summary>
        private void ssName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            TreeNode tn = tgList.SelectedNode;
            Object t = tn.Tag;
            if (!(t is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)t;
            ss.DisplayName = ssName.Text;
            int n = tn.Index;
            string ss2 = "#" + n.ToString() + " - " + (((SmartScenes[n].DisplayName == "") ? (suplTexts["msgK09"] + n.ToString()) : (SmartScenes[n].DisplayName)));
            tgList.SelectedNode.Text = ss2;
        }

        private void ssTimerID_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            Object t = tgList.SelectedNode.Tag;
            if (!(t is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)t;
            // uint.TryParse writes straight into the SyncTimerID field. Text that does not parse,
            // including an empty box, therefore stores 0.
            uint.TryParse(ssTimerID.Text, out ss.SyncTimerID);
        }

        /// <summary>
        /// The Load Program button. It compiles a UTF-8 text script into the selected scene's
        /// Codes. Lines of the form "#DEF_LOCAL n = v" set default variables directly and are not
        /// compiled. The result lives only in memory until one of the upload buttons sends it.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            Object t = tgList.SelectedNode.Tag;
            if (!(t is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)t;

            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = suplTexts["msgK12"];
            if (openFileDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string path = openFileDlg.FileName;
            MacroCompiler cp = new MacroCompiler();
            FileStream fi = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fi, Encoding.UTF8);
            // lines holds the token lists passed to the compiler, and mapping holds the 1-based
            // file line of each kept entry. A compile error at entry n can then be reported with
            // its real file line.
            List<List<string>> lines = new List<List<string>>();
            List<int> mapping = new List<int>();
            List<byte> mapping2 = new List<byte>();
            int nLine = 0;
            while (!sr.EndOfStream)
            {
                string strs = sr.ReadLine();
                nLine++;
                // Blank or token-free lines are skipped without an entry in lines, which is why
                // mapping is needed.
                List<string> strtk = MacroCode_Syntex.tokenParser(strs);
                if ((strtk == null) || (strtk.Count == 0) || (strtk[0].Length == 0))
                {
                    continue;
                }
                // "#DEF_LOCAL 3 = 100" sets variable 3 to 100. A wrong token count, a non-numeric
                // part or an index beyond the scene's array is ignored silently, and the line is
                // never passed to the compiler.
                if ((strtk[0] == "#DEF_LOCAL") && (strtk.Count == 4))
                {
                    if (strtk[2] == "=")
                    {
                        uint pos = 0;
                        uint varv = 0;
                        if (uint.TryParse(strtk[1], out pos) && (uint.TryParse(strtk[3], out varv) && (pos >= 0) && (pos < ss.DefaultLocalVariables.Length)))
                        {
                            ss.DefaultLocalVariables[pos] = varv;
                        }
                    }
                    continue;
                }
                lines.Add(strtk);
                mapping.Add(nLine);
            }
            fi.Close();
            List<string> previewInfo = new List<string>();
            List<string> previewInfo2 = new List<string>();
            List<byte> result = new List<byte>();
            int n = cp.compileMacro(lines, result, previewInfo, previewInfo2);
            if (lines.Count != n)
            {
                // On failure Codes keeps its old bytes, but any #DEF_LOCAL values read above have
                // already been stored in the scene.
                MessageBox.Show(suplTexts["msgK11"] + mapping[n].ToString());
                return;
            }
            // Size and hash are refreshed here. The default-variable boxes are not refreshed until
            // the scene is selected again.
            ss.Codes = result.ToArray();
            ssScriptSize.Text = ss.Codes.Length.ToString();
            byte[] hashCode = SHA1.Create().ComputeHash(ss.Codes);
            ssScriptHash.Text = Convert.ToBase64String(hashCode);
        }

        /// <summary>
        /// Re-renders the default-variable boxes in the chosen base. For example, 255 shows as
        /// "0x000000FF" in hex mode and as "255" otherwise.
        /// </summary>
        private void ssHex_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3SmartScene))
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)tgList.SelectedNode.Tag;
            if (ss == null)
            {
                return;
            }
            if (ss.DefaultLocalVariables == null)
            {
                return;
            }
            bool isHex = ssHex.Checked;
            for (int i = 0; i < ss.DefaultLocalVariables.Length; i++)
            {
                if (i < ssdflv32Vars.Length)
                {
                    ssdflv32Vars[i].Text = isHex ? ("0x" + ss.DefaultLocalVariables[i].ToString("X8")) : ss.DefaultLocalVariables[i].ToString();
                }
            }
        }

        /// <summary>
        /// The Reload button. It refreshes ActiveTriggers from the device's active buffer, null
        /// entries included, as loadBasic does.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            LORBETOR3Trigger[] tglist = new LORBETOR3Trigger[lorbetor3Imp.lorbetor3Imp.SmartTrigger.getActiveBufferSize()];
            for (uint i = 0; i < tglist.Length; i++)
            {
                tglist[i] = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getActiveTrigger(i);
            }
            ActiveTriggers.Clear();
            ActiveTriggers.AddRange(tglist);
            Object t = (tgList.SelectedNode == null) ? null : tgList.SelectedNode.Tag;
        }

        /// <summary>
        /// Handles all six context-menu items and tells them apart by their Tag strings. S1, S5 and
        /// S10 append scenes and need no selection. T1, T5 and T10 append disabled timer triggers
        /// to the selected scene, or to the parent scene when a trigger is selected.
        /// </summary>
        private void add1SmartSceneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            string com = m.Tag == null ? "" : m.Tag.ToString();
            
            // A new scene gets SceneID equal to the current count, which is the position it takes.
            // Its name is "Smart Scene #" followed by that ID.
            if (com == "S1")
            {
                LORBETOR3SmartScene ss = new LORBETOR3SmartScene();
                ss.SceneID = (uint)SmartScenes.Count;
                ss.DisplayName = suplTexts["msgK09"] + ss.SceneID.ToString();
                SmartScenes.Add(ss);
                stopHandleEvents = true;
                try
                {
                    updateList();
                }
                finally
                {
                    stopHandleEvents = false;
                }
                tgList.Nodes[0].Expand();
                return;
            }
            else if (com == "S5")
            {
                for (uint i = 0; i < 5; i++)
                {
                    LORBETOR3SmartScene ss = new LORBETOR3SmartScene();
                    ss.SceneID = (uint)SmartScenes.Count;
                    ss.DisplayName = suplTexts["msgK09"] + ss.SceneID.ToString();
                    SmartScenes.Add(ss);
                }
                stopHandleEvents = true;
                try
                {
                    updateList();
                }
                finally
                {
                    stopHandleEvents = false;
                }
                tgList.Nodes[0].Expand();
                return;
            }
            else if (com == "S10")
            {
                for (uint i = 0; i < 10; i++)
                {
                    LORBETOR3SmartScene ss = new LORBETOR3SmartScene();
                    ss.SceneID = (uint)SmartScenes.Count;
                    ss.DisplayName = suplTexts["msgK09"] + ss.SceneID.ToString();
                    SmartScenes.Add(ss);
                }
                stopHandleEvents = true;
                try
                {
                    updateList();
                }
                finally
                {
                    stopHandleEvents = false;
                }
                tgList.Nodes[0].Expand();
                return;
            }
            // The trigger items need a scene context. With nothing selected they do nothing, and
            // with the root selected they do nothing either, since the root's Tag is no scene.
            if (tgList.SelectedNode == null)
            {
                return;
            }
            TreeNode tn = tgList.SelectedNode;
            Object t = tn.Tag;
            if (t is LORBETOR3Trigger)
            {
                tn = tn.Parent;
                t = tn.Tag;
            }
            if (t is LORBETOR3SmartScene)
            {
                LORBETOR3SmartScene sn = (LORBETOR3SmartScene)t;
                // Each new trigger is a disabled timer linked to the scene by DynamicSceneID, with
                // TriggerID set to the count before it is added. Adding five to a list of 12 gives
                // TriggerIDs 12 to 16.
                if (com == "T1")
                {
                    LORBETOR3TriggerTimer tgr = new LORBETOR3TriggerTimer();
                    tgr.DynamicSceneID = (ushort)sn.SceneID;
                    tgr.TriggerID = (uint)SmartTriggers.Count;
                    tgr.setEnabled(false);
                    SmartTriggers.Add(tgr);
                    tn.Expand();
                    stopHandleEvents = true;
                    try
                    {
                        updateList();
                    }
                    finally
                    {
                        stopHandleEvents = false;
                    }
                }
                if (com == "T5")
                {
                    for (uint i = 0; i < 5; i++)
                    {
                        LORBETOR3TriggerTimer tgr = new LORBETOR3TriggerTimer();
                        tgr.DynamicSceneID = (ushort)sn.SceneID;
                        tgr.TriggerID = (uint)SmartTriggers.Count;
                        tgr.setEnabled(false);
                        SmartTriggers.Add(tgr);
                    }
                    tn.Expand();
                    stopHandleEvents = true;
                    try
                    {
                        updateList();
                    }
                    finally
                    {
                        stopHandleEvents = false;
                    }
                }
                if (com == "T10")
                {
                    for (uint i = 0; i < 10; i++)
                    {
                        LORBETOR3TriggerTimer tgr = new LORBETOR3TriggerTimer();
                        tgr.DynamicSceneID = (ushort)sn.SceneID;
                        tgr.TriggerID = (uint)SmartTriggers.Count;
                        tgr.setEnabled(false);
                        SmartTriggers.Add(tgr);
                    }
                    tn.Expand();
                    stopHandleEvents = true;
                    try
                    {
                        updateList();
                    }
                    finally
                    {
                        stopHandleEvents = false;
                    }
                }
            }
        }

        /// <summary>
        /// A right-click first selects the clicked node, so the menu handler's SelectedNode is the
        /// node under the mouse, then opens the menu at the click point.
        /// </summary>
        private void tgList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked node
                if (!e.Node.IsSelected)
                {
                    tgList.SelectedNode = e.Node;
                }

                popupItems.Show(tgList, e.Location);
            }
        }

        /// <summary>
        /// Each resize only restarts the 10 ms timer. Several resizes within that interval end in a
        /// single reorderDisplay call.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// The timer stops itself before laying out, so it runs once per burst of resizes. It is
        /// enabled in the designer, so one layout pass also runs shortly after the control is
        /// created.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            reorderDisplay();
        }

        /// <summary>
        /// Server combo index 0 or none stores LOCAL_SERVER and index 1 stores ANY_SERVER. Any
        /// higher index k would store server k - 2, matching the + 2 offset in updateTriggerView.
        /// </summary>
        private void tgdServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                if (tgdServer.SelectedIndex <= 0)
                {
                    ((LORBETOR3TriggerDALICMD)tg).ServerID = LORBETOR3TriggerDALICMD.LOCAL_SERVER;
                }
                else if (tgdServer.SelectedIndex == 1)
                {
                    ((LORBETOR3TriggerDALICMD)tg).ServerID = LORBETOR3TriggerDALICMD.ANY_SERVER;
                }
                else
                {
                    ((LORBETOR3TriggerDALICMD)tg).ServerID = (ushort)(tgdServer.SelectedIndex - 2);
                }
            }
        }

        /// <summary>
        /// Channel index 0 stores ANY_CHANNEL and index k stores channel k - 1. For example,
        /// "Channel 2" at index 3 stores 2.
        /// </summary>
        private void tgdChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                if (tgdChannel.SelectedIndex > 0)
                {
                    ((LORBETOR3TriggerDALICMD)tg).ChannelID = (byte)(tgdChannel.SelectedIndex - 1);
                }
                else
                {
                    ((LORBETOR3TriggerDALICMD)tg).ChannelID = LORBETOR3TriggerDALICMD.ANY_CHANNEL;
                }
            }
        }

        /// <summary>
        /// Converts a unit-combo index into the trigger's device ID using the block layout of the
        /// active frame type. 1-byte replies keep no unit, so nothing changes for them.
        /// </summary>
        private void tgdUintID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;

            if (!(tg is LORBETOR3TriggerDALICMD))
            {
                return;
            }
            LORBETOR3TriggerDALICMD tg2 = (LORBETOR3TriggerDALICMD)tg;

            if (tg2.isOn1Byte())
            {
                return;
            }

            // For 2-byte commands, index 0 is ANY, 1–64 is device index - 1, and higher indexes
            // are 2-byte groups. For example, index 69 gives group 4.
            if (tg2.isOn2Byte())
            {
                if (tgdUintID.SelectedIndex == 0)
                {
                    tg2.markDeviceIDAsAny();
                }
                else if (tgdUintID.SelectedIndex <= 64)
                {
                    tg2.markDeviceIDAsToDevice(tgdUintID.SelectedIndex - 1);
                }
                else
                {
                    tg2.markDeviceIDAsTo2ByteDeviceGroup(tgdUintID.SelectedIndex - (64 + 1));
                }
                return;
            }

            if (tg2.isOn3ByteCMD())
            {
                if (tgdUintID.SelectedIndex == 0)
                {
                    tg2.markDeviceIDAsAny();
                }
                else if (tgdUintID.SelectedIndex <= 64)
                {
                    tg2.markDeviceIDAsToDevice(tgdUintID.SelectedIndex - 1);
                }
                else
                {
                    tg2.markDeviceIDAsTo3ByteDeviceGroup(tgdUintID.SelectedIndex - (64 + 1));
                }
                return;
            }

            // For 3-byte events, index 70 gives 3-byte group 5, index 100 gives instance group 3,
            // and index 130 gives instance type 1. These are the same blocks changeUnitTo3BytesEvt
            // created.
            if (tg2.isOn3ByteEvent())
            {
                if (tgdUintID.SelectedIndex == 0)
                {
                    tg2.markDeviceIDAsAny();
                }
                else if (tgdUintID.SelectedIndex <= 64)
                {
                    tg2.markDeviceIDAsToDevice(tgdUintID.SelectedIndex - 1);
                }
                else if (tgdUintID.SelectedIndex <= 96)
                {
                    tg2.markDeviceIDAsTo3ByteDeviceGroup(tgdUintID.SelectedIndex - (64 + 1));
                }
                else if (tgdUintID.SelectedIndex <= 128)
                {
                    tg2.markDeviceIDAsTo3ByteInstanceGroup(tgdUintID.SelectedIndex - (64 + 1) - 32);
                }
                else if (tgdUintID.SelectedIndex <= 160)
                {
                    tg2.markDeviceIDAsTo3ByteInstanceType(tgdUintID.SelectedIndex - (64 + 1) - 32 - 32);
                }
                return;
            }
        }

        /// <summary>
        /// Converts an instance-combo index into the trigger's instance ID. Which layout applies is
        /// taken from the 3-byte command or 3-byte event check box rather than from the trigger's
        /// own flags.
        /// </summary>
        private void tgdInstID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            if (tg is LORBETOR3TriggerDALICMD)
            {
                // For 3-byte commands, indexes 1–32 are instance numbers, 33–64 instance groups
                // and 65–96 instance types. For example, index 40 gives group 7.
                if (tgd3ByteCMD.Checked)
                {
                    if (tgdInstID.SelectedIndex <= 0)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
                    }
                    else if (tgdInstID.SelectedIndex <= 32)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsCMDInstanceNo(tgdInstID.SelectedIndex - 1);
                    }
                    else if (tgdInstID.SelectedIndex <= 64)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsCMDInstanceGroup(tgdInstID.SelectedIndex - 1 - 32);
                    }
                    else if (tgdInstID.SelectedIndex <= 96)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsCMDInstanceType(tgdInstID.SelectedIndex - 1 - 32 - 32);
                    }
                    else
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                    }
                    return;
                }
                // For 3-byte events there are only two blocks: 1–32 are instance numbers and 33–64
                // are instance types. For example, index 35 gives type 2.
                if (tgd3ByteEvt.Checked)
                {
                    if (tgdInstID.SelectedIndex <= 0)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsAny();
                    }
                    else if (tgdInstID.SelectedIndex <= 32)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsCMDInstanceNo(tgdInstID.SelectedIndex - 1);
                    }
                    else if (tgdInstID.SelectedIndex <= 64)
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markInstanceIDAsCMDInstanceType(tgdInstID.SelectedIndex - 1 - 32);
                    }
                    else
                    {
                        ((LORBETOR3TriggerDALICMD)tg).markDeviceIDAsAny();
                    }
                }
            }
        }

        /// <summary>
        /// The trigger tab's Delete button. It removes the selected trigger from the list and the
        /// tree without confirmation. Sibling node labels keep their old numbers until updateList
        /// runs again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (tgList.SelectedNode.Tag == null)
            {
                return;
            }
            if (!(tgList.SelectedNode.Tag is LORBETOR3Trigger))
            {
                return;
            }
            LORBETOR3Trigger tg = (LORBETOR3Trigger)tgList.SelectedNode.Tag;
            SmartTriggers.Remove(tg);
            tgList.SelectedNode.Remove();
        }

        /// <summary>
        /// The Stop button. After confirmation it stops the selected scene on the device, while
        /// stopThreads ignores any other selection.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK21"], suplTexts["msgK22"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(stopThreads, tgList.SelectedNode.Tag, null, null);
        }

        /// <summary>
        /// Stops only the scene with this SceneID and leaves the others running.
        /// </summary>
        private void stopThreads(ProcessingMessage pm)
        {
            if (!(pm.Parameter1 is LORBETOR3SmartScene))
            {
                return;
            }
            DateTime s = DateTime.Now;
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)pm.Parameter1;
            lorbetor3Imp.lorbetor3Imp.SmartScene.stopDynamicSceneByID(ss.SceneID);
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The Update Triggers button. After confirmation it writes the local triggers without
        /// changing the device's trigger table size.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK15"], suplTexts["msgK16"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadSmartTriggers, null, null, null, null);
        }

        private void uploadSmartTriggers(ProcessingMessage pm)
        {
            DateTime s = DateTime.Now;
            {
                uint max = lorbetor3Imp.lorbetor3Imp.SmartTrigger.getMaxTriggerSize();
                // Only the first min(device max, local count) triggers are written. Local triggers
                // beyond the device's size are not sent on this path, and device slots beyond the
                // local count keep their contents.
                for (uint i = 0; (i < max) && (i < SmartTriggers.Count); i++)
                {
                    lorbetor3Imp.lorbetor3Imp.SmartTrigger.setTrigger(i, SmartTriggers[(int)i]);
                }
            }
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers();
            TimeSpan ts = DateTime.Now - s;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The scene tab's Delete button. It deletes the selected scene together with its triggers,
        /// then closes the gap in scene numbering.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (tgList.SelectedNode == null)
            {
                return;
            }
            Object t = tgList.SelectedNode.Tag;
            if (!(t is LORBETOR3SmartScene))
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK23"], suplTexts["msgK24"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            LORBETOR3SmartScene ss = (LORBETOR3SmartScene)t;
            // getAssociatedTriggers returns a separate list, so removing from SmartTriggers inside
            // this loop does not disturb the iteration.
            foreach (LORBETOR3Trigger tgr in getAssociatedTriggers(ss))
            {
                SmartTriggers.Remove(tgr);
            }
            SmartScenes.Remove(ss);
            // Triggers of later scenes are moved down by one. Deleting scene 2 of 5 turns
            // DynamicSceneID 3 into 2 and 4 into 3.
            foreach (LORBETOR3Trigger ltg in SmartTriggers)
            {
                if (ltg.DynamicSceneID > ss.SceneID)
                {
                    ltg.DynamicSceneID--;
                }
            }
            // updateList then sets SceneID to each scene's new position, so the shifted trigger
            // links match again.
            updateList();
        }
    }
}
