using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.configurator.engines.sprt;
using mivanor.jalrevo.configurator.engines.UICtrl;
using mivanor.jalrevo.dali.config;

namespace mivanor.jalrevo.configurator.engines
{
    public class LORBETOR4UI_UIRegion : System.Windows.Forms.UserControl, mivanor.jalrevo.configurator.util.LanguagChangable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox[] groupBoxs1;
        private System.Windows.Forms.GroupBox[] groupBoxs2;
        private System.Windows.Forms.GroupBox[] groupBoxs3;
        private mivanor.jalrevo.configurator.util.GroupBoxReorder gboxReoder1;
        private mivanor.jalrevo.configurator.util.GroupBoxReorder gboxReoder2;
        private mivanor.jalrevo.configurator.util.GroupBoxReorder gboxReoder3;
        private bool stopHandleEvents = false;

        private mivanor.jalrevo.dali.MivanorGateway gateway = null;
        private mivanor.jalrevo.dali.config.UICnfRegion region = null;
        private System.Windows.Forms.Button btnDUP;
        private System.Windows.Forms.GroupBox gbp2_3;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscSmartLight;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscMotion;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscMotionLight;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscCmds;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscRecallDim;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscTwoState;
        private mivanor.jalrevo.configurator.util.AGCheckBox wscOneState;
        private System.Windows.Forms.Label lbBCNAME;
        private System.Windows.Forms.GroupBox gbp3_1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dUseDALIGroup;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDEL;
        private System.Windows.Forms.Label lbBCDGN;
        private System.Windows.Forms.TextBox DALIGroupNo;
        private System.Windows.Forms.Button btnCLR;
        private System.Windows.Forms.Button btnAFLM;
        private System.Windows.Forms.Button btnSMLR;
        public System.Windows.Forms.TextBox devName;
        private System.Windows.Forms.ComboBox fdSpeed;
        private System.Windows.Forms.Label lbBCFSPD;
        private mivanor.jalrevo.configurator.util.AGCheckBox UIVisible;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbBSCTRL;
        private System.Windows.Forms.TabPage tbISCTLS;
        private System.Windows.Forms.TabPage tbIDVLM;
        private System.Windows.Forms.GroupBox gbp4_1;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Button btnATREG;
        private mivanor.jalrevo.configurator.util.AGTreeView mmbList;
        private System.Windows.Forms.GroupBox gbp2_5;
        private System.Windows.Forms.Button btnSALM;
        private System.Windows.Forms.Button btnARALL;
        private System.Windows.Forms.GroupBox gbp2_2;
        private mivanor.jalrevo.configurator.util.AGTreeView idvMMBList;
        private UI_LuminaireControlParameters ignoreIdvUIPara;
        private UI_LuminaireControlParameters ignoreGrpLumPara;
        private System.Windows.Forms.DataGridView sceList;
        private mivanor.jalrevo.configurator.util.AGTreeView selMMbList;
        private System.Windows.Forms.SplitContainer splitter;
        private mivanor.jalrevo.configurator.util.AGTreeView agRegions;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ContextMenuStrip popupItems;
        private System.Windows.Forms.ToolStripMenuItem add1Region;
        private System.Windows.Forms.ToolStripMenuItem add5Regions;
        private System.Windows.Forms.ToolStripMenuItem add10Regions;
        private System.Windows.Forms.ToolStripMenuItem cleanAllRegions;
        private System.Windows.Forms.ToolStripMenuItem controlOptionsTSM;
        private System.Windows.Forms.ToolStripMenuItem oneStateTSM;
        private System.Windows.Forms.ToolStripMenuItem twoStateTSM;
        private System.Windows.Forms.ToolStripMenuItem dimmerTSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn sceno;
        private System.Windows.Forms.DataGridViewTextBoxColumn sceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sceDefVl;
        private System.Windows.Forms.ContextMenuStrip popupSort;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

        #region Code Behind Opertions

