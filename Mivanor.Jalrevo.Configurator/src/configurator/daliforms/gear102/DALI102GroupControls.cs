/*
 * Builds a tabbed panel that sends DALI 102 control gear commands through a gateway, either to one
 * bound channel or to every channel of that gateway. setAccessDevice stores the gateway and
 * channel, rebinds the gear page and rebuilds the tab set. The Command Pool buttons then take one
 * of two paths: long load, upload and reset jobs run in a wait form through
 * DaemonBackAccessManager, while direct commands loop over the gateway channels and call CtrlGear
 * with the short address selected on the gear page. Load jobs finish by broadcasting an all-status
 * change through NotifierManager. While the panel has a parent it listens for such changes and
 * rebuilds its tabs when another sender raises them. The change-address button hands its inputs to
 * assignOneGear through a ProcessingMessage.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ZXing;
using ZXing.QrCode;

using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.engines.advutil;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.daliforms.gear102.subform;


namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    /// <summary>
    /// A group of controls for DALI 102 control gears
    /// applied to the internal device UI.
    /// </summary>
    public class DALI102GroupControls : System.Windows.Forms.UserControl, LanguagChangable
    {
        /// <summary>
        /// Set only by setAccessDevice. Every command handler reads gateway.Channels or passes this
        /// field on, so setAccessDevice has to run before any button is used.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// Null stands for the whole gateway. It decides which channels the direct commands reach,
        /// whether the scene page is shown, and the channel id handed to the firmware update, which
        /// is -1 when null.
        /// </summary>
        private DALIChannelControl chnl;

        /// <summary>
        /// Keys come in pairs: each odd-numbered key is a dialog message and the next even key is
        /// its caption, for example msgK19 and msgK20. changeLanguageTextAtPost passes this table
        /// to the translator, and every dialog reads it by key afterward, so a renamed key breaks
        /// the lookups below.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
            {
                { "msgK01", @"Are you sure to load all luminaires' status? Select Yes to continue."},
                { "msgK02", @"Load all luminaires' status" },
                { "msgK03", @"Loading all attributes may take 1~20 minutes (depending on luminaires). Select Yes to continue."},
                { "msgK04", @"Read All Attributes!" },
                { "msgK05", @"Are you sure to reset all luminaires' attributes? Select Yes to continue."},
                { "msgK06", @"Reset All Attributes!" },
                { "msgK07", @"Loading all attributes and memory may take 5~50 minutes (depending on luminaires). Select Yes to continue."},
                { "msgK08", @"Read All Attributes and Memory!" },
                { "msgK09", @"Are you sure to upload all luminaires' fading attributes? Select Yes to continue."},
                { "msgK10", @"Upload Fadings"},
                { "msgK11", @"Are you sure to upload all luminaires' arc limits and levels? Select Yes to continue."},
                { "msgK12", @"Upload Limits and Levels"},
                { "msgK13", @"Are you sure to upload all luminaires' groupings? Select Yes to continue."},
                { "msgK14", @"Upload Groups"},
                { "msgK15", @"Are you sure to upload all luminaires' scene levels? Select Yes to continue."},
                { "msgK16", @"Upload Scenes"},
                { "msgK17", @"Are you sure to upload all luminaires' attributes? Select Yes to continue."},
                { "msgK18", @"Upload All Attributes"},
                { "msgK19", "Reconfirm!\r\nYou are about to upload all luminaires' attributes?\r\nClick Yes to cancel."},
                { "msgK20", @"Reconfirm Upload All!"},
                { "msgK21", @"You are about to reset the luminaire. Please click on Yes to confirm."},
                { "msgK22", @"Reset Luminaires"},

                { "msgK23", @"No luminaire is found and assigned."},
                { "msgK24", @"Failed"},
                { "msgK25", @"One luminaire is assigned to "},
                { "msgK26", @"Passed"},
            };

        /// <summary>
        /// The five command groups, kept in the order that is handed to the reorder helper.
        /// </summary>
        private System.Windows.Forms.GroupBox[] groupBoxs;
        /// <summary>
        /// Built in the constructor over panel1, with btnLALLST and 2 as its extra arguments.
        /// changeGroupBox then lays out groupBoxs.
        /// </summary>
        private GroupBoxReorder gboxReoder;

        public DALI102GroupControls()
        {
            // The designer adds all three tab pages, so the scene page stays visible until
            // setAccessDevice triggers renewTabPages.
            InitializeComponent();

            // Must follow InitializeComponent, because the controls whose texts it replaces must
            // already exist.
            changeLanguageTextAtPost();

            // The array order sets the group order: Loader, Updater, Dimming, Controls, Others.
            groupBoxs = new GroupBox[]{
                    gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5
                };
            // The helper starts with an empty group array and receives the real groups in the call
            // below.
            gboxReoder = new GroupBoxReorder(new GroupBox[] {}, panel1,
                    this.components, btnLALLST, 2);
            gboxReoder.changeGroupBox(groupBoxs); // arrange
        }

        /// <summary>
        /// Drops the listener when the object is finalized. A fresh delegate over the same method
        /// and target compares equal to the one that was added.
        /// </summary>
        ~DALI102GroupControls()
        {
            NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(
                    this.onAGAttributeChange), 0);
        }

        /// <summary>
        /// Rebuilds the tab pages when another sender reports a status change on DALI 102 gear.
        /// Notifications this control raised itself are skipped, which is why updateDALIGearText
        /// passes this as the source. Name-only changes never rebuild the tabs.
        /// </summary>
        private void onAGAttributeChange(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this)
            {
                return;
            }

            // The payload must be a DALI 102 gear. A null p1 fails the is test and returns here as
            // well.
            if (!(p1 is DALI102Gear))
            {
                return;
            }

            // Only the all-status and one-status sub-events lead to a rebuild. Any other p3 under
            // the gear-changed event, and every other p2, does nothing.
            if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED
                    && p3 != NotifierManager.EVENT_P2_DALI_GEAR_NAME_CHANGED)
            {
                if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED)
                {
                    renewTabPages();
                }
                else if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED)
                {
                    // This is the same rebuild as the all-status case, because the tab set depends
                    // only on whether a channel is bound, not on which gear changed.
                    renewTabPages();
                }
            }
        }

        /// <summary>
        /// Brings the tab pages into line with the bound device without clearing them all. The
        /// scene and group page exists only when a single channel is bound. For example, going from
        /// one channel to the whole gateway turns 3 pages into 2, and the scene page is dropped
        /// from the end.
        /// </summary>
        private void renewTabPages()
        {
            // These are the wanted pages, in display order. The light control page and the command
            // page are always present.
            List<TabPage> curTps = new List<TabPage>();
            curTps.Add(this.tbLCTRL);
            curTps.Add(this.tbCCMDP);
            if (chnl != null)
            { // only for a single channel
                curTps.Add(this.tbSceGrp);
            }

            // Layout is suspended so the removals and insertions below lay out only once, at
            // ResumeLayout.
            tabControl1.SuspendLayout();

            for (int i = 0; i < curTps.Count; i++)
            {
                // Pages are compared by reference and replaced in place, so the order of the list
                // above is the order shown.
                if (i < tabControl1.TabPages.Count)
                {
                    // replace the page if it differs.
                    if (tabControl1.TabPages[i] != curTps[i])
                    {
                        // The page at i is removed first, so the Insert puts the wanted page back
                        // at the same index.
                        tabControl1.TabPages.RemoveAt(i);
                        tabControl1.TabPages.Insert(i, curTps[i]);
                    }
                }
                else
                {
                    // When going from the whole gateway to one channel, pages 0 and 1 already
                    // match and the scene page is appended here as index 2.
                    tabControl1.TabPages.Add(curTps[i]);
                }
            }
            // remove other pages
            while (tabControl1.TabPages.Count > curTps.Count)
            {
                // Pages are removed from the end until the count matches. With 3 pages shown and 2
                // wanted, one removal drops the scene page.
                tabControl1.TabPages.RemoveAt(tabControl1.TabPages.Count - 1);
            }

            // The scenes editor is rebound on every rebuild so it follows the current gateway and
            // channel.
            if (chnl != null)
            { // only for a single channel
                // With no channel bound, the editor is not rebound, and its page has just been
                // removed from the tab set.
                dalI102ScenesEditor1.setAccessDevice(gateway, chnl);
            }

            // Resuming without an argument performs the layout that was held back since
            // SuspendLayout.
            tabControl1.ResumeLayout();
        }

        #region LanguageChangeable support
        /// <summary>
        /// A null channel means the whole gateway. The gear page must be rebound before
        /// renewTabPages so both tabs show the same target.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway,
                DALIChannelControl acdev)
        {
            this.gateway = daligateway;
            this.chnl = acdev;
            this.ignoreDaliGearBasic.changeWorkingObject(daligateway, acdev);
            // This call runs after both fields are stored, so the page set and the scene editor
            // both use the new gateway and channel.
            renewTabPages();
        }

        /// <summary>
        /// Completion callback for the load actions. It tells other listeners that every gear
        /// status on this gateway changed.
        /// </summary>
        public void updateDALIGearText()
        {
            // The gateway is the payload. The trailing 0 fills the fourth event parameter, which
            // onAGAttributeChange does not read.
            NotifierManager.notifyAttributeChanges(this, this.gateway,
                    NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                    NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED, 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each batch action starts with a Yes/No box. Any answer but Yes returns before
            // anything is sent to the gateway.
            if (MessageBox.Show(this.suplTexts["msgK01"], this.suplTexts["msgK02"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Loads refresh the other views through updateDALIGearText once done. The upload and
            // reset actions below pass no callback.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllStatus),
                    new DaemonBackAccessManager.SimpleHandler(this.updateDALIGearText),
                    this.gateway, this.chnl, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // msgK03 warns that this run may last up to twenty minutes. It uses the same refresh
            // callback as the status load.
            if (MessageBox.Show(this.suplTexts["msgK03"], this.suplTexts["msgK04"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The job gets the gateway, the channel (null for the whole gateway) and a null extra
            // argument, the same as the other batch jobs.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllAttributes),
                    new DaemonBackAccessManager.SimpleHandler(this.updateDALIGearText),
                    this.gateway, this.chnl, null);
        }

        private void button6_Click(object sender, EventArgs e)
        {
        }

        private void button22_Click(object sender, EventArgs e)
        {
            DALIFirmwareUpdateForm fuf = new DALIFirmwareUpdateForm();
            // -1 stands for the whole gateway when no single channel is bound.
            int chid = (this.chnl != null ? this.chnl.ChannelID : -1);
            // 102 selects DALI 102 control gear, matching this panel.
            fuf.startFirmwareUpdate(this.gateway, chid,
                    102, -1);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Resetting every luminaire's attributes is guarded by a single confirmation, unlike
            // the full upload, which asks twice.
            if (MessageBox.Show(this.suplTexts["msgK05"], this.suplTexts["msgK06"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // No callback is passed here, so the tabs and other listeners are not refreshed when
            // the reset ends. Only the load buttons trigger updateDALIGearText.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearResetAllAttributes),
                    null,
                        this.gateway, this.chnl, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // msgK07 gives the longest estimate, five to fifty minutes, for loading attributes
            // together with memory.
            if (MessageBox.Show(this.suplTexts["msgK07"], this.suplTexts["msgK08"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // This uses the same refresh callback as the other two loads, so other views update
            // once the memory load finishes.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllAttributeMemory),
                    new DaemonBackAccessManager.SimpleHandler(this.updateDALIGearText),
                    this.gateway, this.chnl, null);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.suplTexts["msgK09"], this.suplTexts["msgK10"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // This upload covers fading attributes only. The limits, groups and scenes uploads
            // below follow the same one-prompt, no-callback pattern.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadFadings),
                    null,
                        this.gateway, this.chnl, null);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.suplTexts["msgK11"], this.suplTexts["msgK12"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // This upload covers arc limits and levels for the same gateway and channel selection.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadLimits),
                    null,
                        this.gateway, this.chnl, null);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.suplTexts["msgK13"], this.suplTexts["msgK14"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // This upload covers group membership. The scene page's editor is not refreshed
            // afterward.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadGroups),
                    null,
                    this.gateway, this.chnl, null);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.suplTexts["msgK15"], this.suplTexts["msgK16"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // This upload covers scene levels. It is a separate job from the scene cloning dialog.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadScenes),
                    null,
                        this.gateway, this.chnl, null);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // This is the first of two prompts. A No here stops the upload before the
            // reconfirmation is shown.
            if (MessageBox.Show(this.suplTexts["msgK17"], this.suplTexts["msgK18"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // This reconfirmation is inverted on purpose: the text says "Click Yes to cancel", so
            // Yes aborts and only No goes on to the upload.
            if (MessageBox.Show(this.suplTexts["msgK19"], this.suplTexts["msgK20"],
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                return;
            }

            // This line is reached only after Yes in the first box and No in the second.
            DaemonBackAccessManager.startProcessWaitForm(
                    new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadAllAttributes),
                    null,
                        this.gateway, this.chnl, null);
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            // Scene cloning needs a single channel. With the whole gateway bound, the click does
            // nothing.
            if (this.chnl != null)
            {
                // Only the channel id is passed, not the channel object, along with the current
                // gateway.
                AGGearSceneCloner.showDialog(gateway, chnl.ChannelID);
            }
        }

        private void button20_Click(object sender, EventArgs e) // step up
        {
            // The address is read once, so every channel addressed in the loop gets the same short
            // address.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                // The command goes to every gateway channel when all-channel mode is on or no
                // channel is bound. Otherwise it goes only to the bound channel.
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    // The command is sent once per selected channel. With three channels and
                    // all-channel mode on, three stepUp calls go out, each to the same address.
                    this.gateway.Channels[i].CtrlGear.stepUp(daddr);
                }
            }
        }

        /// <summary>
        /// This handler uses the same channel rule as step up. With a channel bound and all-channel
        /// mode off, only that channel receives dimUp.
        /// </summary>
        private void button19_Click(object sender, EventArgs e) // dim up
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.dimUp(daddr);
                }
            }
        }

        private void button21_Click(object sender, EventArgs e) // step/dim up
        {
            // The address comes from the gear page's active device at click time, so changing the
            // selection there changes the target of the next click.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.stepUpAndOn(daddr);
                }
            }
        }

        private void button17_Click(object sender, EventArgs e) // step down
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.stepDown(daddr);
                }
            }
        }

        private void button12_Click(object sender, EventArgs e) // dim down
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.dimDown(daddr);
                }
            }
        }

        /// <summary>
        /// stepDownTillOff follows the same per-channel loop. Each selected channel receives one
        /// call.
        /// </summary>
        private void button18_Click(object sender, EventArgs e) // step/dim down till off
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.stepDownTillOff(daddr);
                }
            }
        }

        private void button13_Click(object sender, EventArgs e) // recall max
        {
            // Recall max, last active level, min and turn off below all share this loop. Only the
            // CtrlGear method called differs.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.recallMax(daddr);
                }
            }
        }

        private void button14_Click(object sender, EventArgs e) // recall last active level
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.recallLastActiveLevel(daddr);
                }
            }
        }

        private void button16_Click(object sender, EventArgs e) // recall min
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.recallMin(daddr);
                }
            }
        }

        private void button15_Click(object sender, EventArgs e) // turn off
        {
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.turnOff(daddr);
                }
            }
        }

        private void button24_Click(object sender, EventArgs e) // save persistent information
        {
            // savePersistData goes out unconfirmed to each selected channel, the same as the
            // dimming commands.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.savePersistData(daddr);
                }
            }
        }

        private void button23_Click(object sender, EventArgs e) // identify test
        {
            // The identify command is sent without any prompt, and in all-channel mode it goes to
            // every channel.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    this.gateway.Channels[i].CtrlGear.identifyDevice(daddr);
                }
            }
        }

        private void button25_Click(object sender, EventArgs e) // reset
        {
            // Reset is the only direct command that asks for confirmation first.
            if (MessageBox.Show(this.suplTexts["msgK21"], this.suplTexts["msgK22"],
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The address is read only after the user confirms.
            DALIAddress daddr = ignoreDaliGearBasic.actDevice.ShortAddress;
            for (int i = 0; i < this.gateway.Channels.Length; i++)
            {
                if (this.ignoreDaliGearBasic.doAllChnls || this.chnl == null
                        || this.chnl == this.gateway.Channels[i])
                {
                    // resetDevice reaches each channel chosen by the usual rule, so in all-channel
                    // mode every channel's device at this address is reset.
                    this.gateway.Channels[i].CtrlGear.resetDevice(daddr);
                }
            }
        }

        /// <summary>
        /// Moving an address needs one channel, an individual address and all-channel mode off. The
        /// selected address only seeds the dialog and rules out a move onto itself. The source sent
        /// to the bus is then replaced by "all" or "unaddressed".
        /// </summary>
        private void button26_Click(object sender, EventArgs e) // change address
        {
            if (this.chnl == null || this.ignoreDaliGearBasic.doAllChnls
                    || this.ignoreDaliGearBasic.actDevice.ShortAddress.Type
                            == DALIAddress.ADDRESS_TYPE.GROUP)
            {
                return;
            }

            // This value is used only to seed the dialog and to rule out an unchanged target. Both
            // kept source options replace it below.
            DALIAddress orgAddr = this.ignoreDaliGearBasic.actDevice.ShortAddress;

            // The dialog opens with the current numeric short address.
            EnterNewShortAddressForm entaddr = new EnterNewShortAddressForm(
                    orgAddr.Address);
            // Both selections are read only after the modal dialog closes.
            entaddr.ShowDialog();
            // The list index is used directly as the new short address.
            int targetId = entaddr.newAddr.SelectedIndex;
            int sourceType = entaddr.sourceAddr.SelectedIndex;
            // A missing selection, or a target equal to the current address, means there is
            // nothing to move.
            if (targetId < 0 || targetId == orgAddr.Address || sourceType < 0)
            {
                return;
            }
            // Only source options 0 and 1 are understood. Any other index aborts rather than
            // falling back to the selected device.
            if (sourceType == 0)
            { // all address
                orgAddr = DALIAddress.fromAllShortAddress();
            }
            else if (sourceType == 1)
            { // unassigned address
                orgAddr = DALIAddress.fromUnaddressedShortAddress();
            }
            else
            {
                return;
            }

            // The handler receives the channel, source address and target through the message
            // parameters. assignOneGear casts them back in this order.
            ProcessingMessage pm = new ProcessingMessage(new ProcessingMessage.ProcessHandler(assignOneGear));
            pm.Parameter1 = this.chnl;
            pm.Parameter2 = orgAddr;
            pm.Parameter3 = targetId;
            pm.ShowDialog();
        }

        /// <summary>
        /// Runs inside a ProcessingMessage. Parameter3 must be a boxed int, or the unboxing cast
        /// throws.
        /// </summary>
        public void assignOneGear(ProcessingMessage pm)
        {
            // The three casts mirror the order in which button26_Click fills Parameter1 to
            // Parameter3.
            DALIChannelControl dcc = (DALIChannelControl)pm.Parameter1;
            DALIAddress orgAdd = (DALIAddress)pm.Parameter2;
            int targetId = (int)pm.Parameter3;
            // A negative target clears the address instead of assigning one. The change-address
            // button returns before this can happen, so only other callers reach this branch.
            if (targetId < 0)
            { // clear
                // The source address is given no address at all, and no search runs in this
                // branch.
                dcc.CtrlGear.setDeviceNewShortAddress(orgAdd,
                        DALIAddress.fromNoAddress());
                return;
            }

            // A new addressing object is built on every call and given the panel's current gateway
            // field, not a gateway taken from pm.
            DALIAutoAddressing adAlg = new DALIAutoAddressing();
            adAlg.Gateway = this.gateway;
            // The target is built as an individual short address from targetId; for example, 7
            // becomes individual address 7. The channel id, source and pm are also passed along.
            int r = adAlg.startOneDeviceAddress(pm,
                    dcc.ChannelID,
                    orgAdd, DALIAddress.fromIndividualShortAddress(
                            targetId));
            // A result of zero or less is reported as no luminaire found.
            if (r <= 0)
            {
                // The result box runs on its own thread, so this handler returns without waiting
                // for the user to press OK.
                System.Threading.Thread thx = new System.Threading.Thread(
                    delegate()
                    {
                        // Failure shows message msgK23 with caption msgK24.
                        System.Windows.Forms.MessageBox.Show(suplTexts["msgK23"],
                                suplTexts["msgK24"],
                                System.Windows.Forms.MessageBoxButtons.OK);
                    });
                thx.Start();
            }
            else
            {
                // This uses the same detached-thread approach as the failure branch. The delegate
                // captures targetId to build its text.
                System.Threading.Thread thx = new System.Threading.Thread(
                    delegate()
                    {
                        // The new address is appended to the text, e.g. a target of 5 shows "One
                        // luminaire is assigned to 5".
                        System.Windows.Forms.MessageBox.Show(suplTexts["msgK25"] + targetId,
                                suplTexts["msgK26"],
                                System.Windows.Forms.MessageBoxButtons.OK);
                    });
                thx.Start();
            }
        }

        /// <summary>
        /// The constructor calls this right after InitializeComponent. Control texts are replaced
        /// by name, and the message table by key.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Both the control texts and the message texts are translated under the same section
            // name.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102GROUPControls");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI102GROUPControls");
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// The listener is held only while the control sits in a parent, so a detached panel does
        /// not rebuild its tabs.
        /// </summary>
        private void DALI102GroupControls_ParentChanged(object sender, EventArgs e)
        {
            // Detaching drops the listener, so a panel that is not in any parent no longer
            // rebuilds its tabs on notifications.
            if (this.Parent == null)
            {
                NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(
                        this.onAGAttributeChange), 0);
            }
            else
            {
                // A listener is added whenever the parent changes to a non-null value.
                NotifierManager.addListener(new NotifierManager.SimpleParameterHandler(
                        this.onAGAttributeChange), 0);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbLCTRL;
        /// <summary>
        /// The gear page. Its actDevice.ShortAddress and doAllChnls decide the address and channel
        /// set for every direct command and for the address move.
        /// </summary>
        private DALI102GearGroupBasic ignoreDaliGearBasic;
        private System.Windows.Forms.TabPage tbCCMDP;
        private System.Windows.Forms.GroupBox gbp2_5;
        private System.Windows.Forms.Button btnFMUP;
        private System.Windows.Forms.GroupBox gbp2_1;
        private AGCheckBox agCheckBox1;
        private System.Windows.Forms.Button btnLRSTALL;
        private System.Windows.Forms.Button btnFAAD;
        private System.Windows.Forms.Button btnLALLMM;
        private System.Windows.Forms.Button btnLALLAT;
        /// <summary>
        /// Also passed to the reorder helper in the constructor.
        /// </summary>
        private System.Windows.Forms.Button btnLALLST;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Button btnUALLGP;
        private System.Windows.Forms.Button btnUALLSC;
        private System.Windows.Forms.Button btnUALLLM;
        private System.Windows.Forms.Button btnUALLFD;
        private System.Windows.Forms.Button btnUALLATT;
        private System.Windows.Forms.Button btnCLSC;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Button btnTOFF;
        private System.Windows.Forms.Button btnMIN;
        private System.Windows.Forms.Button btnMAX;
        private System.Windows.Forms.Button btnLALV;
        private System.Windows.Forms.Button btnDDWN;
        private System.Windows.Forms.Button btnSDWN;
        private System.Windows.Forms.Button btnSDOFF;
        private System.Windows.Forms.Button btnDUP;
        private System.Windows.Forms.Button btnSUP;
        private System.Windows.Forms.Button btnOSUP;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Button btnIDEV;
        private System.Windows.Forms.Button btnSPPS;
        private System.Windows.Forms.Button btnRST;
        private System.Windows.Forms.Button btnMODV;
        /// <summary>
        /// Holds the five command groups, which the reorder helper arranges.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// renewTabPages keeps this page only while a single channel is bound.
        /// </summary>
        private System.Windows.Forms.TabPage tbSceGrp;
        /// <summary>
        /// Rebound to the gateway and channel on every tab rebuild that has a channel.
        /// </summary>
        private DALI102ScenesEditor dalI102ScenesEditor1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The notifier listener is removed in
            // ParentChanged and in the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbLCTRL = new System.Windows.Forms.TabPage();
            this.ignoreDaliGearBasic = new mivanor.jalrevo.configurator.daliforms.gear102.DALI102GearGroupBasic();
            this.tbCCMDP = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.btnLALLMM = new System.Windows.Forms.Button();
            this.btnLALLAT = new System.Windows.Forms.Button();
            this.btnLALLST = new System.Windows.Forms.Button();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.btnTOFF = new System.Windows.Forms.Button();
            this.btnMIN = new System.Windows.Forms.Button();
            this.btnMAX = new System.Windows.Forms.Button();
            this.btnLALV = new System.Windows.Forms.Button();
            this.btnDDWN = new System.Windows.Forms.Button();
            this.btnSDWN = new System.Windows.Forms.Button();
            this.btnSDOFF = new System.Windows.Forms.Button();
            this.btnDUP = new System.Windows.Forms.Button();
            this.btnSUP = new System.Windows.Forms.Button();
            this.btnOSUP = new System.Windows.Forms.Button();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.btnMODV = new System.Windows.Forms.Button();
            this.btnFAAD = new System.Windows.Forms.Button();
            this.btnFMUP = new System.Windows.Forms.Button();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.btnIDEV = new System.Windows.Forms.Button();
            this.btnSPPS = new System.Windows.Forms.Button();
            this.btnRST = new System.Windows.Forms.Button();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.btnCLSC = new System.Windows.Forms.Button();
            this.btnUALLGP = new System.Windows.Forms.Button();
            this.btnLRSTALL = new System.Windows.Forms.Button();
            this.btnUALLSC = new System.Windows.Forms.Button();
            this.btnUALLLM = new System.Windows.Forms.Button();
            this.btnUALLFD = new System.Windows.Forms.Button();
            this.btnUALLATT = new System.Windows.Forms.Button();
            this.tbSceGrp = new System.Windows.Forms.TabPage();
            this.dalI102ScenesEditor1 = new mivanor.jalrevo.configurator.daliforms.gear102.DALI102ScenesEditor();
            this.tabControl1.SuspendLayout();
            this.tbLCTRL.SuspendLayout();
            this.tbCCMDP.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.tbSceGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbLCTRL);
            this.tabControl1.Controls.Add(this.tbCCMDP);
            this.tabControl1.Controls.Add(this.tbSceGrp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 26);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(740, 698);
            this.tabControl1.TabIndex = 0;
            // 
            // tbLCTRL
            // 
            this.tbLCTRL.Controls.Add(this.ignoreDaliGearBasic);
            this.tbLCTRL.Location = new System.Drawing.Point(4, 30);
            this.tbLCTRL.Name = "tbLCTRL";
            this.tbLCTRL.Padding = new System.Windows.Forms.Padding(3);
            this.tbLCTRL.Size = new System.Drawing.Size(732, 664);
            this.tbLCTRL.TabIndex = 0;
            this.tbLCTRL.Text = "Luminaire Control";
            this.tbLCTRL.UseVisualStyleBackColor = true;
            // 
            // ignoreDaliGearBasic
            // 
            this.ignoreDaliGearBasic.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreDaliGearBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDaliGearBasic.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDaliGearBasic.Location = new System.Drawing.Point(3, 3);
            this.ignoreDaliGearBasic.Name = "ignoreDaliGearBasic";
            this.ignoreDaliGearBasic.Size = new System.Drawing.Size(726, 658);
            this.ignoreDaliGearBasic.TabIndex = 0;
            // 
            // tbCCMDP
            // 
            this.tbCCMDP.BackColor = System.Drawing.SystemColors.Window;
            this.tbCCMDP.Controls.Add(this.panel1);
            this.tbCCMDP.Location = new System.Drawing.Point(4, 30);
            this.tbCCMDP.Name = "tbCCMDP";
            this.tbCCMDP.Padding = new System.Windows.Forms.Padding(3);
            this.tbCCMDP.Size = new System.Drawing.Size(732, 664);
            this.tbCCMDP.TabIndex = 4;
            this.tbCCMDP.Text = "Command Pool";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.agCheckBox1);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 658);
            this.panel1.TabIndex = 22;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.btnLALLMM);
            this.gbp2_1.Controls.Add(this.btnLALLAT);
            this.gbp2_1.Controls.Add(this.btnLALLST);
            this.gbp2_1.Location = new System.Drawing.Point(16, 25);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 72);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Loader";
            // 
            // btnLALLMM
            // 
            this.btnLALLMM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLALLMM.Location = new System.Drawing.Point(323, 26);
            this.btnLALLMM.Name = "btnLALLMM";
            this.btnLALLMM.Size = new System.Drawing.Size(150, 32);
            this.btnLALLMM.TabIndex = 3;
            this.btnLALLMM.Text = "Load All + Memory";
            this.btnLALLMM.UseVisualStyleBackColor = true;
            this.btnLALLMM.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnLALLAT
            // 
            this.btnLALLAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLALLAT.Location = new System.Drawing.Point(167, 26);
            this.btnLALLAT.Name = "btnLALLAT";
            this.btnLALLAT.Size = new System.Drawing.Size(150, 32);
            this.btnLALLAT.TabIndex = 2;
            this.btnLALLAT.Text = "Load All Attributes";
            this.btnLALLAT.UseVisualStyleBackColor = true;
            this.btnLALLAT.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnLALLST
            // 
            this.btnLALLST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLALLST.Location = new System.Drawing.Point(11, 26);
            this.btnLALLST.Name = "btnLALLST";
            this.btnLALLST.Size = new System.Drawing.Size(150, 32);
            this.btnLALLST.TabIndex = 1;
            this.btnLALLST.Text = "Load All Status";
            this.btnLALLST.UseVisualStyleBackColor = true;
            this.btnLALLST.Click += new System.EventHandler(this.button1_Click);
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.SystemColors.Info;
            this.agCheckBox1.FocusedColor = System.Drawing.Color.Transparent;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(536, 42);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(104, 24);
            this.agCheckBox1.TabIndex = 10;
            this.agCheckBox1.Text = "agCheckBox1";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.Visible = false;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.btnTOFF);
            this.gbp2_3.Controls.Add(this.btnMIN);
            this.gbp2_3.Controls.Add(this.btnMAX);
            this.gbp2_3.Controls.Add(this.btnLALV);
            this.gbp2_3.Controls.Add(this.btnDDWN);
            this.gbp2_3.Controls.Add(this.btnSDWN);
            this.gbp2_3.Controls.Add(this.btnSDOFF);
            this.gbp2_3.Controls.Add(this.btnDUP);
            this.gbp2_3.Controls.Add(this.btnSUP);
            this.gbp2_3.Controls.Add(this.btnOSUP);
            this.gbp2_3.Location = new System.Drawing.Point(16, 259);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 184);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Dimming";
            // 
            // btnTOFF
            // 
            this.btnTOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTOFF.Location = new System.Drawing.Point(167, 140);
            this.btnTOFF.Name = "btnTOFF";
            this.btnTOFF.Size = new System.Drawing.Size(150, 32);
            this.btnTOFF.TabIndex = 11;
            this.btnTOFF.Text = "Turn Off";
            this.btnTOFF.UseVisualStyleBackColor = true;
            this.btnTOFF.Click += new System.EventHandler(this.button15_Click);
            // 
            // btnMIN
            // 
            this.btnMIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMIN.Location = new System.Drawing.Point(11, 140);
            this.btnMIN.Name = "btnMIN";
            this.btnMIN.Size = new System.Drawing.Size(150, 32);
            this.btnMIN.TabIndex = 10;
            this.btnMIN.Text = "Min";
            this.btnMIN.UseVisualStyleBackColor = true;
            this.btnMIN.Click += new System.EventHandler(this.button16_Click);
            // 
            // btnMAX
            // 
            this.btnMAX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMAX.Location = new System.Drawing.Point(11, 102);
            this.btnMAX.Name = "btnMAX";
            this.btnMAX.Size = new System.Drawing.Size(150, 32);
            this.btnMAX.TabIndex = 7;
            this.btnMAX.Text = "Max";
            this.btnMAX.UseVisualStyleBackColor = true;
            this.btnMAX.Click += new System.EventHandler(this.button13_Click);
            // 
            // btnLALV
            // 
            this.btnLALV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLALV.Location = new System.Drawing.Point(167, 102);
            this.btnLALV.Name = "btnLALV";
            this.btnLALV.Size = new System.Drawing.Size(150, 32);
            this.btnLALV.TabIndex = 8;
            this.btnLALV.Text = "Last Arc Level";
            this.btnLALV.UseVisualStyleBackColor = true;
            this.btnLALV.Click += new System.EventHandler(this.button14_Click);
            // 
            // btnDDWN
            // 
            this.btnDDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDDWN.Location = new System.Drawing.Point(167, 64);
            this.btnDDWN.Name = "btnDDWN";
            this.btnDDWN.Size = new System.Drawing.Size(150, 32);
            this.btnDDWN.TabIndex = 4;
            this.btnDDWN.Text = "Dim Down";
            this.btnDDWN.UseVisualStyleBackColor = true;
            this.btnDDWN.Click += new System.EventHandler(this.button12_Click);
            // 
            // btnSDWN
            // 
            this.btnSDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSDWN.Location = new System.Drawing.Point(11, 64);
            this.btnSDWN.Name = "btnSDWN";
            this.btnSDWN.Size = new System.Drawing.Size(150, 32);
            this.btnSDWN.TabIndex = 3;
            this.btnSDWN.Text = "Step Down";
            this.btnSDWN.UseVisualStyleBackColor = true;
            this.btnSDWN.Click += new System.EventHandler(this.button17_Click);
            // 
            // btnSDOFF
            // 
            this.btnSDOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSDOFF.Location = new System.Drawing.Point(323, 64);
            this.btnSDOFF.Name = "btnSDOFF";
            this.btnSDOFF.Size = new System.Drawing.Size(150, 32);
            this.btnSDOFF.TabIndex = 6;
            this.btnSDOFF.Text = "Step Down/Off";
            this.btnSDOFF.UseVisualStyleBackColor = true;
            this.btnSDOFF.Click += new System.EventHandler(this.button18_Click);
            // 
            // btnDUP
            // 
            this.btnDUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDUP.Location = new System.Drawing.Point(167, 26);
            this.btnDUP.Name = "btnDUP";
            this.btnDUP.Size = new System.Drawing.Size(150, 32);
            this.btnDUP.TabIndex = 2;
            this.btnDUP.Text = "Dim Up";
            this.btnDUP.UseVisualStyleBackColor = true;
            this.btnDUP.Click += new System.EventHandler(this.button19_Click);
            // 
            // btnSUP
            // 
            this.btnSUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSUP.Location = new System.Drawing.Point(11, 26);
            this.btnSUP.Name = "btnSUP";
            this.btnSUP.Size = new System.Drawing.Size(150, 32);
            this.btnSUP.TabIndex = 1;
            this.btnSUP.Text = "Step Up";
            this.btnSUP.UseVisualStyleBackColor = true;
            this.btnSUP.Click += new System.EventHandler(this.button20_Click);
            // 
            // btnOSUP
            // 
            this.btnOSUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOSUP.Location = new System.Drawing.Point(323, 26);
            this.btnOSUP.Name = "btnOSUP";
            this.btnOSUP.Size = new System.Drawing.Size(150, 32);
            this.btnOSUP.TabIndex = 3;
            this.btnOSUP.Text = "On/Step Up";
            this.btnOSUP.UseVisualStyleBackColor = true;
            this.btnOSUP.Click += new System.EventHandler(this.button21_Click);
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.btnMODV);
            this.gbp2_5.Controls.Add(this.btnFAAD);
            this.gbp2_5.Controls.Add(this.btnFMUP);
            this.gbp2_5.Location = new System.Drawing.Point(16, 525);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 68);
            this.gbp2_5.TabIndex = 5;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Others";
            // 
            // btnMODV
            // 
            this.btnMODV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMODV.Location = new System.Drawing.Point(167, 26);
            this.btnMODV.Name = "btnMODV";
            this.btnMODV.Size = new System.Drawing.Size(150, 32);
            this.btnMODV.TabIndex = 2;
            this.btnMODV.Text = "Move One Device";
            this.btnMODV.UseVisualStyleBackColor = true;
            this.btnMODV.Click += new System.EventHandler(this.button26_Click);
            // 
            // btnFAAD
            // 
            this.btnFAAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFAAD.Location = new System.Drawing.Point(11, 26);
            this.btnFAAD.Name = "btnFAAD";
            this.btnFAAD.Size = new System.Drawing.Size(150, 32);
            this.btnFAAD.TabIndex = 1;
            this.btnFAAD.Text = "Full Auto Address";
            this.btnFAAD.UseVisualStyleBackColor = true;
            this.btnFAAD.Visible = false;
            this.btnFAAD.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnFMUP
            // 
            this.btnFMUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFMUP.Location = new System.Drawing.Point(323, 26);
            this.btnFMUP.Name = "btnFMUP";
            this.btnFMUP.Size = new System.Drawing.Size(150, 32);
            this.btnFMUP.TabIndex = 3;
            this.btnFMUP.Text = "Firmware Update";
            this.btnFMUP.UseVisualStyleBackColor = true;
            this.btnFMUP.Click += new System.EventHandler(this.button22_Click);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.btnIDEV);
            this.gbp2_4.Controls.Add(this.btnSPPS);
            this.gbp2_4.Controls.Add(this.btnRST);
            this.gbp2_4.Location = new System.Drawing.Point(16, 449);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 70);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Controls";
            // 
            // btnIDEV
            // 
            this.btnIDEV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIDEV.Location = new System.Drawing.Point(167, 26);
            this.btnIDEV.Name = "btnIDEV";
            this.btnIDEV.Size = new System.Drawing.Size(150, 32);
            this.btnIDEV.TabIndex = 2;
            this.btnIDEV.Text = "Identify Device";
            this.btnIDEV.UseVisualStyleBackColor = true;
            this.btnIDEV.Click += new System.EventHandler(this.button23_Click);
            // 
            // btnSPPS
            // 
            this.btnSPPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSPPS.Location = new System.Drawing.Point(11, 26);
            this.btnSPPS.Name = "btnSPPS";
            this.btnSPPS.Size = new System.Drawing.Size(150, 32);
            this.btnSPPS.TabIndex = 1;
            this.btnSPPS.Text = "Save Persistence";
            this.btnSPPS.UseVisualStyleBackColor = true;
            this.btnSPPS.Click += new System.EventHandler(this.button24_Click);
            // 
            // btnRST
            // 
            this.btnRST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRST.Location = new System.Drawing.Point(323, 26);
            this.btnRST.Name = "btnRST";
            this.btnRST.Size = new System.Drawing.Size(150, 32);
            this.btnRST.TabIndex = 3;
            this.btnRST.Text = "Reset Device";
            this.btnRST.UseVisualStyleBackColor = true;
            this.btnRST.Click += new System.EventHandler(this.button25_Click);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.btnCLSC);
            this.gbp2_2.Controls.Add(this.btnUALLGP);
            this.gbp2_2.Controls.Add(this.btnLRSTALL);
            this.gbp2_2.Controls.Add(this.btnUALLSC);
            this.gbp2_2.Controls.Add(this.btnUALLLM);
            this.gbp2_2.Controls.Add(this.btnUALLFD);
            this.gbp2_2.Controls.Add(this.btnUALLATT);
            this.gbp2_2.Location = new System.Drawing.Point(16, 103);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 150);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Updater";
            // 
            // btnCLSC
            // 
            this.btnCLSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCLSC.Location = new System.Drawing.Point(167, 64);
            this.btnCLSC.Name = "btnCLSC";
            this.btnCLSC.Size = new System.Drawing.Size(150, 32);
            this.btnCLSC.TabIndex = 5;
            this.btnCLSC.Text = "Clone Scenes (HW)";
            this.btnCLSC.UseVisualStyleBackColor = true;
            this.btnCLSC.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // btnUALLGP
            // 
            this.btnUALLGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALLGP.Location = new System.Drawing.Point(323, 26);
            this.btnUALLGP.Name = "btnUALLGP";
            this.btnUALLGP.Size = new System.Drawing.Size(150, 32);
            this.btnUALLGP.TabIndex = 3;
            this.btnUALLGP.Text = "Upload All Groups";
            this.btnUALLGP.UseVisualStyleBackColor = true;
            this.btnUALLGP.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnLRSTALL
            // 
            this.btnLRSTALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLRSTALL.Location = new System.Drawing.Point(11, 102);
            this.btnLRSTALL.Name = "btnLRSTALL";
            this.btnLRSTALL.Size = new System.Drawing.Size(150, 32);
            this.btnLRSTALL.TabIndex = 7;
            this.btnLRSTALL.Text = "Reset All Attributes";
            this.btnLRSTALL.UseVisualStyleBackColor = true;
            this.btnLRSTALL.Click += new System.EventHandler(this.button7_Click);
            // 
            // btnUALLSC
            // 
            this.btnUALLSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALLSC.Location = new System.Drawing.Point(11, 64);
            this.btnUALLSC.Name = "btnUALLSC";
            this.btnUALLSC.Size = new System.Drawing.Size(150, 32);
            this.btnUALLSC.TabIndex = 4;
            this.btnUALLSC.Text = "Upload All Scenes";
            this.btnUALLSC.UseVisualStyleBackColor = true;
            this.btnUALLSC.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnUALLLM
            // 
            this.btnUALLLM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALLLM.Location = new System.Drawing.Point(167, 26);
            this.btnUALLLM.Name = "btnUALLLM";
            this.btnUALLLM.Size = new System.Drawing.Size(150, 32);
            this.btnUALLLM.TabIndex = 2;
            this.btnUALLLM.Text = "Upload All Limits";
            this.btnUALLLM.UseVisualStyleBackColor = true;
            this.btnUALLLM.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnUALLFD
            // 
            this.btnUALLFD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALLFD.Location = new System.Drawing.Point(11, 26);
            this.btnUALLFD.Name = "btnUALLFD";
            this.btnUALLFD.Size = new System.Drawing.Size(150, 32);
            this.btnUALLFD.TabIndex = 1;
            this.btnUALLFD.Text = "Upload All Fadings";
            this.btnUALLFD.UseVisualStyleBackColor = true;
            this.btnUALLFD.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnUALLATT
            // 
            this.btnUALLATT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALLATT.Location = new System.Drawing.Point(323, 64);
            this.btnUALLATT.Name = "btnUALLATT";
            this.btnUALLATT.Size = new System.Drawing.Size(150, 32);
            this.btnUALLATT.TabIndex = 6;
            this.btnUALLATT.Text = "Upload All Attributes";
            this.btnUALLATT.UseVisualStyleBackColor = true;
            this.btnUALLATT.Visible = false;
            this.btnUALLATT.Click += new System.EventHandler(this.button4_Click);
            // 
            // tbSceGrp
            // 
            this.tbSceGrp.Controls.Add(this.dalI102ScenesEditor1);
            this.tbSceGrp.Location = new System.Drawing.Point(4, 30);
            this.tbSceGrp.Name = "tbSceGrp";
            this.tbSceGrp.Padding = new System.Windows.Forms.Padding(3);
            this.tbSceGrp.Size = new System.Drawing.Size(732, 664);
            this.tbSceGrp.TabIndex = 5;
            this.tbSceGrp.Text = "Scene&Group Editor";
            this.tbSceGrp.UseVisualStyleBackColor = true;
            // 
            // dalI102ScenesEditor1
            // 
            this.dalI102ScenesEditor1.BackColor = System.Drawing.SystemColors.Window;
            this.dalI102ScenesEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dalI102ScenesEditor1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.dalI102ScenesEditor1.Location = new System.Drawing.Point(3, 3);
            this.dalI102ScenesEditor1.Name = "dalI102ScenesEditor1";
            this.dalI102ScenesEditor1.Size = new System.Drawing.Size(726, 658);
            this.dalI102ScenesEditor1.TabIndex = 0;
            // 
            // DALI102GroupControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DALI102GroupControls";
            this.Size = new System.Drawing.Size(740, 698);
            this.ParentChanged += new System.EventHandler(this.DALI102GroupControls_ParentChanged);
            this.tabControl1.ResumeLayout(false);
            this.tbLCTRL.ResumeLayout(false);
            this.tbCCMDP.ResumeLayout(false);
            this.tbCCMDP.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.tbSceGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
