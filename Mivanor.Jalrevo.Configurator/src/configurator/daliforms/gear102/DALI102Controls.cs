/*
 * Shows one DALI 102 luminaire as a set of tab pages and lets the user send it single commands.
 * setAccessDevice binds the gateway, the gear and the gear's channel, hands them to the fixed
 * sub-pages, then calls updateOptions, which picks the tab pages from the gear's device types. The
 * control subscribes to NotifierManager when it gets a parent and unsubscribes when it loses one;
 * gear change events for this gear, or for all gear, run updateOptions again. Command pool buttons
 * send one command to the gear's short address through the channel. A short address move runs
 * inside a ProcessingMessage dialog and reports its result in a message box.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.daliforms.gear102.AGAdv;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.engines.advutil;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    /// <summary>
    /// The page of one DALI 102 luminaire: its basic settings, DALI data, memory banks, the pages
    /// of its device types (DT1, DT5, DT6, DT8), the advance page of its driver and a command pool
    /// for this one device.
    /// </summary>
    public class DALI102Controls : UserControl, LanguagChangable
    {
        /// <summary>
        /// actDev stays null until setAccessDevice runs; DataChangeEventHandler checks for that,
        /// but the button handlers assume all three fields are set.
        /// </summary>
        private MivanorGateway actGateway;
        private DALI102Gear actDev;
        /// <summary>
        /// Looked up from the gateway's channel list by the gear's ChannelID, so it always refers
        /// to the channel this gear sits on.
        /// </summary>
        private DALIChannelControl chnl;

        /// <summary>
        /// The three command pool group boxes, handed to GroupBoxReorder so it can arrange them
        /// inside panel1.
        /// </summary>
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// Message texts are read by key, so the keys must stay fixed; changeLanguageTextAtPost
        /// replaces the values with translated text.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
                    { "msgK11", "You are about to reset the luminaire. Please click on Yes to confirm." },
                    { "msgK12", "Reset Luminaire" },
                    { "msgK13", "No luminaire is found and assigned." },
                    { "msgK14", "Failed" },
                    { "msgK15", "One luminaire is assigned to " },
                    { "msgK16", "Passed" }
            };

        /// <summary>
        /// InitializeComponent must run first because the language pass and the group box array
        /// read the controls it creates.
        /// </summary>
        public DALI102Controls()
        {
            InitializeComponent();
            changeLanguageTextAtPost();

            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };
            // The reorder helper starts with no boxes and receives the three boxes through
            // changeGroupBox.
            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, this.components, btnTOFF, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        /// <summary>
        /// Removes the same listener that ParentChanged adds, with the same key 0.
        /// </summary>
        ~DALI102Controls()
        {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }

        /// <summary>
        /// Events raised by this control are skipped, and so is every event that arrives before a
        /// gear is bound.
        /// </summary>
        void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this || actDev == null) return;

            // Loads of this gear, or of all gear, may bring new device types and banks, so the
            // pages are chosen again.
            if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED)
            {
                // ALL_STATUS_CHANGED refreshes the page whatever p1 is; the other three kinds
                // refresh it only when p1 is this very gear object.
                if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED ||
                    (p1 == actDev && (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED ||
                    p3 == NotifierManager.EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED ||
                    p3 == NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED)))
                {
                    updateOptions();
                }
            }
        }

        /// <summary>
        /// Order matters: chnl is looked up from actDev's ChannelID, and updateOptions runs last
        /// because it reads actDev's device types.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, DALI102Gear acdev)
        {
            actGateway = daligateway;
            actDev = acdev;
            chnl = actGateway.Channels[actDev.ChannelID];
            ignoreDaliGearBasic.changeWorkingObject(actGateway, actDev);
            ignoreDaliData.changeWorkingObject(actGateway, actDev);
            ignoreDalI102MemoryBank.setAccessDevice(actGateway, actDev);
            updateOptions();
        }

        /// <summary>
        /// Shows the pages this gear has, in a fixed order, and binds the device type pages to it.
        /// Pages are replaced in place, so the page in view stays when it is still wanted.
        /// </summary>
        public void updateOptions()
        {
            // These three pages are always shown, in this order and always first.
            List<TabPage> curTps = new List<TabPage> { tbLCTRL, tbDData, tbCMMB };
            // A device type page is rebound only when the gear has that type, so pages for missing
            // types keep their earlier binding.
            if (actDev.hasDeviceType(1))
            {
                ignoreDali202Emergency.changeWorkingObject(actGateway, actDev);
                curTps.Add(tbDT1);
            }
            if (actDev.hasDeviceType(5))
            {
                ignoreDali206Analog.changeWorkingObject(actGateway, actDev);
                curTps.Add(tbDT5);
            }
            if (actDev.hasDeviceType(6))
            {
                ignoreDali207LED.changeWorkingObject(actGateway, actDev);
                curTps.Add(tbDT6);
            }
            if (actDev.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8))
            {
                ignoreDali209RGB.changeWorkingObject(actGateway, actDev);
                curTps.Add(tbDT8);
            }
            // A null result means the driver has no advance page, and none is added.
            TabPage tpAdv = AdvanceSelector.getAGTPPage(actGateway, actDev);
            if (tpAdv != null) curTps.Add(tpAdv);
            // The command pool page always comes last.
            curTps.Add(tbCCMDP);

            // Suspending layout makes the removals and inserts below lay out once instead of after
            // every change.
            tabControl1.SuspendLayout();
            // Pages are compared by reference, index by index. Example: the tabs are [L,D,M,CCMDP]
            // and the wanted list is [L,D,M,DT6,CCMDP]; at i=3 CCMDP is removed and DT6 inserted,
            // and at i=4 the count is 4, so CCMDP is added again.
            for (int i = 0; i < curTps.Count; i++)
            {
                if (i >= tabControl1.TabPages.Count)
                {
                    tabControl1.TabPages.Add(curTps[i]);
                }
                else if (tabControl1.TabPages[i] != curTps[i])
                {
                    tabControl1.TabPages.RemoveAt(i);
                    tabControl1.TabPages.Insert(i, curTps[i]);
                }
            }
            // Any pages left past the wanted count are removed from the end.
            while (tabControl1.TabPages.Count > curTps.Count)
            {
                tabControl1.TabPages.RemoveAt(tabControl1.TabPages.Count - 1);
            }
            tabControl1.ResumeLayout();
        }

        /// <summary>
        /// Each button sends one command to this gear's short address through the channel's
        /// CtrlGear, with no confirmation.
        /// </summary>
        private void btnTOFF_Click(object sender, EventArgs e) { chnl.CtrlGear.turnOff(actDev.ShortAddress); }
        private void btnMIN_Click(object sender, EventArgs e) { chnl.CtrlGear.recallMin(actDev.ShortAddress); }
        private void btnMAX_Click(object sender, EventArgs e) { chnl.CtrlGear.recallMax(actDev.ShortAddress); }
        private void btnLALV_Click(object sender, EventArgs e) { chnl.CtrlGear.recallLastActiveLevel(actDev.ShortAddress); }
        private void btnDDWN_Click(object sender, EventArgs e) { chnl.CtrlGear.dimDown(actDev.ShortAddress); }
        private void btnSDWN_Click(object sender, EventArgs e) { chnl.CtrlGear.stepDown(actDev.ShortAddress); }
        private void btnSDOFF_Click(object sender, EventArgs e) { chnl.CtrlGear.stepDownTillOff(actDev.ShortAddress); }
        private void btnDUP_Click(object sender, EventArgs e) { chnl.CtrlGear.dimUp(actDev.ShortAddress); }
        private void btnSUP_Click(object sender, EventArgs e) { chnl.CtrlGear.stepUp(actDev.ShortAddress); }
        private void btnOSUP_Click(object sender, EventArgs e) { chnl.CtrlGear.stepUpAndOn(actDev.ShortAddress); }
        private void btnIDEV_Click(object sender, EventArgs e) { chnl.CtrlGear.identifyDevice(actDev.ShortAddress); }
        private void btnSPPS_Click(object sender, EventArgs e) { chnl.CtrlGear.savePersistData(actDev.ShortAddress); }

        private void btnRST_Click(object sender, EventArgs e)
        {
            // Reset is sent only after the user answers Yes.
            if (MessageBox.Show(suplTexts["msgK11"], suplTexts["msgK12"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            chnl.CtrlGear.resetDevice(actDev.ShortAddress);
        }

        private void btnFMUP_Click(object sender, EventArgs e)
        {
            // Passes the gateway, the channel id, the value 102 and the gear's numeric short
            // address.
            new DALIFirmwareUpdateForm().startFirmwareUpdate(actGateway, chnl.ChannelID, 102, actDev.ShortAddress.Address);
        }

        /// <summary>
        /// Moves this luminaire to the short address picked in the dialog.
        /// </summary>
        private void btnMODV_Click(object sender, EventArgs e)
        {
            // The list index the user picks is used directly as the new short address.
            var f = new EnterNewShortAddressForm(actDev.ShortAddress.Address);
            f.ShowDialog();
            int addr = f.newAddr.SelectedIndex;
            // Nothing happens when nothing is selected (index -1) or when the address is
            // unchanged.
            if (addr < 0 || addr == actDev.ShortAddress.Address) return;

            // assignOneGear reads these three parameters by position and casts them, so their
            // order and types must match.
            ProcessingMessage pm = new ProcessingMessage(assignOneGear);
            pm.Parameter1 = chnl;
            pm.Parameter2 = actDev.ShortAddress;
            pm.Parameter3 = addr;
            pm.ShowDialog();
        }

        /// <summary>
        /// Runs in the ProcessingMessage: Parameter1 is the channel, Parameter2 the current
        /// address and Parameter3 the new address as a boxed int.
        /// </summary>
        public void assignOneGear(ProcessingMessage pm)
        {
            DALIChannelControl dcc = (DALIChannelControl)pm.Parameter1;
            DALIAddress orgAdd = (DALIAddress)pm.Parameter2;
            int targetId = (int)pm.Parameter3;

            DALIAutoAddressing adAlg = new DALIAutoAddressing();
            adAlg.Gateway = actGateway;
            // A result of zero or less is reported as failure.
            int r = adAlg.startOneDeviceAddress(pm, dcc.ChannelID, orgAdd, DALIAddress.fromIndividualShortAddress(targetId));
            if (r <= 0)
            {
                // Each message box runs on its own thread, so the call returns without waiting for
                // the user. Example: targetId 5 shows the msgK15 text followed by 5.
                new Thread(() => MessageBox.Show(suplTexts["msgK13"], suplTexts["msgK14"], MessageBoxButtons.OK)).Start();
            }
            else
            {
                new Thread(() => MessageBox.Show(suplTexts["msgK15"] + targetId, suplTexts["msgK16"], MessageBoxButtons.OK)).Start();
            }
        }

        public void changeLanguageTextAtPost()
        {
            // Control texts are translated by control name under this key first, then the message
            // dictionary.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102CONTROLS");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI102CONTROLS");
        }

        private void DALI102Controls_ParentChanged(object sender, EventArgs e)
        {
            // Removing the control from its parent stops the updates; adding it to a parent starts
            // them again.
            if (this.Parent == null)
            {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            }
            else
            {
                NotifierManager.addListener(DataChangeEventHandler, 0);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Passed to GroupBoxReorder and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        /// <summary>
        /// The tab pages are kept as fields, so updateOptions can put back a page it removed
        /// earlier.
        /// </summary>
        private TabPage tbLCTRL, tbDData, tbCMMB, tbDT1, tbDT5, tbDT6, tbDT8, tbCCMDP;
        private DALI102GearBasic ignoreDaliGearBasic;
        private DALI102DALIData ignoreDaliData;
        private DALI102MemoryBank ignoreDalI102MemoryBank;
        private DALI202Emergency ignoreDali202Emergency;
        private DALI206Analog ignoreDali206Analog;
        private DALI207LED_V20 ignoreDali207LED;
        private DALI209RGB ignoreDali209RGB;
        private Panel panel1;
        private GroupBox gbp2_1, gbp2_2, gbp2_3;
        private Button btnTOFF, btnMIN, btnMAX, btnLALV, btnDDWN, btnSDWN, btnSDOFF, btnDUP, btnSUP, btnOSUP;
        private Button btnIDEV, btnSPPS, btnRST, btnMODV, btnFMUP;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts a page control into its tab page, filling it.
        /// </summary>
        private TabPage addTabPage(string name, string text, Control page)
        {
            // The page is added to tabControl1 at once, so all eight pages are shown until the
            // first updateOptions trims them.
            TabPage tp = new TabPage();
            tp.Name = name;
            tp.Text = text;
            tp.Padding = new Padding(3);
            tp.UseVisualStyleBackColor = true;
            page.BackColor = System.Drawing.SystemColors.Window;
            page.Dock = DockStyle.Fill;
            page.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            tp.Controls.Add(page);
            tabControl1.TabPages.Add(tp);
            return tp;
        }

        /// <summary>
        /// Adds a command button into the group box; buttons go three in a row.
        /// </summary>
        private Button addButton(GroupBox gb, string name, string text, EventHandler click)
        {
            Button btn = new Button();
            // The button's slot is the number of controls already in the box, so the grid stays
            // correct only if nothing but buttons is added.
            int i = gb.Controls.Count;
            btn.FlatStyle = FlatStyle.Flat;
            // Three columns, 156 apart, and rows 38 apart. Example: i=4 gives column 1, row 1,
            // which is point (167, 64).
            btn.Location = new System.Drawing.Point(11 + (i % 3) * 156, 26 + (i / 3) * 38);
            btn.Name = name;
            btn.Size = new System.Drawing.Size(150, 32);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            btn.Click += click;
            gb.Controls.Add(btn);
            // The box grows to fit the last row. Example: the tenth button (i=9) sets the height
            // to 26 + 4*38 + 4 = 182.
            gb.Height = 26 + ((i / 3) + 1) * 38 + 4;
            return btn;
        }

        private GroupBox addGroupBox(string name, string text)
        {
            GroupBox gb = new GroupBox();
            gb.Name = name;
            gb.Text = text;
            // Only the width is fixed here; addButton sets the height.
            gb.Width = 484;
            gb.TabStop = false;
            panel1.Controls.Add(gb);
            return gb;
        }

        /// <summary>
        /// Each sub-page field is assigned inside its addTabPage call. panel1 serves as the command
        /// pool page, and the ParentChanged hook that drives listener registration is attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 26);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tbLCTRL = addTabPage("tbLCTRL", "Luminaire Control", this.ignoreDaliGearBasic = new DALI102GearBasic());
            this.tbDData = addTabPage("tbDData", "DALI Data", this.ignoreDaliData = new DALI102DALIData());
            this.tbCMMB = addTabPage("tbCMMB", "Memory Banks", this.ignoreDalI102MemoryBank = new DALI102MemoryBank());
            this.tbDT1 = addTabPage("tbDT1", "Emergency", this.ignoreDali202Emergency = new DALI202Emergency());
            this.tbDT5 = addTabPage("tbDT5", "Analog", this.ignoreDali206Analog = new DALI206Analog());
            this.tbDT6 = addTabPage("tbDT6", "LED", this.ignoreDali207LED = new DALI207LED_V20());
            this.tbDT8 = addTabPage("tbDT8", "Colour", this.ignoreDali209RGB = new DALI209RGB());
            this.tbCCMDP = addTabPage("tbCCMDP", "Command Pool", this.panel1);
            this.tbCCMDP.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.AutoScroll = true;
            this.panel1.Name = "panel1";

            this.gbp2_1 = addGroupBox("gbp2_1", "Dimming");
            this.btnTOFF = addButton(gbp2_1, "btnTOFF", "Turn Off", btnTOFF_Click);
            this.btnMIN = addButton(gbp2_1, "btnMIN", "Min", btnMIN_Click);
            this.btnMAX = addButton(gbp2_1, "btnMAX", "Max", btnMAX_Click);
            this.btnLALV = addButton(gbp2_1, "btnLALV", "Last Arc Level", btnLALV_Click);
            this.btnDDWN = addButton(gbp2_1, "btnDDWN", "Dim Down", btnDDWN_Click);
            this.btnSDWN = addButton(gbp2_1, "btnSDWN", "Step Down", btnSDWN_Click);
            this.btnSDOFF = addButton(gbp2_1, "btnSDOFF", "Step Down/Off", btnSDOFF_Click);
            this.btnDUP = addButton(gbp2_1, "btnDUP", "Dim Up", btnDUP_Click);
            this.btnSUP = addButton(gbp2_1, "btnSUP", "Step Up", btnSUP_Click);
            this.btnOSUP = addButton(gbp2_1, "btnOSUP", "On/Step Up", btnOSUP_Click);
            this.gbp2_2 = addGroupBox("gbp2_2", "Controls");
            this.btnIDEV = addButton(gbp2_2, "btnIDEV", "Identify Device", btnIDEV_Click);
            this.btnSPPS = addButton(gbp2_2, "btnSPPS", "Save Persistence", btnSPPS_Click);
            this.btnRST = addButton(gbp2_2, "btnRST", "Reset Device", btnRST_Click);
            this.gbp2_3 = addGroupBox("gbp2_3", "Address && Others");
            this.btnMODV = addButton(gbp2_3, "btnMODV", "Move One Device", btnMODV_Click);
            this.btnFMUP = addButton(gbp2_3, "btnFMUP", "Firmware Update", btnFMUP_Click);

            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new Padding(0);
            this.Name = "DALI102Controls";
            this.Size = new System.Drawing.Size(740, 698);
            this.ParentChanged += new EventHandler(this.DALI102Controls_ParentChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
