/*
 * Lays out a list of GroupBoxes inside a scrollable container as columns of roughly equal height.
 * A left click in a box's top-left area switches that box between its recorded height and a height
 * taken from refObj.Top. changeGroupBox installs the active list, records each box's baseline
 * height, computes the column width and total height, then calls reorder. reorder does nothing
 * until then, because pagwidth starts at 0. Each container resize arms a 20 ms timer that redoes
 * the layout once on its next tick, and every reorder first raises OnGroupBoxResize.
 */
using mivanor.jalrevo.util;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace mivanor.jalrevo.configurator.util
{
    public class GroupBoxReorder
    {
        public delegate void SimpleHandler();
        GroupBox[] groupBoxs;
        Control refObj;
        /// <summary>
        /// These arrays are parallel to groupBoxs by index. groupBoxHeights holds each box's
        /// baseline height, which the click toggle compares against and restores and which column
        /// splitting uses. myLefts and myTops keep the unscrolled positions that reorder computed.
        /// </summary>
        int[] groupBoxHeights, myLefts, myTops;
        /// <summary>
        /// Width of one column: the first box's width plus its left and right margins, or 10 when
        /// there are no boxes. It stays 0 until changeGroupBox runs.
        /// </summary>
        int pagwidth;
        /// <summary>
        /// Sum of every box's baseline height plus its vertical margins; reorder divides it among
        /// the columns.
        /// </summary>
        int totalheight;
        int resizedelay;
        int topBottomMagin;
        int startWorkingBox;
        Color foreColor;
        Font highFont, norFont;
        Timer winTimer;
        ScrollableControl container;
        public SimpleHandler OnGroupBoxResize;
        /// <summary>
        /// With RepeatTimes at 0 and RepeatFreshMask at 1, every tick passes the test, since any
        /// int modulo 1 is 0. A resize therefore causes exactly one reorder on the first tick,
        /// after which the timer disables itself.
        /// </summary>
        private static readonly int RepeatTimes = 0;
        private static readonly int RepeatFreshMask = 1;
        /// <summary>
        /// Returns sr1 itself when sr2 is null; otherwise returns a new array with sr1's boxes
        /// followed by sr2's.
        /// </summary>
        public static GroupBox[] joinTwoGroups(GroupBox[] sr1, GroupBox[] sr2)
        {
            if (sr2 == null) return sr1;
            GroupBox[] re =new GroupBox[sr1.Length + sr2.Length];
            Array.Copy(sr1, re, sr1.Length);
            Array.Copy(sr2, 0, re, sr1.Length, sr2.Length);
            return re;
        }
        public static GroupBox[] joinTwoGroups(GroupBox[] sr1, GroupBox sr2)
        {
            if (sr2 == null) return sr1;
            GroupBox[] re = new GroupBox[sr1.Length + 1];
            Array.Copy(sr1, re, sr1.Length);
            re[sr1.Length] = sr2;
            return re;
        }
        /// <summary>
        /// Clicks are hooked only on boxes from index startGB onward, so earlier boxes are laid out
        /// but never toggle. groupBoxHeights and pagwidth stay unset here. Clicks are ignored until
        /// reinit or changeGroupBox records heights, and reorder returns at once until
        /// changeGroupBox sets pagwidth.
        /// </summary>
        public GroupBoxReorder(GroupBox[] boxes, ScrollableControl ctain, IContainer components, Control rObj, int startGB)
        {
            container = ctain;
            groupBoxs = boxes;
            myLefts = new int[groupBoxs.Length];
            myTops = new int[groupBoxs.Length];
            refObj = rObj;
            foreColor = container.ForeColor;
            norFont = container.Font;
            highFont = new Font(norFont, FontStyle.Bold);
            startWorkingBox = startGB;
            for (int i = startWorkingBox; i < groupBoxs.Length; i++)
            {
                boxes[i].MouseClick += groupBoxDoubleClick;
            }
            if (groupBoxs != null && groupBoxs.Length > 0)
                topBottomMagin = groupBoxs[0].Margin.Top + groupBoxs[0].Margin.Bottom;
            this.winTimer = new System.Windows.Forms.Timer();
            this.winTimer.Tick += new System.EventHandler(this.timer1_Tick);
            this.winTimer.Interval = 20;
            this.winTimer.Enabled = false;
            ctain.Resize += new System.EventHandler(this.DALIGearBasic_Resize);
        }
        /// <summary>
        /// Moves the click handler from the old boxes to the new ones and records their current
        /// heights as baselines; entries below startWorkingBox stay 0. It neither recomputes
        /// pagwidth and totalheight nor lays anything out.
        /// </summary>
        public void reinit(GroupBox[] boxes)
        {
            for (int i = startWorkingBox; i < groupBoxs.Length; i++)
            {
                groupBoxs[i].MouseClick -= groupBoxDoubleClick;
            }
            groupBoxs = boxes;
            myLefts = new int[groupBoxs.Length];
            myTops = new int[groupBoxs.Length];
            groupBoxHeights = new int[groupBoxs.Length];
            for (int i = startWorkingBox; i < groupBoxs.Length; i++)
            {
                boxes[i].MouseClick += groupBoxDoubleClick;
                groupBoxHeights[i] = boxes[i].Height;
            }
            if (groupBoxs != null && groupBoxs.Length > 0)
                topBottomMagin = groupBoxs[0].Margin.Top + groupBoxs[0].Margin.Bottom;
        }
        public void changeGroupBox(GroupBox[] boxes,GroupBox exg)
        {
            changeGroupBox(joinTwoGroups(boxes, exg));
        }
        public void changeGroupBox(GroupBox[] boxes, GroupBox[] exg)
        {
            changeGroupBox(joinTwoGroups(boxes, exg));
        }
        /// <summary>
        /// Boxes dropped from the list are hidden and given back their baseline height. For each
        /// kept box, the baseline is looked up in the old list, which is still in groupBoxs at this
        /// point, so a toggled box keeps its original baseline. A box that is new to the list uses
        /// its current Height.
        /// </summary>
        public void changeGroupBox(GroupBox[] boxes)
        {
            for (int i = 0; i < groupBoxs.Length; i++)
                if (!boxes.Contains(groupBoxs[i]))
                {
                    groupBoxs[i].Visible = false;
                    if (groupBoxHeights != null)
                        groupBoxs[i].Height = groupBoxHeights[i];
                }
            int[] ghs = new int[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                ghs[i] = boxes[i].Height;
                if (groupBoxHeights != null)
                {
                    for (int j = 0; j < groupBoxs.Length && j < groupBoxHeights.Length; j++)
                        if (boxes[i] == groupBoxs[j])
                        {
                            ghs[i] = groupBoxHeights[j];
                            break;
                        }
                }
            }
            groupBoxs = boxes;
            groupBoxHeights = ghs;
            if (groupBoxs != null && groupBoxs.Length > 0)
                topBottomMagin = groupBoxs[0].Margin.Top + groupBoxs[0].Margin.Bottom;
            myLefts = new int[groupBoxs.Length];
            myTops = new int[groupBoxs.Length];
            // Removing the handler before adding it keeps an already hooked box from getting it
            // twice.
            for (int i = startWorkingBox; i < groupBoxs.Length; i++)
            {
                boxes[i].MouseClick -= groupBoxDoubleClick;
                boxes[i].MouseClick += groupBoxDoubleClick;
            }
            if (groupBoxs == null || groupBoxs.Length <= 0)
                pagwidth = 10;
            else
                pagwidth = groupBoxs[0].Width + groupBoxs[0].Margin.Left + groupBoxs[0].Margin.Right;
            totalheight = 0;
            for (int i = 0; i < groupBoxs.Length; i++)
                totalheight += groupBoxHeights[i] + groupBoxs[i].Margin.Top + groupBoxs[i].Margin.Bottom;
            container.SuspendLayout();
            reorder();
            container.ResumeLayout();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The layout runs inside SuspendLayout/ResumeLayout so the container does not lay out
            // again after each Location change.
            if(resizedelay== RepeatTimes || resizedelay%RepeatFreshMask==0){
                container.SuspendLayout();
                reorder();
                container.ResumeLayout();
            }
            if (resizedelay > 0)
                resizedelay--;
            else
                ((Timer)sender).Enabled = false;
        }


        /// <summary>
        /// Resizes that arrive before the next tick only re-arm the timer, so a burst of resize
        /// events costs a single reorder.
        /// </summary>
        public void DALIGearBasic_Resize(object sender, EventArgs e)
        {
            resizedelay = RepeatTimes;
            winTimer.Enabled = true;
        }
        private void initvals()
        {
        }
        /// <summary>
        /// Subscribed to MouseClick, so it runs on each single click. It acts only on a left click
        /// whose point, in the box's own coordinates, lies left of refObj.Left and above
        /// refObj.Top, and only once baselines exist. A sender missing from groupBoxs falls back to
        /// index 0. A box at its baseline height is set to refObj.Top height with a bold, dark-red
        /// caption; any other box gets back its baseline height, normal font and the container's
        /// fore color.
        /// </summary>
        void groupBoxDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (e.X < refObj.Left && e.Y < refObj.Top && groupBoxHeights != null)
            {
                initvals();
                container.SuspendLayout();
                int gindex = 0;
                GroupBox sds = (GroupBox)sender;
                for (int i = 0; i < groupBoxs.Length; i++)
                    if (groupBoxs[i] == sds)
                    {
                        gindex = i;
                        break;
                    }
                if (sds.Height == groupBoxHeights[gindex])
                {
                    sds.Font = highFont;
                    sds.Height = refObj.Top;
                    sds.ForeColor = Color.DarkRed;
                }
                else
                {
                    sds.Font = norFont;
                    sds.Height = groupBoxHeights[gindex];
                    sds.ForeColor = foreColor;
                }
                reorder();
                container.ResumeLayout();
            }
        }

        public void reorder()
        {
            if (groupBoxs == null || groupBoxs.Length <= 0) { return; }
            if (pagwidth == 0) { return; }
            Control.ControlCollection owns = container.Controls;
            // Every container child not in the list is hidden, whether or not it is a GroupBox.
            for (int i = 0; i < owns.Count; i++)
                if (!groupBoxs.Contains(owns[i]))
                    owns[i].Visible = false;
            initvals();
            if (this.OnGroupBoxResize != null) OnGroupBoxResize();
            // Positions are computed unscrolled and then shifted up by the scroll offset, because
            // Location inside a scrolled container is relative to the visible area.
            int vald = this.container.VerticalScroll.Value;
            // The column count is the usable width, after subtracting a scrollbar and 20 px of
            // padding, divided by the column width, with a minimum of 1. pthd is the target
            // baseline height per column.
            int clientwidth = (this.container.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 20) / this.pagwidth;
            if (clientwidth <= 0)
                clientwidth = 1;
            int pthd = this.totalheight / clientwidth;
            int trawidth = 0;
            int pagcurheight = 0;
            int curpags = 0;
            for (int i = 0; i < groupBoxs.Length; i++)
            {
                if (pagcurheight > 0)
                {
                    // Example: with totalheight 900 and 3 columns, pthd is 300. If the column
                    // holds 250 and the next box is 100 high with a margin of 10, then 250 + 55 >
                    // 300, so that box starts a new column. A box moves on once more than half of
                    // it would pass the target, and the last column takes whatever remains.
                    int nxtgbh = (groupBoxHeights[i] + topBottomMagin) / 2;
                    if ((pagcurheight + nxtgbh) > pthd && clientwidth - 1 > curpags)
                    {
                        curpags += 1;
                        trawidth = 0;
                        pagcurheight = 0;
                    }
                }
                myTops[i] = 10 + trawidth;
                myLefts[i] = 10 + curpags * this.pagwidth;
                Point tt = new Point(myLefts[i], myTops[i] - vald);
                // Location is assigned only when it differs, which avoids needless moves.
                if (groupBoxs[i].Location != tt)
                    groupBoxs[i].Location = tt;
                groupBoxs[i].Visible = true;
                // trawidth stacks actual heights, so a toggled box pushes the boxes below it.
                // pagcurheight uses baselines, so toggling does not change which column a box
                // lands in.
                trawidth = trawidth + groupBoxs[i].Height + topBottomMagin;
                pagcurheight = pagcurheight + groupBoxHeights[i] + topBottomMagin;
            }
        }
    }
}
