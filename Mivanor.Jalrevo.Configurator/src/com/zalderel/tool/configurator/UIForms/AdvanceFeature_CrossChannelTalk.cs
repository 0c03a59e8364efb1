/*
 * Builds a list of forwarding entries between two tree selections, each stored as text: the left
 * tag, a direction marker, then the right tag. An entry is added from the string tags of the nodes
 * selected in both trees. Selecting an entry parses it back, sets the matching direction radio
 * button and reselects the matching node in each tree. Converters mirrors the list box items:
 * repackCross rebuilds it after each add or removal, and updateList uses it to refill the list box
 * while emptying both trees.
 */
namespace com.zalderel.tool.configurator.UIForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using com.zalderel.engine.agdalibasic.util;
    using com.zalderel.engine.agdalibasic.DaliObject;
    using com.zalderel.engine.agdali;
    using mivanor.jalrevo.configurator.util;

    public partial class AdvanceFeature_CrossChannelTalk : System.Windows.Forms.UserControl
    {

        readonly string Str1 = "Channel ";
        readonly string Str2 = "DALI Luminaire/Gears";
        readonly string Str3 = "DALI Gear Groups #";
        readonly string Str4 = "DALI Controller/Input";
        readonly string Str5 = "Gear #";
        readonly string Str6 = "Group #";
        readonly string Str7 = "Controller #";
        readonly string Str8 = "Instance #";
        readonly string Str9 = "DALI Controller Group #";

        /// <summary>
        /// Holds entries in list box order and is kept in step only by repackCross, so any code
        /// that edits listBox1.Items must call it afterwards.
        /// </summary>
        private List<String> Converters = new List<string>();
        public AdvanceFeature_CrossChannelTalk()
        {
            InitializeComponent();
        }

        public void reloadDisplayString() { }

        private void repackCross()
        {
            // The whole list is replaced rather than patched, so order and removals follow the
            // list box exactly.
            Converters.Clear();
            foreach (var item in listBox1.Items)
            {
                Converters.Add(item.ToString());
            }
        }

        public void updateList()
        {
            // Both trees are emptied here, so they must be filled again before entries can be
            // added or matched.
            leftOp.Nodes.Clear();
            rightOp.Nodes.Clear();
            listBox1.Items.Clear();
            listBox1.Items.AddRange(Converters.ToArray());
        }


        private void crChnlEnable_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void groupBox2_Resize(object sender, EventArgs e)
        {
            Size clientSize = groupBox2.ClientSize;
            // The left tree gets half the width left beside the fixed button panel, and the right
            // tree, docked Fill, takes the rest. With a client width of 725 and a panel width of
            // 84, (725 - 84) / 2 gives 320 by integer division.
            int toLeftSize = (clientSize.Width - panel1.Width) / 2;
            leftOp.Width = toLeftSize;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            TreeNode left = leftOp.SelectedNode;
            TreeNode right = rightOp.SelectedNode;

            // Nothing is added unless each tree has a selected node with a string tag and the two
            // tags differ.
            if (left == null || right == null) return;

            object leftTag = left.Tag;
            object rightTag = right.Tag;

            if (leftTag == null || rightTag == null) return;
            if (!(leftTag is String) || !(rightTag is String)) return;

            string leftDevice = (String)leftTag;
            string rightDevice = (String)rightTag;

            if (leftDevice == rightDevice) return;

            string cnv = "<->";
            // Each tag is split on '.', and its third part decides the kind; tags with fewer than
            // three parts are ignored.
            string[] leftTypes = leftDevice.Split('.');
            string[] rightTypes = rightDevice.Split('.');
            if (leftTypes.Length < 3 || rightTypes.Length < 3) return;

            // Only like kinds may be paired: both starting LE or LG, both CE, or both CI, CA or
            // CB. For example, "x.y.LE3" with "x.y.CE1" is rejected.
            bool bothGears = (leftTypes[2].StartsWith("LE") || leftTypes[2].StartsWith("LG"))
                && (rightTypes[2].StartsWith("LE") || rightTypes[2].StartsWith("LG"));
            bool bothEvents = leftTypes[2].StartsWith("CE") && rightTypes[2].StartsWith("CE");
            bool bothInputs = (leftTypes[2].StartsWith("CI") || leftTypes[2].StartsWith("CA") || leftTypes[2].StartsWith("CB"))
                && (rightTypes[2].StartsWith("CI") || rightTypes[2].StartsWith("CA") || rightTypes[2].StartsWith("CB"));
            if (!bothGears && !bothEvents && !bothInputs)
                return;

            // "<->" stays the default when no radio button is checked.
            if (toleft.Checked)
            {
                cnv = "<-";
            }
            if (toright.Checked)
            {
                cnv = "->";
            }
            if (toboth.Checked)
            {
                cnv = "<->";
            }

            string converter = leftDevice + cnv + rightDevice;

            // A duplicate is not added again; the existing entry is selected instead. For
            // "a.b.LG1" and "a.b.LE2" with toright checked, the entry is "a.b.LG1->a.b.LE2".
            foreach (var item in listBox1.Items)
            {
                if (item.ToString() == converter)
                {
                    listBox1.SelectedItem = item;
                    return;
                }
            }

            listBox1.Items.Add(converter);
            repackCross();
        }

        /// <summary>
        /// Also serves the DELETE button, which passes a synthetic Delete key. After a removal the
        /// previous item is selected, or the first item when index 0 was removed. repackCross runs
        /// on every key, not only Delete.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                int idx = listBox1.SelectedIndex;
                if (idx >= 0)
                {
                    listBox1.Items.RemoveAt(idx);
                }
                if (idx > 0)
                {
                    if (listBox1.Items.Count > 0)
                    {
                        listBox1.SelectedIndex = idx - 1;
                    }
                }
                else
                {
                    if (listBox1.Items.Count > 0)
                    {
                        listBox1.SelectedIndex = 0;
                    }
                }
            }
            repackCross();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only while the list box has focus, so a selection set from code, such as the
            // duplicate case in button1_Click, leaves the trees alone.
            if (!listBox1.Focused) return;
            object item = listBox1.SelectedItem;
            if (item == null) return;

            string sel = (string)item;
            string left = null;
            string right = null;

            // "<->" is tested first because it contains both "->" and "<-". spot > 0 also requires
            // a non-empty left part.
            int spot = sel.IndexOf("<->");
            if (spot > 0)
            {
                left = sel.Substring(0, spot);
                right = sel.Substring(spot + 3);
                toboth.Checked = true;
            }
            else
            {
                spot = sel.IndexOf("->");
                if (spot > 0)
                {
                    left = sel.Substring(0, spot);
                    right = sel.Substring(spot + 2);
                    toright.Checked = true;
                }
                else
                {
                    spot = sel.IndexOf("<-");
                    if (spot > 0)
                    {
                        left = sel.Substring(0, spot);
                        right = sel.Substring(spot + 2);
                        toleft.Checked = true;
                    }
                    else
                        return;
                }
            }

            if (left == null) return;
            if (right == null) return;

            // Each tree is searched for the first node whose tag equals that side; a tree with no
            // match keeps its current selection.
            foreach (TreeNode tn in leftOp.Nodes)
            {
                if (loopLeft(leftOp, tn, left))
                {
                    break;
                }
            }
            foreach (TreeNode tn in rightOp.Nodes)
            {
                if (loopLeft(rightOp, tn, right))
                {
                    break;
                }
            }

        }

        /// <summary>
        /// Checks the node before its children, depth first, and returns true once a match is
        /// selected so callers stop searching.
        /// </summary>
        private bool loopLeft(TreeView tv, TreeNode tn, string str)
        {
            object tag = tn.Tag;
            if (tag != null && tag is string)
            {
                string id = (string)tag;
                if (id == str)
                {
                    tv.SelectedNode = tn;
                    return true;
                }
            }
            foreach (TreeNode subTn in tn.Nodes)
            {
                if (loopLeft(tv, subTn, str))
                {
                    return true;
                }
            }
            return false;
        }

        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void agCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
