/*
 * Edits and monitors the gateway's scripting-engine variables through three sets of generated
 * label and text-box pairs. The constructor builds the pairs, reorderDisplayItems places them in a
 * wrapping grid, and the update methods fill them from lists that setAccessDevice takes from the
 * gateway's device cache. Reload buttons and Hex toggles pass a load step and an update step to
 * DaemonBackAccessManager.startProcessWaitForm. The load step refills a cached list in place from
 * the SmartScene interface, and the update step redraws the boxes with stopHandleEvents set. Edits
 * go the other way: each TextChanged handler parses the text and writes one value to the gateway.
 * Running scenes sit in the tree as node Tags, which the local-variable view, the local edit
 * handler and the stop buttons all read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;

namespace com.zalderel.tool.configurator.servers
{
    /// <summary>
    /// Monitor panel for the gateway's scripting engine, with three tabs: shared 32-bit variables,
    /// NVM variables, and running scenes with their local variables. setAccessDevice must run
    /// before any button or edit can reach the gateway.
    /// </summary>
    public class LORBETOR3SmartScriptMonitor : UserControl, LanguagChangable
    {
        /// <summary>
        /// Stored by setAccessDevice alongside the gateway.
        /// </summary>
        private MivanorConfiguration configFile;
        /// <summary>
        /// Read by updateRunningList for the configured SmartScenes list, whose DisplayName entries
        /// label the tree nodes.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// Every gateway read and write goes through lorbetor3Imp.lorbetor3Imp.SmartScene, so most
        /// handlers test both this field and its inner field for null first.
        /// </summary>
        private MivanorV3AccessImp lorbetor3Imp;
        /// <summary>
        /// Set while code fills the value boxes, so their TextChanged handlers do not send every
        /// displayed value back to the gateway. Each setter resets it in a finally block so an
        /// exception cannot leave edits disabled.
        /// </summary>
        private bool stopHandleEvents;

        /// <summary>
        /// Owns timer1, so Dispose releases the timer through it.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabVariable;
        private TabPage tabActScene;
        private Panel panel6;
        private Panel panel7;
        private Button btnLoadVars;
        private GroupBox gpRunSmSc;
        /// <summary>
        /// Each node's Tag is one LORBETOR3ActiveSmartScene from RunningScenes; the local view,
        /// local edits and Stop Selected all cast it back.
        /// </summary>
        private AGTreeView smRun;
        private Button btnReload;
        private Button btnSPSel;
        private Button btnSpAll;
        private Button btnLoadVars2;
        private Panel panel8;
        private AGCheckBox disHex;
        private AGCheckBox glHex;
        /// <summary>
        /// Hidden template box; the constructor and reorderDisplayItems copy its position, width,
        /// height, margin, colours and border into every generated box on all three tabs.
        /// </summary>
        private TextBox ssID;
        private Label label21;
        private Label label18;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Debounce timer for relayout; it ticks every 10 ms while enabled.
        /// </summary>
        private Timer timer1;
        private SplitContainer splitContainer1;
        private TabPage tabNVMs;
        private Panel panel3;
        private Label label1;
        /// <summary>
        /// Hidden twin of ssID on the NVM tab; the layout code measures ssID, label21 and label18
        /// only, never this pair.
        /// </summary>
        private TextBox textBox1;
        private Label label2;
        private Panel panel4;
        private AGCheckBox nvmHEX;
        private Button btnLoadNVMs;
        private Panel panel5;
        private Panel panel9;

        /// <summary>
        /// setAccessDevice replaces this with the cache's own list, and loadThreadList refills it
        /// in place, so the device cache sees the reloaded scenes.
        /// </summary>
        private List<LORBETOR3ActiveSmartScene> RunningScenes = new List<LORBETOR3ActiveSmartScene>();

        /// <summary>
        /// English defaults; changeLanguageTextAtPost may replace them. "%1%" is swapped for the
        /// variable index.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            { "msgK01", "Var. #%1%:" },
            { "msgK02", "NVM #%1%:" },
            { "msgK06", "Stop Threads" },
            { "msgK07", "You are about to stop all application threads.\r\nPlease, select Yes to continue." },
            { "msgK08", "Please confirm that you would like to stop the selected application threads.\r\nSelect Yes to continue." },
        };

        // 32-Bit Global variables.
        private Label[] g32Title = new Label[256];
        /// <summary>
        /// All 256 boxes are built up front; boxes past the gateway's count are hidden, so at most
        /// 256 values can be shown.
        /// </summary>
        private TextBox[] gl32Vars = new TextBox[256];

        // NVM variables.
        private Label[] nvmTitle = new Label[256];
        /// <summary>
        /// Each box's Tag holds its boxed int index, read back by nvmTxtChange32.
        /// </summary>
        private TextBox[] nvmVars = new TextBox[256];

        // Smart Scene local variables
        private Label[] lcTitle = new Label[64];
        /// <summary>
        /// Local variable boxes carry no Tag; localValueChanged finds the index by scanning this
        /// array.
        /// </summary>
        private TextBox[] lcVars = new TextBox[64];

        // 32-Bit Global and NVM variables
        private List<uint> gl32tvar = new List<uint>();
        /// <summary>
        /// After setAccessDevice these are the cache's lists. Reloads use Clear/AddRange rather
        /// than new lists so that sharing is kept.
        /// </summary>
        private List<uint> nvmtvar = new List<uint>();

        /// <summary>
        /// Applied to splitContainer1.SplitterWidth at the end of setAccessDevice.
        /// </summary>
        private int spWD = 10;

        /// <summary>
        /// Builds 64 local, 256 shared and 256 NVM pairs once; later code only moves, shows, hides
        /// or retexts them and never creates or removes any.
        /// </summary>
        public LORBETOR3SmartScriptMonitor()
        {
            // Must come first, since the template controls and the panels that receive the
            // generated pairs are created here.
            InitializeComponent();
            // Must run before the loops below, because each generated label copies the
            // msgK01/msgK02 text when it is created. A later language change does not reach those
            // labels.
            changeLanguageTextAtPost();

            // The hidden label21/ssID pair serves only as a size and style template. These start
            // positions are overwritten by reorderDisplayItems.
            int locX = label21.Left;
            // Label width is taken from the template, 90 px with the designer sizes.
            int locW = label21.Width;

            int locY = label21.Top;
            // Row pitch from the template, 48 - 17 = 31 px.
            int locH = label18.Top - label21.Top;

            // Boxes start at the template box's left edge, 106 px with the designer sizes, to the
            // right of the 90 px labels.
            int locX2 = ssID.Left;
            int locY2 = ssID.Top;
            int locW2 = ssID.Width;

            // Smart Script Variables
            for (int i = 0; i < lcVars.Length; i++)
            {
                Label newLbl = new Label();
                newLbl.Location = new Point(locX, locY + i * locH);
                newLbl.AutoSize = false;
                // With the default text, i = 5 gives "Var. #5:".
                newLbl.Text = suplTexts["msgK01"].Replace("%1%", i.ToString());
                newLbl.Width = locW;
                newLbl.Height = label21.Height;
                newLbl.TextAlign = ContentAlignment.MiddleRight;

                lcTitle[i] = newLbl;
                // panel1 fills the right side of the split on the Active Smart Scenes tab and
                // scrolls on its own.
                panel1.Controls.Add(newLbl);

                lcVars[i] = new TextBox();
                lcVars[i].Location = new Point(locX2, locY2 + i * locH);
                lcVars[i].Visible = true;
                lcVars[i].Width = locW2;
                // No Tag is set here, unlike the other two sets.
                lcVars[i].TextChanged += localValueChanged;
                lcVars[i].BackColor = ssID.BackColor;
                lcVars[i].BorderStyle = ssID.BorderStyle;
                panel1.Controls.Add(lcVars[i]);
            }

            // GL32 variables.
            for (int i = 0; i < gl32Vars.Length; i++)
            {
                Label newLbl = new Label();
                newLbl.Location = new Point(locX, locY + i * locH);
                newLbl.AutoSize = false;
                newLbl.Text = suplTexts["msgK01"].Replace("%1%", i.ToString());
                newLbl.Width = locW;
                newLbl.Height = label21.Height;
                newLbl.TextAlign = ContentAlignment.MiddleRight;

                g32Title[i] = newLbl;
                // panel6 auto-sizes to its contents, so it grows with the grid and panel5 provides
                // the scroll bars.
                panel6.Controls.Add(newLbl);

                gl32Vars[i] = new TextBox();
                gl32Vars[i].Location = new Point(locX2, locY2 + i * locH);
                gl32Vars[i].Visible = true;
                gl32Vars[i].Width = locW2;
                // The index is boxed as int; glTxtChange32 casts it back with (int).
                gl32Vars[i].Tag = i;
                // Fires for code-driven text changes too, which is why the fill methods run under
                // stopHandleEvents.
                gl32Vars[i].TextChanged += glTxtChange32;
                gl32Vars[i].BackColor = ssID.BackColor;
                gl32Vars[i].BorderStyle = ssID.BorderStyle;
                panel6.Controls.Add(gl32Vars[i]);
            }

            // NVM variables.
            for (int i = 0; i < nvmVars.Length; i++)
            {
                Label newLbl = new Label();
                newLbl.Location = new Point(locX, locY + i * locH);
                newLbl.AutoSize = false;
                newLbl.Text = suplTexts["msgK02"].Replace("%1%", i.ToString());
                newLbl.Width = locW;
                newLbl.Height = label21.Height;
                newLbl.TextAlign = ContentAlignment.MiddleRight;

                nvmTitle[i] = newLbl;
                // panel3 sits inside the scrolling panel9, matching the panel6/panel5 pair on the
                // shared-variable tab.
                panel3.Controls.Add(newLbl);

                nvmVars[i] = new TextBox();
                nvmVars[i].Location = new Point(locX2, locY2 + i * locH);
                nvmVars[i].Visible = true;
                nvmVars[i].Width = locW2;
                nvmVars[i].Tag = i;
                nvmVars[i].TextChanged += nvmTxtChange32;
                nvmVars[i].BackColor = ssID.BackColor;
                nvmVars[i].BorderStyle = ssID.BorderStyle;
                panel3.Controls.Add(nvmVars[i]);
            }
        }

        /// <summary>
        /// Accepts "0x1F", "1Fh" or decimal "31". Empty, negative or over-range text fails to parse
        /// and nothing is sent. The prefix is tested first, so "0x1Fh" is rejected.
        /// </summary>
        private void nvmTxtChange32(object sender, EventArgs e)
        {
            // Set while code redraws the boxes; without it every redraw would be parsed and
            // compared as if typed.
            if (stopHandleEvents)
            {
                return;
            }
            // Before setAccessDevice the field is null, so typing in a box changes only its text.
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }
            // The cast below and the Tag read both depend on a TextBox sender.
            if (!(sender is TextBox))
            {
                return;
            }

            TextBox tb = (TextBox)sender;
            string txt = tb.Text;
            uint value;

            if (txt.StartsWith("0x") || txt.StartsWith("0X"))
            {
                txt = txt.Substring(2);
                // HexNumber accepts hex digits only, with no prefix or sign, which is why "0x" is
                // stripped first; text of just "0x" leaves an empty string and fails.
                if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                {
                    return;
                }
            }
            else if (txt.EndsWith("h") || txt.EndsWith("H"))
            {
                // "FFh" becomes "FF", which parses to 255. Plain "FF" with neither marker falls to
                // the decimal branch and fails.
                txt = txt.Substring(0, txt.Length - 1);
                if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                {
                    return;
                }
            }
            else
            {
                // Default integer parsing: "31" gives 31, surrounding spaces are allowed, and "-1"
                // or "4294967296" fail because they do not fit a uint.
                if (!uint.TryParse(txt, out value))
                {
                    return;
                }
            }

            // The Tag set in the constructor gives the variable number, which is also the list
            // position and the gateway index.
            int idx = (int)tb.Tag;
            // A box past the reported count is ignored. An unchanged value is not resent, which is
            // why switching between hex and decimal display sends nothing.
            if (idx >= nvmtvar.Count || value == nvmtvar[idx])
            {
                return;
            }

            // The cache is updated before the gateway write, so if the write throws, the cache
            // already holds the new value.
            nvmtvar[idx] = value;
            // The index is sent as uint together with the parsed value.
            lorbetor3Imp.lorbetor3Imp.SmartScene.setNVMVariables((uint)idx, value);
        }

        /// <summary>
        /// Throws unless AccessLayer is an MivanorV3AccessImp and LORBETOR3Extend is an
        /// LORBETOR3ServerParameters. The three lists are taken by reference, not copied.
        /// </summary>
        public void setAccessDevice(MivanorConfiguration cfil, MivanorGateway daligateway)
        {
            configFile = cfil;
            gateway = daligateway;
            // Throws InvalidCastException when the gateway's access layer is some other type.
            lorbetor3Imp = (MivanorV3AccessImp)gateway.AccessLayer;

            // Edits and reloads then change the cache's own lists, so other readers of the cache
            // see the same values.
            gl32tvar = gateway.Cache.DeviceInformation.LORBETOR3Extend.GlobalSceneVariables;
            nvmtvar = gateway.Cache.DeviceInformation.LORBETOR3Extend.NonVolatiledVariables;
            RunningScenes = gateway.Cache.DeviceInformation.LORBETOR3Extend.RunningScenes;

            // Position the boxes before filling them.
            reorderDisplayItems();

            stopHandleEvents = true;
            try
            {
                // Right after setup no tree node is selected, so the local boxes come out blank
                // while the shared and NVM boxes show cached values.
                updateList();
                // Built from the cache's RunningScenes without a gateway read; Reload fetches
                // fresh data.
                updateRunningList();
            }
            finally
            {
                stopHandleEvents = false;
            }
            splitContainer1.SplitterWidth = spWD;
        }

        /// <summary>
        /// Writes to the scene selected in the tree, using scene.Index and the box position. There
        /// is no compare against a cached value, so every parsable edit is sent.
        /// </summary>
        private void localValueChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }

            // The sender is found by reference; its position i is the local variable number passed
            // to the gateway.
            for (int i = 0; i < lcVars.Length; i++)
            {
                if (lcVars[i] == sender)
                {
                    string txt = lcVars[i].Text;
                    uint value = 0;

                    if (txt.StartsWith("0x") || txt.StartsWith("0X"))
                    {
                        txt = txt.Substring(2);
                        if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                        {
                            return;
                        }
                    }
                    else if (txt.EndsWith("h") || txt.EndsWith("H"))
                    {

                        txt = txt.Substring(0, txt.Length - 1);
                        if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                        {
                            return;
                        }

                    }
                    else
                    {
                        if (!uint.TryParse(txt, out value))
                        {
                            return;
                        }
                    }

                    // Checked only after parsing; with nothing selected the edit is dropped.
                    if (smRun.SelectedNode == null)
                    {
                        return;
                    }

                    LORBETOR3ActiveSmartScene scene = (LORBETOR3ActiveSmartScene)(smRun.SelectedNode.Tag);
                    // SceneVariables is not updated here, so reselecting the scene shows the last
                    // loaded value until Reload Variables reads it again.
                    lorbetor3Imp.lorbetor3Imp.SmartScene.setRunningSceneLocalVariable(scene.Index, (uint)i, value);
                }
            }
        }

        /// <summary>
        /// Same parse and compare rules as nvmTxtChange32, applied to the shared 32-bit list.
        /// </summary>
        private void glTxtChange32(object sender, EventArgs e)
        {
            // The shared-variable boxes follow the same guard, parse and compare steps as the NVM
            // handler; only the list and the write call differ.
            if (stopHandleEvents)
            {
                return;
            }
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }
            if (!(sender is TextBox))
            {
                return;
            }

            TextBox tb = (TextBox)sender;
            string txt = tb.Text;
            uint value;

            if (txt.StartsWith("0x") || txt.StartsWith("0X"))
            {
                txt = txt.Substring(2);

                if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                {
                    return;
                }
            }
            else if (txt.EndsWith("h") || txt.EndsWith("H"))
            {

                txt = txt.Substring(0, txt.Length - 1);
                if (!uint.TryParse(txt, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out value))
                {
                    return;
                }
            }
            else
            {
                if (!uint.TryParse(txt, out value))
                {
                    return;
                }
            }

            // Boxes above the reported count are hidden, so this bound matters mainly when the
            // list shrinks after a reload.
            int idx = (int)tb.Tag;
            if (idx >= gl32tvar.Count || value == gl32tvar[idx])
            {
                return;
            }

            // The cache is written before the gateway, as in the NVM handler.
            gl32tvar[idx] = value;
            // Writes the shared variable at index idx.
            lorbetor3Imp.lorbetor3Imp.SmartScene.setShare32BitVariables((uint)idx, value);
        }

        /// <summary>
        /// Sets no guard itself; callers wrap it in stopHandleEvents.
        /// </summary>
        public void updateList()
        {
            // Update script variable list.
            updateScriptVariableList();

            // Update NVM variable list.
            updateNVMVariableList();

            // Update global variable view.
            updateGlobalVariableView();
        }

        /// <summary>
        /// Boxes past the scene's variable count are blanked, not hidden. Hex output such as 255
        /// -&gt; "0x000000FF" parses back through the "0x" branch.
        /// </summary>
        public void updateScriptVariableList()
        {
            // Layout of panel1 is suspended while up to 64 boxes change text, then resumed once.
            panel1.SuspendLayout();
            if (smRun.SelectedNode != null)
            {
                // The node Tag is the same object that loadThreadList and loadOneThreadInfo
                // refill, so this shows the latest loaded locals.
                LORBETOR3ActiveSmartScene ss = (LORBETOR3ActiveSmartScene)(smRun.SelectedNode.Tag);
                // A scene with 3 locals fills boxes 0 to 2 and blanks 3 to 63; all 64 labels stay
                // visible.
                List<uint> vars = ss.SceneVariables;
                // The local copy shadows the checkbox field of the same name.
                bool disHex = this.disHex.Checked;

                for (int i = 0; i < lcVars.Length; i++)
                {
                    if (i < vars.Count)
                    {
                        // X8 pads to eight digits, so 10 shows as "0x0000000A".
                        lcVars[i].Text = disHex ? "0x" + vars[i].ToString("X8") : vars[i].ToString();
                    }
                    else
                    {
                        // Even outside the guard an empty box fails to parse, so blanking never
                        // reaches the gateway.
                        lcVars[i].Text = "";
                    }
                }
            }
            else
            {
                // With no selection, every local box is cleared.
                for (int i = 0; i < lcVars.Length; i++)
                {
                    lcVars[i].Text = "";
                }
            }
            panel1.ResumeLayout();
        }

        /// <summary>
        /// Shows one box per cached NVM value and hides the rest of the 256.
        /// </summary>
        public void updateNVMVariableList()
        {
            panel3.SuspendLayout();
            // nvmHEX picks the format; toggling it goes through button1_Click, which reloads and
            // then redraws.
            bool disHex = nvmHEX.Checked;

            for (int i = 0; i < nvmVars.Length; i++)
            {
                if (i < nvmtvar.Count)
                {
                    // Each label is shown or hidden together with its box so the grid keeps its
                    // pairs.
                    nvmTitle[i].Visible = true;
                    nvmVars[i].Visible = true;
                    nvmVars[i].Text = disHex ? "0x" + nvmtvar[i].ToString("X8") : nvmtvar[i].ToString();
                }
                else
                {
                    nvmTitle[i].Visible = false;
                    nvmVars[i].Visible = false;
                }
            }
            panel3.ResumeLayout();
        }

        /// <summary>
        /// Shows one box per cached shared value and hides the rest; with 16 values, boxes 0 to 15
        /// are visible and 16 to 255 are hidden, in the format picked by glHex.
        /// </summary>
        public void updateGlobalVariableView()
        {
            panel6.SuspendLayout();
            bool glHex = this.glHex.Checked;

            for (int i = 0; i < gl32Vars.Length; i++)
            {
                if (i < gl32tvar.Count)
                {
                    g32Title[i].Visible = true;
                    gl32Vars[i].Visible = true;
                    gl32Vars[i].Text = glHex ? "0x" + gl32tvar[i].ToString("X8") : gl32tvar[i].ToString();
                }
                else
                {
                    g32Title[i].Visible = false;
                    gl32Vars[i].Visible = false;
                }
            }
            panel6.ResumeLayout();
        }

        /// <summary>
        /// Lays out each box set as a grid that wraps to the width of its scroll panel. Hidden
        /// boxes are placed too, so showing them later needs no relayout.
        /// </summary>
        public void reorderDisplayItems()
        {
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            panel3.SuspendLayout();
            panel9.SuspendLayout();
            panel1.SuspendLayout();

            // Grid origins come from the hidden template pair, so moving the templates in the
            // designer moves every grid.
            int locX = label21.Left;
            int locX2 = ssID.Left;
            int locY = label21.Top;
            int locY2 = ssID.Top;
            // One column spans a label and its box. With ssID at 106 px left, 110 px wide and the
            // default margin of 3: 106 + 110 + 3 + 3 = 222 px.
            int locW = ssID.Left + ssID.Width + ssID.Margin.Left + ssID.Margin.Right;
            // Row pitch: 23 + (3 + 3) * 2 = 35 px.
            int locH = ssID.Height + (ssID.Margin.Top + ssID.Margin.Bottom) * 2;

            // Group variables.
            int i = (panel5.Width - (ssID.Margin.Left + ssID.Margin.Right)) / locW;
            // A panel narrower than one column still gets a single column, which avoids division
            // by zero in idx % i.
            if (i <= 0)
            {
                i = 1;
            }

            // With panel5 at 811 px: (811 - 6) / 222 = 3 columns. idx 7 then sits at column 7 % 3
            // = 1, row 7 / 3 = 2, with the label at left 10 + 222 = 232 and top 17 + 2 * 35 = 87.
            for (int idx = 0; idx < g32Title.Length; idx++)
            {
                g32Title[idx].Left = locX + (idx % i) * locW;
                // Rows grow downward without limit; the auto-sizing inner panel and its scrolling
                // parent handle overflow.
                g32Title[idx].Top = locY + (idx / i) * locH;
                gl32Vars[idx].Left = locX2 + (idx % i) * locW;
                gl32Vars[idx].Top = locY2 + (idx / i) * locH;
            }

            // NVM variables.
            i = (panel9.Width - (ssID.Margin.Left + ssID.Margin.Right)) / locW;
            // The NVM grid is sized by panel9, its scrolling parent, not by panel3, which
            // auto-sizes to its contents.
            if (i <= 0)
            {
                i = 1;
            }

            for (int idx = 0; idx < nvmTitle.Length; idx++)
            {
                nvmTitle[idx].Left = locX + (idx % i) * locW;
                nvmTitle[idx].Top = locY + (idx / i) * locH;
                nvmVars[idx].Left = locX2 + (idx % i) * locW;
                nvmVars[idx].Top = locY2 + (idx / i) * locH;
            }

            // Smart script local variables.
            i = (panel1.Width - (ssID.Margin.Left + ssID.Margin.Right)) / locW;
            // The local grid is sized by panel1 itself, which holds its boxes directly.
            if (i <= 0)
            {
                i = 1;
            }

            // All 64 local pairs are placed, since none are ever hidden.
            for (int idx = 0; idx < lcTitle.Length; idx++)
            {
                lcTitle[idx].Left = locX + (idx % i) * locW;
                lcTitle[idx].Top = locY + (idx / i) * locH;
                lcVars[idx].Left = locX2 + (idx % i) * locW;
                lcVars[idx].Top = locY2 + (idx / i) * locH;
            }
            // Each SuspendLayout above is matched here.
            panel1.ResumeLayout();
            panel3.ResumeLayout();
            panel9.ResumeLayout();
            panel6.ResumeLayout();
            panel5.ResumeLayout();
        }

        /// <summary>
        /// Also wired to glHex.CheckedChanged, so toggling Hex reloads the values and redraws them.
        /// Ignored while the panel is filling its boxes.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            // Toggling Hex while a fill is in progress would otherwise start a reload in the
            // middle of that fill.
            if (stopHandleEvents)
            {
                return;
            }
            // Load step, then update step; no parameter is passed.
            DaemonBackAccessManager.startProcessWaitForm(
                loadAllGVM,
                updateAllGVM,
                null, null, null);
        }

        /// <summary>
        /// Guarded so redrawn text is not treated as user edits.
        /// </summary>
        private void updateAllGVM()
        {
            // Redraws with the current glHex setting; the values are already in gl32tvar.
            stopHandleEvents = true;
            try
            {
                updateGlobalVariableView();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Load step passed to the wait form. It refills the shared list in place.
        /// </summary>
        private void loadAllGVM(ProcessingMessage pm)
        {
            // Start time of the gateway read, used for the short pause below.
            DateTime dt = DateTime.Now;

            // Load value from smart scene.
            uint[] vars = lorbetor3Imp.lorbetor3Imp.SmartScene.getShare32BitVariables();
            // Clear and AddRange keep the list object, so the device cache holds the new values
            // too.
            gl32tvar.Clear();
            gl32tvar.AddRange(vars);

            // Sleeps 200 ms when the read took under 300 ms, so the wait form stays up for a
            // moment.
            if ((DateTime.Now - dt).Milliseconds < 300)
            {
                // Blocks the calling thread for 200 ms.
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Rebuilds the running-scene list from the gateway.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // Unlike the reload-variable handlers, this one checks the access layer before calling
            // the gateway.
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }

            // Fetches the running list and all locals, then rebuilds the tree.
            DaemonBackAccessManager.startProcessWaitForm(
                loadThreadList,
                updateThreadList,
                null, null, null);
        }

        /// <summary>
        /// updateRunningList changes only the tree, not any value box, so no guard is set here.
        /// </summary>
        private void updateThreadList()
        {
            updateRunningList();
        }

        /// <summary>
        /// Fetches the running list and then each entry's local variables, so selecting a scene
        /// later needs no gateway read.
        /// </summary>
        private void loadThreadList(ProcessingMessage pm)
        {
            // Start time used for the same short pause as the other load steps.
            DateTime dt = DateTime.Now;

            // Load smart scene on hardware.
            LORBETOR3ActiveSmartScene[] actSS = lorbetor3Imp.lorbetor3Imp.SmartScene.getRunningList();
            // One gateway read per running scene, on top of the list read, so the time grows with
            // the number of scenes.
            for (int i = 0; i < actSS.Length; i++)
            {
                uint[] actSSVar = lorbetor3Imp.lorbetor3Imp.SmartScene.getRunningSceneLocalVariable(actSS[i].Index);

                // Refills each scene's own SceneVariables list, which the tree node will hold.
                actSS[i].SceneVariables.Clear();
                actSS[i].SceneVariables.AddRange(actSSVar);
            }

            // Refilled in place, so the cache's RunningScenes list and this field stay the same
            // object.
            RunningScenes.Clear();
            if (actSS != null)
            {
                RunningScenes.AddRange(actSS);
            }

            TimeSpan ts = DateTime.Now - dt;
            if (ts.Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Entries with State 0 are skipped. j counts only the nodes added, so each Tag lands on
        /// the node just added. The text shows the list position i, not scene.Index.
        /// </summary>
        private void updateRunningList()
        {
            // Clearing the nodes drops the current selection along with them.
            smRun.Nodes.Clear();

            // Configured scene definitions, indexed by SceneID for their display names.
            List<LORBETOR3SmartScene> ssList = gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes;

            int j = 0;
            for (int i = 0; i < RunningScenes.Count; i++)
            {
                // State 0 entries stay in RunningScenes but get no node.
                if (RunningScenes[i].State == 0)
                {
                    continue;
                }

                // For i = 2 and SceneID 5 the text is "Index:2 - ID:5", followed by " (name)" when
                // fewer than 6 scenes are configured is false, that is, when 5 < ssList.Count.
                string ssInfo = "Index:" + i.ToString() + " - ID:" + RunningScenes[i].SceneID.ToString();
                // The scene name is appended only when SceneID falls inside the configured
                // SmartScenes list.
                if (RunningScenes[i].SceneID < ssList.Count)
                {
                    ssInfo += " (" + ssList[(int)RunningScenes[i].SceneID].DisplayName + ")";
                }
                smRun.Nodes.Add(ssInfo);
                // Nodes are added in order, so node j is the one just added.
                smRun.Nodes[j].Tag = RunningScenes[i];
                j++;
            }
        }

        /// <summary>
        /// Stops every running scene after a Yes/No confirmation. No update step follows, so the
        /// list stays as it was until Reload is used.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }

            // Both strings come from suplTexts, so the confirmation follows the loaded language.
            DialogResult dr = MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK06"], MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes)
            {
                return;
            }

            // Load step only; the running-scene tree is left as it was.
            DaemonBackAccessManager.startProcessWaitForm(
                stopAllThreads,
                null,
                null, null, null);
        }

        /// <summary>
        /// Issues one call that stops every dynamic scene on the gateway.
        /// </summary>
        private void stopAllThreads(ProcessingMessage pm)
        {
            lorbetor3Imp.lorbetor3Imp.SmartScene.stopAllDynamicScene();
        }

        /// <summary>
        /// Needs a selected node. Its Tag travels to stopOneThreads as Parameter1.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (lorbetor3Imp == null || lorbetor3Imp.lorbetor3Imp == null)
            {
                return;
            }

            // Checked before the dialog, so with no selection nothing is shown.
            if (smRun.SelectedNode == null)
            {
                return;
            }

            DialogResult dr = MessageBox.Show(suplTexts["msgK08"], suplTexts["msgK06"], MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes)
            {
                return;
            }

            // This call passes the node Tag straight after the load step and has no update step.
            DaemonBackAccessManager.startProcessWaitForm(
                stopOneThreads,
                smRun.SelectedNode.Tag,
                null, null);
        }

        /// <summary>
        /// Runs as the load step with the scene in Parameter1.
        /// </summary>
        private void stopOneThreads(ProcessingMessage pm)
        {
            // The type check keeps a wrong parameter from reaching the stop call.
            if (pm.Parameter1 is LORBETOR3ActiveSmartScene)
            {
                LORBETOR3ActiveSmartScene scene = (LORBETOR3ActiveSmartScene)(pm.Parameter1);
                // The stop is addressed by the scene's running index, as with the local-variable
                // calls.
                lorbetor3Imp.lorbetor3Imp.SmartScene.stopDynamicSceneByRunningIndex(scene.Index);
            }
        }

        /// <summary>
        /// Also wired to disHex.CheckedChanged and btnLoadVars2. Rereads only the selected scene's
        /// locals.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // Ignoring the call while guarded stops a Hex toggle during a fill from starting a
            // reload.
            if (stopHandleEvents)
            {
                return;
            }
            // With no selection the Hex toggle changes nothing on screen until a scene is
            // selected.
            if (smRun.SelectedNode == null)
            {
                return;
            }

            // The selected node's Tag travels as Parameter1 to loadOneThreadInfo.
            DaemonBackAccessManager.startProcessWaitForm(
                loadOneThreadInfo,
                updateOneThreadInfo,
                smRun.SelectedNode.Tag,
                null, null);
        }

        /// <summary>
        /// Redraws only the local boxes, in the format picked by disHex.
        /// </summary>
        private void updateOneThreadInfo()
        {
            stopHandleEvents = true;
            try
            {
                updateScriptVariableList();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        private void loadOneThreadInfo(ProcessingMessage pm)
        {
            // A node Tag of any other type makes the load a no-op, and the update step then
            // redraws the unchanged cache.
            if (pm.Parameter1 is LORBETOR3ActiveSmartScene)
            {
                DateTime dt = DateTime.Now;

                // Load smart script local variable value.
                LORBETOR3ActiveSmartScene ass = (LORBETOR3ActiveSmartScene)(pm.Parameter1);
                // The read is by the scene's Index. Its results replace SceneVariables in place on
                // the same object the tree node holds.
                uint[] localVars = lorbetor3Imp.lorbetor3Imp.SmartScene.getRunningSceneLocalVariable(ass.Index);

                ass.SceneVariables.Clear();
                ass.SceneVariables.AddRange(localVars);

                // Same short pause as the other load steps, so the wait form stays up a little
                // longer.
                if ((DateTime.Now - dt).Milliseconds < 300)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Localizes controls by name and replaces entries in suplTexts under the
        /// "SMENGINEV3SMMonitor" key.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // The generated labels have no Name, so a lookup by name can reach only designer
            // controls.
            ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINEV3SMMonitor");
            // Any replaced msgK01 or msgK02 text reaches only labels created after this call.
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "SMENGINEV3SMMonitor");
        }

        /// <summary>
        /// Debounce: a Resize only enables the timer, and the first tick disables it and relays out
        /// once. The timer starts enabled, so the first layout runs shortly after construction.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first means each burst of Resize events produces exactly one relayout.
            timer1.Enabled = false;
            // Recomputes the column count for all three grids, including those on tabs not shown.
            reorderDisplayItems();
        }

        /// <summary>
        /// Shared by the Resize events of panel1 and panel5; panel9 uses panel3_Resize.
        /// </summary>
        private void LORBETOR3SmartScriptMonitor_Resize(object sender, EventArgs e)
        {
            // Only restarts the debounce timer, so dragging a splitter does not relay out 576
            // pairs on every event.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Shows the newly selected scene's cached locals without reading the gateway, under the
        /// guard so no values are written back.
        /// </summary>
        private void smRun_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // updateList also redraws the shared and NVM boxes from the cache, not just the
            // selected scene's locals.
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
        /// Also wired to nvmHEX.CheckedChanged, so toggling Hex reloads the NVM values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Same guard as the other reload handlers, since nvmHEX.CheckedChanged also lands
            // here.
            if (stopHandleEvents)
            {
                return;
            }
            // Load step then update step, with no parameter.
            DaemonBackAccessManager.startProcessWaitForm(
                loadAllNVM,
                updateAllNVM,
                null, null, null);
        }

        /// <summary>
        /// Redraws the NVM boxes under the guard with the current nvmHEX setting.
        /// </summary>
        private void updateAllNVM()
        {
            stopHandleEvents = true;
            try
            {
                this.updateNVMVariableList();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Mirrors loadAllGVM for the NVM list.
        /// </summary>
        private void loadAllNVM(ProcessingMessage pm)
        {
            DateTime dt = DateTime.Now;

            uint[] vars = this.lorbetor3Imp.lorbetor3Imp.SmartScene.getNVMVariables();
            // Refilled in place so the device cache's NonVolatiledVariables list sees the new
            // values.
            nvmtvar.Clear();
            nvmtvar.AddRange(vars);

            if ((DateTime.Now - dt).Milliseconds < 300)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Wired to panel9.Resize despite its name; it only arms the debounce timer.
        /// </summary>
        private void panel3_Resize(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// timer1 is the only component in components; child controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs. Each variable tab has a scrolling panel holding an auto-sizing inner
        /// panel with the hidden template pair, plus a bottom strip with Reload Variables and a Hex
        /// checkbox wired to the same handler as the reload button. The scene tab splits the
        /// running-scene tree and its Reload, Stop Selected and Stop All buttons from the scrolling
        /// panel of local boxes. timer1 starts enabled at 10 ms, so the first layout follows
        /// shortly after construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControl1 = new TabControl();
            this.tabVariable = new TabPage();
            this.panel6 = new Panel();
            this.label18 = new Label();
            this.ssID = new TextBox();
            this.label21 = new Label();
            this.panel7 = new Panel();
            this.glHex = new AGCheckBox();
            this.btnLoadVars = new Button();
            this.tabNVMs = new TabPage();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.panel4 = new Panel();
            this.nvmHEX = new AGCheckBox();
            this.btnLoadNVMs = new Button();
            this.tabActScene = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.gpRunSmSc = new GroupBox();
            this.smRun = new AGTreeView();
            this.panel2 = new Panel();
            this.btnReload = new Button();
            this.btnSpAll = new Button();
            this.btnSPSel = new Button();
            this.panel1 = new Panel();
            this.panel8 = new Panel();
            this.disHex = new AGCheckBox();
            this.btnLoadVars2 = new Button();
            this.timer1 = new Timer(this.components);
            this.panel5 = new Panel();
            this.panel9 = new Panel();
            this.tabControl1.SuspendLayout();
            this.tabVariable.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabNVMs.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabActScene.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gpRunSmSc.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabVariable);
            this.tabControl1.Controls.Add(this.tabNVMs);
            this.tabControl1.Controls.Add(this.tabActScene);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(89, 24);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(819, 576);
            this.tabControl1.TabIndex = 11;
            //
            // tabVariable
            //
            this.tabVariable.BackColor = SystemColors.Window;
            this.tabVariable.Controls.Add(this.panel5);
            this.tabVariable.Controls.Add(this.panel7);
            this.tabVariable.Location = new Point(4, 28);
            this.tabVariable.Name = "tabVariable";
            this.tabVariable.Size = new Size(811, 544);
            this.tabVariable.TabIndex = 2;
            this.tabVariable.Text = "Global Variables";
            //
            // panel6
            //
            this.panel6.AutoSize = true;
            this.panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.ssID);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(219, 64);
            this.panel6.TabIndex = 1;
            //
            // label18
            //
            this.label18.Location = new Point(10, 48);
            this.label18.Name = "label18";
            this.label18.Size = new Size(104, 16);
            this.label18.TabIndex = 11;
            this.label18.Text = "Name:";
            this.label18.TextAlign = ContentAlignment.MiddleRight;
            this.label18.Visible = false;
            //
            // ssID
            //
            this.ssID.BackColor = Color.LightCyan;
            this.ssID.BorderStyle = BorderStyle.FixedSingle;
            this.ssID.Location = new Point(106, 15);
            this.ssID.Name = "ssID";
            this.ssID.ReadOnly = true;
            this.ssID.Size = new Size(110, 23);
            this.ssID.TabIndex = 7;
            this.ssID.Visible = false;
            //
            // label21
            //
            this.label21.Location = new Point(10, 17);
            this.label21.Name = "label21";
            this.label21.Size = new Size(90, 16);
            this.label21.TabIndex = 6;
            this.label21.Text = "Var #:";
            this.label21.TextAlign = ContentAlignment.MiddleRight;
            this.label21.Visible = false;
            //
            // panel7
            //
            this.panel7.Controls.Add(this.glHex);
            this.panel7.Controls.Add(this.btnLoadVars);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 494);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(811, 50);
            this.panel7.TabIndex = 3;
            //
            // glHex
            //
            this.glHex.EditableColor = Color.LightCyan;
            this.glHex.FocusedColor = Color.Transparent;
            this.glHex.LeftAlight = true;
            this.glHex.Location = new Point(210, 13);
            this.glHex.Name = "glHex";
            this.glHex.ReadOnly = false;
            this.glHex.Size = new Size(100, 24);
            this.glHex.TabIndex = 17;
            this.glHex.Text = "Hex";
            this.glHex.TickColor = SystemColors.ControlText;
            this.glHex.UseVisualStyleBackColor = true;
            this.glHex.CheckedChanged += new EventHandler(this.button11_Click);
            //
            // btnLoadVars
            //
            this.btnLoadVars.FlatStyle = FlatStyle.Flat;
            this.btnLoadVars.Location = new Point(6, 8);
            this.btnLoadVars.Name = "btnLoadVars";
            this.btnLoadVars.Size = new Size(198, 32);
            this.btnLoadVars.TabIndex = 0;
            this.btnLoadVars.Text = "Reload Variables";
            this.btnLoadVars.UseVisualStyleBackColor = true;
            this.btnLoadVars.Click += new EventHandler(this.button11_Click);
            //
            // tabNVMs
            //
            this.tabNVMs.BackColor = SystemColors.Window;
            this.tabNVMs.Controls.Add(this.panel9);
            this.tabNVMs.Controls.Add(this.panel4);
            this.tabNVMs.Location = new Point(4, 28);
            this.tabNVMs.Name = "tabNVMs";
            this.tabNVMs.Size = new Size(811, 544);
            this.tabNVMs.TabIndex = 4;
            this.tabNVMs.Text = "NVM Variables";
            //
            // panel3
            //
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(219, 64);
            this.panel3.TabIndex = 1;
            //
            // label1
            //
            this.label1.Location = new Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Name:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            //
            // textBox1
            //
            this.textBox1.BackColor = Color.LightCyan;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(106, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(110, 23);
            this.textBox1.TabIndex = 7;
            this.textBox1.Visible = false;
            //
            // label2
            //
            this.label2.Location = new Point(10, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "NVM #:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            //
            // panel4
            //
            this.panel4.Controls.Add(this.nvmHEX);
            this.panel4.Controls.Add(this.btnLoadNVMs);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 494);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(811, 50);
            this.panel4.TabIndex = 3;
            //
            // nvmHEX
            //
            this.nvmHEX.EditableColor = Color.LightCyan;
            this.nvmHEX.FocusedColor = Color.Transparent;
            this.nvmHEX.LeftAlight = true;
            this.nvmHEX.Location = new Point(210, 13);
            this.nvmHEX.Name = "nvmHEX";
            this.nvmHEX.ReadOnly = false;
            this.nvmHEX.Size = new Size(100, 24);
            this.nvmHEX.TabIndex = 17;
            this.nvmHEX.Text = "Hex";
            this.nvmHEX.TickColor = SystemColors.ControlText;
            this.nvmHEX.UseVisualStyleBackColor = true;
            this.nvmHEX.CheckedChanged += new EventHandler(this.button1_Click);
            //
            // btnLoadNVMs
            //
            this.btnLoadNVMs.FlatStyle = FlatStyle.Flat;
            this.btnLoadNVMs.Location = new Point(6, 8);
            this.btnLoadNVMs.Name = "btnLoadNVMs";
            this.btnLoadNVMs.Size = new Size(198, 32);
            this.btnLoadNVMs.TabIndex = 0;
            this.btnLoadNVMs.Text = "Reload Variables";
            this.btnLoadNVMs.UseVisualStyleBackColor = true;
            this.btnLoadNVMs.Click += new EventHandler(this.button1_Click);
            //
            // tabActScene
            //
            this.tabActScene.AutoScroll = true;
            this.tabActScene.BackColor = SystemColors.Window;
            this.tabActScene.Controls.Add(this.splitContainer1);
            this.tabActScene.Location = new Point(4, 28);
            this.tabActScene.Name = "tabActScene";
            this.tabActScene.Padding = new Padding(0, 6, 0, 0);
            this.tabActScene.Size = new Size(811, 544);
            this.tabActScene.TabIndex = 3;
            this.tabActScene.Text = "Active Smart Scenes";
            //
            // splitContainer1
            //
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 6);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gpRunSmSc);
            this.splitContainer1.Panel1.Padding = new Padding(6, 6, 6, 0);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.panel8);
            this.splitContainer1.Size = new Size(811, 538);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 20;
            //
            // gpRunSmSc
            //
            this.gpRunSmSc.Controls.Add(this.smRun);
            this.gpRunSmSc.Controls.Add(this.panel2);
            this.gpRunSmSc.Dock = DockStyle.Fill;
            this.gpRunSmSc.Location = new Point(6, 6);
            this.gpRunSmSc.Name = "gpRunSmSc";
            this.gpRunSmSc.Padding = new Padding(6);
            this.gpRunSmSc.Size = new Size(172, 530);
            this.gpRunSmSc.TabIndex = 18;
            this.gpRunSmSc.TabStop = false;
            this.gpRunSmSc.Text = "Running Smart Scenes";
            //
            // smRun
            //
            this.smRun.BackColor = Color.LightCyan;
            this.smRun.BorderStyle = BorderStyle.FixedSingle;
            this.smRun.CheckBoxList = new bool[0];
            this.smRun.Dock = DockStyle.Fill;
            this.smRun.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.smRun.FullRowSelect = true;
            this.smRun.HideSelection = false;
            this.smRun.Indent = 5;
            this.smRun.ItemHeight = 28;
            this.smRun.Location = new Point(6, 22);
            this.smRun.Name = "smRun";
            this.smRun.ReadOnly = false;
            this.smRun.RingColor = Color.Red;
            this.smRun.Size = new Size(160, 378);
            this.smRun.TabIndex = 17;
            this.smRun.AfterSelect += new TreeViewEventHandler(this.smRun_AfterSelect);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btnReload);
            this.panel2.Controls.Add(this.btnSpAll);
            this.panel2.Controls.Add(this.btnSPSel);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(6, 400);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(160, 124);
            this.panel2.TabIndex = 18;
            //
            // btnReload
            //
            this.btnReload.FlatStyle = FlatStyle.Flat;
            this.btnReload.Location = new Point(3, 9);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new Size(142, 32);
            this.btnReload.TabIndex = 16;
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new EventHandler(this.button12_Click);
            //
            // btnSpAll
            //
            this.btnSpAll.FlatStyle = FlatStyle.Flat;
            this.btnSpAll.Location = new Point(3, 85);
            this.btnSpAll.Name = "btnSpAll";
            this.btnSpAll.Size = new Size(142, 32);
            this.btnSpAll.TabIndex = 13;
            this.btnSpAll.Text = "Stop All";
            this.btnSpAll.UseVisualStyleBackColor = true;
            this.btnSpAll.Click += new EventHandler(this.button14_Click);
            //
            // btnSPSel
            //
            this.btnSPSel.FlatStyle = FlatStyle.Flat;
            this.btnSPSel.Location = new Point(3, 47);
            this.btnSPSel.Name = "btnSPSel";
            this.btnSPSel.Size = new Size(142, 32);
            this.btnSPSel.TabIndex = 12;
            this.btnSPSel.Text = "Stop Selected";
            this.btnSPSel.UseVisualStyleBackColor = true;
            this.btnSPSel.Click += new EventHandler(this.button15_Click);
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(613, 486);
            this.panel1.TabIndex = 19;
            this.panel1.Resize += new EventHandler(this.LORBETOR3SmartScriptMonitor_Resize);
            //
            // panel8
            //
            this.panel8.Controls.Add(this.disHex);
            this.panel8.Controls.Add(this.btnLoadVars2);
            this.panel8.Dock = DockStyle.Bottom;
            this.panel8.Location = new Point(0, 486);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(613, 50);
            this.panel8.TabIndex = 16;
            //
            // disHex
            //
            this.disHex.EditableColor = Color.LightCyan;
            this.disHex.FocusedColor = Color.Transparent;
            this.disHex.LeftAlight = true;
            this.disHex.Location = new Point(210, 13);
            this.disHex.Name = "disHex";
            this.disHex.ReadOnly = false;
            this.disHex.Size = new Size(100, 24);
            this.disHex.TabIndex = 16;
            this.disHex.Text = "Hex";
            this.disHex.TickColor = SystemColors.ControlText;
            this.disHex.UseVisualStyleBackColor = true;
            this.disHex.CheckedChanged += new EventHandler(this.button13_Click);
            //
            // btnLoadVars2
            //
            this.btnLoadVars2.FlatStyle = FlatStyle.Flat;
            this.btnLoadVars2.Location = new Point(6, 8);
            this.btnLoadVars2.Name = "btnLoadVars2";
            this.btnLoadVars2.Size = new Size(198, 32);
            this.btnLoadVars2.TabIndex = 15;
            this.btnLoadVars2.Text = "Reload Variables";
            this.btnLoadVars2.UseVisualStyleBackColor = true;
            this.btnLoadVars2.Click += new EventHandler(this.button13_Click);
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            //
            // panel5
            //
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(811, 494);
            this.panel5.TabIndex = 18;
            this.panel5.Resize += new EventHandler(this.LORBETOR3SmartScriptMonitor_Resize);
            //
            // panel9
            //
            this.panel9.AutoScroll = true;
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(811, 494);
            this.panel9.TabIndex = 18;
            this.panel9.Resize += new EventHandler(this.panel3_Resize);
            //
            // LORBETOR3SmartScriptMonitor
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Margin = new Padding(0);
            this.Name = "LORBETOR3SmartScriptMonitor";
            this.Size = new Size(819, 576);
            this.tabControl1.ResumeLayout(false);
            this.tabVariable.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tabNVMs.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tabActScene.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gpRunSmSc.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
