/*
 * Edits one midday-rest CCT control item of a gateway: the gateway's regions appear as checkable
 * nodes under a single root node, and the item's times, CCT level, dim-down steps, restore scene
 * and two fade indexes appear in text boxes and drop-downs. changeWorkingObject must run before
 * any user edit, because every handler writes straight into selCtrl. It fills the controls through
 * updateDALIText while stopHandleEvents is set, so filling does not write values back. Each change
 * handler parses its own field and stores it only when parsing succeeds; text that fails to parse
 * leaves the item unchanged.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public partial class AdvanceFeature_MiddayRestCCT : UserControl, LanguagChangable
    {
        System.Windows.Forms.GroupBox[] groupBoxs;
        GroupBoxReorder gboxReoder;

        // 為防止使用者改變輸入，會同時觸發一堆UserControl的連鎖反應，用此變數停止所有TextChange
        private bool stopHandleEvents;

        #region 關聯變數 Members (right)
        // gateway來源，控制DALI器具是由此 Gateway決定
        private MivanorGateway gateway;
        // 目標控制單元
        private UICnfAdvCtrl_MiddayRestCCT selCtrl;
        private int workingChannel;

        #endregion
        public AdvanceFeature_MiddayRestCCT()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it relabels regList.Nodes[0], which exists
            // only once the designer code has added the root node.
            changeLanguageTextAtPost();

            // 停止監聽UI變更
            stopHandleEvents = true;

            // The handlers dereference selCtrl, which is still null during construction, so any
            // events raised while the group boxes are laid out are ignored under the flag set
            // above.
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };

            gboxReoder = new GroupBoxReorder(new GroupBox[] { }, panel1, components, lbRDTme, 1);
            gboxReoder.changeGroupBox(groupBoxs);

            // 開始監聽UI變更
            stopHandleEvents = false;
        }


        #region Action
        // 選取Region事件
        private void regList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 監聽是否於第一層進行的變化
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }

            if (stopHandleEvents)
            {
                return;
            }

            regList.BeginUpdate();

            stopHandleEvents = true;

            // A tagged node is a single region. The Contains test keeps the region list free of
            // duplicates when a node is re-checked.
            if (e.Node.Tag is UICnfRegion)
            {
                UICnfRegion rd = (UICnfRegion)e.Node.Tag;

                if (e.Node.Checked)
                {
                    if (!selCtrl.ControlRegions.Contains(rd))
                    {
                        selCtrl.ControlRegions.Add(rd);
                    }
                }
                else
                {
                    selCtrl.ControlRegions.Remove(rd);
                }

                // Flips the root's mark on every single-region change; the AfterCheck this raises
                // has Action Unknown and returns at the first test.
                regList.Nodes[0].Checked = !regList.Nodes[0].Checked;
            }
            else
            {
                // The root node works as a toggle. With 3 regions and 1 selected, clicking it
                // clears all 3; clicking it again with none selected adds all 3 of the gateway's
                // regions.
                if (selCtrl.ControlRegions.Count == 0)
                {
                    selCtrl.ControlRegions.Clear();
                    selCtrl.ControlRegions.AddRange(gateway.UIConfig.Regions);
                }
                else
                {
                    selCtrl.ControlRegions.Clear();
                }

                // The children are then set to match: all checked if the list is now non-empty,
                // all unchecked otherwise.
                foreach (TreeNode treeNodes in regList.Nodes[0].Nodes)
                {
                    treeNodes.Checked = (selCtrl.ControlRegions.Count != 0);
                }
            }

            stopHandleEvents = false;
            regList.EndUpdate();
        }
        #endregion

        #region implement interface LanguagChangable at Post section to be changeWorkingObject

        public void changeWorkingObject(MivanorGateway daligateway, UICnfAdvCtrl_MiddayRestCCT ctrl)
        {
            gateway = daligateway;
            selCtrl = ctrl;

            // The finally block resets the flag even if updateDALIText throws, so later user edits
            // are not silently ignored.
            try
            {
                stopHandleEvents = true;
                updateDALIText();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        public void updateDALIText()
        {
            // Also requires gateway to be set, since the region loop below reads gateway.UIConfig.
            if (selCtrl == null)
            {
                return;
            }

            SuspendLayout();

            regList.BeginUpdate();

            // Replaces the root's designer placeholder children with one node per gateway region.
            // Each node's Tag holds its region object, which regList_AfterCheck reads back.
            TreeNodeCollection tnc = regList.Nodes[0].Nodes;
            tnc.Clear();

            for (int i = 0; i < this.gateway.UIConfig.Regions.Count; i++)
            {
                TreeNode tnRegion = tnc.Add(this.gateway.UIConfig.Regions[i].Name);
                tnRegion.Tag = this.gateway.UIConfig.Regions[i];
                tnRegion.Checked = selCtrl.ControlRegions.Contains(this.gateway.UIConfig.Regions[i]);
            }

            regList.EndUpdate();
            sttTime.Text = selCtrl.StartTime;
            rstCCT.Text = selCtrl.StartCCTLv;
            // The drop-downs hold 16 entries, indexes 0 to 15. A stored value of 20 or -1 clears
            // the selection instead of throwing.
            if (selCtrl.StartFadingTime >= 0 && selCtrl.StartFadingTime < stFdTime.Items.Count)
            {
                stFdTime.SelectedIndex = selCtrl.StartFadingTime;
            }
            else
            {
                stFdTime.SelectedIndex = -1;
            }
            dmDnStp.Text = selCtrl.StartDimDownCount.ToString();

            stpTime.Text = selCtrl.EndTime;
            rtrSce.Text = selCtrl.EndScene.ToString();
            if (selCtrl.EndFadingTime >= 0 && selCtrl.EndFadingTime < spFdTime.Items.Count)
            {
                spFdTime.SelectedIndex = selCtrl.EndFadingTime;
            }
            else
            {
                spFdTime.SelectedIndex = -1;
            }

            ResumeLayout();
        }



        #endregion

        private void button12_Click(object sender, EventArgs e)
        {

        }

        private void sttTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            string tstr = sttTime.Text;
            // Accepts any text of the form "int:int". "12:30" is stored exactly as typed, while
            // ":30" (colon at index 0), "12:" (empty minutes) and "1230" are rejected. Hours and
            // minutes are not range-checked, so "25:99" passes; pos is reused only as a parse
            // target.
            int pos = tstr.IndexOf(':');
            if (pos <= 0)
            {
                return;
            }

            string s1 = tstr.Substring(0, pos);
            string s2 = tstr.Substring(pos + 1);

            if (!int.TryParse(s1, out pos))
            {
                return;
            }

            if (!int.TryParse(s2, out pos))
            {
                return;
            }

            selCtrl.StartTime = tstr;
        }

        private void stpTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            // Same "int:int" check as sttTime_TextChanged, writing to EndTime.
            string tstr = stpTime.Text;
            int pos = tstr.IndexOf(':');
            if (pos <= 0)
            {
                return;
            }

            string s1 = tstr.Substring(0, pos);
            string s2 = tstr.Substring(pos + 1);

            if (!int.TryParse(s1, out pos))
            {
                return;
            }

            if (!int.TryParse(s2, out pos))
            {
                return;
            }

            selCtrl.EndTime = tstr;
        }

        private void rstCCT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            // A K or M suffix is kept when the part before it is an integer, so "4000k" is stored
            // as "4000K". A bare integer gets "M" appended, so "50" becomes "50M". A lone "K"
            // fails because its prefix is empty.
            string tstr = rstCCT.Text.ToUpper();
            int pos;
            if (tstr.EndsWith("K"))
            {
                if (!int.TryParse(tstr.Substring(0, tstr.Length - 1), out pos))
                {
                    return;
                }
            }
            else if (tstr.EndsWith("M"))
            {
                if (!int.TryParse(tstr.Substring(0, tstr.Length - 1), out pos))
                {
                    return;
                }
            }
            else
            {
                if (!int.TryParse(tstr, out pos))
                {
                    return;
                }

                tstr += "M";
            }

            selCtrl.StartCCTLv = tstr;
        }

        private void dmDnStp_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            string tstr = dmDnStp.Text.ToUpper();
            int pos;
            // Any integer int.TryParse accepts is stored, including negative values such as "-3".
            if (!int.TryParse(tstr, out pos))
            {
                return;
            }

            selCtrl.StartDimDownCount = pos;
        }

        private void rtrSce_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            string tstr = rtrSce.Text.ToUpper();
            int pos;
            if (!int.TryParse(tstr, out pos))
            {
                return;
            }

            selCtrl.EndScene = pos;
        }

        private void stFdTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            // The stored value is the selected index, which matches the leading number of the
            // entry text, for example 3 for "3-1.4s".
            selCtrl.StartFadingTime = stFdTime.SelectedIndex;
        }

        private void spFdTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            selCtrl.EndFadingTime = spFdTime.SelectedIndex;
        }

        #region 語言 相關 Section (official)
        // UI在初始化時設定語言，要實做IF LanguagChangable// 本地語言動態轉換funtion，轉換自己本身的語言 Section (official)
        public void changeLanguageTextAtPost()
        {
            // The root node is relabelled separately with the text looked up under lbALLTXT. The
            // Count check skips this when the tree has no root.
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvMidday");
            string lbTxt1 = ToolDisplayLanguage.getDisplayText("UIV4AdvMidday", "lbALLTXT", "All", null);
            if (regList.Nodes.Count > 0)
            {
                regList.Nodes[0].Text = lbTxt1;
            }
        }
        #endregion
    }
}
