/*
 * A panel of bulk operations on one DALI channel of a gateway: it loads, uploads and resets the
 * status and attributes of luminaires and input devices, and it reboots the gateway or updates its
 * firmware. Most button handlers ask a Yes/No question with texts from suplTexts, then pass a
 * ChannelMultiAccess routine, a completion callback and the current gateway and channel to
 * DaemonBackAccessManager.startProcessWaitForm. Load handlers and most input handlers pass a
 * callback that raises NotifierManager change events so other views refresh. Gear uploads and the
 * gear reset pass no callback. setAccessDevice must bind the gateway and channel before a button
 * is used, because every handler reads them.
 */
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways
{
    public partial class DALIChannelOptions : UserControl, LanguagChangable
    {
        /// <summary>
        /// Keys map to English fallback texts. changeLanguageTextAtPost can replace the values for
        /// the current language, but not the keys. Handlers read entries with the indexer, so a key
        /// missing here throws KeyNotFoundException when its button is clicked. Each pair is a
        /// message and a caption: msgK01 is the question, and msgK02 is the title of the same
        /// dialog.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "Are you sure to load all luminaires' status? Select Yes to continue." },
            { "msgK02", "Load all luminaires' status" },
            { "msgK03", "Loading all attributes may take 1~20 minutes (depending on luminaires). Select Yes to continue." },
            { "msgK04", "Read All Attributes!" },
            { "msgK05", "Loading all attributes and memory may take 5~50 minutes (depending on luminaires). Select Yes to continue." },
            { "msgK06", "Read All Attributes and Memory!" },
            { "msgK07", "Are you sure to upload all luminaires' fading attributes? Select Yes to continue." },
            { "msgK08", "Upload Fadings" },
            { "msgK09", "Are you sure to upload all luminaires' arc limits and levels? Select Yes to continue." },
            { "msgK10", "Upload Limits and Levels" },
            { "msgK11", "Are you sure to upload all luminaires' groupings? Select Yes to continue." },
            { "msgK12", "Upload Groups" },
            { "msgK13", "Are you sure to upload all luminaires' scene levels? Select Yes to continue." },
            { "msgK14", "Upload Scenes" },
            { "msgK15", "Are you sure to upload all luminaires' attributes? Select Yes to continue." },
            { "msgK16", "Upload All Attributes" },
            { "msgK17", "Reconfirm!\r\nYou are about to upload all luminaires' attributes?\r\nClick Yes to cancel." },
            { "msgK18", "Reconfirm Upload All!" },
            { "msgK19", "Are you sure to reset all luminaires' attributes? Select Yes to continue." },
            { "msgK20", "Reset All Attributes!" },
            { "msgK21", "Are you sure to load all input devices' status? Select Yes to continue." },
            { "msgK22", "Load all input devices' status" },
            { "msgK23", "Loading all attributes may take 1~20 minutes (depending on input devices). Select Yes to continue." },
            { "msgK24", "Read All Attributes!" },
            { "msgK25", "Loading all attributes and instances may take 1~20 minutes (depending on input devices). Select Yes to continue." },
            { "msgK26", "Read All Attributes and instances!" },
            { "msgK27", "Loading all attributes and memory may take 5~50 minutes (depending on input devices). Select Yes to continue." },
            { "msgK28", "Read All Attributes and Memory!" },
            { "msgK29", "Are you sure to upload all input devices' attributes? Select Yes to continue." },
            { "msgK30", "Upload All Attributes" },
            { "msgK31", "Are you sure to upload all input devices' attributes and instances? Select Yes to continue." },
            { "msgK32", "Upload All Attributes and Instances" },
            { "msgK33", "Are you sure to upload all input devices' attributes and advance features? Select Yes to continue." },
            { "msgK34", "Upload All Attributes and Advances" },
            { "msgK35", "Are you sure to reset all input devices' attributes? Select Yes to continue." },
            { "msgK36", "Reset All Attributes!" },
            { "msgK37", "Are you sure to disable all input devices' application controller? Select Yes to continue." },
            { "msgK38", "Disable Application Controller" },
            { "msgK39", "Are you sure to enable all input devices' application controller? Select Yes to continue." },
            { "msgK40", "Enable Application Controller" },
            { "msgK41", "Are you sure to reset all input devices' power cycle flag? Select Yes to continue." },
            { "msgK42", "Reset Power Cycle Flag" },
            { "msgK43", "You are about to reboot this gateway.\r\nPlease, click Yes to continue." },
            { "msgK44", "Reboot" },
        };

        /// <summary>
        /// 群組區域
        /// </summary>
        System.Windows.Forms.GroupBox[] groupBoxs;

        /// <summary>
        /// 群組位置重新排序
        /// </summary>
        GroupBoxReorder gboxReoder;

        /// <summary>
        /// Null until setAccessDevice runs. The reboot and firmware handlers read AccessLayer from
        /// it directly, so clicking them before binding throws NullReferenceException.
        /// </summary>
        mivanor.jalrevo.dali.MivanorGateway gateway;

        /// <summary>
        /// Passed to every background routine next to the gateway. uploadAdvance treats null as
        /// every channel of the gateway, so a null here there means a gateway-wide run.
        /// </summary>
        mivanor.jalrevo.dali.DALIChannelControl chnl;

        public DALIChannelOptions()
        {
            // Must run first: it creates the group boxes and the components container that the
            // next lines use.
            InitializeComponent();
            // Runs after the controls exist, because the translation walks the controls by name
            // and rewrites their texts.
            changeLanguageTextAtPost();
            // Order matters: the array lists the sections top to bottom (loader and updater for
            // luminaires, then for inputs, then gateway), as laid out in the designer.
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5 };
            // The reorder helper receives the boxes, this control, the components container and
            // the hidden advance-upload button; the 2 is passed through as is.
            gboxReoder = new GroupBoxReorder(groupBoxs, this, this.components, btnIUALLADV, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        /// <summary>
        /// Binds the panel to a gateway and channel. It can be called again to switch devices, and
        /// it recomputes the group layout each time.
        /// </summary>
        public void setAccessDevice(mivanor.jalrevo.dali.MivanorGateway daligateway, mivanor.jalrevo.dali.DALIChannelControl channel)
        {
            this.gateway = daligateway;
            this.chnl = channel;
            gboxReoder.changeGroupBox(groupBoxs);
        }

        /// <summary>
        /// Completion callback for the gear load handlers: it announces through NotifierManager
        /// that the gateway's gear data changed, with the all-status sub-event and a zero argument.
        /// </summary>
        public void updateDALIGearText()
        {
            NotifierManager.notifyAttributeChanges(this, gateway,
                NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED, 0);
        }

        /// <summary>
        /// Same as updateDALIGearText but with the input-device events. Input loads, resets,
        /// app-controller switches and the power-flag reset use it.
        /// </summary>
        public void updateDALIInputText()
        {
            NotifierManager.notifyAttributeChanges(this, gateway,
                NotifierManager.EVENT_P1_DALI_INPUT_CHANGED,
                NotifierManager.EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED, 0);
        }

        /// <summary>
        /// Luminaire "Load All Status". Answering No closes the dialog and sends nothing; Yes
        /// starts the load behind a wait form, and updateDALIGearText runs afterwards.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllStatus), updateDALIGearText, gateway, chnl);
        }

        /// <summary>
        /// Luminaire "Load All Attributes". This pattern repeats: the confirmation texts warn how
        /// long the run may take, and the refresh callback follows.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK04"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllAttributes), updateDALIGearText, gateway, chnl);
        }

        /// <summary>
        /// Luminaire "Load All + Memory". This is the longest load, and it also refreshes the gear
        /// views when it finishes.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK05"], suplTexts["msgK06"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearLoadAllAttributeMemory), updateDALIGearText, gateway, chnl);

        }

        /// <summary>
        /// Luminaire "Upload All Fadings". Uploads pass null as the callback, since they change
        /// devices and not the cached data that views show.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK08"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadFadings), null, gateway, chnl);
        }

        private void button24_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK09"], suplTexts["msgK10"], MessageBoxButtons.YesNo)
                 != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadLimits), null, gateway, chnl);

        }

        private void button20_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK11"], suplTexts["msgK12"], MessageBoxButtons.YesNo)
                 != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadGroups), null, gateway, chnl);

        }

        private void button23_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK13"], suplTexts["msgK14"], MessageBoxButtons.YesNo)
                 != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadScenes), null, gateway, chnl);
        }

        /// <summary>
        /// Luminaire "Upload All Attributes" asks twice. The second dialog is worded the other way
        /// round: Yes cancels, and only No goes on to the upload.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK15"], suplTexts["msgK16"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            // Note == here, not != as in the other handlers, to match msgK17's "Click Yes to
            // cancel".
            if (MessageBox.Show(suplTexts["msgK17"], suplTexts["msgK18"], MessageBoxButtons.YesNo)
                             == DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearUploadAllAttributes), null, gateway, chnl);
        }

        /// <summary>
        /// Luminaire "Reset All Attributes". Unlike the input reset below, it passes no refresh
        /// callback.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK19"], suplTexts["msgK20"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.GearResetAllAttributes), null, gateway, chnl);
        }

        /// <summary>
        /// Input-device loaders, from here to button3_Click, follow the luminaire pattern but use
        /// updateDALIInputText as the callback.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK21"], suplTexts["msgK22"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputLoadAllStatus), updateDALIInputText, gateway, chnl);
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK23"], suplTexts["msgK24"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputLoadAllAttributes), updateDALIInputText, gateway, chnl);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK25"], suplTexts["msgK26"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputLoadAllAttributesInstances), updateDALIInputText, gateway, chnl);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK27"], suplTexts["msgK28"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputLoadAllAndMemory), updateDALIInputText, gateway, chnl);
        }

        /// <summary>
        /// Input "Upload All Attributes", with no refresh callback.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK29"], suplTexts["msgK30"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputUploadAttributes), null, gateway, chnl);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK31"], suplTexts["msgK32"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputUploadAttributesInstances), null, gateway, chnl);
        }

        /// <summary>
        /// Handler of btnIUALLADV, which the designer hides. It runs this form's own uploadAdvance,
        /// not a ChannelMultiAccess routine.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK33"], suplTexts["msgK34"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadAdvance), null, gateway, chnl);
        }

        /// <summary>
        /// Uploads all input devices with their instances, as Upload All does, then the advance
        /// pages of each instance, as the device page's upload of all advance data does.
        /// </summary>
        public void uploadAdvance(ProcessingMessage pm)
        {
            // Runs the full attribute and instance upload first. The advance pass below runs
            // afterwards over each device.
            ChannelMultiAccess.InputUploadAttributesInstances(pm);
            // startProcessWaitForm passes the gateway and channel through to the routine as
            // Parameter1 and Parameter2, so the casts here match the order of the last two
            // arguments in button1_Click_1.
            MivanorGateway gw = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;
            // A null channel widens the run to all of gw.Channels. Otherwise only the one given
            // channel is walked.
            foreach (DALIChannelControl chan in channel == null ? gw.Channels : new DALIChannelControl[] { channel })
            {
                foreach (DALI103Inputs dev in chan.Cache.Inputs)
                {
                    // The cancel flag is checked before each instance. After a cancel, the
                    // remaining devices and channels are still looped over, but no more instances
                    // are uploaded.
                    for (int j = 0; j < dev.Instances.Count && !pm.Cancel.Value; j++)
                    {
                        // The page uploads the device it is bound to: bind it to this instance, on the UI thread.
                        UserControl ctrl = null;
                        // Invoke blocks until the delegate has run on the UI thread, so ctrl is
                        // set before the check below. The lambda may read j because the call is
                        // synchronous.
                        Invoke(new Action(() => ctrl = ControlInstanceParser.getInstanceAdvAppController(gw, dev.Instances[j], true)));
                        // Instances whose page is not a full uploader, or that have no page
                        // (null), are skipped without error.
                        if (ctrl is ControlInstanceFullUploader)
                        {
                            ((ControlInstanceFullUploader)ctrl).doUploadInstanceAdvance(dev, j, false, pm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Input "Reset All Attributes". Unlike the gear reset, it refreshes the input views
        /// afterwards.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK35"], suplTexts["msgK36"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputResetAllAttributes), updateDALIInputText, gateway, chnl);
        }

        /// <summary>
        /// Firmware update asks nothing here. Gateways reached through the serial or BLE access
        /// layers open the GatewayUpdateFirmware dialog. V3 gateways go through the V3 updater's
        /// own confirmation. Any other access layer does nothing.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (gateway.AccessLayer is mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp
                || gateway.AccessLayer is mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp)
            {
                GatewayUpdateFirmware formUpdater = new GatewayUpdateFirmware(gateway);
                formUpdater.ShowDialog();
            }
            else if (gateway.AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)
            {
                mivanor.jalrevo.implement.v3old.MivanorV3AccessImp accessImp = (mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)gateway.AccessLayer;
                // The false argument is passed unchanged to the V3 updater.
                daliforms.others.LORBETOR3FirmwareUpdater.confirmFirmwareupdate(gateway, accessImp, false);
            }
        }

        /// <summary>
        /// Disables the application controller on all input devices, then refreshes the input
        /// views.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK37"], suplTexts["msgK38"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputDisableApplicationController), updateDALIInputText, gateway, chnl);
        }

        /// <summary>
        /// The enable counterpart of button13_Click, with the same callback.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK39"], suplTexts["msgK40"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputEnableApplicationController), updateDALIInputText, gateway, chnl);
        }

        /// <summary>
        /// Resets the power cycle flag of all input devices and then refreshes the input views.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK41"], suplTexts["msgK42"], MessageBoxButtons.YesNo)
                             != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(ChannelMultiAccess.InputResetPowerCycleFlag), updateDALIInputText, gateway, chnl);
        }

        /// <summary>
        /// After confirmation, the reboot runs directly on the UI thread, without a wait form. It
        /// picks the command by access-layer type, the same way button9_Click does.
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK43"], suplTexts["msgK44"], MessageBoxButtons.YesNo)
             != DialogResult.Yes) { return; }
            if (gateway.AccessLayer is mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp
                || gateway.AccessLayer is mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp)
            {
                // A V4 reboot must carry the access key taken from the cached device information
                // of this gateway.
                gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());
            }
            else if (gateway.AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)
            {
                mivanor.jalrevo.implement.v3old.MivanorV3AccessImp accessImp = (mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)gateway.AccessLayer;
                // A V3 restart goes through the server's configurator, so lorbetor3Imp must be an
                // LORBETOR3Server. Any other type throws InvalidCastException.
                mivanor.jalrevo.implement.v3old.LORBETOR3Server server = accessImp.lorbetor3Imp;
                server.Configurator.restartServer();
            }
        }

        /// <summary>
        /// Applies the current display language under the "DALICHNLOPTS" set to the named controls
        /// and to the dialog texts in suplTexts. The constructor calls it, and other code can call
        /// it again when the language changes.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALICHNLOPTS");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALICHNLOPTS");
        }
    }
}