        private Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            { "msgK01", "CT/TW" },
            { "msgK02", "RGBWAF" },
            { "msgK03", "Color" },
            { "msgK04", "LED" },
            { "msgK05", "DALI" },
            { "msgK06", "You are about to change all members' control options with this region's control option.\r\nPlease click Yes to continue" },
            { "msgK07", "Sync to members" },
            { "msgK08", "You are about to automatically update all  UI control options of this regions.\r\nPlease click Yes to continue" },
            { "msgK09", "Generate control options from luminaires" },
            { "msgK10", "DALI Scene No." },
            { "msgK11", "Scene Display Name" },
            { "msgK12", "Default Value" },
            { "msgK21", "Region " },
            { "msgK22", "Scene " },
            { "msgK23", "Please, confirm that you would like to clean up all regions. \r\nPlease, click on Yes to remove all." },
            { "msgK24", "Clean Up All Regions" },
        };
        private string[] ControlTypeText = new string[]
        {
            "One State Control",
            "Two States Control",
            "Dimmer",
            "Smart Light",
            "Motion Control",
            "Motion Light",
            "Commands",
        };
        private SGSE_UI_Option_OneState oneSate = new SGSE_UI_Option_OneState();
        private SGSE_UI_Option_TwoState twoSate = new SGSE_UI_Option_TwoState();
        private SGSE_UI_Option_Dimmer dimSate = new SGSE_UI_Option_Dimmer();

        private string CTTWTxt = "CT/TW";
        private string RGBWAFTxt = "RGBWAF";
        private string ColorTxt = "Color";
        private string LEDTxt = "LED";
        private string DALITxt = "DALI";

        private List<mivanor.jalrevo.dali.config.UICnfRegionUserInputControl> oriControls = new List<mivanor.jalrevo.dali.config.UICnfRegionUserInputControl>();

        public LORBETOR4UI_UIRegion()
        {
            InitializeComponent();

            changeLanguageTextAtPost();

            oneSate.Dock = System.Windows.Forms.DockStyle.Fill;
            twoSate.Dock = System.Windows.Forms.DockStyle.Fill;
            dimSate.Dock = System.Windows.Forms.DockStyle.Fill;

            wscOneState.Tag = UICnfUserInputControls.ControlTypes.OneState;
            wscTwoState.Tag = UICnfUserInputControls.ControlTypes.TwoState;
            wscRecallDim.Tag = UICnfUserInputControls.ControlTypes.Dimmer;
            wscCmds.Tag = UICnfUserInputControls.ControlTypes.Commands;
            wscSmartLight.Tag = UICnfUserInputControls.ControlTypes.SmartLight;
            wscMotion.Tag = UICnfUserInputControls.ControlTypes.Motion;
            wscMotionLight.Tag = UICnfUserInputControls.ControlTypes.MotionLight;

            fdSpeed.Items.Clear();
            for (int ui = 0; ui < FadingTimeCalculator.FadeTime.Length; ui++)
            {
                fdSpeed.Items.Add(FadingTimeCalculator.FadeTime[ui]);
            }

            sceList.Columns[0].HeaderText = suplTexts["msgK10"];
            sceList.Columns[1].HeaderText = suplTexts["msgK11"];
            sceList.Columns[2].HeaderText = suplTexts["msgK12"];

            // adjust the reorder of the tab panels
            groupBoxs1 = new System.Windows.Forms.GroupBox[]
            {
                gbp2_1,
                gbp2_2,
                gbp2_3,
                gbp2_4,
                gbp2_5
            };
            groupBoxs2 = new System.Windows.Forms.GroupBox[]
            {
                gbp3_1
            };
            groupBoxs3 = new System.Windows.Forms.GroupBox[]
            {
                gbp4_1
            };
            gboxReoder1 = new GroupBoxReorder(new System.Windows.Forms.GroupBox[0], tbBSCTRL, components, devName, 1);
            gboxReoder1.changeGroupBox(groupBoxs1);
            gboxReoder2 = new GroupBoxReorder(new System.Windows.Forms.GroupBox[0], tbISCTLS, components, devName, 1);
            gboxReoder2.changeGroupBox(groupBoxs2);
            gboxReoder3 = new GroupBoxReorder(new System.Windows.Forms.GroupBox[0], tbIDVLM, components, devName, 1);
            gboxReoder3.changeGroupBox(groupBoxs3);
        }

        public void setAccessDevice(MivanorGateway daligateway)
        {
            gateway = daligateway;
            region = null;
            stopHandleEvents = true;
            try
            {
                this.updateViews();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        public void setAccessDevice2(MivanorGateway daligateway, UICnfRegion acdev)
        {
            gateway = daligateway;
            region = acdev;

            oriControls.Clear();
            oriControls.AddRange(region.UserInputControls);

            ignoreIdvUIPara.setControlParameters(null);
            ignoreGrpLumPara.setControlParameters(region.SimpleUI);

            stopHandleEvents = true;
            try
            {
                this.updateDALIText();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        private void workoutRegionSimpleUIGroupGear()
        {
            if ((region.MemberUIs.Count == 0) ||
                (region.UseDALIGroup == false) ||
                (region.DALIGroupNo < 0) ||
                (region.DALIGroupNo >= 16))
            {
                region.SimpleUI.MemberGear = null;
                return;
            }

            if (region.MemberUIs.Count == 0)
            {
                region.SimpleUI.MemberGear = ((APIDALIChannelControl)gateway.Channels[0]).Cache.GearGroups[region.DALIGroupNo];
                return;
            }

            if (region.MemberUIs[0].MemberGear == null)
            {
                region.SimpleUI.MemberGear = ((APIDALIChannelControl)gateway.Channels[0]).Cache.GearGroups[region.DALIGroupNo];
                return;
            }

            region.SimpleUI.MemberGear = ((APIDALIChannelControl)region.MemberUIs[0].MemberGear.OwnerChannel).Cache.GearGroups[region.DALIGroupNo];
        }

        public string getMemberListOfGear(DALI102Gear gr, ref bool inMe)
        {
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            for (int ui = 0; ui < gateway.UIConfig.Regions.Count; ui++)
            {
                if (gateway.UIConfig.Regions[ui] == region)
                {
                    inMe = region.indexOfMembers(gr) >= 0;
                    continue;
                }

                if (gateway.UIConfig.Regions[ui].indexOfMembers(gr) < 0)
                {
                    continue;
                }

                buff.Append(",");
                buff.Append(ui.ToString());
            }
            return buff.ToString();
        }

        private void updateSceneList()
        {
            this.sceList.Rows.Clear();
            for (int ui = 0; ui < region.SceneName.Count; ui++)
            {
                int index = this.sceList.Rows.Add(region.ScenesID[ui], region.SceneName[ui], region.ScenesDefault[ui]);
                this.sceList.Rows[index].Tag = ui;
            }
        }

        private string getGearNodeDisplayText(DALI102Gear gear)
        {
            string plugin = "";
            if (gear.hasDeviceType(8))
            {
                if (gear.DT8Color.TypeFeatures.ColorTemperatureAvailable)
                {
                    plugin = CTTWTxt;
                }
                else if (gear.DT8Color.TypeFeatures.NumberOfChannels > 0)
                {
                    plugin = RGBWAFTxt;
                }
                else
                {
                    plugin = ColorTxt;
                }
            }
            else if (gear.hasDeviceType(6))
            {
                plugin = LEDTxt;
            }
            else
            {
                plugin = DALITxt;
            }
            string text = (char)('A' + ((APIDALIChannelControl)gear.OwnerChannel).ChannelID) + gear.ShortAddress.Address.ToString() + " - " + gear.DisplayName + " - (" + plugin + ")";

            return text;
        }

        private void updateSelectedMembers()
        {
            selMMbList.BeginUpdate();
            selMMbList.SuspendLayout();
            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                DALI102Gear gear = region.MemberUIs[ui].MemberGear;

                string text = getGearNodeDisplayText(gear);

                if (ui < selMMbList.Nodes.Count)
                {
                    selMMbList.Nodes[ui].Text = text;
                }
                else
                {
                    selMMbList.Nodes.Add(text);
                }
            }
            while (selMMbList.Nodes.Count > region.MemberUIs.Count)
            {
                selMMbList.Nodes.RemoveAt(selMMbList.Nodes.Count - 1);
            }

            if ((selMMbList.Nodes.Count > 0) &&
               (selMMbList.SelectedNode == null))
            {
                selMMbList.SelectedNode = selMMbList.Nodes[0];
            }

            selMMbList.EndUpdate();
            selMMbList.ResumeLayout();
        }

        public void updateDALIText()
        {
            this.SuspendLayout();

            devName.Text = region.Name;
            dUseDALIGroup.Checked = region.UseDALIGroup;
            DALIGroupNo.Text = region.DALIGroupNo.ToString();
            if ((region.FadingSpeed >= 0) &&
                (region.FadingSpeed < fdSpeed.Items.Count))
            {
                fdSpeed.SelectedIndex = region.FadingSpeed;
            }

            List<UICnfUserInputControls.ControlTypes> currentControlTypes = region.getAllControlTypes();
            wscOneState.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.OneState);
            wscTwoState.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.TwoState);
            wscRecallDim.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.Dimmer);
            wscCmds.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.Commands);
            wscSmartLight.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.SmartLight);
            wscMotion.Checked = currentControlTypes.Contains(UICnfUserInputControls.ControlTypes.Motion);
            wscMotionLight.Checked = currentControlTypes.Contains((UICnfUserInputControls.ControlTypes)(-1));

            
            UIVisible.Checked = region.SimpleUI.UserVisilbe;

            this.updateSceneList();

            this.mmbList.BeginUpdate();
            this.mmbList.SuspendLayout();

            this.mmbList.Nodes.Clear();
            mivanor.jalrevo.dali.DALIChannelControl daliChan;
            mivanor.jalrevo.dali.objs.DALI102Gear gear;
            TreeNode node;
            List<TreeNode> chldnds = new List<TreeNode>();
            for (int ui = 0; ui < gateway.Channels.Length; ui++)
            {
                daliChan = gateway.Channels[ui];
                for (int qi = 0; qi < ((APIDALIChannelControl)daliChan).Cache.Gears.Length; qi++)
                {
                    gear = ((APIDALIChannelControl)daliChan).Cache.Gears[qi];
                    bool inMe = false;
                    string otherRegs = getMemberListOfGear(gear, ref inMe);

                    if ((!inMe) &&
                        (otherRegs.Length > 0 || (CommonAttributes.DALI_ListFoundDevices && gear.Status.NoReply == true)))
                    {
                        continue;
                    }

                    node = new TreeNode();
                    node.Tag = gear;

                    otherRegs = getGearNodeDisplayText(gear);

                    node.Text = otherRegs;
                    node.Checked = inMe;

                    chldnds.Add(node);
                }
            }

            this.mmbList.Nodes.AddRange(chldnds.ToArray());
            this.updateUIMemberListOnIndividualPage();

            this.mmbList.EndUpdate();
            this.mmbList.ResumeLayout();

            updateSelectedMembers();
            this.ResumeLayout();
        }

        public void updateUIMemberListOnIndividualPage()
        {
            stopHandleEvents = true;
            try
            {
                idvMMBList.BeginUpdate();
                idvMMBList.SuspendLayout();

                mivanor.jalrevo.dali.DALIChannelControl daliChan;
                mivanor.jalrevo.dali.objs.DALI102Gear gear;
                TreeNode node;
                int count = 0;
                for (int ui = 0; ui < gateway.Channels.Length; ui++)
                {
                    daliChan = gateway.Channels[ui];
                    for (int qi = 0; qi < ((APIDALIChannelControl)daliChan).Cache.Gears.Length; qi++)
                    {
                        gear = ((APIDALIChannelControl)daliChan).Cache.Gears[qi];
                        bool inMe = false;
                        string otherRegs = getMemberListOfGear(gear, ref inMe);
                        if (!inMe)
                        {
                            continue;
                        }

                        otherRegs = getGearNodeDisplayText(gear);

                        if (count >= idvMMBList.Nodes.Count)
                        {
                            node = idvMMBList.Nodes.Add(otherRegs);
                        }
                        else
                        {
                            node = idvMMBList.Nodes[count];
                            node.Text = otherRegs;
                        }
                        node.Tag = gear;
                        node.Checked = inMe;
                        count++;
                    }
                }

                while (idvMMBList.Nodes.Count > count)
                {
                    idvMMBList.Nodes.RemoveAt(idvMMBList.Nodes.Count - 1);
                }


                if ((idvMMBList.Nodes.Count > 0) &&
                   (idvMMBList.SelectedNode == null))
                {
                    idvMMBList.SelectedNode = idvMMBList.Nodes[0];
                }


                idvMMBList.EndUpdate();
                idvMMBList.ResumeLayout();

                UICnfDeviceAccessParameter uiopt = getSelectedUIOption();
                this.updateSelectedList2(uiopt);
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        public static bool isContainedControl(List<UICnfRegionUserInputControl> lst, mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes ctl)
        {
            foreach (mivanor.jalrevo.dali.config.UICnfRegionUserInputControl each in lst)
            {
                if (each.ControlType == ctl) return true;
            }
            return false;
        }

        private void wscOneState_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            bool chk = ((System.Windows.Forms.CheckBox)sender).Checked;
            mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes ctl = (mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes)((System.Windows.Forms.Control)sender).Tag;

            if (isContainedControl(region.UserInputControls, ctl) && chk)
            {
                return;
            }

            if ((!isContainedControl(region.UserInputControls, ctl)) && !chk)
            {
                return;
            }

            UICnfRegionUserInputControl ppr;
            if (chk)
            {
                ppr = null;
                if (isContainedControl(region.UserInputControls, ctl))
                {
                    return;
                }
                else
                {

                    for (int ui = 0; ui < oriControls.Count; ui++)
                    {
                        if (oriControls[ui].ControlType == ctl)
                        {
                            ppr = oriControls[ui];
                            break;
                        }
                    }

                    if (ppr == null)
                    {
                        if (ctl == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.OneState)
                        {
                            ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.OneState);
                        }
                        else if (ctl == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.TwoState)
                        {
                            ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.TwoState);
                        }
                        else if (ctl == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.Dimmer)
                        {
                            ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.Dimmer);
                        }
                        ppr.ControlRegion = region;
                        ppr.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressDown;
                        ppr.ControlType = ctl;

                    }
                }
                region.UserInputControls.Add(ppr);
            }
            else
            {
                for (int q = region.UserInputControls.Count - 1; q >= 0; q--)
                {
                    if (region.UserInputControls[q].ControlType == ctl)
                    {
                        region.UserInputControls.RemoveAt(q);
                    }
                }
            }
            TreeNode find = agRegions.SelectedNode;
            if (find == null) return;
            if (find.Tag is UICnfRegionUserInputControl)
            {
                find = find.Parent;
                if (find == null) return;
                if (!(find.Tag is UICnfRegion))
                {
                    return;
                }

                this.updateRegionControlOptions(find, (UICnfRegion)find.Tag);
                return;
            }

            if (find.Tag is UICnfRegion)
            {
                this.updateRegionControlOptions(find, (UICnfRegion)find.Tag);
                return;
            }
        }

        private void devName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            region.Name = ((System.Windows.Forms.TextBox)sender).Text;

            mivanor.jalrevo.configurator.util.NotifierManager.notifyAttributeChanges(this,
                 region,
                 NotifierManager.EVENT_P1_CFG_REGION_CHANGED,
                 NotifierManager.EVENT_P2_CFG_REGION_NAME_CHANGED,
                 0);

            TreeNode find = agRegions.SelectedNode;
            if (find == null) return;
            if (find.Tag is UICnfRegionUserInputControl)
            {
                find = find.Parent;
                if (find == null) return;
                if (!(find.Tag is UICnfRegion))
                {
                    return;
                }

                stopHandleEvents = true;
                find.Text = region.Name;
            }
            else if (find.Tag is UICnfRegion)
            {
                stopHandleEvents = true;
                find.Text = region.Name;
            }
            stopHandleEvents = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            stopHandleEvents = true;
            try
            {
                this.mmbList.BeginUpdate();
                for (int ui = 0; ui < mmbList.Nodes.Count; ui++)
                {
                    mmbList.Nodes[ui].Checked = false;
                }
                this.mmbList.EndUpdate();

                region.MemberUIs.Clear();
                this.selMMbList.Nodes.Clear();
            }
            finally
            {
                stopHandleEvents = false;
            }

            workoutRegionSimpleUIGroupGear();
            updateUIMemberListOnIndividualPage();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            stopHandleEvents = true;
            try
            {
                this.mmbList.BeginUpdate();
                for (int ui = 0; ui < mmbList.Nodes.Count; ui++)
                {
                    DALI102Gear gear = (DALI102Gear)mmbList.Nodes[ui].Tag;

                    bool canAdd = (gateway.UIConfig.getUsedDeviceCount() < gateway.UIConfig.MaxUsedDeviceSize);

                    if ((region.indexOfMembers(gear) < 0) &&
                        canAdd)
                    {
                        mmbList.Nodes[ui].Checked = true;

                        UICnfDeviceAccessParameter uip = new UICnfDeviceAccessParameter(region);
                        uip.MemberGear = gear;
                        region.MemberUIs.Add(uip);
                    }
                }
                this.mmbList.EndUpdate();
            }
            finally
            {
                stopHandleEvents = false;
            }

            workoutRegionSimpleUIGroupGear();
            updateUIMemberListOnIndividualPage();
            updateSelectedMembers();
        }

        private void DALIGroupNo_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            int.TryParse(DALIGroupNo.Text, out region.DALIGroupNo);

            workoutRegionSimpleUIGroupGear();
        }

        private void dUseDALIGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            region.UseDALIGroup = dUseDALIGroup.Checked;

            workoutRegionSimpleUIGroupGear();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            stopHandleEvents = true;
            try
            {
                this.mmbList.BeginUpdate();
                string name = region.Name;
                for (int ui = 0; ui < mmbList.Nodes.Count; ui++)
                {
                    DALI102Gear gear = (DALI102Gear)mmbList.Nodes[ui].Tag;

                    bool canAdd = (gateway.UIConfig.getUsedDeviceCount() < gateway.UIConfig.MaxUsedDeviceSize);

                    if ((region.indexOfMembers(gear) < 0) &&
                        gear.DisplayName.StartsWith(name) && 
                        canAdd)
                    {
                        UICnfDeviceAccessParameter uip = new UICnfDeviceAccessParameter(region);
                        uip.MemberGear = gear;
                        region.MemberUIs.Add(uip);
                        mmbList.Nodes[ui].Checked = true;
                    }
                }
                this.mmbList.EndUpdate();
            }
            finally
            {
                stopHandleEvents = false;
            }

            workoutRegionSimpleUIGroupGear();
            updateUIMemberListOnIndividualPage();
            updateSelectedMembers();
        }

        private void fdSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            int idx = ((System.Windows.Forms.ComboBox)sender).SelectedIndex;
            region.FadingSpeed = idx;
        }

        private void UIVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (sender == null) return;

            region.SimpleUI.UserVisilbe = UIVisible.Checked;
        }

        public void updateSelectedList2(UICnfDeviceAccessParameter uiopt)
        {
            this.ignoreIdvUIPara.setControlParameters(uiopt);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show("You are about to update UI control options with the current luminaire data.\r\nPlease click Yes to continue", "Generate control options from luminaires",
                System.Windows.Forms.MessageBoxButtons.YesNo);
            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            UICnfDeviceAccessParameter uiopt = getSelectedUIOption();
            if (uiopt == null)
            {
                return;
            }

            uiopt.regenerateOptions(uiopt.MemberGear);

            updateSelectedList2(uiopt);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK07"],
                System.Windows.Forms.MessageBoxButtons.YesNo);

            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                region.MemberUIs[ui].copySimpleUIOptions(region.SimpleUI);
                if(region.MemberUIs[ui].MemberGear != null){
                    region.MemberUIs[ui].MemberGear.EMSData.InputPowerAtMax = region.SimpleUI.UIInputPowerAtMax;
                    region.MemberUIs[ui].MemberGear.EMSData.DriverMaxInputPower = region.SimpleUI.UIDriverMaxInputPower;
                    region.MemberUIs[ui].MemberGear.EMSData.OutputPowerAtMax = region.SimpleUI.UIOutputPowerAtMax;
                    region.MemberUIs[ui].MemberGear.EMSData.OutputLumenAtMax = region.SimpleUI.UIOutputLumenAtMax;
                }
            }

            UICnfDeviceAccessParameter uiopt = getSelectedUIOption();
            if (uiopt == null)
            {
                return;
            }

            updateSelectedList2(uiopt);
        }

        private UICnfDeviceAccessParameter getSelectedUIOption()
        {
            mivanor.jalrevo.dali.objs.DALI102Gear gear = null;
            if (this.idvMMBList.SelectedNode == null)
            {
                return null;
            }

            gear = (DALI102Gear)idvMMBList.SelectedNode.Tag;

            return region.getSimpleUIByGear(gear);
        }

        private void idvMMBList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UICnfDeviceAccessParameter uiopt = getSelectedUIOption();
            if (uiopt == null)
            {
                return;
            }

            this.updateSelectedList2(uiopt);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show(suplTexts["msgK08"], suplTexts["msgK09"],
             System.Windows.Forms.MessageBoxButtons.YesNo);

            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            foreach (mivanor.jalrevo.dali.config.UICnfDeviceAccessParameter upr in region.MemberUIs)
            {
                upr.regenerateOptions(upr.MemberGear);
            }

            region.SimpleUI.regenerateOptions(region.MemberUIs);
            this.ignoreGrpLumPara.setControlParameters(region.SimpleUI);
        }

        private void sceList_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Mono raises this when the grid's handle is made, before any region is shown.
            if (region == null) return;
            if (e.Row.Index >= region.SceneName.Count)
            {
                region.SceneName.Add("");
            }
            if (e.Row.Index >= region.ScenesID.Count)
            {
                region.ScenesID.Add(-1);
            }
            if (e.Row.Index >= region.ScenesDefault.Count)
            {
                region.ScenesDefault.Add(0);
            }
        }

        private void sceList_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // no action here.
        }

        private void sceList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 0)
            {
                string str = (string)this.sceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                int val = 0;
                if (!int.TryParse(str, out val))
                {
                    return;
                }
                region.ScenesID[e.RowIndex] = val;
            }
            if (e.ColumnIndex == 1)
            {
                string str = (string)this.sceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                region.SceneName[e.RowIndex] = str;
            }
            if (e.ColumnIndex == 2)
            {
                string str = (string)this.sceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                int val = 0;
                if (!int.TryParse(str, out val))
                {
                    return;
                }
                region.ScenesDefault[e.RowIndex] = val;
            }
        }

        private void sceList_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            int idx = e.Row.Index;
            if (idx < region.SceneName.Count)
            {
                region.SceneName.RemoveAt(idx);
            }
            if (idx < region.ScenesID.Count)
            {
                region.ScenesID.RemoveAt(idx);
            }
            if (idx < region.ScenesDefault.Count)
            {
                region.ScenesDefault.RemoveAt(idx);
            }
        }

        private void sceList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            System.Windows.Forms.DataGridView.HitTestInfo rhti = sceList.HitTest(e.X, e.Y);
            sceList.Tag = null;
            if (rhti.RowIndex < 0 || rhti.ColumnIndex >= 0)
            {
                return;
            }
            if (rhti.RowIndex >= region.SceneName.Count)
            {
                return;
            }
            sceList.Tag = rhti.RowIndex;
            sceList.Cursor = Cursors.Hand;
        }

        private void sceList_MouseMove(object sender, MouseEventArgs e)
        {
            if (sceList.Tag == null)
            {
                sceList.Cursor = Cursors.Default;
            }
        }

        private void sceList_MouseUp(object sender, MouseEventArgs e)
        {
            if (sceList.Tag == null)
            {
                sceList.Cursor = Cursors.Default;
                return;
            }
            int row = (int)sceList.Tag;
            sceList.Tag = null;
            sceList.Cursor = Cursors.Default;
            int drop = sceList.HitTest(e.X, e.Y).RowIndex;
            if (drop < 0)
            {
                drop = 0;
            }
            if (drop == row)
            {
                return;
            }


            System.Windows.Forms.DataGridViewRow cBudgetrow = sceList.Rows[row];
            sceList.Rows.RemoveAt(row);
            if (drop > row)
            {
                drop--;
            }
            sceList.Rows.Insert(drop, cBudgetrow);

            string s = region.SceneName[row];
            region.SceneName.RemoveAt(row);
            region.SceneName.Insert(drop, s);

            int ii = region.ScenesID[row];
            region.ScenesID.RemoveAt(row);
            region.ScenesID.Insert(drop, ii);

            ii = region.ScenesDefault[row];
            region.ScenesDefault.RemoveAt(row);
            region.ScenesDefault.Insert(drop, ii);
        }

        private void sceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt)
            {
                return;
            }

            if (sceList.SelectedCells.Count == 0)
            {
                return;
            }

            int row = sceList.SelectedCells[0].RowIndex;
            int col = sceList.SelectedCells[0].ColumnIndex;
            if (row >= region.SceneName.Count)
            {
                return;
            }

            System.Windows.Forms.DataGridViewRow cBudgetrow = sceList.Rows[row];

            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (row <= 0)
                {
                    return;
                }
                sceList.Rows.RemoveAt(row);
                sceList.Rows.Insert(row - 1, cBudgetrow);
                sceList.CurrentCell = sceList.Rows[row].Cells[col];

                string s = region.SceneName[row];
                region.SceneName.RemoveAt(row);
                region.SceneName.Insert(row - 1, s);

                int ii = region.ScenesID[row];
                region.ScenesID.RemoveAt(row);
                region.ScenesID.Insert(row - 1, ii);

                ii = region.ScenesDefault[row];
                region.ScenesDefault.RemoveAt(row);
                region.ScenesDefault.Insert(row - 1, ii);

                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (row + 2 >= sceList.Rows.Count)
                {
                    return;
                }

                sceList.Rows.RemoveAt(row);
                sceList.Rows.Insert(row + 1, cBudgetrow);

                string s = region.SceneName[row];
                region.SceneName.RemoveAt(row);
                region.SceneName.Insert(row + 1, s);

                int ii = region.ScenesID[row];
                region.ScenesID.RemoveAt(row);
                region.ScenesID.Insert(row + 1, ii);

                ii = region.ScenesDefault[row];
                region.ScenesDefault.RemoveAt(row);
                region.ScenesDefault.Insert(row + 1, ii);

                return;
            }
        }

        private void selMMbList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (selMMbList.SelectedNode == null)
                {
                    return;
                }

                int idx = selMMbList.SelectedNode.Index;
                if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    if (idx <= 0)
                    {
                        return;
                    }

                    UICnfDeviceAccessParameter swp1 = region.MemberUIs[idx];
                    UICnfDeviceAccessParameter swp2 = region.MemberUIs[idx - 1];
                    region.MemberUIs[idx - 1] = swp1;
                    region.MemberUIs[idx] = swp2;

                    selMMbList.Nodes[idx].Text = getGearNodeDisplayText(region.MemberUIs[idx].MemberGear);
                    selMMbList.Nodes[idx - 1].Text = getGearNodeDisplayText(region.MemberUIs[idx - 1].MemberGear);
                    selMMbList.SelectedNode = selMMbList.Nodes[idx - 1];
                    return;
                }

                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    if (idx >= selMMbList.Nodes.Count - 1)
                    {
                        return;
                    }

                    UICnfDeviceAccessParameter swp1 = region.MemberUIs[idx];
                    UICnfDeviceAccessParameter swp2 = region.MemberUIs[idx + 1];
                    region.MemberUIs[idx + 1] = swp1;
                    region.MemberUIs[idx] = swp2;

                    selMMbList.Nodes[idx].Text = getGearNodeDisplayText(region.MemberUIs[idx].MemberGear);
                    selMMbList.Nodes[idx + 1].Text = getGearNodeDisplayText(region.MemberUIs[idx + 1].MemberGear);
                    selMMbList.SelectedNode = selMMbList.Nodes[idx + 1];

                    return;
                }
            }
        }

        private void mmbList_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (stopHandleEvents) return;
            if (region == null) return;

            TreeNode node = e.Node;
            bool chked = e.Node.Checked;
            DALI102Gear gear = (DALI102Gear)node.Tag;

            bool canAdd = (gateway.UIConfig.getUsedDeviceCount() < gateway.UIConfig.MaxUsedDeviceSize);

            if (!node.Checked)
            {
                if ((region.indexOfMembers(gear) < 0) &&
                    canAdd)
                {
                    UICnfDeviceAccessParameter uip = new UICnfDeviceAccessParameter(region, gear);
                    uip.MemberGear = gear;
                    region.MemberUIs.Add(uip);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                region.removeSimpleUIByGear(gear);
            }
            workoutRegionSimpleUIGroupGear();
            updateUIMemberListOnIndividualPage();
            updateSelectedMembers();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4UIRegion");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "UIV4UIRegion");
            ToolDisplayLanguage.roundDisplayTextByName(this.popupItems, "UIV4UIRegion");

            string CTLTYPES = ToolDisplayLanguage.getDisplayText("UIV4UIRegion", "CTRLTYPES", "", null);
            if (CTLTYPES != null && CTLTYPES.Trim().Length > 0)
            {
                string[] CTLTYPES_TMP = CTLTYPES.Split(new char[] { ';' });
                for (int ui = 0; ui < CTLTYPES_TMP.Length && ui < ControlTypeText.Length; ui++)
                {
                    if (CTLTYPES_TMP[ui].Trim().Length > 0)
                    {
                        ControlTypeText[ui] = CTLTYPES_TMP[ui].Trim();
                    }
                }
            }

            CTTWTxt = suplTexts["msgK01"];
            RGBWAFTxt = suplTexts["msgK02"];
            ColorTxt = suplTexts["msgK03"];
            LEDTxt = suplTexts["msgK04"];
            DALITxt = suplTexts["msgK05"];
        }

        private void btnDEL_Click(object sender, EventArgs e)
        {
            Control p = this.Parent;

            while (!(p is LORBETOR4UI_Main))
            {
                p = p.Parent;
                if (p == null)
                {
                    break;
                }
            }
            if (p == null)
            {
                return;
            }

            if (!(p is LORBETOR4UI_Main))
            {
                return;
            }

            LORBETOR4UI_Main agmain = (LORBETOR4UI_Main)p;

            agmain.removeOneRegion(region);   
        }

        private void agRegions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is UICnfRegion)
            {
                splitter.SuspendLayout();

                if (splitter.Panel2.Controls.Count == 0 ||
                    splitter.Panel2.Controls[0] != this.tabControl1)
                {
                    splitter.Panel2.Controls.Clear();
                    splitter.Panel2.Controls.Add(this.tabControl1);
                }
                mivanor.jalrevo.dali.config.UICnfRegion uiReg = (mivanor.jalrevo.dali.config.UICnfRegion)e.Node.Tag;

                setAccessDevice2(gateway, uiReg);

                splitter.ResumeLayout();
                return;
            }
            if (e.Node.Tag is UICnfRegionUserInputControl)
            {
                splitter.SuspendLayout();

                mivanor.jalrevo.dali.config.UICnfRegionUserInputControl uiCt = (mivanor.jalrevo.dali.config.UICnfRegionUserInputControl)e.Node.Tag;
                TreeNode parnd = e.Node.Parent;
                Object oj = null;
                UICnfRegion reg = null;
                if (parnd != null)
                {
                    oj = parnd.Tag;
                }
                if (oj is UICnfRegion)
                {
                    reg = (UICnfRegion)oj;
                }
                if (reg != null &&
                    uiCt.ControlType == UICnfUserInputControls.ControlTypes.OneState
                    )
                {
                    if (splitter.Panel2.Controls.Count == 0 ||
                        splitter.Panel2.Controls[0] != oneSate)
                    {
                        splitter.Panel2.Controls.Clear();
                        splitter.Panel2.Controls.Add(oneSate);
                    }
                    oneSate.setAccessDevice(gateway, reg, null);
                    splitter.ResumeLayout();
                    return;
                }
                if (reg != null &&
                    uiCt.ControlType == UICnfUserInputControls.ControlTypes.TwoState
                    )
                {
                    if (splitter.Panel2.Controls.Count == 0 ||
                        splitter.Panel2.Controls[0] != twoSate)
                    {
                        splitter.Panel2.Controls.Clear();
                        splitter.Panel2.Controls.Add(twoSate);
                    }
                    twoSate.setAccessDevice(gateway, reg, null);
                    splitter.ResumeLayout();
                    return;
                }
                if (reg != null &&
                    uiCt.ControlType == UICnfUserInputControls.ControlTypes.Dimmer
                    )
                {
                    if (splitter.Panel2.Controls.Count == 0 ||
                        splitter.Panel2.Controls[0] != dimSate)
                    {
                        splitter.Panel2.Controls.Clear();
                        splitter.Panel2.Controls.Add(dimSate);
                    }
                    dimSate.setAccessDevice(gateway, reg);
                    splitter.ResumeLayout();
                    return;
                }
            }

            splitter.Panel2.Controls.Clear();
        }

        private void agRegions_KeyDown(object sender, KeyEventArgs e)
        {
            Keys kd = e.KeyData;
            Keys kc = e.KeyCode;
            int ki = e.KeyValue;

            if (e.KeyCode == Keys.Oemplus ||
                e.KeyCode == Keys.Add ||
                e.KeyData == Keys.Insert)
            {
                button8_Click_1(sender, null);
            }
            else if (e.KeyCode == Keys.OemMinus ||
                    e.KeyCode == Keys.Subtract ||
                    e.KeyCode == Keys.Delete)
            {
                if (agRegions.SelectedNode == null || agRegions.SelectedNode.Parent != null)
                {
                    return;
                }
                agRegions.SuspendLayout();

                int idx = agRegions.SelectedNode.Index;
                if (idx >= 0 && idx < gateway.UIConfig.Regions.Count)
                {
                    gateway.UIConfig.Regions.RemoveAt(idx);
                    agRegions.Nodes.Remove(agRegions.SelectedNode);
                }

                if (idx >= gateway.UIConfig.Regions.Count)
                {
                    if (agRegions.Nodes.Count > 0)
                    {
                        idx = agRegions.Nodes.Count - 1;
                        agRegions.SelectedNode = agRegions.Nodes[idx];
                    }
                }
                else
                {
                    agRegions.SelectedNode = agRegions.Nodes[idx];
                }
                agRegions.ResumeLayout();
            }
            else
            {
                if (agRegions.SelectedNode == null)
                {
                    return;
                }

                if(e.KeyCode == Keys.Space || e.KeyCode == Keys.Return){
                    devName.Focus();
                }
            }

            if (e.KeyCode == Keys.Up && e.Alt == true)
            {
                if (agRegions.SelectedNode == null)
                {
                    return;
                }

                int idx = agRegions.SelectedNode.Index;
                if (idx == 0)
                {
                    return;
                }

                stopHandleEvents = true;
                mivanor.jalrevo.dali.config.UICnfRegion reg = gateway.UIConfig.Regions[idx - 1];
                mivanor.jalrevo.dali.config.UICnfRegion cur = gateway.UIConfig.Regions[idx];
                gateway.UIConfig.Regions.RemoveAt(idx - 1);
                gateway.UIConfig.Regions.Insert(idx, reg);
                TreeNode prev = agRegions.Nodes[idx - 1];
                TreeNode nd = agRegions.Nodes[idx];
                prev.Text = cur.Name;
                nd.Text = reg.Name;
                prev.Tag = cur;
                nd.Tag = reg;

                stopHandleEvents = false;
                return;
            }
            if (e.KeyCode == Keys.Down && e.Alt == true)
            {
                if (agRegions.SelectedNode == null)
                {
                    return;
                }

                int idx = agRegions.SelectedNode.Index;
                if (idx >= agRegions.Nodes.Count - 1)
                {
                    return;
                }

                stopHandleEvents = true;
                mivanor.jalrevo.dali.config.UICnfRegion reg = gateway.UIConfig.Regions[idx + 1];
                mivanor.jalrevo.dali.config.UICnfRegion cur = gateway.UIConfig.Regions[idx];
                gateway.UIConfig.Regions.RemoveAt(idx + 1);
                gateway.UIConfig.Regions.Insert(idx, reg);
                TreeNode prev = agRegions.Nodes[idx + 1];
                TreeNode nd = agRegions.Nodes[idx];
                prev.Text = cur.Name;
                nd.Text = reg.Name;
                prev.Tag = cur;
                nd.Tag = reg;

                stopHandleEvents = false;
                return;
            }
        }

        private void agRegions_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.Node.IsSelected == false)
                {
                    this.agRegions.SelectedNode = e.Node;
                }

                UICnfRegion reg = null;
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is UICnfRegion)
                    {
                        reg = (UICnfRegion)e.Node.Tag;
                    }
                    if (e.Node.Tag is UICnfRegionUserInputControl && e.Node.Parent != null &&
                        e.Node.Parent.Tag != null && e.Node.Parent.Tag is UICnfRegion)
                    {
                        reg = (UICnfRegion)e.Node.Parent.Tag;
                    }

                    if (reg != null)
                    {
                        bool osft = false;
                        bool tsft = false;
                        bool dfft = false;

                        for (int ui = 0; ui < reg.UserInputControls.Count; ui++)
                        {
                            osft = osft || reg.UserInputControls[ui].ControlType == UICnfUserInputControls.ControlTypes.OneState;
                            tsft = tsft || reg.UserInputControls[ui].ControlType == UICnfUserInputControls.ControlTypes.TwoState;
                            dfft = dfft || reg.UserInputControls[ui].ControlType == UICnfUserInputControls.ControlTypes.Dimmer;
                        }
                        this.oneStateTSM.Checked = osft;
                        this.twoStateTSM.Checked = tsft;
                        this.dimmerTSM.Checked = dfft;
                    }
                }
                this.popupItems.Show(this.agRegions, e.Location);

                return;
            }
            return;
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            this.addRegions(1);
            this.updateViews();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            this.addRegions(10);
            this.updateViews();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show(suplTexts["msgK23"],suplTexts["msgK24"],
             System.Windows.Forms.MessageBoxButtons.YesNo);

            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            gateway.UIConfig.Regions.Clear();
            updateViews();
        }

        private int nextAvailableGroupNo(int grpNo)
        {
            bool loops = true;
            while (loops)
            {
                loops = false;
                for (int ui = 0; ui < gateway.UIConfig.Regions.Count; ui++)
                {
                    if (gateway.UIConfig.Regions[ui].DALIGroupNo == grpNo)
                    {
                        grpNo++;
                        loops = true;
                        break;
                    }
                }
            }
            return grpNo;
        }

        public UICnfRegion isRegionNameFound(String name)
        {
            for (int ui = 0; ui < gateway.UIConfig.Regions.Count; ui++)
            {
                if (gateway.UIConfig.Regions[ui].Name == name)
                {
                    return gateway.UIConfig.Regions[ui];
                }
            }
            return null;
        }

        private void addRegions(int count)
        {

            string name = suplTexts["msgK21"];
            string scname = suplTexts["msgK22"];
            int grpNo = nextAvailableGroupNo(0);

            int regioncount = 1;
            for (int ui = 0; ui < count; ui++)
            {
                UICnfRegion reg = new UICnfRegion();
                reg.DALIGroupNo = grpNo;

                string regname = name + regioncount.ToString();
                regioncount++;

                while (this.isRegionNameFound(regname) != null)
                {
                    regname = name + regioncount.ToString();
                    regioncount++;
                }
                reg.Name = regname;
                for (int qi = 0; qi < 6; qi++)
                {
                    reg.ScenesID.Add(qi);
                    reg.SceneName.Add(scname + (qi + 1).ToString());
                    reg.ScenesDefault.Add((qi == 0) ? 0 : 254);
                }
                gateway.UIConfig.Regions.Add(reg);

                grpNo = nextAvailableGroupNo(grpNo);
            }
            updateViews();
        }

        private void updateRegionControlOptions(TreeNode tnd, UICnfRegion reg)
        {
            this.agRegions.BeginUpdate();
            List<UICnfRegionUserInputControl> ctls = reg.UserInputControls;
            int tcnt = tnd.Nodes.Count;
            for (int ui = 0; ui < ctls.Count; ui++)
            {
                string name = "";
                if ((int)ctls[ui].ControlType < ControlTypeText.Length &&
                    (int)ctls[ui].ControlType >= 0)
                {
                    name = ControlTypeText[(int)ctls[ui].ControlType];
                }
                TreeNode ctl;
                if (tnd.Nodes.Count > ui)
                {
                    ctl = tnd.Nodes[ui];

                }
                else
                {
                    ctl = tnd.Nodes.Add(name);
                }
                ctl.Text = name;
                ctl.Tag = ctls[ui];
            }
            while (tnd.Nodes.Count > reg.UserInputControls.Count)
            {
                tnd.Nodes.RemoveAt(tnd.Nodes.Count - 1);
            }
            if (tcnt < tnd.Nodes.Count)
            {
                tnd.ExpandAll();
            }
            this.agRegions.EndUpdate();
        }

        private void updateViews()
        {
            this.stopHandleEvents = true;
            this.agRegions.BeginUpdate();
            this.agRegions.Nodes.Clear();
            for (int ui = 0; ui < gateway.UIConfig.Regions.Count; ui++)
            {
                mivanor.jalrevo.dali.config.UICnfRegion reg = gateway.UIConfig.Regions[ui];
                TreeNode nd = this.agRegions.Nodes.Add(reg.Name);
                nd.Tag = reg;
                this.updateRegionControlOptions(nd, reg);
            }
            if (this.agRegions.Nodes.Count > 0)
            {
                this.agRegions.SelectedNode = this.agRegions.Nodes[0];
            }
            else
            {
                splitter.Panel2.Controls.Clear();
            }

            this.agRegions.EndUpdate();
            this.stopHandleEvents = false;
        }

        private void add1Region_Click(object sender, EventArgs e)
        {

            if (sender == null) return;
            if (!(sender is ToolStripMenuItem)) return;
            if (((ToolStripMenuItem)sender).Tag == null) return;

            string mode = ((ToolStripMenuItem)sender).Tag.ToString();
            if (mode == "R1")
            {
                this.addRegions(1);
            }
            if (mode == "R5")
            {
                this.addRegions(5);
            }
            if (mode == "R10")
            {
                this.addRegions(10);
            }
            if (mode == "RC")
            {
                System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show(suplTexts["msgK23"],suplTexts["msgK24"],
                    System.Windows.Forms.MessageBoxButtons.YesNo);
                if (ret != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                gateway.UIConfig.Regions.Clear();
                updateViews();
            }

            mivanor.jalrevo.dali.config.UICnfRegion reg = null;
            TreeNode tnd = null;
            if (this.agRegions.SelectedNode != null)
            {
                tnd = this.agRegions.SelectedNode;
                if (tnd.Tag is UICnfRegion)
                {
                    reg = (UICnfRegion)tnd.Tag;
                }
                if (tnd.Tag is UICnfRegionUserInputControl && tnd.Parent != null &&
                        tnd.Parent.Tag != null && tnd.Parent.Tag is UICnfRegion)
                {
                    tnd = tnd.Parent;
                    reg = (UICnfRegion)tnd.Tag;
                }
            }
            if (reg != null)
            {
                bool chked = !((ToolStripMenuItem)sender).Checked;
                bool exist = false;
                mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes yourCt = (mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes)(-1);
                if (mode == "OSTM")
                {
                    yourCt = mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.OneState;
                }
                if (mode == "TSTM")
                {
                    yourCt = mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.TwoState;
                }
                if (mode == "DSTM")
                {
                    yourCt = mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.Dimmer;
                }
                for (int ui = 0; ui < reg.UserInputControls.Count; ui++)
                {
                    if (reg.UserInputControls[ui].ControlType == yourCt)
                    {
                        exist = true;
                        if (chked)
                        {
                            break;
                        }
                        reg.UserInputControls.RemoveAt(ui);
                        break;
                    }
                }

                if (chked && !exist && yourCt != (mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes)(-1))
                {
                    mivanor.jalrevo.dali.config.UICnfRegionUserInputControl ppr = null;
                    if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.OneState)
                    {
                        ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.OneState);
                    }
                    else if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.TwoState);
                    }
                    else if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        ppr = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.Dimmer);
                    }
                    else
                    {
                        return;
                    }

                    ppr.ControlRegion = reg;
                    ppr.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressDown;
                    ppr.ControlType = yourCt;
                    if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.OneState)
                    {
                        SGSE_UI_Option_OneState.initInputControlObject(ppr);
                    }
                    if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        SGSE_UI_Option_TwoState.initInputControlObject(ppr);
                    }
                    if (yourCt == mivanor.jalrevo.dali.config.UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        SGSE_UI_Option_Dimmer.initInputControlObject(ppr);
                    }
                    reg.UserInputControls.Add(ppr);
                }
            }


            if (tnd != null && reg != null)
            {
                this.updateRegionControlOptions(tnd, reg);
                TreeViewAction action = TreeViewAction.Unknown;
                TreeViewEventArgs ne = new TreeViewEventArgs(this.agRegions.SelectedNode, action);
                agRegions_AfterSelect(this.agRegions, ne);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                for (int qi = ui + 1; qi < region.MemberUIs.Count; qi++)
                {
                    if (region.MemberUIs[ui].MemberGear.DisplayName.CompareTo(region.MemberUIs[qi].MemberGear.DisplayName) < 0)
                    {
                        mivanor.jalrevo.dali.config.UICnfDeviceAccessParameter uip = region.MemberUIs[ui];
                        region.MemberUIs[ui] = region.MemberUIs[qi];
                        region.MemberUIs[qi] = uip;
                    }
                }
            }

            this.selMMbList.BeginUpdate();
            this.idvMMBList.BeginUpdate();
            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                this.selMMbList.Nodes[ui].Text = this.getGearNodeDisplayText(region.MemberUIs[ui].MemberGear);
                this.selMMbList.Nodes[ui].Tag = region.MemberUIs[ui].MemberGear;
                if (this.idvMMBList.Nodes.Count > ui)
                {
                    this.idvMMBList.Nodes[ui].Text = this.getGearNodeDisplayText(region.MemberUIs[ui].MemberGear);
                    this.idvMMBList.Nodes[ui].Tag = region.MemberUIs[ui].MemberGear;
                }
            }
            this.selMMbList.EndUpdate();
            this.idvMMBList.EndUpdate();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                for (int qi = ui + 1; qi < region.MemberUIs.Count; qi++)
                {
                    if (region.MemberUIs[ui].MemberGear.DisplayName.CompareTo(region.MemberUIs[qi].MemberGear.DisplayName) > 0)
                    {
                        mivanor.jalrevo.dali.config.UICnfDeviceAccessParameter uip = region.MemberUIs[ui];
                        region.MemberUIs[ui] = region.MemberUIs[qi];
                        region.MemberUIs[qi] = uip;
                    }
                }
            }

            this.selMMbList.BeginUpdate();
            this.idvMMBList.BeginUpdate();
            for (int ui = 0; ui < region.MemberUIs.Count; ui++)
            {
                this.selMMbList.Nodes[ui].Text = this.getGearNodeDisplayText(region.MemberUIs[ui].MemberGear);
                this.selMMbList.Nodes[ui].Tag = region.MemberUIs[ui].MemberGear;
                if (this.idvMMBList.Nodes.Count > ui)
                {
                    this.idvMMBList.Nodes[ui].Text = this.getGearNodeDisplayText(region.MemberUIs[ui].MemberGear);
                    this.idvMMBList.Nodes[ui].Tag = region.MemberUIs[ui].MemberGear;
                }
            }
            this.selMMbList.EndUpdate();
            this.idvMMBList.EndUpdate();
        }

        #endregion Code Behind Opertions

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Turn on");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Turn Off");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Dim to Level");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Recall Scene");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("On/Off");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Regions", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.btnDUP = new System.Windows.Forms.Button();
            this.devName = new System.Windows.Forms.TextBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.mmbList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.btnSMLR = new System.Windows.Forms.Button();
            this.btnCLR = new System.Windows.Forms.Button();
            this.btnAFLM = new System.Windows.Forms.Button();
            this.lbBCNAME = new System.Windows.Forms.Label();
            this.gbp3_1 = new System.Windows.Forms.GroupBox();
            this.wscOneState = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscTwoState = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscCmds = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscRecallDim = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscMotionLight = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscMotion = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.wscSmartLight = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.fdSpeed = new System.Windows.Forms.ComboBox();
            this.lbBCFSPD = new System.Windows.Forms.Label();
            this.UIVisible = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbBCDGN = new System.Windows.Forms.Label();
            this.DALIGroupNo = new System.Windows.Forms.TextBox();
            this.dUseDALIGroup = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDEL = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbBSCTRL = new System.Windows.Forms.TabPage();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.selMMbList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.popupSort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.sceList = new System.Windows.Forms.DataGridView();
            this.sceno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sceDefVl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.ignoreGrpLumPara = new mivanor.jalrevo.configurator.engines.sprt.UI_LuminaireControlParameters();
            this.btnSALM = new System.Windows.Forms.Button();
            this.btnARALL = new System.Windows.Forms.Button();
            this.tbISCTLS = new System.Windows.Forms.TabPage();
            this.tbIDVLM = new System.Windows.Forms.TabPage();
            this.gbp4_1 = new System.Windows.Forms.GroupBox();
            this.ignoreIdvUIPara = new mivanor.jalrevo.configurator.engines.sprt.UI_LuminaireControlParameters();
            this.idvMMBList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.btnATREG = new System.Windows.Forms.Button();
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.agRegions = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.popupItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.add1Region = new System.Windows.Forms.ToolStripMenuItem();
            this.add5Regions = new System.Windows.Forms.ToolStripMenuItem();
            this.add10Regions = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanAllRegions = new System.Windows.Forms.ToolStripMenuItem();
            this.controlOptionsTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.oneStateTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.twoStateTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.gbp2_3.SuspendLayout();
            this.gbp3_1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbBSCTRL.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.popupSort.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sceList)).BeginInit();
            this.gbp2_5.SuspendLayout();
            this.tbISCTLS.SuspendLayout();
            this.tbIDVLM.SuspendLayout();
            this.gbp4_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            this.panel7.SuspendLayout();
            this.popupItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDUP
            // 
            this.btnDUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDUP.Location = new System.Drawing.Point(126, 6);
            this.btnDUP.Name = "btnDUP";
            this.btnDUP.Size = new System.Drawing.Size(110, 32);
            this.btnDUP.TabIndex = 45;
            this.btnDUP.Text = "Duplicate";
            this.btnDUP.UseVisualStyleBackColor = true;
            this.btnDUP.Visible = false;
            // 
            // devName
            // 
            this.devName.BackColor = System.Drawing.Color.LightCyan;
            this.devName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devName.Location = new System.Drawing.Point(120, 25);
            this.devName.Name = "devName";
            this.devName.Size = new System.Drawing.Size(358, 23);
            this.devName.TabIndex = 10;
            this.devName.TextChanged += new System.EventHandler(this.devName_TextChanged);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.mmbList);
            this.gbp2_3.Controls.Add(this.btnSMLR);
            this.gbp2_3.Controls.Add(this.btnCLR);
            this.gbp2_3.Controls.Add(this.btnAFLM);
            this.gbp2_3.Location = new System.Drawing.Point(6, 335);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 234);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Available Luminaires";
            // 
            // mmbList
            // 
            this.mmbList.BackColor = System.Drawing.Color.LightCyan;
            this.mmbList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mmbList.CheckBoxList = new bool[] {
        true};
            this.mmbList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.mmbList.FullRowSelect = true;
            this.mmbList.HideSelection = false;
            this.mmbList.Indent = 20;
            this.mmbList.ItemHeight = 28;
            this.mmbList.Location = new System.Drawing.Point(6, 26);
            this.mmbList.Name = "mmbList";
            this.mmbList.ReadOnly = false;
            this.mmbList.RingColor = System.Drawing.Color.Red;
            this.mmbList.Size = new System.Drawing.Size(471, 161);
            this.mmbList.TabIndex = 51;
            this.mmbList.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.mmbList_BeforeCheck);
            // 
            // btnSMLR
            // 
            this.btnSMLR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSMLR.Location = new System.Drawing.Point(122, 193);
            this.btnSMLR.Name = "btnSMLR";
            this.btnSMLR.Size = new System.Drawing.Size(110, 32);
            this.btnSMLR.TabIndex = 88;
            this.btnSMLR.Text = "Similar";
            this.btnSMLR.UseVisualStyleBackColor = true;
            this.btnSMLR.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCLR
            // 
            this.btnCLR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCLR.Location = new System.Drawing.Point(6, 193);
            this.btnCLR.Name = "btnCLR";
            this.btnCLR.Size = new System.Drawing.Size(110, 32);
            this.btnCLR.TabIndex = 83;
            this.btnCLR.Text = "Clear";
            this.btnCLR.UseVisualStyleBackColor = true;
            this.btnCLR.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnAFLM
            // 
            this.btnAFLM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAFLM.Location = new System.Drawing.Point(238, 193);
            this.btnAFLM.Name = "btnAFLM";
            this.btnAFLM.Size = new System.Drawing.Size(150, 32);
            this.btnAFLM.TabIndex = 90;
            this.btnAFLM.Text = "All Free Luminaires";
            this.btnAFLM.UseVisualStyleBackColor = true;
            this.btnAFLM.Click += new System.EventHandler(this.button4_Click);
            // 
            // lbBCNAME
            // 
            this.lbBCNAME.Location = new System.Drawing.Point(10, 28);
            this.lbBCNAME.Name = "lbBCNAME";
            this.lbBCNAME.Size = new System.Drawing.Size(104, 16);
            this.lbBCNAME.TabIndex = 32;
            this.lbBCNAME.Text = "Name:";
            this.lbBCNAME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp3_1
            // 
            this.gbp3_1.Controls.Add(this.wscOneState);
            this.gbp3_1.Controls.Add(this.wscTwoState);
            this.gbp3_1.Controls.Add(this.wscCmds);
            this.gbp3_1.Controls.Add(this.wscRecallDim);
            this.gbp3_1.Controls.Add(this.wscMotionLight);
            this.gbp3_1.Controls.Add(this.wscMotion);
            this.gbp3_1.Controls.Add(this.wscSmartLight);
            this.gbp3_1.Location = new System.Drawing.Point(6, 7);
            this.gbp3_1.Name = "gbp3_1";
            this.gbp3_1.Size = new System.Drawing.Size(484, 236);
            this.gbp3_1.TabIndex = 49;
            this.gbp3_1.TabStop = false;
            this.gbp3_1.Text = "Wall Switch Control Options";
            // 
            // wscOneState
            // 
            this.wscOneState.EditableColor = System.Drawing.Color.LightCyan;
            this.wscOneState.FocusedColor = System.Drawing.Color.Transparent;
            this.wscOneState.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscOneState.LeftAlight = true;
            this.wscOneState.Location = new System.Drawing.Point(10, 27);
            this.wscOneState.Name = "wscOneState";
            this.wscOneState.ReadOnly = false;
            this.wscOneState.Size = new System.Drawing.Size(150, 20);
            this.wscOneState.TabIndex = 0;
            this.wscOneState.Text = "One State Control";
            this.wscOneState.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscOneState.UseVisualStyleBackColor = true;
            this.wscOneState.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscTwoState
            // 
            this.wscTwoState.EditableColor = System.Drawing.Color.LightCyan;
            this.wscTwoState.FocusedColor = System.Drawing.Color.Transparent;
            this.wscTwoState.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscTwoState.LeftAlight = true;
            this.wscTwoState.Location = new System.Drawing.Point(164, 27);
            this.wscTwoState.Name = "wscTwoState";
            this.wscTwoState.ReadOnly = false;
            this.wscTwoState.Size = new System.Drawing.Size(150, 20);
            this.wscTwoState.TabIndex = 1;
            this.wscTwoState.Text = "Two States Control";
            this.wscTwoState.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscTwoState.UseVisualStyleBackColor = true;
            this.wscTwoState.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscCmds
            // 
            this.wscCmds.EditableColor = System.Drawing.Color.LightCyan;
            this.wscCmds.FocusedColor = System.Drawing.Color.Transparent;
            this.wscCmds.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscCmds.LeftAlight = true;
            this.wscCmds.Location = new System.Drawing.Point(10, 87);
            this.wscCmds.Name = "wscCmds";
            this.wscCmds.ReadOnly = false;
            this.wscCmds.Size = new System.Drawing.Size(150, 20);
            this.wscCmds.TabIndex = 7;
            this.wscCmds.Text = "Commands";
            this.wscCmds.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscCmds.UseVisualStyleBackColor = true;
            this.wscCmds.Visible = false;
            this.wscCmds.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscRecallDim
            // 
            this.wscRecallDim.EditableColor = System.Drawing.Color.LightCyan;
            this.wscRecallDim.FocusedColor = System.Drawing.Color.Transparent;
            this.wscRecallDim.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscRecallDim.LeftAlight = true;
            this.wscRecallDim.Location = new System.Drawing.Point(318, 27);
            this.wscRecallDim.Name = "wscRecallDim";
            this.wscRecallDim.ReadOnly = false;
            this.wscRecallDim.Size = new System.Drawing.Size(150, 20);
            this.wscRecallDim.TabIndex = 2;
            this.wscRecallDim.Text = "Dimmer";
            this.wscRecallDim.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscRecallDim.UseVisualStyleBackColor = true;
            this.wscRecallDim.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscMotionLight
            // 
            this.wscMotionLight.EditableColor = System.Drawing.Color.LightCyan;
            this.wscMotionLight.FocusedColor = System.Drawing.Color.Transparent;
            this.wscMotionLight.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscMotionLight.LeftAlight = true;
            this.wscMotionLight.Location = new System.Drawing.Point(318, 57);
            this.wscMotionLight.Name = "wscMotionLight";
            this.wscMotionLight.ReadOnly = false;
            this.wscMotionLight.Size = new System.Drawing.Size(150, 20);
            this.wscMotionLight.TabIndex = 6;
            this.wscMotionLight.Text = "Motion Light";
            this.wscMotionLight.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscMotionLight.UseVisualStyleBackColor = true;
            this.wscMotionLight.Visible = false;
            this.wscMotionLight.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscMotion
            // 
            this.wscMotion.EditableColor = System.Drawing.Color.LightCyan;
            this.wscMotion.FocusedColor = System.Drawing.Color.Transparent;
            this.wscMotion.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscMotion.LeftAlight = true;
            this.wscMotion.Location = new System.Drawing.Point(164, 57);
            this.wscMotion.Name = "wscMotion";
            this.wscMotion.ReadOnly = false;
            this.wscMotion.Size = new System.Drawing.Size(150, 20);
            this.wscMotion.TabIndex = 5;
            this.wscMotion.Text = "Motion Control";
            this.wscMotion.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscMotion.UseVisualStyleBackColor = true;
            this.wscMotion.Visible = false;
            this.wscMotion.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // wscSmartLight
            // 
            this.wscSmartLight.EditableColor = System.Drawing.Color.LightCyan;
            this.wscSmartLight.FocusedColor = System.Drawing.Color.Transparent;
            this.wscSmartLight.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.wscSmartLight.LeftAlight = true;
            this.wscSmartLight.Location = new System.Drawing.Point(10, 57);
            this.wscSmartLight.Name = "wscSmartLight";
            this.wscSmartLight.ReadOnly = false;
            this.wscSmartLight.Size = new System.Drawing.Size(150, 20);
            this.wscSmartLight.TabIndex = 4;
            this.wscSmartLight.Text = "Smart Light";
            this.wscSmartLight.TickColor = System.Drawing.SystemColors.ControlText;
            this.wscSmartLight.UseVisualStyleBackColor = true;
            this.wscSmartLight.Visible = false;
            this.wscSmartLight.CheckedChanged += new System.EventHandler(this.wscOneState_CheckedChanged);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.fdSpeed);
            this.gbp2_1.Controls.Add(this.lbBCFSPD);
            this.gbp2_1.Controls.Add(this.UIVisible);
            this.gbp2_1.Controls.Add(this.lbBCDGN);
            this.gbp2_1.Controls.Add(this.lbBCNAME);
            this.gbp2_1.Controls.Add(this.devName);
            this.gbp2_1.Controls.Add(this.DALIGroupNo);
            this.gbp2_1.Controls.Add(this.dUseDALIGroup);
            this.gbp2_1.Location = new System.Drawing.Point(6, 12);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 120);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            // 
            // fdSpeed
            // 
            this.fdSpeed.BackColor = System.Drawing.Color.LightCyan;
            this.fdSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fdSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fdSpeed.FormattingEnabled = true;
            this.fdSpeed.Location = new System.Drawing.Point(365, 58);
            this.fdSpeed.Name = "fdSpeed";
            this.fdSpeed.Size = new System.Drawing.Size(113, 24);
            this.fdSpeed.TabIndex = 30;
            this.fdSpeed.SelectedIndexChanged += new System.EventHandler(this.fdSpeed_SelectedIndexChanged);
            // 
            // lbBCFSPD
            // 
            this.lbBCFSPD.Location = new System.Drawing.Point(207, 61);
            this.lbBCFSPD.Name = "lbBCFSPD";
            this.lbBCFSPD.Size = new System.Drawing.Size(152, 16);
            this.lbBCFSPD.TabIndex = 49;
            this.lbBCFSPD.Text = "Fading Speed:";
            this.lbBCFSPD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UIVisible
            // 
            this.UIVisible.EditableColor = System.Drawing.Color.LightCyan;
            this.UIVisible.FocusedColor = System.Drawing.Color.Transparent;
            this.UIVisible.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.UIVisible.LeftAlight = true;
            this.UIVisible.Location = new System.Drawing.Point(10, 58);
            this.UIVisible.Name = "UIVisible";
            this.UIVisible.ReadOnly = false;
            this.UIVisible.Size = new System.Drawing.Size(182, 20);
            this.UIVisible.TabIndex = 20;
            this.UIVisible.Text = "Visible on UI page";
            this.UIVisible.TickColor = System.Drawing.SystemColors.ControlText;
            this.UIVisible.UseVisualStyleBackColor = true;
            this.UIVisible.CheckedChanged += new System.EventHandler(this.UIVisible_CheckedChanged);
            // 
            // lbBCDGN
            // 
            this.lbBCDGN.Location = new System.Drawing.Point(218, 88);
            this.lbBCDGN.Name = "lbBCDGN";
            this.lbBCDGN.Size = new System.Drawing.Size(141, 20);
            this.lbBCDGN.TabIndex = 45;
            this.lbBCDGN.Text = "DALI Group No:";
            this.lbBCDGN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DALIGroupNo
            // 
            this.DALIGroupNo.BackColor = System.Drawing.Color.LightCyan;
            this.DALIGroupNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DALIGroupNo.Location = new System.Drawing.Point(365, 87);
            this.DALIGroupNo.Name = "DALIGroupNo";
            this.DALIGroupNo.Size = new System.Drawing.Size(113, 23);
            this.DALIGroupNo.TabIndex = 50;
            this.DALIGroupNo.TextChanged += new System.EventHandler(this.DALIGroupNo_TextChanged);
            // 
            // dUseDALIGroup
            // 
            this.dUseDALIGroup.EditableColor = System.Drawing.Color.LightCyan;
            this.dUseDALIGroup.FocusedColor = System.Drawing.Color.Transparent;
            this.dUseDALIGroup.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dUseDALIGroup.LeftAlight = true;
            this.dUseDALIGroup.Location = new System.Drawing.Point(10, 88);
            this.dUseDALIGroup.Name = "dUseDALIGroup";
            this.dUseDALIGroup.ReadOnly = false;
            this.dUseDALIGroup.Size = new System.Drawing.Size(182, 20);
            this.dUseDALIGroup.TabIndex = 40;
            this.dUseDALIGroup.Text = "Use DALI group";
            this.dUseDALIGroup.TickColor = System.Drawing.SystemColors.ControlText;
            this.dUseDALIGroup.UseVisualStyleBackColor = true;
            this.dUseDALIGroup.CheckedChanged += new System.EventHandler(this.dUseDALIGroup_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDEL);
            this.panel2.Controls.Add(this.btnDUP);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 639);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(859, 42);
            this.panel2.TabIndex = 51;
            // 
            // btnDEL
            // 
            this.btnDEL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEL.Location = new System.Drawing.Point(10, 6);
            this.btnDEL.Name = "btnDEL";
            this.btnDEL.Size = new System.Drawing.Size(110, 32);
            this.btnDEL.TabIndex = 46;
            this.btnDEL.Text = "Delete";
            this.btnDEL.UseVisualStyleBackColor = true;
            this.btnDEL.Click += new System.EventHandler(this.btnDEL_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbBSCTRL);
            this.tabControl1.Controls.Add(this.tbISCTLS);
            this.tabControl1.Controls.Add(this.tbIDVLM);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(859, 639);
            this.tabControl1.TabIndex = 52;
            // 
            // tbBSCTRL
            // 
            this.tbBSCTRL.AutoScroll = true;
            this.tbBSCTRL.AutoScrollMargin = new System.Drawing.Size(0, 30);
            this.tbBSCTRL.BackColor = System.Drawing.SystemColors.Window;
            this.tbBSCTRL.Controls.Add(this.gbp2_2);
            this.tbBSCTRL.Controls.Add(this.gbp2_4);
            this.tbBSCTRL.Controls.Add(this.gbp2_5);
            this.tbBSCTRL.Controls.Add(this.gbp2_3);
            this.tbBSCTRL.Controls.Add(this.gbp2_1);
            this.tbBSCTRL.Location = new System.Drawing.Point(4, 25);
            this.tbBSCTRL.Name = "tbBSCTRL";
            this.tbBSCTRL.Size = new System.Drawing.Size(851, 610);
            this.tbBSCTRL.TabIndex = 0;
            this.tbBSCTRL.Text = "Basic Control";
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.selMMbList);
            this.gbp2_2.Location = new System.Drawing.Point(6, 136);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 193);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Selected Luminaires";
            this.gbp2_2.Visible = false;
            // 
            // selMMbList
            // 
            this.selMMbList.BackColor = System.Drawing.Color.LightCyan;
            this.selMMbList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selMMbList.CheckBoxList = new bool[1];
            this.selMMbList.ContextMenuStrip = this.popupSort;
            this.selMMbList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.selMMbList.FullRowSelect = true;
            this.selMMbList.HideSelection = false;
            this.selMMbList.Indent = 20;
            this.selMMbList.ItemHeight = 28;
            this.selMMbList.Location = new System.Drawing.Point(6, 26);
            this.selMMbList.Name = "selMMbList";
            this.selMMbList.ReadOnly = false;
            this.selMMbList.RingColor = System.Drawing.Color.Red;
            this.selMMbList.Size = new System.Drawing.Size(471, 161);
            this.selMMbList.TabIndex = 52;
            this.selMMbList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.selMMbList_KeyDown);
            // 
            // popupSort
            // 
            this.popupSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.popupSort.Name = "popupItems";
            this.popupSort.Size = new System.Drawing.Size(152, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem1.Tag = "R1";
            this.toolStripMenuItem1.Text = "Reorder - Asc";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem2.Tag = "R5";
            this.toolStripMenuItem2.Text = "Reorder - Desc";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.sceList);
            this.gbp2_4.Location = new System.Drawing.Point(496, 371);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 250);
            this.gbp2_4.TabIndex = 500;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Dimming Scenes";
            this.gbp2_4.Visible = false;
            // 
            // sceList
            // 
            this.sceList.AllowDrop = true;
            this.sceList.AllowUserToResizeRows = false;
            this.sceList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.sceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sceno,
            this.sceName,
            this.sceDefVl});
            this.sceList.Location = new System.Drawing.Point(6, 26);
            this.sceList.MultiSelect = false;
            this.sceList.Name = "sceList";
            this.sceList.RowHeadersWidth = 30;
            this.sceList.Size = new System.Drawing.Size(472, 214);
            this.sceList.TabIndex = 2;
            this.sceList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.sceList_CellValueChanged);
            this.sceList.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.sceList_UserAddedRow);
            this.sceList.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.sceList_UserDeletedRow);
            this.sceList.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.sceList_UserDeletingRow);
            this.sceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sceList_KeyDown);
            this.sceList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sceList_MouseDown);
            this.sceList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sceList_MouseMove);
            this.sceList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sceList_MouseUp);
            // 
            // sceno
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.sceno.DefaultCellStyle = dataGridViewCellStyle1;
            this.sceno.HeaderText = "DALI Scene No.";
            this.sceno.Name = "sceno";
            this.sceno.Width = 110;
            // 
            // sceName
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            this.sceName.DefaultCellStyle = dataGridViewCellStyle2;
            this.sceName.HeaderText = "Scene Display Name";
            this.sceName.Name = "sceName";
            this.sceName.Width = 300;
            // 
            // sceDefVl
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightCyan;
            this.sceDefVl.DefaultCellStyle = dataGridViewCellStyle3;
            this.sceDefVl.HeaderText = "Default Value";
            this.sceDefVl.Name = "sceDefVl";
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.ignoreGrpLumPara);
            this.gbp2_5.Controls.Add(this.btnSALM);
            this.gbp2_5.Controls.Add(this.btnARALL);
            this.gbp2_5.Location = new System.Drawing.Point(496, 15);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 350);
            this.gbp2_5.TabIndex = 400;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Regional Luminaire Controls";
            this.gbp2_5.Visible = false;
            // 
            // ignoreGrpLumPara
            // 
            this.ignoreGrpLumPara.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreGrpLumPara.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreGrpLumPara.Location = new System.Drawing.Point(7, 24);
            this.ignoreGrpLumPara.Margin = new System.Windows.Forms.Padding(4);
            this.ignoreGrpLumPara.Name = "ignoreGrpLumPara";
            this.ignoreGrpLumPara.Size = new System.Drawing.Size(471, 272);
            this.ignoreGrpLumPara.TabIndex = 10;
            // 
            // btnSALM
            // 
            this.btnSALM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSALM.Location = new System.Drawing.Point(322, 304);
            this.btnSALM.Name = "btnSALM";
            this.btnSALM.Size = new System.Drawing.Size(150, 32);
            this.btnSALM.TabIndex = 30;
            this.btnSALM.Text = "Sync to all luminaires";
            this.btnSALM.UseVisualStyleBackColor = true;
            this.btnSALM.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnARALL
            // 
            this.btnARALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnARALL.Location = new System.Drawing.Point(160, 304);
            this.btnARALL.Name = "btnARALL";
            this.btnARALL.Size = new System.Drawing.Size(150, 32);
            this.btnARALL.TabIndex = 20;
            this.btnARALL.Text = "Auto Regenerate All";
            this.btnARALL.UseVisualStyleBackColor = true;
            this.btnARALL.Click += new System.EventHandler(this.button8_Click);
            // 
            // tbISCTLS
            // 
            this.tbISCTLS.BackColor = System.Drawing.SystemColors.Window;
            this.tbISCTLS.Controls.Add(this.gbp3_1);
            this.tbISCTLS.Location = new System.Drawing.Point(4, 25);
            this.tbISCTLS.Name = "tbISCTLS";
            this.tbISCTLS.Padding = new System.Windows.Forms.Padding(3);
            this.tbISCTLS.Size = new System.Drawing.Size(851, 610);
            this.tbISCTLS.TabIndex = 1;
            this.tbISCTLS.Text = "Input/Sensor Controls";
            // 
            // tbIDVLM
            // 
            this.tbIDVLM.BackColor = System.Drawing.SystemColors.Window;
            this.tbIDVLM.Controls.Add(this.gbp4_1);
            this.tbIDVLM.Location = new System.Drawing.Point(4, 25);
            this.tbIDVLM.Name = "tbIDVLM";
            this.tbIDVLM.Padding = new System.Windows.Forms.Padding(3);
            this.tbIDVLM.Size = new System.Drawing.Size(851, 610);
            this.tbIDVLM.TabIndex = 2;
            this.tbIDVLM.Text = "Individual Luminaire";
            // 
            // gbp4_1
            // 
            this.gbp4_1.Controls.Add(this.ignoreIdvUIPara);
            this.gbp4_1.Controls.Add(this.idvMMBList);
            this.gbp4_1.Controls.Add(this.btnATREG);
            this.gbp4_1.Location = new System.Drawing.Point(6, 6);
            this.gbp4_1.Name = "gbp4_1";
            this.gbp4_1.Size = new System.Drawing.Size(484, 485);
            this.gbp4_1.TabIndex = 91;
            this.gbp4_1.TabStop = false;
            this.gbp4_1.Text = "Luminaire Controls";
            this.gbp4_1.Visible = false;
            // 
            // ignoreIdvUIPara
            // 
            this.ignoreIdvUIPara.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreIdvUIPara.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreIdvUIPara.Location = new System.Drawing.Point(7, 164);
            this.ignoreIdvUIPara.Margin = new System.Windows.Forms.Padding(4);
            this.ignoreIdvUIPara.Name = "ignoreIdvUIPara";
            this.ignoreIdvUIPara.Size = new System.Drawing.Size(471, 272);
            this.ignoreIdvUIPara.TabIndex = 30;
            // 
            // idvMMBList
            // 
            this.idvMMBList.BackColor = System.Drawing.Color.LightCyan;
            this.idvMMBList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.idvMMBList.CheckBoxList = new bool[1];
            this.idvMMBList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.idvMMBList.FullRowSelect = true;
            this.idvMMBList.HideSelection = false;
            this.idvMMBList.Indent = 20;
            this.idvMMBList.ItemHeight = 28;
            this.idvMMBList.Location = new System.Drawing.Point(10, 22);
            this.idvMMBList.Name = "idvMMBList";
            this.idvMMBList.ReadOnly = false;
            this.idvMMBList.RingColor = System.Drawing.Color.Red;
            this.idvMMBList.Size = new System.Drawing.Size(468, 135);
            this.idvMMBList.TabIndex = 92;
            this.idvMMBList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.idvMMBList_AfterSelect);
            // 
            // btnATREG
            // 
            this.btnATREG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnATREG.Location = new System.Drawing.Point(325, 443);
            this.btnATREG.Name = "btnATREG";
            this.btnATREG.Size = new System.Drawing.Size(150, 32);
            this.btnATREG.TabIndex = 40;
            this.btnATREG.Text = "Auto Regenerate";
            this.btnATREG.UseVisualStyleBackColor = true;
            this.btnATREG.Click += new System.EventHandler(this.button5_Click);
            // 
            // splitter
            // 
            this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.agRegions);
            this.splitter.Panel1.Controls.Add(this.panel7);
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.tabControl1);
            this.splitter.Panel2.Controls.Add(this.panel2);
            this.splitter.Size = new System.Drawing.Size(1071, 683);
            this.splitter.SplitterDistance = 200;
            this.splitter.SplitterWidth = 10;
            this.splitter.TabIndex = 53;
            // 
            // agRegions
            // 
            this.agRegions.BackColor = System.Drawing.Color.LightCyan;
            this.agRegions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.agRegions.CheckBoxList = new bool[0];
            this.agRegions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agRegions.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.agRegions.FullRowSelect = true;
            this.agRegions.HideSelection = false;
            this.agRegions.ItemHeight = 28;
            this.agRegions.Location = new System.Drawing.Point(0, 0);
            this.agRegions.Name = "agRegions";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Turn on";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Turn Off";
            treeNode3.Name = "Node4";
            treeNode3.Text = "Dim to Level";
            treeNode4.Name = "Node5";
            treeNode4.Text = "Recall Scene";
            treeNode5.Name = "Node7";
            treeNode5.Text = "On/Off";
            treeNode6.Name = "Node0";
            treeNode6.Text = "Regions";
            this.agRegions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.agRegions.ReadOnly = false;
            this.agRegions.RingColor = System.Drawing.Color.OrangeRed;
            this.agRegions.Size = new System.Drawing.Size(198, 639);
            this.agRegions.TabIndex = 0;
            this.agRegions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.agRegions_AfterSelect);
            this.agRegions.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.agRegions_NodeMouseClick);
            this.agRegions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.agRegions_KeyDown);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnClear);
            this.panel7.Controls.Add(this.button9);
            this.panel7.Controls.Add(this.button8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 639);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(198, 42);
            this.panel7.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(101, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 32);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // button9
            // 
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Location = new System.Drawing.Point(53, 6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(42, 32);
            this.button9.TabIndex = 1;
            this.button9.Text = "+10";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(5, 6);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(42, 32);
            this.button8.TabIndex = 0;
            this.button8.Text = "+1";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // popupItems
            // 
            this.popupItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add1Region,
            this.add5Regions,
            this.add10Regions,
            this.cleanAllRegions,
            this.controlOptionsTSM});
            this.popupItems.Name = "popupItems";
            this.popupItems.Size = new System.Drawing.Size(167, 114);
            // 
            // add1Region
            // 
            this.add1Region.Name = "add1Region";
            this.add1Region.Size = new System.Drawing.Size(166, 22);
            this.add1Region.Tag = "R1";
            this.add1Region.Text = "Add 1 Region";
            this.add1Region.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // add5Regions
            // 
            this.add5Regions.Name = "add5Regions";
            this.add5Regions.Size = new System.Drawing.Size(166, 22);
            this.add5Regions.Tag = "R5";
            this.add5Regions.Text = "Add 5 Regions";
            this.add5Regions.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // add10Regions
            // 
            this.add10Regions.Name = "add10Regions";
            this.add10Regions.Size = new System.Drawing.Size(166, 22);
            this.add10Regions.Tag = "R10";
            this.add10Regions.Text = "Add 10 Regions";
            this.add10Regions.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // cleanAllRegions
            // 
            this.cleanAllRegions.Name = "cleanAllRegions";
            this.cleanAllRegions.Size = new System.Drawing.Size(166, 22);
            this.cleanAllRegions.Tag = "RC";
            this.cleanAllRegions.Text = "Clean All Regions";
            this.cleanAllRegions.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // controlOptionsTSM
            // 
            this.controlOptionsTSM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneStateTSM,
            this.twoStateTSM,
            this.dimmerTSM});
            this.controlOptionsTSM.Name = "controlOptionsTSM";
            this.controlOptionsTSM.Size = new System.Drawing.Size(166, 22);
            this.controlOptionsTSM.Text = "Control Options";
            // 
            // oneStateTSM
            // 
            this.oneStateTSM.Name = "oneStateTSM";
            this.oneStateTSM.Size = new System.Drawing.Size(168, 22);
            this.oneStateTSM.Tag = "OSTM";
            this.oneStateTSM.Text = "One State Control";
            this.oneStateTSM.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // twoStateTSM
            // 
            this.twoStateTSM.Name = "twoStateTSM";
            this.twoStateTSM.Size = new System.Drawing.Size(168, 22);
            this.twoStateTSM.Tag = "TSTM";
            this.twoStateTSM.Text = "Two State Control";
            this.twoStateTSM.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // dimmerTSM
            // 
            this.dimmerTSM.Name = "dimmerTSM";
            this.dimmerTSM.Size = new System.Drawing.Size(168, 22);
            this.dimmerTSM.Tag = "DSTM";
            this.dimmerTSM.Text = "Dimmer";
            this.dimmerTSM.Click += new System.EventHandler(this.add1Region_Click);
            // 
            // LORBETOR4UI_UIRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitter);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR4UI_UIRegion";
            this.Size = new System.Drawing.Size(1071, 683);
            this.gbp2_3.ResumeLayout(false);
            this.gbp3_1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tbBSCTRL.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.popupSort.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sceList)).EndInit();
            this.gbp2_5.ResumeLayout(false);
            this.tbISCTLS.ResumeLayout(false);
            this.tbIDVLM.ResumeLayout(false);
            this.gbp4_1.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.popupItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
