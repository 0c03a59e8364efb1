/*
 * Shows and edits the RAM variables of two device threads side by side: each group picks a thread
 * from a combo box and lists its variables in decimal, hex and binary. Data comes from the device
 * through gateway.SmartEngineV4 into gateway.Cache. loadStorageData, loadThread and timer1_Tick
 * fill that cache, and updateViews renders it. setAccessDevice must supply the gateway before any
 * of these run. A click on a value cell overlays a text box; committing it writes the parsed value
 * into the cache and queues BackendUpdateRoutine to send it to the device. The two halves mirror
 * each other, with thread A using the members ending in 1 or A and thread B those ending in 2 or
 * B.
 */
using System;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.config;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace mivanor.jalrevo.configurator.engines
{
    public partial class LORBETOR4SerialSEngine_Threads : UserControl, LanguagChangable
    {
        /// <summary>
        /// Default texts keyed msgK01 to msgK07. changeLanguageTextAtPost passes this dictionary to
        /// the language lookup. The column headers, the combo item names and the restart dialog
        /// then read it by key, so the keys must stay as they are.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            {"msgK01","Adr" },
            {"msgK02","Dec" },
            {"msgK03","Hex" },
            {"msgK04","Binary" },
            {"msgK05","Thread " },
            {"msgK06","You are about to restart the application thread. \r\nPlease, click on Yes to continue." },
            {"msgK07","Restart Thread" }
        };

        /// <summary>
        /// Hidden editors for lists A and B. Each is added as a child of its list view, so
        /// SubItem.Bounds, which are in the list's client coordinates, place it directly over the
        /// clicked cell.
        /// </summary>
        TextBox ramTvalbox1 = new System.Windows.Forms.TextBox();
        TextBox ramTvalbox2 = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Result of the last click hit test on each list. The key and leave handlers use it to
        /// find the row (address in SubItems[0].Tag) and the column (radix tag) being edited.
        /// </summary>
        ListViewHitTestInfo RAMhitinfo1;
        ListViewHitTestInfo RAMhitinfo2;
        MivanorGateway gateway;
        GroupBox[] groupBoxs1;

        mivanor.jalrevo.configurator.util.GroupBoxReorder gboxReoder1;
        /// <summary>
        /// Thread indexes committed by the user in threadID1 and threadID2, -1 until a pick is
        /// made; the edit handlers check them against gateway.Cache.Threads before indexing.
        /// </summary>
        int thradASelID = -1;
        int thradBSelID = -1;

        public LORBETOR4SerialSEngine_Threads()
        {
            // Translations are applied before the headers below are set, so the columns get the
            // translated msgK01 to msgK04 texts rather than the designer's.
            InitializeComponent();
            changeLanguageTextAtPost();

            // Leave is routed through the key handler with null key args, so clicking away commits
            // the edit just like Return.
            ramTvalbox1.Visible = false;
            ramTvalbox1.KeyDown += ramBoxKeyDown1;
            ramTvalbox1.Leave += ramboxLeave1;
            ignorelistView1.Controls.Add(ramTvalbox1);

            ramTvalbox2.Visible = false;
            ramTvalbox2.KeyDown += ramBoxKeyDown2;
            ramTvalbox2.Leave += ramboxLeave2;
            ignorelistView2.Controls.Add(ramTvalbox2);

            ignorelistView1.Columns[0].Text = suplTexts["msgK01"];
            ignorelistView1.Columns[1].Text = suplTexts["msgK02"];
            ignorelistView1.Columns[2].Text = suplTexts["msgK03"];
            ignorelistView1.Columns[3].Text = suplTexts["msgK04"];

            ignorelistView2.Columns[0].Text = suplTexts["msgK01"];
            ignorelistView2.Columns[1].Text = suplTexts["msgK02"];
            ignorelistView2.Columns[2].Text = suplTexts["msgK03"];
            ignorelistView2.Columns[3].Text = suplTexts["msgK04"];

            groupBoxs1 = new GroupBox[] { gbp2_1, gbp2_2};
            gboxReoder1 = new GroupBoxReorder(new GroupBox[] { }, panel1, this.components, btnRST1, 2);
            gboxReoder1.changeGroupBox(groupBoxs1);

        }

        /// <summary>
        /// Stores the gateway that updateViews, the editors and the loaders dereference without a
        /// null check, then renders the current cache; call it before the control is used.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway)
        {
            gateway = daligateway;
            updateViews();
        }


        /// <summary>
        /// Returns val in base 2, left-padded with zeros to digits characters; a longer result is
        /// not cut. Example: val 5 with 8 digits gives "101" padded to "00000101", and 255 with 32
        /// digits gives 24 zeros followed by eight ones.
        /// </summary>
        private string IntToBinary(long val, int digits)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            
            string str = System.Convert.ToString(val, 2);

            //把数据前面补“0”,固定位数
            for (int i = 0; i < digits - str.Length; i++)
            {
                output.Append("0");
            }
            output.Append(str);

            return output.ToString();

        }

        /// <summary>
        /// Losing focus commits the edit, because a null KeyEventArgs makes ramBoxKeyDown1 treat
        /// the event as Return.
        /// </summary>
        private void ramboxLeave1(object sender, EventArgs e)
        {
            ramBoxKeyDown1(sender, null);
        }

        /// <summary>
        /// Handles every key in the list A editor. Escape discards the edit; any other key parses
        /// the current text in the radix named by the clicked column's tag. KeyDown fires before
        /// the key reaches the text, so a parse failure on an intermediate key just returns and
        /// leaves the box open; only the text present at Return or focus loss is stored.
        /// </summary>
        private void ramBoxKeyDown1(object sender, KeyEventArgs e)
        {
            if(e != null && e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                ((TextBox)sender).Text = "";
                ((Control)sender).Hide();
                return;
            }
            // No value cell was hit, for example after a click on empty space, so there is nothing
            // to write back.
            if (RAMhitinfo1 == null || RAMhitinfo1.Item == null || RAMhitinfo1.SubItem == null)
            {
                ((Control)sender).Hide();
                return;
            }

            // The row address comes from the int tag that updateViews stores on SubItems[0], not
            // from the row text.
            int ramAddr = (int)RAMhitinfo1.Item.SubItems[0].Tag;

            long sd = 0;
            try
            {
                // updateOneRowText sets D16, D10 and D2 on the hex, decimal and binary columns.
                // For example, "FF" typed in the hex column parses to 255.
                if ((string)RAMhitinfo1.SubItem.Tag == "D16")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 16);
                }
                else if ((string)RAMhitinfo1.SubItem.Tag == "D10")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 10);
                }
                else if ((string)RAMhitinfo1.SubItem.Tag == "D2")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 2);
                }
                else
                {
                    ((Control)sender).Hide();
                    return;
                }
            }
            catch (Exception) { return; }

            // Only Return or focus loss (null e) commits; other keys only test-parse the text.
            if (e == null || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Writes into the cached variable of the thread committed in threadID1, then
                // refreshes all three representations of that row so decimal, hex and binary match
                // the stored uint.
                if (thradASelID >= 0 && thradASelID < gateway.Cache.Threads.Count)
                {
                    ThreadConfiguration st = gateway.Cache.Threads[thradASelID];
                    if (ramAddr >= 0 && ramAddr < st.RAMVariables.Count)
                    {
                        st.RAMVariables[ramAddr] = (uint)sd;
                        RAMhitinfo1.Item.SubItems[1].Text = st.RAMVariables[ramAddr].ToString();
                        RAMhitinfo1.Item.SubItems[2].Text = st.RAMVariables[ramAddr].ToString("X8");
                        RAMhitinfo1.Item.SubItems[3].Text = IntToBinary(st.RAMVariables[ramAddr], 32);

                        // Queues the device write with a key of thread*10000+address, the same
                        // form BackendUpdateRoutine splits with / and %. For example, thread 2 and
                        // address 15 give 20015; the split only round-trips while the address is
                        // below 10000.
                        DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, thradASelID * 10000 + ramAddr);
                    }
                }

                ((Control)sender).Hide();
            }
        }


        private void ramboxLeave2(object sender, EventArgs e)
        {
            ramBoxKeyDown2(sender, null);
        }

        /// <summary>
        /// Same flow as ramBoxKeyDown1, using RAMhitinfo2, ignorelistView2's row and the thread in
        /// thradBSelID.
        /// </summary>
        private void ramBoxKeyDown2(object sender, KeyEventArgs e)
        {
            if (e != null && e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                ((TextBox)sender).Text = "";
                ((Control)sender).Hide();
                return;
            }
            if (RAMhitinfo2 == null || RAMhitinfo2.Item == null || RAMhitinfo2.SubItem == null)
            {
                ((Control)sender).Hide();
                return;
            }

            int ramAddr = (int)RAMhitinfo2.Item.SubItems[0].Tag;

            long sd = 0;
            try
            {
                if ((string)RAMhitinfo2.SubItem.Tag == "D16")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 16);
                }
                else if ((string)RAMhitinfo2.SubItem.Tag == "D10")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 10);
                }
                else if ((string)RAMhitinfo2.SubItem.Tag == "D2")
                {
                    sd = System.Convert.ToInt64(((TextBox)sender).Text, 2);
                }
                else
                {
                    ((Control)sender).Hide();
                    return;
                }
            }
            catch (Exception) { return; }

            if (e == null || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (thradBSelID >= 0 && thradBSelID < gateway.Cache.Threads.Count)
                {
                    ThreadConfiguration st = gateway.Cache.Threads[thradBSelID];
                    if (ramAddr >= 0 && ramAddr < st.RAMVariables.Count)
                    {
                        st.RAMVariables[ramAddr] = (uint)sd;
                        RAMhitinfo2.Item.SubItems[1].Text = st.RAMVariables[ramAddr].ToString();
                        RAMhitinfo2.Item.SubItems[2].Text = st.RAMVariables[ramAddr].ToString("X8");
                        RAMhitinfo2.Item.SubItems[3].Text = IntToBinary(st.RAMVariables[ramAddr], 32);

                        DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, thradBSelID * 10000 + ramAddr);
                    }
                }

                ((Control)sender).Hide();
            }
        }


        /// <summary>
        /// Writes val into the sub-item only when the text differs, so unchanged cells cost no
        /// redraw. The first change in a batch calls BeginUpdate on lv and sets updated, which
        /// tells the caller to call EndUpdate afterwards.
        /// </summary>
        private void updateListViewItemText(ListView lv, ListViewItem.ListViewSubItem itm, string val, ref bool updated)
        {
            if (itm.Text != val)
            {
                itm.Text = val;
                if (!updated)
                {
                    lv.BeginUpdate();
                }
                updated = true;
            }
        }

        /// <summary>
        /// Fills sub-items 1 to 3 of a row with val as decimal, 8-digit hex and 32-digit binary,
        /// appending any that are missing. ccount is read once before appending, so a row holding
        /// only its address gets all three added in order. Example: 255 becomes "255", "000000FF"
        /// and 24 zeros followed by 11111111.
        /// </summary>
        private void updateOneRowText(ListView lv, ListViewItem itm, UInt32 val, ref bool updated)
        {
            if (itm == null) return;

            int ccount = itm.SubItems.Count;

            if(ccount > 1)
            {
                updateListViewItemText(lv, itm.SubItems[1], val.ToString(), ref updated);
            }
            else
            {
                if (!updated)
                {
                    lv.BeginUpdate();
                }
                updated = true;
                itm.SubItems.Add(val.ToString());
            }

            if (ccount > 2)
            {
                updateListViewItemText(lv, itm.SubItems[2], val.ToString("X8"), ref updated);
            }
            else
            {
                if (!updated)
                {
                    lv.BeginUpdate();
                }
                updated = true;
                itm.SubItems.Add(val.ToString("X8"));
            }

            if (ccount > 3)
            {
                updateListViewItemText(lv, itm.SubItems[3], IntToBinary(val, 32), ref updated);
            }
            else
            {
                if (!updated)
                {
                    lv.BeginUpdate();
                }
                updated = true;
                itm.SubItems.Add(IntToBinary(val, 32));
            }

            // Tags are reapplied on every call. The click handlers only open editors on cells
            // carrying D10, D16 or D2, so the address column is never editable.
            itm.SubItems[1].Tag = "D10";
            itm.SubItems[2].Tag = "D16";
            itm.SubItems[3].Tag = "D2";
        }

        /// <summary>
        /// Rebuilds both combo boxes and both list views from gateway.Cache. The combos are sized
        /// to ThreadInfo.MaxThread. Each list then shows one row per RAM variable of the thread
        /// selected in its combo, reusing existing rows, appending new ones and trimming extras, or
        /// it is cleared when no valid thread is selected. One updated flag is shared by both
        /// lists, and EndUpdate runs after ResumeLayout when it is set.
        /// </summary>
        private void updateViews()
        {
            bool updated = false;

            ignorelistView1.SuspendLayout();
            ignorelistView2.SuspendLayout();

            string tnm = suplTexts["msgK05"];
            if (gateway.Cache.DeviceInformation.ThreadInfo != null)
            {
                // Grows both combos together, starting from threadID1's count, and names each item
                // with the msgK05 prefix plus its index, e.g. "Thread 3". The trim loops below
                // then cut each combo back to MaxThread separately.
                for(int i= threadID1.Items.Count; i < gateway.Cache.DeviceInformation.ThreadInfo.MaxThread; i++)
                {
                    threadID1.Items.Add(tnm + i.ToString());
                    threadID2.Items.Add(tnm + i.ToString());
                }
                while (threadID1.Items.Count > gateway.Cache.DeviceInformation.ThreadInfo.MaxThread)
                {
                    threadID1.Items.RemoveAt(threadID1.Items.Count - 1);
                }
                while (threadID2.Items.Count > gateway.Cache.DeviceInformation.ThreadInfo.MaxThread)
                {
                    threadID2.Items.RemoveAt(threadID2.Items.Count - 1);
                }
            }

            // Uses the combo's SelectedIndex directly; the commit handlers copy the same index
            // into thradASelID and thradBSelID.
            if(threadID1.SelectedIndex >=0 && threadID1.SelectedIndex < gateway.Cache.Threads.Count)
            {
                ThreadConfiguration tdc = gateway.Cache.Threads[threadID1.SelectedIndex];

                int dsndx = ignorelistView1.Items.Count;
                for (int i = 0; i < tdc.RAMVariables.Count; i++)
                {
                    ListViewItem lvi = null;
                    if (i < dsndx)
                    {
                        lvi = ignorelistView1.Items[i];
                    }
                    else
                    {
                        lvi = ignorelistView1.Items.Add(i.ToString());
                    }

                    if (lvi != null)
                    {
                        lvi.Text = i.ToString();
                        // The address is stored as an int tag, which the editors and the timer
                        // read back with an (int) cast.
                        lvi.SubItems[0].Tag = i;
                        updateOneRowText(ignorelistView1, lvi, tdc.RAMVariables[i], ref updated);
                    }
                }

                // Drops rows left over from a previously shown thread that had more variables.
                while (ignorelistView1.Items.Count > tdc.RAMVariables.Count)
                {
                    ignorelistView1.Items.RemoveAt(ignorelistView1.Items.Count - 1);
                }
            }
            else
            {
                ignorelistView1.Items.Clear();
            }
            if (threadID2.SelectedIndex >= 0 && threadID2.SelectedIndex < gateway.Cache.Threads.Count)
            {
                ThreadConfiguration tdc = gateway.Cache.Threads[threadID2.SelectedIndex];

                int dsndx = ignorelistView2.Items.Count;
                for (int i = 0; i < tdc.RAMVariables.Count; i++)
                {
                    ListViewItem lvi = null;
                    if (i < dsndx)
                    {
                        lvi = ignorelistView2.Items[i];
                    }
                    else
                    {
                        lvi = ignorelistView2.Items.Add(i.ToString());
                    }

                    if (lvi != null)
                    {
                        lvi.Text = i.ToString();
                        lvi.SubItems[0].Tag = i;
                        updateOneRowText(ignorelistView2, lvi, tdc.RAMVariables[i], ref updated);
                    }
                }

                while (ignorelistView2.Items.Count > tdc.RAMVariables.Count)
                {
                    ignorelistView2.Items.RemoveAt(ignorelistView2.Items.Count - 1);
                }
            }
            else
            {
                ignorelistView2.Items.Clear();
            }



            ignorelistView1.ResumeLayout();
            if (updated)
            {
                ignorelistView1.EndUpdate();
            }

            ignorelistView2.ResumeLayout();
            if (updated)
            {
                ignorelistView2.EndUpdate();
            }
        }

        /// <summary>
        /// Wired to ignorelistView1.MouseClick, so a single click opens the editor over the hit
        /// decimal, hex or binary cell, filled with that cell's current text. A click anywhere else
        /// hides the editor.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RAMhitinfo1 = ignorelistView1.HitTest(e.X, e.Y);

            if (RAMhitinfo1.SubItem != null &&
                RAMhitinfo1.SubItem.Tag is string &&
                (((string)RAMhitinfo1.SubItem.Tag == "D10") ||
                 ((string)RAMhitinfo1.SubItem.Tag == "D16") ||
                 ((string)RAMhitinfo1.SubItem.Tag == "D2")
                 )
                )
            {
                ramTvalbox1.Bounds = RAMhitinfo1.SubItem.Bounds;
                ramTvalbox1.Text = RAMhitinfo1.SubItem.Text;
                ramTvalbox1.Show(); ramTvalbox1.Focus();
            }
            else
            {
                ramTvalbox1.Hide();
            }
        }


        /// <summary>
        /// Download button: hands loadStorageData and updateViews to
        /// DaemonBackAccessManager.startProcessWaitForm, the same pairing the reload buttons use.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadStorageData, updateViews, null, null, null);
        }

        /// <summary>
        /// Reloads every thread from the device. DALI_MuteTempStop is set ten minutes ahead for the
        /// duration and set back to the current time in finally, even if a device call throws. The
        /// thread cache is cleared first, so the loop starts at 0. For each thread it fetches the
        /// configuration and copies the thread's code region from flash into gateway.Cache.Flash at
        /// the same address; afterwards it reads each thread's RAM.
        /// </summary>
        private void loadStorageData(ProcessingMessage pm)
        {
            try
            {
                CommonAttributes.DALI_MuteTempStop = DateTime.Now.AddMinutes(10);
                ThreadControlInformation tci = gateway.SmartEngineV4.getSmartEngineInformation();
                gateway.Cache.DeviceInformation.ThreadInfo = tci;
                gateway.Cache.Threads.Clear();
                if (tci != null)
                {
                    for (int i = gateway.Cache.Threads.Count; i < tci.MaxThread; i++)
                    {
                        gateway.Cache.Threads.Add(gateway.SmartEngineV4.getThreadConfigs(i));
                        gateway.SmartEngineV4.readFlashStorage( gateway.Cache.Threads[i].CodeStartAddress, gateway.Cache.Threads[i].CodeSize, gateway.Cache.Flash, gateway.Cache.Threads[i].CodeStartAddress);
                    }

                    for (int i = 0; i < gateway.Cache.Threads.Count; i++) this.loadThread(i);

                }
            }
            finally
            {
                CommonAttributes.DALI_MuteTempStop = DateTime.Now;
            }
        }

        /// <summary>
        /// Reads a thread's RAM into its cache in blocks of 32 values, covering ExtendRAMCount plus
        /// LocalAttributeSize entries; DeviceInformation.ThreadInfo must already be set. The cache
        /// list is grown with zeros to fit each block. For rlen 70, reads start at 0, 32 and 64,
        /// and if the device returns full blocks the list ends at 96 entries. An id outside the
        /// cached threads returns without reading.
        /// </summary>
        public void loadThread(int id)
        {
            if (id < 0 || id >= gateway.Cache.Threads.Count) return;

            int rlen = gateway.Cache.Threads[id].ExtendRAMCount + gateway.Cache.DeviceInformation.ThreadInfo.LocalAttributeSize;
            for (int i = 0; i < rlen; i += 32)
            {
                UInt32[] tmpDts = gateway.SmartEngineV4.readThreadRAMVariables(id, i, 32);
                while (gateway.Cache.Threads[id].RAMVariables.Count < i + tmpDts.Length)
                {
                    gateway.Cache.Threads[id].RAMVariables.Add(0);
                }
                for (int j = 0; j < tmpDts.Length; j++)
                {
                    gateway.Cache.Threads[id].RAMVariables[i + j] = tmpDts[j];
                }
            }
        }


        /// <summary>
        /// Every 500 ms, when Auto Refresh is checked and the control has a parent, refreshes 12
        /// variables per list around the row at the point ((X+Width)/2, (Y+Height)/2) of its
        /// DisplayRectangle. The window starts five rows before that row, clamped at 0: address 20
        /// reads 15 to 26, and address 3 reads 0 to 11. Values are written to the cache only within
        /// its current length, and only rows the list already has are redrawn.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!autoRefresh.Checked || Parent == null) return;


            Rectangle rc = ignorelistView1.DisplayRectangle;
            ListViewItem lvi = ignorelistView1.GetItemAt(((rc.X + rc.Width) / 2), ((rc.Y + rc.Height) / 2));

            // When no row is found at that point in list A, the tick skips to list B instead of
            // ending.
            if (lvi == null) goto refreshListB;

            int ndx = (int)lvi.SubItems[0].Tag;
            ndx -= 5; if (ndx < 0) ndx = 0;

            bool updated = false;
            UInt32[] vals = gateway.SmartEngineV4.readThreadRAMVariables(thradASelID, ndx, 12);
            if (vals != null)
            {
                if (thradASelID >= 0 && thradASelID < gateway.Cache.Threads.Count)
                {
                    for (int i = 0; i < vals.Length; i++)
                    {
                        if (ndx + i < gateway.Cache.Threads[thradASelID].RAMVariables.Count)
                        {
                            gateway.Cache.Threads[thradASelID].RAMVariables[ndx + i] = vals[i];
                            if (ndx + i < ignorelistView1.Items.Count)
                            {
                                updateOneRowText(ignorelistView1, ignorelistView1.Items[ndx + i], gateway.Cache.Threads[thradASelID].RAMVariables[ndx + i], ref updated);
                            }
                        }
                    }
                }
            }

            if (updated)
            {
                ignorelistView1.EndUpdate();
            }

        refreshListB:
            rc = ignorelistView2.DisplayRectangle;
            lvi = ignorelistView2.GetItemAt(((rc.X + rc.Width) / 2), ((rc.Y + rc.Height) / 2));

            if (lvi == null) return;

            ndx = (int)lvi.SubItems[0].Tag;
            ndx -= 5; if (ndx < 0) ndx = 0;

            updated = false;
            vals = gateway.SmartEngineV4.readThreadRAMVariables(thradBSelID, ndx, 12);
            if (vals != null)
            {
                if (thradBSelID >= 0 && thradBSelID < gateway.Cache.Threads.Count)
                {
                    for (int i = 0; i < vals.Length; i++)
                    {
                        if (ndx + i < gateway.Cache.Threads[thradBSelID].RAMVariables.Count)
                        {
                            gateway.Cache.Threads[thradBSelID].RAMVariables[ndx + i] = vals[i];
                            if (ndx + i < ignorelistView2.Items.Count)
                            {
                                updateOneRowText(ignorelistView2, ignorelistView2.Items[ndx + i], gateway.Cache.Threads[thradBSelID].RAMVariables[ndx + i], ref updated);
                            }
                        }
                    }
                }
            }

            if (updated)
            {
                ignorelistView2.EndUpdate();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            StorageInfo tci = gateway.SmartEngineV4.getStoragetInformation();
            gateway.Cache.DeviceInformation.StorageInfo = tci;
            for (int i = gateway.Cache.RAMVariables.Count; i < tci.RAMVariableCount; i++)
            {
                gateway.Cache.RAMVariables.Add(0);
            }
            for (int i = gateway.Cache.NVMVariables.Count; i < tci.NVMVariableCount; i++)
            {
                gateway.Cache.NVMVariables.Add(0);
            }

            updateViews();
        }


        /// <summary>
        /// Reload A: rereads only the thread committed in threadID1, then re-renders through
        /// updateViews.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadThreadA, updateViews, null, null, null);
        }

        private void loadThreadA(ProcessingMessage pm)
        {
            loadThread(thradASelID);
        }

        /// <summary>
        /// Reload B: the same as Reload A, for the thread committed in threadID2.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadThreadB, updateViews, null, null, null);
        }

        private void loadThreadB(ProcessingMessage pm)
        {
            loadThread(thradBSelID);
        }

        private void threadID1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to the user's picks (SelectionChangeCommitted). Changes caused by
            // trimming items in updateViews therefore neither change the selection nor re-enter
            // updateViews.
            if (sender == null) return;
            thradASelID = threadID1.SelectedIndex;
            updateViews();
        }

        private void threadID2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            thradBSelID = threadID2.SelectedIndex;
            updateViews();
        }


        /// <summary>
        /// Applies the display-language texts looked up under "SMENGINEThreads" to this control and
        /// to the suplTexts values.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINEThreads");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "SMENGINEThreads");
        }

        /// <summary>
        /// Same behaviour as the list A click handler, using RAMhitinfo2 and ramTvalbox2.
        /// </summary>
        private void listView2_MouseClick(object sender, MouseEventArgs e)
        {
            RAMhitinfo2 = ignorelistView2.HitTest(e.X, e.Y);

            if (RAMhitinfo2.SubItem != null &&
                RAMhitinfo2.SubItem.Tag is string &&
                (((string)RAMhitinfo2.SubItem.Tag == "D10") ||
                 ((string)RAMhitinfo2.SubItem.Tag == "D16") ||
                 ((string)RAMhitinfo2.SubItem.Tag == "D2")
                 )
                )
            {
                ramTvalbox2.Bounds = RAMhitinfo2.SubItem.Bounds;
                ramTvalbox2.Text = RAMhitinfo2.SubItem.Text;
                ramTvalbox2.Show(); ramTvalbox2.Focus();
            }
            else
            {
                ramTvalbox2.Hide();
            }
        }

        /// <summary>
        /// Performs the queued device write. p2 is split into thread (p2 / 10000) and address (p2 %
        /// 10000), so 20015 gives thread 2 and address 15, and the value cached at that slot when
        /// this runs is sent. With no gateway, or with a thread or address out of range, it returns
        /// without a device call.
        /// </summary>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (gateway == null) return;
            int pend = p2 % 10000;
            int tid = p2 / 10000;

            if (tid < 0 || tid >= gateway.Cache.Threads.Count) return;
            ThreadConfiguration stg = gateway.Cache.Threads[tid];
            if (pend < 0 || pend >= stg.RAMVariables.Count) return;
            gateway.SmartEngineV4.changeThreadRAMVariables(tid, pend, stg.RAMVariables[pend]);
        }

        /// <summary>
        /// Asks for confirmation with the msgK06 text and msgK07 caption; only Yes goes on to the
        /// restart.
        /// </summary>
        private void btnRST1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK07"], MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;

            DaemonBackAccessManager.startProcessWaitForm(restartThreadA, null, null, null, null);
        }


        /// <summary>
        /// Background action of restart A: stops, then starts, the thread in thradASelID.
        /// </summary>
        private void restartThreadA(ProcessingMessage pm)
        {
            this.gateway.SmartEngineV4.stopThread(this.thradASelID);
            this.gateway.SmartEngineV4.startThread(this.thradASelID);
        }
        private void btnRST2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK07"], MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;
            DaemonBackAccessManager.startProcessWaitForm(restartThreadB, null, null, null, null);
        }

        /// <summary>
        /// Same stop-then-start sequence for the thread in thradBSelID.
        /// </summary>
        private void restartThreadB(ProcessingMessage pm)
        {
            this.gateway.SmartEngineV4.stopThread(this.thradBSelID);
            this.gateway.SmartEngineV4.startThread(this.thradBSelID);
        }
    }
}
