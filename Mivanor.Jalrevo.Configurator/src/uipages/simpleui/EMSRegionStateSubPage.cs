using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// One line per region from the cached gear: how many luminaires it has, how many are on, off,
    /// failed or silent, and the input power of those that report DALI data. Redrawn every second
    /// while shown.
    /// </summary>
    public class EMSRegionStateSubPage : UserControl, PageOptionInterface
    {
        UIConfiguration uiFile;

        private ListView list = new ListView();
        private Timer timer1 = new Timer();
        private string[] heads = { "Region", "Luminaires", "On", "Off", "Failure", "No Reply", "Input Power" };

        public EMSRegionStateSubPage()
        {
            Font = new Font("Segoe UI", 14F);
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.BorderStyle = BorderStyle.None;
            list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            Controls.Add(list);
            timer1.Interval = 1000;
            timer1.Tick += delegate (object sender, EventArgs e) { if (Visible) updateDisplay(); };
            timer1.Enabled = true;
            renewDisplayFace();
        }

        public void renewDisplayFace()
        {
            DisplayLanguage.setDisplayText(heads, "P5_T34");
            list.Font = new Font(DisplayLanguage.FontName, Font.Size);
            list.Columns.Clear();
            foreach (string h in heads)
            {
                list.Columns.Add(h, 140);
            }
            list.Columns[0].Width = 260;
            changeAppearance();
        }

        public void changeAppearance()
        {
            BackColor = ColorUtil.BackColor;
            list.BackColor = ColorUtil.BackColor;
            list.ForeColor = ColorUtil.TextColor;
        }

        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            uiFile = uif;
            updateDisplay();
        }

        /// <summary>
        /// The EMS daemon reads every gear, not only the shown floor, while this page has focus.
        /// </summary>
        public void doOnFocus()
        {
            EMSDaemon.OnPageReadAll = true;
        }

        public void doOnLeave()
        {
            EMSDaemon.OnPageReadAll = false;
        }

        /// <summary>
        /// Failure and no reply are counted beside on and off; a gear whose level is unknown
        /// (255) is neither on nor off.
        /// </summary>
        public void updateDisplay()
        {
            if (uiFile == null) return;
            List<string[]> rows = new List<string[]>();
            foreach (UICnfRegion reg in uiFile.Regions)
            {
                int on = 0, off = 0, fail = 0, silent = 0;
                double power = 0;
                foreach (UICnfDeviceAccessParameter dev in reg.MemberUIs)
                {
                    DALI102Gear gr = dev.MemberGear;
                    if (gr == null) continue;
                    if (gr.ArcLevel == 0) off++;
                    else if (gr.ArcLevel < 255) on++;
                    if (gr.Status.GearFailure || gr.Status.LampFailure) fail++;
                    if (gr.Status.NoReply) silent++;
                    if (dev.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA) && gr.EMSData != null)
                    {
                        power += gr.EMSData.getInputActivePower(0);
                    }
                }
                rows.Add(new string[] { reg.Name, reg.MemberUIs.Count.ToString(), on.ToString(), off.ToString(),
                    fail.ToString(), silent.ToString(), DisplayTextFormat.convertPower(power) });
            }
            showRows(list, rows);
        }

        /// <summary>
        /// Rows are changed in place, so the list keeps its scroll position between updates.
        /// </summary>
        public static void showRows(ListView lst, List<string[]> rows)
        {
            lst.BeginUpdate();
            while (lst.Items.Count > rows.Count)
            {
                lst.Items.RemoveAt(lst.Items.Count - 1);
            }
            for (int i = 0; i < rows.Count; i++)
            {
                if (i >= lst.Items.Count)
                {
                    lst.Items.Add(new ListViewItem(rows[i]));
                    continue;
                }
                for (int j = 0; j < rows[i].Length; j++)
                {
                    lst.Items[i].SubItems[j].Text = rows[i][j];
                }
            }
            lst.EndUpdate();
        }
    }
}
