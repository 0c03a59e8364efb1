/*
 * Lets the user tick target gears in a gateway's channel tree and copies chosen settings of one
 * source gear onto them, optionally sending them to the devices. showDialog sets the gateway and
 * source gear, fills the tree through updateList and shows the form modally. The clone button
 * collects the ticked gear nodes, copies the option boxes into fields and starts uploadData
 * through a wait form, whose finish handler updateDALIText closes the dialog. The scene boxes and
 * the All box keep the oScenes array in step, and res tells showDialog whether to return the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.gear102.subform{
    /// <summary>
    /// Copies chosen settings from actDev to the ticked gears and, if asked, sends them to the
    /// devices.
    /// </summary>
    public class AGGearBasicCloneSelector : System.Windows.Forms.Form, LanguagChangable{
        private System.ComponentModel.IContainer components;
              
        private Button btnCLDATA;
        private Button btnCANC;
        private Label lbPSTDVS;
        private Button btnCKALL;
        /// <summary>
        /// Prefix for each channel node's text in updateList; changeLanguageTextAtPost may replace
        /// it with a translated text.
        /// </summary>
        private string Str1 = "Gateway - ";
        /// <summary>
        /// Yes after the clone button, No after Cancel, otherwise the default None; showDialog
        /// returns the dialog only for Yes.
        /// </summary>
        public DialogResult res;

        // Clone
        private DALI102Gear actDev = null;
        /// <summary>
        /// Target gears collected from ticked tree nodes by button1_Click and walked by uploadData;
        /// it can include actDev itself.
        /// </summary>
        private List<DALI102Gear> chkList = new List<DALI102Gear>();
        public AGTreeView daliList;
        public AGCheckBox update;
        public AGCheckBox cpFading;
        public AGCheckBox cpArcs;
        public AGCheckBox cpS0;
        public AGCheckBox cpGroups;
        public AGCheckBox cpothers;
        private GroupBox gb2_1;
        public AGCheckBox cpSall;
        public AGCheckBox cpS15;
        public AGCheckBox cpS14;
        public AGCheckBox cpS13;
        public AGCheckBox cpS12;

        /// <summary>
        /// Copies of the option boxes taken on each clone click; oLimit comes from the box labelled
        /// level and limits (cpArcs), and oUpload from the upload box.
        /// </summary>
        private bool oFading = false;
        private bool oLimit = false;
        private bool oGroup = false;
        private bool oOthers = false;
        private bool oUpload = false;
        /// <summary>
        /// One flag per scene, 0 to 15. All start false and are set only by the scene boxes and
        /// "All".
        /// </summary>
        private bool[] oScenes = new bool[16];
        /// <summary>
        /// Scene boxes indexed by scene number, so both scene handlers can loop over them.
        /// </summary>
        private AGCheckBox[] chkboxs = null;
        public AGCheckBox cpS11;
        public AGCheckBox cpS10;
        public AGCheckBox cpS9;
        public AGCheckBox cpS8;
        private Label lbSCe;
        public AGCheckBox cpS7;
        public AGCheckBox cpS6;
        public AGCheckBox cpS5;
        public AGCheckBox cpS4;
        public AGCheckBox cpS3;
        public AGCheckBox cpS2;
        public AGCheckBox cpS1;
        private string Str2 = "Addr: ";
        /// <summary>
        /// Set only by showDialog; updateList and uploadData read it, and a form made with the bare
        /// constructor has it null.
        /// </summary>
        private MivanorGateway gateway;
       
        /// <summary>
        /// Only builds the form; gateway and actDev stay null until showDialog assigns them, so
        /// updateList must not be called before that.
        /// </summary>
        public AGGearBasicCloneSelector(){
            InitializeComponent();

            // Runs after InitializeComponent so the controls exist. Str1 and Str2 keep their
            // defaults when no translation is found.
            changeLanguageTextAtPost();
            // Built after InitializeComponent, when the boxes exist. The order must match scene
            // numbers 0 to 15.
            chkboxs = new AGCheckBox[] { this.cpS0, this.cpS1, this.cpS2, this.cpS3
                                        , this.cpS4, this.cpS5, this.cpS6, this.cpS7
                                        , this.cpS8, this.cpS9, this.cpS10, this.cpS11
                                        , this.cpS12, this.cpS13, this.cpS14, this.cpS15 };
        }

        // Update List Function
        public void updateList() {
            // Clearing first lets the list be rebuilt without duplicating nodes.
            daliList.Nodes.Clear();
            // One top node per channel, with its gears as children, giving the two-level tree that
            // button1_Click walks.
            for(int i=0; i<this.gateway.Channels.Length; i++) {
                DALIChannelControl channel = gateway.Channels[i];
                TreeNode node = null;
                string nodeStr = "";
                // The same device name is used for every channel, so on multi-channel gateways
                // only the channel suffix below tells the nodes apart.
                if(this.gateway.Cache.DeviceInformation == null ||
                   this.gateway.Cache.DeviceInformation.DeviceName == null) {
                    // Without a device name, the channel index stands in, for example "Gateway -
                    // 0".
                    nodeStr = this.Str1 + i;
                }else {
                    nodeStr = this.Str1 + gateway.Cache.DeviceInformation.DeviceName;
                }

                if(this.gateway.Channels.Length > 1) {
                    // Channel letters count from 'A', for example index 1 gives "Channel B". The
                    // suffix is only added when the gateway has more than one channel.
                    nodeStr += " - Channel " + ((char)('A' + i));
                }

                node = daliList.Nodes.Add(nodeStr);
                node.Tag = channel;
                node.Expand();
                // The shown address is the index in Gears. The node tag holds the gear so
                // button1_Click can collect it.
                for(int i1 = 0; i1 < ((APIDALIChannelControl)channel).Cache.Gears.Length; i1++) {
                    // Each channel must be an APIDALIChannelControl, or the cast throws
                    // InvalidCastException; a channel with no gears gets a node without children.
                    node.Nodes.Add(this.Str2 + i1 + " - (" + ((APIDALIChannelControl)channel).Cache.Gears[i1].DisplayName + ")").Tag = ((APIDALIChannelControl)channel).Cache.Gears[i1];
                }
            }
        }

        // Static Function.
        #region Static Function

        // DeviceList Selector Form. [2020/08/30]
        public static AGGearBasicCloneSelector showDialog(MivanorGateway daligateway, DALI102Gear acdev){
            // Order matters: gateway and actDev must be set before updateList, which reads
            // gateway.
            AGGearBasicCloneSelector dlg = new AGGearBasicCloneSelector();
            dlg.gateway = daligateway;
            dlg.actDev = acdev;
            dlg.updateList();
            // ShowDialog returns only when the form stops being shown; its own return value is
            // ignored and res is checked instead.
            dlg.ShowDialog();
            // The caller gets the dialog only after the clone button was used. Cancel, or any
            // other close, returns null.
            if(dlg.res != DialogResult.Yes) {
                return null;
            }else {
                return dlg;
            }
        }
        #endregion

        // Function for Button Click...
        private void button1_Click(object sender, EventArgs e){
            // The list is rebuilt on every click. Only checked second-level nodes tagged with a
            // gear count; channel nodes are never targets.
            chkList.Clear();
            // Only two levels are walked, matching the tree built by updateList; deeper nodes
            // would be missed.
            for(int i = 0; i < this.daliList.Nodes.Count; i++) {
                TreeNode channel = this.daliList.Nodes[i];

                for(int i1 = 0; i1 < channel.Nodes.Count; i1++) {
                    TreeNode node = channel.Nodes[i1];
                    if(node.Checked) {
                        Object tag = node.Tag;
                        // The type test also skips nodes whose tag is null.
                        if(tag is DALI102Gear) {
                            DALI102Gear d1 = (DALI102Gear)tag;
                            chkList.Add(d1);
                        }
                    }
                }
            }

            // The options are read into fields here because uploadData reads the fields, not the
            // controls.
            oFading = cpFading.Checked;
            oLimit = cpArcs.Checked;
            oGroup = cpGroups.Checked;
            oOthers = cpothers.Checked;
            oUpload = update.Checked;
            // updateDALIText closes the dialog once the process ends.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadData)
                    , new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDev, null, null);
            res = DialogResult.Yes;
            // Hide rather than Close leaves the form open; updateDALIText closes it when the
            // process ends.
            Hide();
        }

        // Function for Scene check...
        private void cpS0_CheckedChanged(object sender, EventArgs e){
            if(sender == null) return;
            // Changes made in code fire here too, for example when "All" sets all 16 boxes. Only a
            // change on the focused box is handled, so those do not rewrite oScenes or cpSall
            // again.
            if(!((Control)sender).Focused) return;
            bool allChecked = true;
            // Index i is scene i. This relies on chkboxs listing cpS0 to cpS15 in order.
            for(int i = 0; i < 16; i++) {
                // oScenes is rebuilt from all 16 boxes, not just the one that changed. Example:
                // ticking scenes 0 to 14 by hand leaves allChecked false; ticking 15 too makes it
                // true and ticks All.
                oScenes[i] = this.chkboxs[i].Checked;
                allChecked &= oScenes[i];
            }
            // Setting cpSall fires cpSall_CheckedChanged, which returns at once because the focus
            // is on this scene box, not on All.
            cpSall.Checked = allChecked;
        }

        //[2016/01/20]
        public void uploadData(ProcessingMessage pm) {
            // Without a gateway or source device nothing is copied and nothing is reported.
            if( gateway == null) return;
            if(actDev == null ) return;

            // Fading
            for(int i=0;i<chkList.Count;i++){
                // The source device is skipped if it was also ticked as a target.
                if(chkList[i] != actDev){
                    DALI102Gear tg = chkList[i];
                    // ChannelID is used as an index into gateway.Channels, the same order
                    // updateList builds the tree in.
                    DALIChannelControl cp = gateway.Channels[tg.ChannelID];
                    // tga addresses every command sent to this gear below.
                    DALIAddress tga = tg.ShortAddress;
                    if(this.oFading){
                        // Values are copied to tg first and the upload calls below read tg, so the
                        // copy must come before the upload.
                        tg.FadeRate = actDev.FadeRate;
                        tg.FadeTime = actDev.FadeTime;
                        tg.FastFadeTime = actDev.FastFadeTime;
                        tg.ExtFadeTimeBase = actDev.ExtFadeTimeBase;
                        tg.ExtFadeTimeMultiplier = actDev.ExtFadeTimeMultiplier;
                        if(this.oUpload){
                            cp.CtrlGear.setFadeRate(tga, tg.FadeRate);
                            cp.CtrlGear.setFadeTime(tga, tg.FadeTime);
                            // Base and multiplier are sent as one value from getUploadExtFadeTime;
                            // FastFadeTime is copied but not sent.
                            cp.CtrlGear.setExtFadeTime(tga, tg.getUploadExtFadeTime());
                        }
                    }
                    // Ticked scenes are copied into the local object even when nothing is
                    // uploaded.
                    for(int i1=0;i1<16;i1++){
                        if(oScenes[i1]){
                            // Level and DT8 colour scene data are copied for every gear, whether
                            // or not it reports device type 8.
                            tg.Scenes[i1] = actDev.Scenes[i1];
                            tg.DT8Color.Scenes[i1].copyFrom(actDev.DT8Color.Scenes[i1]);
                        }
                    }
                    if(this.oUpload){
                        // A second pass over oScenes sends the copied values; a target with no
                        // scenes ticked gets no scene commands.
                        for(int i1 = 0; i1 < 16; i1++) {
                            if(oScenes[i1]) {
                                if(tg.hasDeviceType(8)) {
                                    // For device type 8 the colour goes out as a temporary output
                                    // first. It must stay just before the level write it belongs
                                    // to.
                                    tg.DT8Color.Scenes[i1].setTempOutput(cp, tga);
                                }

                                cp.CtrlGear.setDeviceSceneLevel(tga, i1, tg.Scenes[i1]);
                            }
                        }
                   }

                    if(this.oLimit){
                         // Max, min, power-on and failure levels and their colour values are
                         // copied together under the one option.
                         tg.MaxLevel = actDev.MaxLevel;
                        tg.MinLevel = actDev.MinLevel;
                        tg.PowerOnLevel = actDev.PowerOnLevel;
                        tg.SystemFailureLevel = actDev.SystemFailureLevel;
                        tg.DT8Color.PowerOnLevel.copyFrom(actDev.DT8Color.PowerOnLevel);
                        tg.DT8Color.SystemFailureLevel.copyFrom(actDev.DT8Color.SystemFailureLevel);

                        if(this.oUpload){
                            cp.CtrlGear.setMaxLevel(tga, tg.MaxLevel);
                            cp.CtrlGear.setMinLevel(tga, tg.MinLevel);
                            // As with scenes, each temporary colour output sits directly before
                            // its matching level write.
                            if(tg.hasDeviceType(8)) {
                                tg.DT8Color.PowerOnLevel.setTempOutput(cp, tga);
                            }
                            cp.CtrlGear.setPowerOnLevel(tga, tg.PowerOnLevel);
                            if(tg.hasDeviceType(8)) {
                                tg.DT8Color.SystemFailureLevel.setTempOutput(cp, tga);
                            }

                            cp.CtrlGear.setSystemFailureLevel(tga, tg.SystemFailureLevel);
                        }
                    }
                    
                    if( oGroup){
                        // Group?
                        tg.copyGroups(actDev.convertGroups());
                        if(this.oUpload){
                            // Every one of the 16 groups gets a join or a leave, so the device
                            // ends up with exactly the copied membership, not the old groups plus
                            // the new ones.
                            for(int i1=0;i1<16;i1++){
                                // Example: if only groups 0 and 3 are set, the gear gets joins for
                                // 0 and 3 and leaves for the other 14.
                                if(tg.Groups[i1]){
                                    cp.CtrlGear.joinDeviceGroup(tga, i1);
                                }else{
                                    cp.CtrlGear.leaveDeviceGroup(tga, i1);
                                }
                            }
                        }
                    }
                    if(this.oOthers){
                        tg.OperationMode = actDev.OperationMode;
                        // The four colour temperature limits are only copied locally; only
                        // OperationMode is sent.
                        tg.DT8Color.CurrentPhysicalWarmestTemperature = actDev.DT8Color.CurrentPhysicalWarmestTemperature;
                        tg.DT8Color.CurrentWarmestColorTemperature = actDev.DT8Color.CurrentWarmestColorTemperature;
                        tg.DT8Color.CurrentCoolestTemperature = actDev.DT8Color.CurrentCoolestTemperature;
                        tg.DT8Color.CurrentPhysicalCoolestTemperature = actDev.DT8Color.CurrentPhysicalCoolestTemperature;
                        if( this.oUpload){
                            cp.CtrlGear.setOperationMode(tga, tg.OperationMode);
                        }
                    }
                }
            }
        }

        // Function for Check All...
        private void cpSall_CheckedChanged(object sender, EventArgs e){
            if(sender == null) return;
            // The boxes set below will not update oScenes themselves because they are not focused,
            // so oScenes is set here directly.
            if(!((CheckBox)sender).Focused) return;
            // Every box and flag is set in the same pass, so oScenes and the boxes agree when this
            // returns.
            if(((CheckBox)sender).Checked) {
                for(int i = 0; i < 16; i++) {
                    this.chkboxs[i].Checked = true;
                    oScenes[i] = true;
                }

                // Returning here keeps the unchecking loop below from undoing the ticks.
                return;
            }

            for(int i = 0; i < 16; i++) {
                this.chkboxs[i].Checked = false;
                oScenes[i] = false;
            }
        }// End of cpSall_CheckedChanged(...).

        //[2016/01/20]
        public void updateDALIText(){
            // Passed as the finish handler in button1_Click, so the form that was only hidden
            // there is closed once the copy finishes.
            Close();
        }// End of updateDAL

        // Function for Cancel..
        private void button2_Click(object sender, EventArgs e){
            // No makes showDialog return null.
            res = DialogResult.No;
            Close();
        }

        // [2026-03-21] after check....
        private void daliList_AfterCheck(object sender, TreeViewEventArgs e){
            // Checked changes made in code arrive with TreeViewAction.Unknown. They are ignored so
            // setting child nodes does not re-enter this handler.
            if(e.Action == TreeViewAction.Unknown) return;
            // Only nodes tagged with a gear are toggled; channel nodes, tagged with a channel,
            // return here.
            if(!(e.Node.Tag is DALI102Gear)) return;
            bool bTemp = false;
            foreach(TreeNode trs in e.Node.Nodes) {
                bTemp |= trs.Checked;
            }


            // Children are toggled as a set: if any child is ticked, all become unticked; if none
            // is, all become ticked. Example: two of three ticked gives all three unticked.
            bTemp = !bTemp;

            foreach(TreeNode trs in e.Node.Nodes) {
                trs.Checked = bTemp;
            }
        }

        // [2018/03/14] Language change Function.
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102GeneralCopy");
            // Str1 and Str2 are fetched after the form's texts, each passing its current value as
            // the fallback.
            this.Str1 = ToolDisplayLanguage.getDisplayText("DALI102GeneralCopy", "msgK01", Str1);
            this.Str2 = ToolDisplayLanguage.getDisplayText("DALI102GeneralCopy", "msgK02", Str2);
        }

        // Dispose function...
        protected override void Dispose(bool disposing){
            // components is released only on an explicit Dispose (disposing true), never from a
            // finalizer; the base call follows in both cases.
            if(disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // UI System...
        private void InitializeComponent(){
            btnCLDATA = new Button();
            btnCANC = new Button();
            lbPSTDVS = new Label();
            btnCKALL = new Button();
            daliList = new AGTreeView();
            update = new AGCheckBox();
            cpFading = new AGCheckBox();
            cpArcs = new AGCheckBox();
            cpS0 = new AGCheckBox();
            cpGroups = new AGCheckBox();
            cpothers = new AGCheckBox();
            gb2_1 = new GroupBox();
            cpSall = new AGCheckBox();
            cpS15 = new AGCheckBox();
            cpS14 = new AGCheckBox();
            cpS13 = new AGCheckBox();
            cpS12 = new AGCheckBox();
            cpS11 = new AGCheckBox();
            cpS10 = new AGCheckBox();
            cpS9 = new AGCheckBox();
            cpS8 = new AGCheckBox();
            lbSCe = new Label();
            cpS7 = new AGCheckBox();
            cpS6 = new AGCheckBox();
            cpS5 = new AGCheckBox();
            cpS4 = new AGCheckBox();
            cpS3 = new AGCheckBox();
            cpS2 = new AGCheckBox();
            cpS1 = new AGCheckBox();
            gb2_1.SuspendLayout();
            SuspendLayout();
            // 
            // btnCLDATA
            // 
            btnCLDATA.FlatStyle = FlatStyle.Flat;
            btnCLDATA.Location = new Point(8, 446);
            btnCLDATA.Name = "btnCLDATA";
            btnCLDATA.Size = new Size(110, 32);
            btnCLDATA.TabIndex = 301;
            btnCLDATA.Text = "Clone Data";
            btnCLDATA.UseVisualStyleBackColor = false;
            btnCLDATA.Click += button1_Click;
            // 
            // btnCANC
            // 
            btnCANC.FlatStyle = FlatStyle.Flat;
            btnCANC.Location = new Point(462, 446);
            btnCANC.Name = "btnCANC";
            btnCANC.Size = new Size(110, 32);
            btnCANC.TabIndex = 303;
            btnCANC.Text = "Cancel";
            btnCANC.UseVisualStyleBackColor = false;
            btnCANC.Click += button2_Click;
            // 
            // lbPSTDVS
            // 
            lbPSTDVS.Location = new Point(10, 16);
            lbPSTDVS.Name = "lbPSTDVS";
            lbPSTDVS.Size = new Size(562, 29);
            lbPSTDVS.TabIndex = 2;
            lbPSTDVS.Text = "Please, select the target devices (where data is copied to).";
            lbPSTDVS.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnCKALL
            // 
            btnCKALL.FlatStyle = FlatStyle.Flat;
            btnCKALL.Location = new Point(346, 446);
            btnCKALL.Name = "btnCKALL";
            btnCKALL.Size = new Size(110, 32);
            btnCKALL.TabIndex = 302;
            btnCKALL.Text = "Check All";
            btnCKALL.UseVisualStyleBackColor = false;
            btnCKALL.Visible = false;
            // 
            // daliList
            // 
            daliList.BackColor = Color.LightCyan;
            daliList.BorderStyle = BorderStyle.FixedSingle;
            daliList.CheckBoxList = new bool[] { false, true, true };
            daliList.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            daliList.FullRowSelect = true;
            daliList.HideSelection = false;
            daliList.Indent = 20;
            daliList.ItemHeight = 32;
            daliList.Location = new Point(8, 49);
            daliList.Name = "daliList";
            daliList.ReadOnly = false;
            daliList.RingColor = Color.Red;
            daliList.Size = new Size(564, 214);
            daliList.TabIndex = 100;
            daliList.AfterCheck += daliList_AfterCheck;
            // 
            // update
            // 
            update.EditableColor = Color.LightCyan;
            update.FocusedColor = Color.Transparent;
            update.FocusedRingColor = Color.DarkOrange;
            update.LeftAlight = true;
            update.Location = new Point(10, 411);
            update.Name = "update";
            update.ReadOnly = false;
            update.Size = new Size(449, 20);
            update.TabIndex = 300;
            update.Text = "Upload the changes immediately.";
            update.TickColor = SystemColors.ControlText;
            update.UseVisualStyleBackColor = true;
            // 
            // cpFading
            // 
            cpFading.EditableColor = Color.LightCyan;
            cpFading.FocusedColor = Color.Transparent;
            cpFading.FocusedRingColor = Color.DarkOrange;
            cpFading.LeftAlight = true;
            cpFading.Location = new Point(5, 28);
            cpFading.Name = "cpFading";
            cpFading.ReadOnly = false;
            cpFading.Size = new Size(130, 20);
            cpFading.TabIndex = 201;
            cpFading.Text = "Fading";
            cpFading.TickColor = SystemColors.ControlText;
            cpFading.UseVisualStyleBackColor = true;
            // 
            // cpArcs
            // 
            cpArcs.EditableColor = Color.LightCyan;
            cpArcs.FocusedColor = Color.Transparent;
            cpArcs.FocusedRingColor = Color.DarkOrange;
            cpArcs.LeftAlight = true;
            cpArcs.Location = new Point(139, 28);
            cpArcs.Name = "cpArcs";
            cpArcs.ReadOnly = false;
            cpArcs.Size = new Size(130, 20);
            cpArcs.TabIndex = 202;
            cpArcs.Text = "level & limits";
            cpArcs.TickColor = SystemColors.ControlText;
            cpArcs.UseVisualStyleBackColor = true;
            // 
            // cpS0
            // 
            cpS0.EditableColor = Color.LightCyan;
            cpS0.FocusedColor = Color.Transparent;
            cpS0.FocusedRingColor = Color.DarkOrange;
            cpS0.LeftAlight = true;
            cpS0.Location = new Point(119, 64);
            cpS0.Name = "cpS0";
            cpS0.ReadOnly = false;
            cpS0.Size = new Size(50, 20);
            cpS0.TabIndex = 220;
            cpS0.Text = "0";
            cpS0.TickColor = SystemColors.ControlText;
            cpS0.UseVisualStyleBackColor = true;
            cpS0.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpGroups
            // 
            cpGroups.EditableColor = Color.LightCyan;
            cpGroups.FocusedColor = Color.Transparent;
            cpGroups.FocusedRingColor = Color.DarkOrange;
            cpGroups.LeftAlight = true;
            cpGroups.Location = new Point(273, 28);
            cpGroups.Name = "cpGroups";
            cpGroups.ReadOnly = false;
            cpGroups.Size = new Size(130, 20);
            cpGroups.TabIndex = 203;
            cpGroups.Text = "Groups";
            cpGroups.TickColor = SystemColors.ControlText;
            cpGroups.UseVisualStyleBackColor = true;
            // 
            // cpothers
            // 
            cpothers.EditableColor = Color.LightCyan;
            cpothers.FocusedColor = Color.Transparent;
            cpothers.FocusedRingColor = Color.DarkOrange;
            cpothers.LeftAlight = true;
            cpothers.Location = new Point(407, 28);
            cpothers.Name = "cpothers";
            cpothers.ReadOnly = false;
            cpothers.Size = new Size(130, 20);
            cpothers.TabIndex = 204;
            cpothers.Text = "Others";
            cpothers.TickColor = SystemColors.ControlText;
            cpothers.UseVisualStyleBackColor = true;
            // 
            // gb2_1
            // 
            gb2_1.Controls.Add(cpSall);
            gb2_1.Controls.Add(cpS15);
            gb2_1.Controls.Add(cpS14);
            gb2_1.Controls.Add(cpS13);
            gb2_1.Controls.Add(cpS12);
            gb2_1.Controls.Add(cpS11);
            gb2_1.Controls.Add(cpS10);
            gb2_1.Controls.Add(cpS9);
            gb2_1.Controls.Add(cpS8);
            gb2_1.Controls.Add(lbSCe);
            gb2_1.Controls.Add(cpS7);
            gb2_1.Controls.Add(cpS6);
            gb2_1.Controls.Add(cpS5);
            gb2_1.Controls.Add(cpS4);
            gb2_1.Controls.Add(cpS3);
            gb2_1.Controls.Add(cpS2);
            gb2_1.Controls.Add(cpS1);
            gb2_1.Controls.Add(cpFading);
            gb2_1.Controls.Add(cpothers);
            gb2_1.Controls.Add(cpS0);
            gb2_1.Controls.Add(cpArcs);
            gb2_1.Controls.Add(cpGroups);
            gb2_1.Location = new Point(8, 273);
            gb2_1.Name = "gb2_1";
            gb2_1.Size = new Size(564, 128);
            gb2_1.TabIndex = 200;
            gb2_1.TabStop = false;
            gb2_1.Text = "Data to clone";
            // 
            // cpSall
            // 
            cpSall.EditableColor = Color.LightCyan;
            cpSall.FocusedColor = Color.Transparent;
            cpSall.FocusedRingColor = Color.DarkOrange;
            cpSall.LeftAlight = true;
            cpSall.Location = new Point(35, 95);
            cpSall.Name = "cpSall";
            cpSall.ReadOnly = false;
            cpSall.Size = new Size(75, 20);
            cpSall.TabIndex = 205;
            cpSall.Text = "All";
            cpSall.TickColor = SystemColors.ControlText;
            cpSall.UseVisualStyleBackColor = true;
            cpSall.CheckedChanged += cpSall_CheckedChanged;
            // 
            // cpS15
            // 
            cpS15.EditableColor = Color.LightCyan;
            cpS15.FocusedColor = Color.Transparent;
            cpS15.FocusedRingColor = Color.DarkOrange;
            cpS15.LeftAlight = true;
            cpS15.Location = new Point(497, 94);
            cpS15.Name = "cpS15";
            cpS15.ReadOnly = false;
            cpS15.Size = new Size(50, 20);
            cpS15.TabIndex = 235;
            cpS15.Text = "15";
            cpS15.TickColor = SystemColors.ControlText;
            cpS15.UseVisualStyleBackColor = true;
            cpS15.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS14
            // 
            cpS14.EditableColor = Color.LightCyan;
            cpS14.FocusedColor = Color.Transparent;
            cpS14.FocusedRingColor = Color.DarkOrange;
            cpS14.LeftAlight = true;
            cpS14.Location = new Point(443, 94);
            cpS14.Name = "cpS14";
            cpS14.ReadOnly = false;
            cpS14.Size = new Size(50, 20);
            cpS14.TabIndex = 234;
            cpS14.Text = "14";
            cpS14.TickColor = SystemColors.ControlText;
            cpS14.UseVisualStyleBackColor = true;
            cpS14.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS13
            // 
            cpS13.EditableColor = Color.LightCyan;
            cpS13.FocusedColor = Color.Transparent;
            cpS13.FocusedRingColor = Color.DarkOrange;
            cpS13.LeftAlight = true;
            cpS13.Location = new Point(389, 94);
            cpS13.Name = "cpS13";
            cpS13.ReadOnly = false;
            cpS13.Size = new Size(50, 20);
            cpS13.TabIndex = 233;
            cpS13.Text = "13";
            cpS13.TickColor = SystemColors.ControlText;
            cpS13.UseVisualStyleBackColor = true;
            cpS13.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS12
            // 
            cpS12.EditableColor = Color.LightCyan;
            cpS12.FocusedColor = Color.Transparent;
            cpS12.FocusedRingColor = Color.DarkOrange;
            cpS12.LeftAlight = true;
            cpS12.Location = new Point(335, 94);
            cpS12.Name = "cpS12";
            cpS12.ReadOnly = false;
            cpS12.Size = new Size(50, 20);
            cpS12.TabIndex = 232;
            cpS12.Text = "12";
            cpS12.TickColor = SystemColors.ControlText;
            cpS12.UseVisualStyleBackColor = true;
            cpS12.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS11
            // 
            cpS11.EditableColor = Color.LightCyan;
            cpS11.FocusedColor = Color.Transparent;
            cpS11.FocusedRingColor = Color.DarkOrange;
            cpS11.LeftAlight = true;
            cpS11.Location = new Point(281, 94);
            cpS11.Name = "cpS11";
            cpS11.ReadOnly = false;
            cpS11.Size = new Size(50, 20);
            cpS11.TabIndex = 231;
            cpS11.Text = "11";
            cpS11.TickColor = SystemColors.ControlText;
            cpS11.UseVisualStyleBackColor = true;
            cpS11.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS10
            // 
            cpS10.EditableColor = Color.LightCyan;
            cpS10.FocusedColor = Color.Transparent;
            cpS10.FocusedRingColor = Color.DarkOrange;
            cpS10.LeftAlight = true;
            cpS10.Location = new Point(227, 94);
            cpS10.Name = "cpS10";
            cpS10.ReadOnly = false;
            cpS10.Size = new Size(50, 20);
            cpS10.TabIndex = 230;
            cpS10.Text = "10";
            cpS10.TickColor = SystemColors.ControlText;
            cpS10.UseVisualStyleBackColor = true;
            cpS10.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS9
            // 
            cpS9.EditableColor = Color.LightCyan;
            cpS9.FocusedColor = Color.Transparent;
            cpS9.FocusedRingColor = Color.DarkOrange;
            cpS9.LeftAlight = true;
            cpS9.Location = new Point(173, 94);
            cpS9.Name = "cpS9";
            cpS9.ReadOnly = false;
            cpS9.Size = new Size(50, 20);
            cpS9.TabIndex = 229;
            cpS9.Text = "9";
            cpS9.TickColor = SystemColors.ControlText;
            cpS9.UseVisualStyleBackColor = true;
            cpS9.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS8
            // 
            cpS8.EditableColor = Color.LightCyan;
            cpS8.FocusedColor = Color.Transparent;
            cpS8.FocusedRingColor = Color.DarkOrange;
            cpS8.LeftAlight = true;
            cpS8.Location = new Point(119, 94);
            cpS8.Name = "cpS8";
            cpS8.ReadOnly = false;
            cpS8.Size = new Size(50, 20);
            cpS8.TabIndex = 228;
            cpS8.Text = "8";
            cpS8.TickColor = SystemColors.ControlText;
            cpS8.UseVisualStyleBackColor = true;
            cpS8.CheckedChanged += cpS0_CheckedChanged;
            // 
            // lbSCe
            // 
            lbSCe.Location = new Point(6, 64);
            lbSCe.Name = "lbSCe";
            lbSCe.Size = new Size(108, 22);
            lbSCe.TabIndex = 95;
            lbSCe.Text = "Scenes:";
            lbSCe.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cpS7
            // 
            cpS7.EditableColor = Color.LightCyan;
            cpS7.FocusedColor = Color.Transparent;
            cpS7.FocusedRingColor = Color.DarkOrange;
            cpS7.LeftAlight = true;
            cpS7.Location = new Point(497, 64);
            cpS7.Name = "cpS7";
            cpS7.ReadOnly = false;
            cpS7.Size = new Size(50, 20);
            cpS7.TabIndex = 227;
            cpS7.Text = "7";
            cpS7.TickColor = SystemColors.ControlText;
            cpS7.UseVisualStyleBackColor = true;
            cpS7.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS6
            // 
            cpS6.EditableColor = Color.LightCyan;
            cpS6.FocusedColor = Color.Transparent;
            cpS6.FocusedRingColor = Color.DarkOrange;
            cpS6.LeftAlight = true;
            cpS6.Location = new Point(443, 64);
            cpS6.Name = "cpS6";
            cpS6.ReadOnly = false;
            cpS6.Size = new Size(50, 20);
            cpS6.TabIndex = 226;
            cpS6.Text = "6";
            cpS6.TickColor = SystemColors.ControlText;
            cpS6.UseVisualStyleBackColor = true;
            cpS6.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS5
            // 
            cpS5.EditableColor = Color.LightCyan;
            cpS5.FocusedColor = Color.Transparent;
            cpS5.FocusedRingColor = Color.DarkOrange;
            cpS5.LeftAlight = true;
            cpS5.Location = new Point(389, 64);
            cpS5.Name = "cpS5";
            cpS5.ReadOnly = false;
            cpS5.Size = new Size(50, 20);
            cpS5.TabIndex = 225;
            cpS5.Text = "5";
            cpS5.TickColor = SystemColors.ControlText;
            cpS5.UseVisualStyleBackColor = true;
            cpS5.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS4
            // 
            cpS4.EditableColor = Color.LightCyan;
            cpS4.FocusedColor = Color.Transparent;
            cpS4.FocusedRingColor = Color.DarkOrange;
            cpS4.LeftAlight = true;
            cpS4.Location = new Point(335, 64);
            cpS4.Name = "cpS4";
            cpS4.ReadOnly = false;
            cpS4.Size = new Size(50, 20);
            cpS4.TabIndex = 224;
            cpS4.Text = "4";
            cpS4.TickColor = SystemColors.ControlText;
            cpS4.UseVisualStyleBackColor = true;
            cpS4.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS3
            // 
            cpS3.EditableColor = Color.LightCyan;
            cpS3.FocusedColor = Color.Transparent;
            cpS3.FocusedRingColor = Color.DarkOrange;
            cpS3.LeftAlight = true;
            cpS3.Location = new Point(281, 64);
            cpS3.Name = "cpS3";
            cpS3.ReadOnly = false;
            cpS3.Size = new Size(50, 20);
            cpS3.TabIndex = 223;
            cpS3.Text = "3";
            cpS3.TickColor = SystemColors.ControlText;
            cpS3.UseVisualStyleBackColor = true;
            cpS3.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS2
            // 
            cpS2.EditableColor = Color.LightCyan;
            cpS2.FocusedColor = Color.Transparent;
            cpS2.FocusedRingColor = Color.DarkOrange;
            cpS2.LeftAlight = true;
            cpS2.Location = new Point(227, 64);
            cpS2.Name = "cpS2";
            cpS2.ReadOnly = false;
            cpS2.Size = new Size(50, 20);
            cpS2.TabIndex = 222;
            cpS2.Text = "2";
            cpS2.TickColor = SystemColors.ControlText;
            cpS2.UseVisualStyleBackColor = true;
            cpS2.CheckedChanged += cpS0_CheckedChanged;
            // 
            // cpS1
            // 
            cpS1.EditableColor = Color.LightCyan;
            cpS1.FocusedColor = Color.Transparent;
            cpS1.FocusedRingColor = Color.DarkOrange;
            cpS1.LeftAlight = true;
            cpS1.Location = new Point(173, 64);
            cpS1.Name = "cpS1";
            cpS1.ReadOnly = false;
            cpS1.Size = new Size(50, 20);
            cpS1.TabIndex = 221;
            cpS1.Text = "1";
            cpS1.TickColor = SystemColors.ControlText;
            cpS1.UseVisualStyleBackColor = true;
            cpS1.CheckedChanged += cpS0_CheckedChanged;
            // 
            // AGGearBasicCloneSelector
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Window;
            ClientSize = new Size(584, 491);
            ControlBox = false;
            Controls.Add(gb2_1);
            Controls.Add(daliList);
            Controls.Add(update);
            Controls.Add(btnCKALL);
            Controls.Add(lbPSTDVS);
            Controls.Add(btnCANC);
            Controls.Add(btnCLDATA);
            Font = new Font("Microsoft JhengHei UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AGGearBasicCloneSelector";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Clone Luminaire Data";
            gb2_1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }//End of ....
}
