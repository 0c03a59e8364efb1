/*
 * A WinForms control that edits the list of cross-channel forwarding entries in a
 * UICnfAdvCtrl_CrossChannel object, along with that object's color-command flag.
 * changeWorkingObject binds a configuration and that object, then updateDALIText fills two
 * identical trees with every gateway, channel, luminaire, group, controller and instance, tagging
 * each selectable node with a dotted identifier. It also renders the stored entries into the list
 * box through changeConverterText. ADD joins the two selected tags with the chosen arrow and
 * appends the result to Converters. Selecting a row reselects both nodes and the arrow, and Delete
 * or DELETE removes the row and the entry at the same index. Rows and Converters entries must
 * therefore stay index-aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;
using mivanor.jalrevo.implement.v3old;


namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public class AdvanceFeature_CrossChannelTalk : UserControl
    {
        // 需要操作的檔案物件
        private MivanorConfiguration cnfFile;
        /// <summary>
        /// True while this control is changing the checkbox or the list selection itself, so that
        /// agCheckBox1_CheckedChanged and listBox1_SelectedIndexChanged return without acting.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// Holds one "XX:XX" key per gateway, at the same index as cnfFile.Gateways. It stays null
        /// until updateDALIText has run at least once.
        /// </summary>
        private string[] gatewayUUID;

        // 介面元件
        private IContainer components;
        private Panel panel4;
        private GroupBox gbp2_2;
        private GroupBox gbp2_1;
        private Panel panel1;
        /// <summary>
        /// The three radio buttons pick the arrow that button1_Click puts between the two tags, and
        /// listBox1_SelectedIndexChanged sets them back from a stored entry.
        /// </summary>
        private AGRadioButton toright;
        private AGRadioButton toboth;
        private AGRadioButton toleft;
        /// <summary>
        /// The two trees hold the same nodes and tags; the left one gives the text before the arrow
        /// and the right one the text after it.
        /// </summary>
        private AGTreeView rightOp;
        private AGTreeView leftOp;
        private Button btnAdd;
        /// <summary>
        /// Row i shows the converted text of cxChnl.Converters[i]; add, select and delete all rely
        /// on this index match.
        /// </summary>
        private ListBox listBox1;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Mirrors cxChnl.EnableColorCommand: it is loaded in updateDALIText and written back in
        /// agCheckBox1_CheckedChanged.
        /// </summary>
        private AGCheckBox cbEnColorCMD;
        private Button btnDel;
        private TextBox textBox1;
        private Button button3;

        public void reloadDisplayString()
        {
        }

        // 對應的顯示文字
        private string Str1 = "Channel";
        /// <summary>
        /// These English defaults are overwritten from suplTexts in changeLanguageTextAtPost, which
        /// the constructor calls, so tree and list labels come from that table.
        /// </summary>
        private string Str2 = "Luminaire";
        private string Str3 = "Luminaire Groups";
        private string Str4 = "Controller";
        private string Str5 = "Instance";
        private string Str6 = "Controller Group";
        private string Str7 = "Instance Group";
        private string Str8 = "Group";
        private string Str9 = "(to right) ->";
        private string Str10 = "<- (Both ->";
        private string Str11 = "<- (to left)";

        // 文字描述
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            {"msgK01", "Channel"},
            {"msgK02", "Luminaire"},
            {"msgK03", "Luminaire Groups"},
            {"msgK04", "Controller"},
            {"msgK05", "Instance"},
            {"msgK06", "Controller Group"},
            {"msgK07", "Instance Group"},
            {"msgK08", "Group"},
            {"msgK09", "(to right) ->"},
            {"msgK10", "<- (both) ->"},
            {"msgK11", "<- (to left)"}
        };

        /// <summary>
        /// Replaced in changeWorkingObject. ADD and DELETE call Add and RemoveAt on
        /// cxChnl.Converters directly, so the entries change on the object passed in there.
        /// </summary>
        private UICnfAdvCtrl_CrossChannel cxChnl = new UICnfAdvCtrl_CrossChannel();

        /// <summary>
        /// Builds the child controls and applies translated text, but does not fill the trees.
        /// leftOp keeps its designer sample nodes until changeWorkingObject calls updateDALIText.
        /// </summary>
        public AdvanceFeature_CrossChannelTalk()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        // 換語言
        public void changeLanguageTextAtPost()
        {
            // Both lookups use the UIV4AdvCrossChannelTalk section. The values of suplTexts are
            // read back right after the second call.
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvCrossChannelTalk");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "UIV4AdvCrossChannelTalk");
            // The labels are refreshed from the translated table after the language lookup, so
            // that tree and list text built later uses the current language.
            Str1 = suplTexts["msgK01"];
            Str2 = suplTexts["msgK02"];
            Str3 = suplTexts["msgK03"];
            Str4 = suplTexts["msgK04"];
            Str5 = suplTexts["msgK05"];
            Str6 = suplTexts["msgK06"];
            Str7 = suplTexts["msgK07"];
            Str8 = suplTexts["msgK08"];
            Str9 = suplTexts["msgK09"];
            Str10 = suplTexts["msgK10"];
            Str11 = suplTexts["msgK11"];

            // Hidden here, although InitializeComponent lays both out as visible.
            button3.Visible = false;
            textBox1.Visible = false;
        }

        // 操作的物件改變
        public void changeWorkingObject(MivanorConfiguration cnf, UICnfAdvCtrl_CrossChannel ctrl)
        {
            // Both fields are set before loading because updateDALIText reads cnfFile and cxChnl
            // from the fields, not from parameters.
            cnfFile = cnf;
            cxChnl = ctrl;

            // stopHandleEvents keeps the checkbox CheckedChanged handler from writing back to
            // cxChnl while updateDALIText loads its value. The finally block clears the flag even
            // if loading throws.
            try
            {
                stopHandleEvents = true;

                SuspendLayout();
                // The trees get many thousands of nodes per channel, so their updates are batched.
                // These calls are inside the try, so if an exception is thrown, EndUpdate and
                // ResumeLayout are not reached.
                leftOp.BeginUpdate(); rightOp.BeginUpdate();

                updateDALIText();

                leftOp.EndUpdate(); rightOp.EndUpdate();
                // ResumeLayout with no argument also performs any layout that was held back while
                // suspended.
                ResumeLayout();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        // 重要函式
        public void updateDALIText()
        {
            // 清除
            leftOp.Nodes.Clear(); rightOp.Nodes.Clear();

            // DALI GATE GEN 4 爲根物件
            cbEnColorCMD.Checked = cxChnl.EnableColorCommand;
            
            // 電控直接加入 (根物件)
            gatewayUUID = new string[cnfFile.Gateways.Count];
            // Gateway i becomes the i-th root of each tree and gatewayUUID[i], so the order
            // follows cnfFile.Gateways.
            for (int i = 0; i < cnfFile.Gateways.Count; i++)
            {
                MivanorGateway gw = cnfFile.Gateways[i];
                // Display label, e.g. UUID bytes 0x0A and 0x3F give "Name - 0A.3F". The key stored
                // in gatewayUUID uses ':' instead ("0A:3F"), because '.' is the field separator
                // inside node tags and forwarding strings.
                string gwmsg = gw.Cache.DeviceInformation.DeviceName + " - " + gw.Cache.DeviceInformation.DeviceUUID1.ToString("X2")
                    + "." + gw.Cache.DeviceInformation.DeviceUUID2.ToString("X2");
                string uuidC = gw.Cache.DeviceInformation.DeviceUUID1.ToString("X2") + ":" + gw.Cache.DeviceInformation.DeviceUUID2.ToString("X2");
                gatewayUUID[i] = uuidC;

                TreeNode node1 = leftOp.Nodes.Add(gwmsg);
                TreeNode node2 = rightOp.Nodes.Add(gwmsg);
                // Root nodes carry the gateway object as their tag. button1_Click therefore
                // returns early when a root is selected, because that tag is not a string.
                node1.Tag = gw; node2.Tag = gw;
                node1.Expand(); node2.Expand();

                // Each channel is cast to APIDALIChannelControl further down, and a channel of
                // another type makes that cast throw. Per channel this adds 4277 nodes to each
                // tree (channel, 4 categories, 64, 16, 64×33 and 32×65), so a gateway with two
                // channels adds 8555.
                for (int j = 0; j < gw.Channels.Length; j++)
                {
                    // Channels are lettered from 'A' (65) by index, so channel 2 is "C". Past 26
                    // channels the letters run into non-letter characters.
                    TreeNode node3 = node1.Nodes.Add(Str1 + " " + (char)(65 + j));
                    TreeNode node4 = node2.Nodes.Add(Str1 + " " + (char)(65 + j));

                    // Only four category nodes are made per channel. Instances and instance groups
                    // appear as children of controllers and controller groups, not as categories
                    // of their own.
                    TreeNode node5 = node3.Nodes.Add(Str2);
                    TreeNode node6 = node4.Nodes.Add(Str2);
                    TreeNode node7 = node3.Nodes.Add(Str3);
                    TreeNode node8 = node4.Nodes.Add(Str3);
                    TreeNode node9 = node3.Nodes.Add(Str4);
                    TreeNode node10 = node4.Nodes.Add(Str4);
                    TreeNode node11 = node3.Nodes.Add(Str6);
                    TreeNode node12 = node4.Nodes.Add(Str6);

                    // Fixed counts per channel: 64 luminaires, 16 luminaire groups, 64 controllers
                    // with 32 instances each, 32 controller groups with 32 instances and 32
                    // instance groups each. The Gears, GearGroups and Inputs arrays must hold at
                    // least these many entries.
                    for (int x = 0; x < 64; x++)
                    {
                        // Text shows the index and the gear's DisplayName. Only the tag is ever
                        // stored in Converters, so renaming a gear changes the tree text but not
                        // saved entries.
                        TreeNode lv1 = node5.Nodes.Add(Str2 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.Gears[x].DisplayName);
                        TreeNode lv2 = node6.Nodes.Add(Str2 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.Gears[x].DisplayName);
                        // Node tags are the stored identifiers: gateway key, channel letter, then
                        // kind plus index, e.g. "0A:3F.B.LE12" for luminaire 12 on channel B.
                        // changeConverterText, button1_Click and loopLeft all split these on '.',
                        // so the format must stay in step across them.
                        lv1.Tag = uuidC + "." + (char)(65 + j) + ".LE" + x;
                        lv2.Tag = uuidC + "." + (char)(65 + j) + ".LE" + x;
                    }

                    // Luminaire groups are indexed 0 to 15 and labeled with the shared Str8 text,
                    // while their category node uses Str3.
                    for (int x = 0; x < 16; x++)
                    {
                        TreeNode lv1 = node7.Nodes.Add(Str8 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.GearGroups[x].DisplayName);
                        TreeNode lv2 = node8.Nodes.Add(Str8 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.GearGroups[x].DisplayName);
                        lv1.Tag = uuidC + "." + (char)(65 + j) + ".LG" + x;
                        lv2.Tag = uuidC + "." + (char)(65 + j) + ".LG" + x;
                    }

                    // Controllers take their names from Cache.Inputs, at the same index as the CE
                    // tag.
                    for (int x = 0; x < 64; x++)
                    {
                        TreeNode lv1 = node9.Nodes.Add(Str4 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.Inputs[x].DisplayName);
                        TreeNode lv2 = node10.Nodes.Add(Str4 + " #" + x + " - " + ((APIDALIChannelControl)gw.Channels[j]).Cache.Inputs[x].DisplayName);
                        lv1.Tag = uuidC + "." + (char)(65 + j) + ".CE" + x; lv2.Tag = uuidC + "." + (char)(65 + j) + ".CE" + x;
                        // Each controller gets 32 instance children, indexed 0 to 31, tagged CI
                        // with the controller index and then the instance index.
                        for (int y = 0; y < 32; y++)
                        {
                            TreeNode lv3 = lv1.Nodes.Add(Str5 + " #" + y);
                            TreeNode lv4 = lv2.Nodes.Add(Str5 + " #" + y);
                            // Instance tags have a fourth field after another '.', e.g.
                            // "0A:3F.A.CI5.7". That is why the text and selection code needs at
                            // least four parts for CI/CA/CB.
                            lv3.Tag = uuidC + "." + (char)(65 + j) + ".CI" + x + "." + y;
                            lv4.Tag = uuidC + "." + (char)(65 + j) + ".CI" + x + "." + y;
                        }
                    }

                    for (int x = 0; x < 32; x++)
                    {
                        // Controller group labels end in " - " with nothing after it, while the
                        // other kinds add a DisplayName.
                        TreeNode lv1 = node11.Nodes.Add(Str8 + " #" + x + " - ");
                        TreeNode lv2 = node12.Nodes.Add(Str8 + " #" + x + " - ");
                        lv1.Tag = uuidC + "." + (char)(65 + j) + ".CG" + x; lv2.Tag = uuidC + "." + (char)(65 + j) + ".CG" + x;
                        // Each controller group gets 32 instance nodes (CA) followed by 32
                        // instance-group nodes (CB), both indexed 0 to 31. Only the prefix tells
                        // the two sets apart.
                        for (int y = 0; y < 32; y++)
                        {
                            TreeNode lv3 = lv1.Nodes.Add(Str5 + " #" + y);
                            TreeNode lv4 = lv2.Nodes.Add(Str5 + " #" + y);
                            lv3.Tag = uuidC + "." + (char)(65 + j) + ".CA" + x + "." + y;
                            lv4.Tag = uuidC + "." + (char)(65 + j) + ".CA" + x + "." + y;
                        }

                        for (int y = 0; y < 32; y++)
                        {
                            TreeNode lv3 = lv1.Nodes.Add(Str7 + " #" + y);
                            TreeNode lv4 = lv2.Nodes.Add(Str7 + " #" + y);
                            lv3.Tag = uuidC + "." + (char)(65 + j) + ".CB" + x + "." + y;
                            lv4.Tag = uuidC + "." + (char)(65 + j) + ".CB" + x + "." + y;
                        }
                    }
                }
            }

            // 顯示轉換表
            string[] canDisplay = new string[cxChnl.Converters.Count];
            // Rows are built in Converters order, which sets up the row-to-entry match that
            // selection and deletion use.
            for (int i = 0; i < canDisplay.Length; i++)
            {
                canDisplay[i] = changeConverterText(cxChnl.Converters[i]);
            }

            listBox1.Items.Clear();
            // AddRange adds all rows in one call after Clear has dropped the previous
            // configuration's rows.
            listBox1.Items.AddRange(canDisplay);
        }

        // 轉換文字
        public string changeConverterText(string str)
        {
            // Each branch that finds an arrow sets left, right and mid, and the branch that finds
            // none returns str unchanged.
            string left = null, right = null, mid = " ";
            // Direction is found by testing "<->" first, because a both-way string also contains
            // "->" and "<-". A match at index 0 is rejected (k > 0), so a string with nothing
            // before the arrow is shown raw.
            int k = str.IndexOf("<->");
            if (k > 0)
            {
                // For "0A:3F.B.LE12<->0A:3F.A.CE3", k is 12, so left is "0A:3F.B.LE12" and right,
                // from index 15, is "0A:3F.A.CE3".
                left = str.Substring(0, k);
                right = str.Substring(k + 3);
                mid = " " + Str10 + " ";
            }
            else
            {
                // This search only runs when "<->" was not found, so a match here is a one-way
                // right arrow.
                k = str.IndexOf("->");
                if (k > 0)
                {
                    left = str.Substring(0, k);
                    right = str.Substring(k + 2);
                    mid = " " + Str9 + " ";
                }
                else
                {
                    k = str.IndexOf("<-");
                    if (k > 0)
                    {
                        left = str.Substring(0, k);
                        right = str.Substring(k + 2);
                        mid = " " + Str11 + " ";
                    }
                    else
                    {
                        return str;
                    }
                }
            }

            if (left == null) return str;
            if (right == null) return str;

            // Parts are gateway key, channel letter and kind plus index. Instance kinds have a
            // fourth part holding the inner index.
            string[] n1 = left.Split(new char[] { '.' });
            string[] n2 = right.Split(new char[] { '.' });

            // A side with fewer than three parts shows the whole entry raw, not just that side.
            if (n1.Length < 3) return str;
            if (n2.Length < 3) return str;

            // Gateway keys are swapped for device names by position, so gatewayUUID must come from
            // the same cnfFile.Gateways order. It is set in updateDALIText, which must run before
            // any call here. A key that matches no gateway stays as the raw "XX:XX" text.
            for (int i = 0; i < gatewayUUID.Length; i++)
            {
                // On a match, the key part, e.g. "0A:3F", is replaced by that gateway's DeviceName
                // for display only; the stored entry is unchanged.
                if (gatewayUUID[i] == n1[0])
                    n1[0] = cnfFile.Gateways[i].Cache.DeviceInformation.DeviceName;
                if (gatewayUUID[i] == n2[0])
                    n2[0] = cnfFile.Gateways[i].Cache.DeviceInformation.DeviceName;
            }

            // A third field with no known prefix leaves left as the raw substring before the
            // arrow.
            if (n1[2].StartsWith("LE"))
            {
                // Substring(2) drops the two-letter prefix. With the default texts, "0A:3F.B.LE12"
                // becomes "<name> Channel B Luminaire #12".
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str2 + " #" + n1[2].Substring(2);
            }
            else if (n1[2].StartsWith("LG"))
            {
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str3 + " #" + n1[2].Substring(2);
            }
            else if (n1[2].StartsWith("CE"))
            {
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str4 + " #" + n1[2].Substring(2);
            }
            else if (n1[2].StartsWith("CG"))
            {
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str6 + " #" + n1[2].Substring(2);
            }
            else if (n1[2].StartsWith("CI"))
            {
                if (n1.Length < 4) return str;
                // With the default texts, "0A:3F.A.CI5.7" becomes "<name> Channel A Controller #5
                // Instance #7".
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str4 + " #" + n1[2].Substring(2) + " " + Str5 + " #" + n1[3];
            }
            else if (n1[2].StartsWith("CA"))
            {
                if (n1.Length < 4) return str;
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str6 + " #" + n1[2].Substring(2) + " " + Str5 + " #" + n1[3];
            }
            else if (n1[2].StartsWith("CB"))
            {
                if (n1.Length < 4) return str;
                left = n1[0] + " " + Str1 + " " + n1[1] + " " + Str6 + " #" + n1[2].Substring(2) + " " + Str7 + " #" + n1[3];
            }

            // The right side is converted by the same rules as the left, including the raw
            // fallback for an unknown prefix and the four-part check for CI, CA and CB.
            if (n2[2].StartsWith("LE"))
            {
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str2 + " #" + n2[2].Substring(2);
            }
            else if (n2[2].StartsWith("LG"))
            {
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str3 + " #" + n2[2].Substring(2);
            }
            else if (n2[2].StartsWith("CE"))
            {
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str4 + " #" + n2[2].Substring(2);
            }
            else if (n2[2].StartsWith("CG"))
            {
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str6 + " #" + n2[2].Substring(2);
            }
            else if (n2[2].StartsWith("CI"))
            {
                if (n2.Length < 4) return str;
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str4 + " #" + n2[2].Substring(2) + " " + Str5 + " #" + n2[3];
            }
            else if (n2[2].StartsWith("CA"))
            {
                if (n2.Length < 4) return str;
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str6 + " #" + n2[2].Substring(2) + " " + Str5 + " #" + n2[3];
            }
            else if (n2[2].StartsWith("CB"))
            {
                if (n2.Length < 4) return str;
                // Both CA and CB fall under Str6, the controller-group label, and then add an
                // instance or instance-group suffix.
                right = n2[0] + " " + Str1 + " " + n2[1] + " " + Str6 + " #" + n2[2].Substring(2) + " " + Str7 + " #" + n2[3];
            }

            // mid already carries a space on each side, so the row reads, e.g., "… Luminaire #12
            // <- (both) -> … Controller #3".
            return left + mid + right;
        }

        /* ----------------------------------------
         * Control 對應的函式
         * --------------------------------------*/

        // 變更大小時
        private void groupBox2_Resize(object sender, EventArgs e)
        {
            // 重新劃分範圍
            Size p1 = gbp2_1.ClientSize;
            // The left tree takes half of the width left over beside the middle button panel. The
            // right tree fills the rest because it is docked Fill.
            int w2 = (p1.Width - panel1.Width) / 2;
            // With the designer's 120-wide button panel and a client width of 721, w2 is (721 −
            // 120) / 2 = 300, because integer division drops the half.
            leftOp.Width = w2;
        }

        // 按下添加按鈕
        private void button1_Click(object sender, EventArgs e)
        {
            // 取出被選中的項目
            TreeNode tn1 = leftOp.SelectedNode;
            TreeNode tn2 = rightOp.SelectedNode;
            // Both trees need a selection, and nothing is added otherwise.
            if (tn1 == null || tn2 == null)
                return;

            // 取出物件紀錄的字串
            object o1 = tn1.Tag, o2 = tn2.Tag;
            // Channel and category nodes are added with no tag, and gateway roots have a
            // non-string tag, so selecting any of them ends here.
            if (o1 == null || o2 == null)
                return;
            if (!(o1 is string) || !(o2 is string))
                return;
            string str1 = (string)o1, str2 = (string)o2;
            // The trees hold identical tags, so picking the same item on both sides is possible
            // and is rejected here.
            if (str1 == str2)
                return;

            // 檢查類型
            string type = "<->";
            string[] n1 = str1.Split(new char[] { '.' });
            string[] n2 = str2.Split(new char[] { '.' });
            // Tags are split with the same '.' rule as changeConverterText. The kind part is n[2].
            if (n1.Length < 3 || n2.Length < 3)
                return;
            // Accepted pairs are: luminaire or luminaire group on both sides (LE/LG mixed freely),
            // controller to controller (CE both sides), or instance on both sides (CI/CA/CB mixed
            // freely). Any other combination, including luminaire to controller, is rejected
            // silently.
            if ((!n1[2].StartsWith("LE") && !n1[2].StartsWith("LG")) || (!n2[2].StartsWith("LE") && !n2[2].StartsWith("LG")))
            {
                if ((!n1[2].StartsWith("CE") || !n2[2].StartsWith("CE")))
                {
                    if ((!n1[2].StartsWith("CI") && !n1[2].StartsWith("CA") && !n1[2].StartsWith("CB")) || (!n2[2].StartsWith("CI") && !n2[2].StartsWith("CA") && !n2[2].StartsWith("CB")))
                        return;
                }
            }
            // The radio buttons decide the arrow. If none is checked the default "<->" set above
            // stays.
            if (toleft.Checked)
                type = "<-";
            if (toright.Checked)
                type = "->";
            if (toboth.Checked)
                type = "<->";

            // Builds, e.g., "0A:3F.B.LE12" + "->" + "0A:3F.A.LG2"; this is the exact text that is
            // stored and later parsed.
            string str = str1 + type + str2;
            for (int i = 0; i < cxChnl.Converters.Count; i++)
            {
                // A forwarding string is "left" + arrow + "right", so the same pair added with a
                // different direction is a new entry. An exact duplicate is not added again; its
                // existing list row is selected instead.
                if (cxChnl.Converters[i] == str)
                {
                    // The flag is raised around the programmatic selection so
                    // listBox1_SelectedIndexChanged does not move the trees or radio buttons.
                    stopHandleEvents = true;
                    listBox1.SelectedIndex = i;
                    stopHandleEvents = false;
                    return;
                }
            }

            // 添加
            cxChnl.Converters.Add(str);
            // The row is added right after the entry, keeping row i matched to Converters[i].
            listBox1.Items.Add(changeConverterText(str));
        }

        // 在列表中按下Del鍵
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // SelectedIndex is −1 when no row is selected, and both removals are skipped then.
                int index = listBox1.SelectedIndex;
                // The row is removed first and the bound check is done separately, so a row with
                // no matching Converters entry is still removed from the list box.
                if (index >= 0)
                    listBox1.Items.RemoveAt(index);
                // The same index is removed from Converters, which keeps the later rows and
                // entries aligned.
                if (index >= 0 && index < cxChnl.Converters.Count)
                    cxChnl.Converters.RemoveAt(index);
            }
        }

        // 選擇指標改變
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only clicks or keys from the user sync the trees. Programmatic selection, as in
            // button1_Click on a duplicate, does not, because it is made under stopHandleEvents.
            if (stopHandleEvents)
                return;
            int index = listBox1.SelectedIndex;
            // Guards against an index with no matching entry, and against −1 when the selection is
            // cleared.
            if (index < 0 || index >= cxChnl.Converters.Count)
                return;

            string str = cxChnl.Converters[index];
            string left = null, right = null;

            // The arrow is found in the same order as in changeConverterText. Each branch also
            // sets the radio button, so a following ADD uses the stored direction.
            int k = str.IndexOf("<->");
            if (k > 0)
            {
                left = str.Substring(0, k);
                right = str.Substring(k + 3);
                toboth.Checked = true;
            }
            else
            {
                k = str.IndexOf("->");
                if (k > 0)
                {
                    left = str.Substring(0, k);
                    right = str.Substring(k + 2);
                    toright.Checked = true;
                }
                else
                {
                    k = str.IndexOf("<-");
                    if (k > 0)
                    {
                        left = str.Substring(0, k);
                        right = str.Substring(k + 2);
                        toleft.Checked = true;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            if (left == null) return;
            if (right == null) return;

            // Each tree is searched depth-first, and the search stops at the first node whose tag
            // matches. The gateway root nodes carry a MivanorGateway tag, not a string, so they
            // never match.
            foreach (TreeNode tn2 in leftOp.Nodes)
            {
                // The search can visit every node of a tree, thousands per channel, before it
                // finds a match or gives up.
                if (loopLeft(leftOp, tn2, left))
                    break;
            }

            foreach (TreeNode tn2 in rightOp.Nodes)
            {
                if (loopLeft(rightOp, tn2, right))
                    break;
            }
        }

        // 檢查
        private bool loopLeft(TreeView tv, TreeNode tn, string str)
        {
            // Matching uses the exact stored tag, so an entry whose gateway key or index has no
            // node selects nothing in that tree.
            object o = tn.Tag;
            if (o != null && o is string && ((string)o) == str)
            {
                tv.SelectedNode = tn;
                return true;
            }

            // Recursion depth is bounded by the tree depth: gateway, channel, category, item and
            // instance make five levels.
            foreach (TreeNode tn2 in tn.Nodes)
            {
                if (loopLeft(tv, tn2, str))
                    return true;
            }
            return false;
        }

        // 打開色彩指令
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;

            // The flag changes on cxChnl right away; no separate save step in this control copies
            // it.
            cxChnl.EnableColorCommand = cbEnColorCMD.Checked;
        }

        // 按下刪除按鈕
        private void button2_Click(object sender, EventArgs e)
        {
            // Does the same as the Delete key in listBox1_KeyDown: removes the selected row, then
            // the entry at that index if there is one.
            int index = listBox1.SelectedIndex;
            if (index >= 0)
                listBox1.Items.RemoveAt(index);
            if (index >= 0 && index < cxChnl.Converters.Count)
                cxChnl.Converters.RemoveAt(index);
        }

        // 產生代碼
        private void button3_Click(object sender, EventArgs e)
        {
            // Only the first gateway is used, and only when it runs on the V3 access layer. The
            // button and text box are hidden in changeLanguageTextAtPost.
            MivanorGateway gw = cnfFile.Gateways[0];
            // Passed by reference through the generation and compile steps, which can change it
            // between calls.
            bool ignoreWar = false;

            // For any other access layer the click does nothing and leaves the box and title as
            // they were.
            if (gw.AccessLayer is MivanorV3AccessImp)
            {
                // Both are cleared first, so if a step below returns false they stay empty, not
                // showing output from an earlier run.
                gbp2_2.Text = "";
                textBox1.Text = "";

                LORBETOR3UIScriptGeneratorV3 codegen = new LORBETOR3UIScriptGeneratorV3(cnfFile, gw);

                // 生成代碼 DRY
                if (!codegen.step1Initialize()) return;
                // step1Initialize must succeed before step6GenerateCodes runs, and either failing
                // ends the click with no output.
                if (!codegen.step6GenerateCodes(ref ignoreWar)) return;

                // The generated text is shown before compiling, so it stays visible whatever
                // step7CompileCodes returns.
                textBox1.Text = codegen.Codes.ToString();

                // A negative result is not shown, so the group box title stays empty.
                int ver = codegen.step7CompileCodes(true, ref ignoreWar);
                if (ver >= 0)
                    gbp2_2.Text = ver.ToString();
            }
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base class dispose the
        /// child controls.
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
        /// Lays out a top strip holding the color checkbox, then a horizontal split with the two
        /// trees and the button panel above and the list box and code box below. It wires btnAdd to
        /// button1_Click, btnDel to button2_Click and the other handlers. It also adds sample nodes
        /// to leftOp, which updateDALIText clears.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("Node2");
            TreeNode treeNode2 = new TreeNode("Node3");
            TreeNode treeNode3 = new TreeNode("Node4");
            TreeNode treeNode4 = new TreeNode("Node0", new TreeNode[] { treeNode1, treeNode2, treeNode3 });
            TreeNode treeNode5 = new TreeNode("Node1");
            panel4 = new Panel();
            gbp2_2 = new GroupBox();
            listBox1 = new ListBox();
            textBox1 = new TextBox();
            gbp2_1 = new GroupBox();
            panel1 = new Panel();
            button3 = new Button();
            btnDel = new Button();
            btnAdd = new Button();
            splitContainer1 = new SplitContainer();
            rightOp = new AGTreeView();
            toright = new AGRadioButton();
            toboth = new AGRadioButton();
            toleft = new AGRadioButton();
            leftOp = new AGTreeView();
            cbEnColorCMD = new AGCheckBox();
            panel4.SuspendLayout();
            gbp2_2.SuspendLayout();
            gbp2_1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // panel4
            // 
            panel4.Controls.Add(cbEnColorCMD);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(725, 45);
            panel4.TabIndex = 12;
            // 
            // gbp2_2
            // 
            gbp2_2.Controls.Add(listBox1);
            gbp2_2.Controls.Add(textBox1);
            gbp2_2.Dock = DockStyle.Fill;
            gbp2_2.Location = new Point(0, 0);
            gbp2_2.Name = "gbp2_2";
            gbp2_2.Size = new Size(725, 289);
            gbp2_2.TabIndex = 400;
            gbp2_2.TabStop = false;
            gbp2_2.Text = "List of Forwardings";
            // 
            // listBox1
            // 
            listBox1.Dock = DockStyle.Fill;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 15;
            listBox1.Location = new Point(3, 201);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(719, 85);
            listBox1.TabIndex = 401;
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            listBox1.KeyDown += new KeyEventHandler(listBox1_KeyDown);
            // 
            // textBox1
            // 
            textBox1.Dock = DockStyle.Top;
            textBox1.Location = new Point(3, 19);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.Size = new Size(719, 182);
            textBox1.TabIndex = 402;
            // 
            // gbp2_1
            // 
            gbp2_1.Controls.Add(rightOp);
            gbp2_1.Controls.Add(panel1);
            gbp2_1.Controls.Add(leftOp);
            gbp2_1.Dock = DockStyle.Fill;
            gbp2_1.Location = new Point(0, 0);
            gbp2_1.Name = "gbp2_1";
            gbp2_1.Size = new Size(725, 210);
            gbp2_1.TabIndex = 300;
            gbp2_1.TabStop = false;
            gbp2_1.Text = "Selection";
            gbp2_1.Resize += new EventHandler(groupBox2_Resize);
            // 
            // panel1
            // 
            panel1.Controls.Add(button3);
            panel1.Controls.Add(btnDel);
            panel1.Controls.Add(btnAdd);
            panel1.Controls.Add(toright);
            panel1.Controls.Add(toboth);
            panel1.Controls.Add(toleft);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(300, 19);
            panel1.Name = "panel1";
            panel1.Size = new Size(120, 188);
            panel1.TabIndex = 302;
            // 
            // button3
            // 
            button3.FlatStyle = FlatStyle.Flat;
            button3.Location = new Point(4, 177);
            button3.Name = "button3";
            button3.Size = new Size(111, 32);
            button3.TabIndex = 308;
            button3.Text = "Gen";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button3_Click);
            // 
            // btnDel
            // 
            btnDel.FlatStyle = FlatStyle.Flat;
            btnDel.Location = new Point(4, 136);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(111, 32);
            btnDel.TabIndex = 307;
            btnDel.Text = "DELETE";
            btnDel.UseVisualStyleBackColor = true;
            btnDel.Click += new EventHandler(button2_Click);
            // 
            // btnAdd
            // 
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Location = new Point(4, 98);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(111, 32);
            btnAdd.TabIndex = 306;
            btnAdd.Text = "ADD";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(button1_Click);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 45);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.AutoScroll = true;
            splitContainer1.Panel1.Controls.Add(gbp2_1);
            splitContainer1.Panel1MinSize = 200;
            splitContainer1.Panel2.Controls.Add(gbp2_2);
            splitContainer1.Size = new Size(725, 507);
            splitContainer1.SplitterDistance = 210;
            splitContainer1.SplitterWidth = 8;
            splitContainer1.TabIndex = 200;
            // 
            // rightOp
            // 
            rightOp.BackColor = Color.LightCyan;
            rightOp.BorderStyle = BorderStyle.FixedSingle;
            rightOp.CheckBoxList = new bool[0];
            rightOp.Dock = DockStyle.Fill;
            rightOp.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            rightOp.FullRowSelect = true;
            rightOp.HideSelection = false;
            rightOp.Indent = 30;
            rightOp.ItemHeight = 32;
            rightOp.Location = new Point(420, 19);
            rightOp.Name = "rightOp";
            rightOp.ReadOnly = false;
            rightOp.RingColor = Color.Red;
            rightOp.Size = new Size(302, 188);
            rightOp.TabIndex = 7;
            // 
            // toright
            // 
            toright.EditableColor = Color.LightCyan;
            toright.Location = new Point(32, 66);
            toright.Name = "toright";
            toright.ReadOnly = false;
            toright.Size = new Size(72, 24);
            toright.TabIndex = 305;
            toright.Text = "->";
            toright.UseVisualStyleBackColor = true;
            // 
            // toboth
            // 
            toboth.Checked = true;
            toboth.EditableColor = Color.LightCyan;
            toboth.Location = new Point(32, 36);
            toboth.Name = "toboth";
            toboth.ReadOnly = false;
            toboth.Size = new Size(72, 24);
            toboth.TabIndex = 304;
            toboth.TabStop = true;
            toboth.Text = "<->";
            toboth.UseVisualStyleBackColor = true;
            // 
            // toleft
            // 
            toleft.EditableColor = Color.LightCyan;
            toleft.Location = new Point(32, 6);
            toleft.Name = "toleft";
            toleft.ReadOnly = false;
            toleft.Size = new Size(72, 24);
            toleft.TabIndex = 303;
            toleft.Text = "<-";
            toleft.UseVisualStyleBackColor = true;
            // 
            // leftOp
            // 
            leftOp.BackColor = Color.LightCyan;
            leftOp.BorderStyle = BorderStyle.FixedSingle;
            leftOp.CheckBoxList = new bool[0];
            leftOp.Dock = DockStyle.Left;
            leftOp.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            leftOp.FullRowSelect = true;
            leftOp.HideSelection = false;
            leftOp.Indent = 30;
            leftOp.ItemHeight = 32;
            leftOp.Location = new Point(3, 19);
            leftOp.Name = "leftOp";
            treeNode1.Name = "Node2";
            treeNode1.Text = "Node2";
            treeNode2.Name = "Node3";
            treeNode2.Text = "Node3";
            treeNode3.Name = "Node4";
            treeNode3.Text = "Node4";
            treeNode4.Name = "Node0";
            treeNode4.Text = "Node0";
            treeNode5.Name = "Node1";
            treeNode5.Text = "Node1";
            leftOp.Nodes.AddRange(new TreeNode[] { treeNode4, treeNode5 });
            leftOp.ReadOnly = false;
            leftOp.RingColor = Color.Red;
            leftOp.Size = new Size(297, 188);
            leftOp.TabIndex = 6;
            // 
            // cbEnColorCMD
            // 
            cbEnColorCMD.EditableColor = Color.LightCyan;
            cbEnColorCMD.FocusedColor = Color.Transparent;
            cbEnColorCMD.LeftAlight = true;
            cbEnColorCMD.Location = new Point(13, 12);
            cbEnColorCMD.Margin = new Padding(2, 3, 2, 3);
            cbEnColorCMD.Name = "cbEnColorCMD";
            cbEnColorCMD.ReadOnly = false;
            cbEnColorCMD.Size = new Size(687, 22);
            cbEnColorCMD.TabIndex = 8;
            cbEnColorCMD.Text = "Color Commands (Only Allow Many-to-1 Convert)";
            cbEnColorCMD.TickColor = SystemColors.ControlText;
            cbEnColorCMD.UseVisualStyleBackColor = true;
            cbEnColorCMD.CheckedChanged += new EventHandler(agCheckBox1_CheckedChanged);
            // 
            // AdvanceFeature_CrossChannelTalk
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Window;
            Controls.Add(splitContainer1);
            Controls.Add(panel4);
            Font = new Font("Microsoft JhengHei UI", 9F);
            Margin = new Padding(0);
            Name = "AdvanceFeature_CrossChannelTalk";
            Size = new Size(725, 552);
            panel4.ResumeLayout(false);
            gbp2_2.ResumeLayout(false);
            gbp2_2.PerformLayout();
            gbp2_1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
