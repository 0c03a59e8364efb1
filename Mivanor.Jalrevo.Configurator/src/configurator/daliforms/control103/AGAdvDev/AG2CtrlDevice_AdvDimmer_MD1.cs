/*
 * Edits the advanced push-button settings of one DALI103Inputs device. Those settings are
 * per-instance bytes in the control banks at INP_CTRL_BANK + instance, plus four timers held on
 * each instance. changeEngagedDevice binds the gateway and device, pads the banks, picks
 * workingInstance from the role codes in bytes 19 and 20, and calls updateInstData to fill the
 * fields from memory. Each edit handler changes the in-memory byte or timer, then queues
 * BackendUpdateRoutine through DaemonBackAccessManager with an action code: 0x3000 | offset for a
 * bank byte, or 50001 to 50004 for a timer. The shared flags stopHandleEvents and unlocked tie
 * these together: the first mutes handlers while code fills controls, and the second decides
 * whether a queued bank write is preceded by 0x55 at address 2. Download, upload and restart run
 * through a ProcessingMessage dialog and act on the working instance.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using System.Linq;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    /// <summary>
    /// Holds one device at a time. Before changeEngagedDevice runs, actDevice is null and the edit
    /// handlers return at their null check. The class also acts as its own notifier listener while
    /// it has a parent.
    /// </summary>
    public class AG2CtrlDevice_AdvDimmer_MD1 : UserControl, LanguagChangable
    {
        int height1;
        int height2;
        int height3;
        /// <summary>
        /// Group boxes handed to the reorder helper in the order timing, target, action pool.
        /// </summary>
        GroupBox[] AdvAList;
        /// <summary>
        /// Paired by index with IndicatorColors: IndicatorArray[g] picks the 3-bit value and
        /// IndicatorColors[g] shows its swatch.
        /// </summary>
        ComboBox[] IndicatorArray;
        Label[] IndicatorColors;

        /// <summary>
        /// Source of the channel list. changeEngagedDevice indexes its Channels by the device's
        /// ChannelID, and BackendUpdateRoutine uses the same lookup for bank writes.
        /// </summary>
        MivanorGateway gateway;
        /// <summary>
        /// The engaged device. Its Banks and Instances are edited in place, and queued writes read
        /// them again when they run.
        /// </summary>
        DALI103Inputs actDevice;
        /// <summary>
        /// Channel the target lists were last built for. Download, upload and restart call through
        /// it, so changeEngagedDevice has to have set it with a valid ChannelID before those
        /// buttons are used.
        /// </summary>
        DALIChannelControl tpChnl;

        /// <summary>
        /// Index of the first instance whose byte 19 carries an on/off code, or -1 when none does.
        /// changeEngagedDevice resets it and the two dim roles to -1 before scanning.
        /// </summary>
        int OnOffInst;
        int DimUpInst = 1;
        int DimDownInst = 2;
        /// <summary>
        /// Instance that the edit handlers, download and upload act on. Their guards compare it
        /// with Instances.Count before touching bank INP_CTRL_BANK + workingInstance.
        /// </summary>
        int workingInstance = 0;
        /// <summary>
        /// Instance whose values the fields show and restore: the working instance, which edits
        /// go to. Quick setup gives instance 1 the on/off role.
        /// </summary>
        int AccessInstanceNo = 1;

        /// <summary>
        /// Lays out the group boxes inside lbMDPBTN. It is created with an empty list in the
        /// constructor and given AdvAList afterwards.
        /// </summary>
        GroupBoxReorder reorder;
        /// <summary>
        /// Set while code fills controls, so change handlers do not write to bank memory or queue
        /// device writes.
        /// </summary>
        bool stopHandleEvents;
        /// <summary>
        /// Fallback texts keyed by message id, which changeLanguageTextAtPost replaces with
        /// translations. This control reads msgK01, msgK04 to msgK07, msgK28 and msgK29.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Group #" }, { "msgK02", "Instance #" }, { "msgK03", "Device #" }, { "msgK04", "Luminaire #" },
            { "msgK05", "To All" }, { "msgK06", "To Unaddressed" }, { "msgK07", "To Event" },
            { "msgK08", "Level: %0% (%1%/254)" }, { "msgK09", "0xff, immediately apply" },
            { "msgK10", "Turn On" }, { "msgK11", "Turn Off" },
            { "msgK12", "Dim Up" }, { "msgK13", "Dim Down" }, { "msgK14", "Step Up" }, { "msgK15", "Step Down" },
            { "msgK16", "Power Step Up" }, { "msgK17", "Power Step Down" }, { "msgK18", "Goto Scene #" },
            { "msgK19", "Wamer CT" }, { "msgK20", "Cooler CT" }, { "msgK21", "X Coordiate Up" }, { "msgK22", "X Coordiate Down" }, { "msgK23", "Y Coordiate Up" }, { "msgK24", "Y Coordiate Down" },
            { "msgK25", "Call Warmest CT" }, { "msgK26", "Call Coolest CT" }, { "msgK27", "NONE" },
            { "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." }, { "msgK29", "Upload advance parameters" }
        };

        /// <summary>
        /// The index is the 3-bit LED value: bit 2 red, bit 1 green, bit 0 blue. 6 is red plus
        /// green, which is Yellow.
        /// </summary>
        public static Color[] INDCOLORS = new Color[] { Color.Black, Color.Blue, Color.Green, Color.Cyan, Color.Red, Color.Magenta, Color.Yellow, Color.White };
        /// <summary>
        /// Colour names in the same order as INDCOLORS, so a list index is the LED value directly.
        /// </summary>
        private string[] ColorTxts = new string[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" };
        /// <summary>
        /// Brightness texts used in mono mode. The list index there is the same 3-bit value spread
        /// over bytes 24 to 26, shown as a number instead of a colour.
        /// </summary>
        private string[] BrightTxts = new string[] { "0", "1", "2", "3", "4", "5", "6", "7" };
        /// <summary>
        /// Chooses which indicator lists are filled and which feedback controls are shown. It stays
        /// on colour until changeEngagedDevice passes another type.
        /// </summary>
        private AdvanceButtonOptions.FeedbackTypes FeedbackType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;

        /// <summary>
        /// Sized 8 here, then replaced in the constructor with two-element arrays, so the loops
        /// over them in updateInstData run twice.
        /// </summary>
        CheckBox[] smengEnables = new CheckBox[8];
        CheckBox[] smengDisables = new CheckBox[8];
        ComboBox[] smengLEDs = new ComboBox[8];

        /// <summary>
        /// Visibility sets compared by reference against FKAlls, plus the CT fields that incCCT
        /// shows or hides.
        /// </summary>
        Control[] FKAlls, FKColors, FKMono, FKNone, CCTControls;
        /// <summary>
        /// Holds both indicator lists and both swatches, gathered in the constructor.
        /// </summary>
        List<Control> FBCmps = new List<Control>();
        /// <summary>
        /// Passed to BackendUpdateRoutine as p3. While false (0), the queued bank write first
        /// writes 0x55 to address 2 of the bank and then the data byte. Each handler sets it true
        /// after queuing, so only the first write after engaging or downloading carries that
        /// preface.
        /// </summary>
        bool unlocked;//allow after mouse click

        /// <summary>
        /// Designer container that is passed to GroupBoxReorder and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Full target list. Its index is encoded into byte 27 by
        /// InstAG2ByteTarget_SelectedIndexChanged and decoded from it in updateInstData.
        /// </summary>
        private ComboBox InstAG2ByteTarget;
        private Label lbDMTG;
        private Button btnUPL;
        private Button btnDWN;
        private GroupBox gbp2_5;
        private AGCheckBox doDisable2;
        private AGCheckBox doEnable2;
        private AGCheckBox doDisable1;
        private AGCheckBox doEnable1;
        private Label lbSHTMER;
        private Label label3;
        private Label label5;
        private TextBox repeatT;
        private Label lbDBTMER;
        private Label lbSTTMER;
        private Label lbRPTMER;
        private TextBox shortT;
        private TextBox doubleT;
        private TextBox stuckT;
        private Label label58;
        private Label label59;
        private GroupBox gbp2_4;
        private Panel lbMDPBTN;
        private Panel panel7;
        private Button btnRST;
        private ComboBox evtLED2;
        private ComboBox evtLED1;
        private Label indBlk2;
        private Label indBlk1;
        private GroupBox gbp2_7b;
        private Label lbIndiCT;
        private TextBox InstAGSteps;
        private Label label44;
        private TextBox InstAGCTArcBTM;
        private TextBox InstAGCTBTM;
        private TextBox InstAGCTTop;
        private TextBox InstAGCTArcTop;
        private Label label43;
        private Label label36;
        private TextBox InstAGMin;
        private TextBox InstAGMax;
        private Label label35;
        private Label label37;
        private Label label38;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label45;
        private AGCheckBox incCCT;
        /// <summary>
        /// On/off button target. It shares the target handler with InstAG2ByteTarget and is kept at
        /// the same index as that list.
        /// </summary>
        private ComboBox smpTarget;
        private Label lb5DMTG;
        private ComboBox comboBox2;
        private Label label2;
        private ComboBox comboBox1;
        private Label label1;

        public delegate void SimpleHandler();

        /// <summary>
        /// Builds the controls, applies translations, then groups controls into the arrays the
        /// handlers use. The arrays reference controls that InitializeComponent creates, so that
        /// call has to come first.
        /// </summary>
        public AG2CtrlDevice_AdvDimmer_MD1()
        {
            InitializeComponent();
            // Translations are applied before the arrays are built, so ColorTxts may already hold
            // translated names by the time changeEngagedDevice fills the lists.
            changeLanguageTextAtPost();
            // FKAlls holds every feedback control. Each mode's array decides which of them stay
            // visible.
            FKAlls = new Control[] { lbIndiCT, indBlk1, indBlk2, evtLED1, evtLED2 };
            FKColors = new Control[] { lbIndiCT, indBlk1, indBlk2, evtLED1, evtLED2 };
            FKMono = new Control[] { lbIndiCT, evtLED1, evtLED2 };
            FKNone = new Control[0];
            // These CT fields are visible only while incCCT is checked.
            CCTControls = new Control[] { label35, label37, label38, label41, InstAGCTArcTop, InstAGCTArcBTM, InstAGCTTop, InstAGCTBTM };

            reorder = new GroupBoxReorder(new GroupBox[] { }, lbMDPBTN, components, lbSHTMER, 0);
            AdvAList = new GroupBox[] { gbp2_4, gbp2_5, gbp2_7b };
            // These replace the 8-slot arrays from the field initialisers. Position g here is bit
            // g in bytes 41 and 42, and in the LED planes 24 to 26.
            smengEnables = new CheckBox[] { doEnable1, doEnable2 };
            smengDisables = new CheckBox[] { doDisable1, doDisable2 };
            smengLEDs = new ComboBox[] { evtLED1, evtLED2 };

            // evtLED1 sits at index 0 with indBlk1, matching its Tag "0"; evtLED2 and indBlk2 are
            // at index 1, matching Tag "1".
            IndicatorArray = new ComboBox[] { evtLED1, evtLED2 };
            IndicatorColors = new Label[] { indBlk1, indBlk2 };
            object[] FL256 = new object[256]; for (int g = 0; g < FL256.Length; g++) { FL256[g] = g; }
            FBCmps.AddRange(IndicatorArray);
            FBCmps.AddRange(IndicatorColors);
            // The Tag is the bit index the enable and disable handlers use in bytes 41 and 42.
            for (int g = 0; g < smengEnables.Length; g++) { smengEnables[g].Tag = g; smengDisables[g].Tag = g; }
            List<string> strList256 = new List<string>(); for (int g = 0; g < 256; g++) { strList256.Add($"{g}"); }//for 2nd key entry perform
            string[] str256 = strList256.ToArray();
            // The reorder helper receives its boxes only now, after AdvAList exists.
            reorder.changeGroupBox(AdvAList);
        }

        /// <summary>
        /// Removes the notifier listener if the control is collected while still registered.
        /// ParentChanged handles the normal add and remove.
        /// </summary>
        ~AG2CtrlDevice_AdvDimmer_MD1()
        {
            // Uses a fresh delegate for the same method and instance, built the same way as in
            // ParentChanged.
            NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(DataChangeEventHandler), 0);
        }

        /// <summary>
        /// Events raised by this control are skipped, because the timer handlers notify with this
        /// as the source.
        /// </summary>
        void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this) { return; }
            // Only instance-attribute changes that carry a DALI103InputInstance are picked out.
            if (p2==NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED && p3==NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED && 
                p1 is DALI103InputInstance)
            {
                DALI103InputInstance di = (DALI103InputInstance)p1;
            }
        }

        /// <summary>
        /// An out-of-range index falls back to definx, and definx -2 selects the last item.
        /// </summary>
        void setComboBoxIndex(ComboBox cb, int inx, int definx)
        {
            // For example, with 8 items, inx 9 and definx -2 select index 7, while inx 9 and
            // definx -1 clear the selection.
            if (inx >= 0 && inx < cb.Items.Count) { cb.SelectedIndex = inx; }
            else if (definx==-2) { cb.SelectedIndex=cb.Items.Count-1; }
            else { cb.SelectedIndex = definx; }
        }

        /// <summary>
        /// Binds the device and feedback type, pads the banks, picks the working instance, and sets
        /// the indicator lists and visibility. It rebuilds the targets when the channel changes and
        /// shows AccessInstanceNo. Events are suppressed until the end.
        /// </summary>
        public void changeEngagedDevice(MivanorGateway cnf, DALI103Inputs acdev, AdvanceButtonOptions.FeedbackTypes FDTYPE)
        {
            // The new device is bound before any guard runs, and every later handler reads these
            // fields.
            gateway = cnf;
            actDevice = acdev;
            FeedbackType = FDTYPE;
            // A new device starts locked, so the first queued bank write, including the byte 3
            // write at the end of this method, is preceded by 0x55 at address 2.
            unlocked = false;
            // All three roles restart at -1, so the scan below records only first matches for this
            // device and nothing from the previous one.
            OnOffInst = -1;
            DimUpInst = -1;
            DimDownInst = -1;
            // For a device with three instances, this pads Banks up to index INP_CTRL_BANK + 2
            // before any byte is read.
            for (int g = 0; g < actDevice.Instances.Count; g++)
            {
                // Banks are padded so index INP_CTRL_BANK + g exists, and each bank's memory is
                // zero-filled to ExpectBankSize. The fixed offsets read below (19, 20, 27, 41)
                // then never index past the end.
                while (actDevice.Banks.Count <= g + AdvanceButtonOptions.INP_CTRL_BANK) { actDevice.Banks.Add(new DALI10xMemoryBank()); }

                while (actDevice.Banks[g + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                {
                    actDevice.Banks[g + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Add(0);
                }

                // The low nibble of byte 19 equal to 0 or 7 marks the on/off instance. Those are
                // the turn-on codes that updateToQuickSetupDimmerDefault writes into byte 19
                // without and with CCT. The first matching instance wins.
                int vl = (actDevice.Banks[g + AdvanceButtonOptions.INP_CTRL_BANK].Memory[19] & 0x0f);
                if (OnOffInst < 0)
                {//no first occurrence
                    if (vl == 0 || vl == 7) { OnOffInst = g; }//on-off
                }

                // A low nibble of 1 or 8 in byte 20 is the dim-up code quick setup writes without
                // or with CCT. 3 and 9 are also accepted. Only the first matching instance is
                // kept.
                vl = (actDevice.Banks[g + AdvanceButtonOptions.INP_CTRL_BANK].Memory[20] & 0x0f);
                if (DimUpInst < 0)
                {//no first occurrence
                    if (vl == 1 || vl == 8) { DimUpInst = g; }//dim up
                    else if (vl == 3 || vl == 9) { DimUpInst = g; }//step up
                }

            }//End for Instance
            // The working instance is chosen by priority: on/off, then dim up, then dim down, and
            // instance 0 when none is found. Later edits and uploads use this instance.
            workingInstance = 0;
            if (OnOffInst >= 0) { workingInstance = OnOffInst; }
            else if (DimUpInst >= 0) { workingInstance = DimUpInst; }
            else if (DimDownInst >= 0) { workingInstance = DimDownInst; }
            // AccessInstanceNo follows the working instance, so the fields shown and the bank
            // being edited are the same one.
            AccessInstanceNo = workingInstance;
            // This prevents the list refills below from firing the change handlers.
            stopHandleEvents = true;

            // In mono mode the indicator lists show brightness 0–7 instead of colour names. Both
            // lists have 8 entries, matching the 3-bit LED value, and the colour swatches are
            // hidden.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO)
            {
                for (int g = 0; g < IndicatorArray.Length; g++)
                {
                    // Items are replaced rather than appended, so repeated calls keep exactly
                    // eight entries and the index keeps matching the LED value.
                    IndicatorArray[g].Items.Clear();
                    IndicatorArray[g].Items.AddRange(BrightTxts);
                }
                // Only the Indicator label and the two lists stay visible. FKAlls and FKMono hold
                // the same control objects, so Contains matches by reference.
                for(int g = 0; g < FKAlls.Length; g++)
                {
                    FKAlls[g].Visible = FKMono.Contains(FKAlls[g]);
                }
            }
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR)
            {
                for (int g = 0; g < IndicatorArray.Length; g++)
                {
                    IndicatorArray[g].Items.Clear();
                    IndicatorArray[g].Items.AddRange(ColorTxts);
                }
                // Every control in FKAlls is also in FKColors, so all five feedback controls are
                // shown in colour mode.
                for (int g = 0; g < FKAlls.Length; g++)
                {
                    FKAlls[g].Visible = FKColors.Contains(FKAlls[g]);
                }
            }
            // Neither list is refilled in this mode. FKNone is empty, so all five feedback
            // controls are hidden.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE)
            {
                for (int g = 0; g < FKAlls.Length; g++)
                {
                    FKAlls[g].Visible = FKNone.Contains(FKAlls[g]);
                }
            }
            // The IR remote type hides the feedback controls the same way as no feedback, and
            // updateInstData skips the LED planes for it as well.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                for (int g = 0; g < FKAlls.Length; g++)
                {
                    FKAlls[g].Visible = FKNone.Contains(FKAlls[g]);
                }
            }

            // Target lists are rebuilt only when the channel changes. The order is fixed: 0 All, 1
            // Unaddressed, 2 Event, 3–18 groups 0–15, then 19–82 devices 0–63. Both byte 27
            // encoders depend on these positions.
            if (actDevice.ChannelID < gateway.Channels.Length && tpChnl != gateway.Channels[actDevice.ChannelID])
            {
                // Storing the channel here makes the next call for the same channel skip the
                // rebuild.
                tpChnl = gateway.Channels[actDevice.ChannelID];
                // Both lists are refilled together so that their indexes stay aligned item for
                // item.
                InstAG2ByteTarget.Items.Clear();
                InstAG2ByteTarget.Items.Add(suplTexts["msgK05"]);
                InstAG2ByteTarget.Items.Add(suplTexts["msgK06"]);
                InstAG2ByteTarget.Items.Add(suplTexts["msgK07"]);
                smpTarget.Items.Clear();
                smpTarget.Items.Add(suplTexts["msgK05"]);
                smpTarget.Items.Add(suplTexts["msgK06"]);
                smpTarget.Items.Add(suplTexts["msgK07"]);
                // Labels come from suplTexts, so a language change shows up on the next rebuild.
                string grplbl = suplTexts["msgK01"];
                string dvclbl = suplTexts["msgK04"];

                // Group g lands at index 3 + g, so group 15 is index 18.
                for (int g = 0; g < 16; g++)
                {
                    InstAG2ByteTarget.Items.Add(grplbl + g.ToString());
                    smpTarget.Items.Add(grplbl + g.ToString());
                }
                // Device d lands at index 19 + d, so device 63 is index 82, the last item.
                for (int g = 0; g < 64; g++)
                {
                    string tstr;
                    // With a channel, each label adds the cached gear's display name after the
                    // address. The cast assumes the channel is an APIDALIChannelControl.
                    if (tpChnl != null) { tstr = dvclbl + g.ToString() + " - " + ((APIDALIChannelControl)tpChnl).Cache.Gears[g].DisplayName; }
                    else { tstr = dvclbl + g.ToString(); }
                    InstAG2ByteTarget.Items.Add(tstr);
                    smpTarget.Items.Add(tstr);
                }
            }//End if Changed TPChannelID

            // Runs while events are still muted, so filling the fields writes nothing back to
            // memory or the queue.
            updateInstData(AccessInstanceNo);

            // This forces the high nibble of byte 3 to 1 and keeps the low nibble, so 0x26 becomes
            // 0x16. The change is queued as offset 3 (0x3003).
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[3] & 0xf0) != 0x10)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[3] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[3] & 0x0f) | 0x10);
                // Queued for the working instance with the current unlocked state, which is still
                // false here after the reset at the top of this method.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3003, (unlocked ? 1 : 0), workingInstance);
            }
            // Handlers respond to user edits again from this point.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Parameterless form of updateInstData, used as the completion callback after a download.
        /// </summary>
        public void updateInstData2()
        {
            updateInstData(AccessInstanceNo);
        }

        /// <summary>
        /// Fills the fields from one instance. It returns without change if the bank is missing or
        /// shorter than ExpectBankSize. stopHandleEvents is held so the assignments below do not
        /// write back to memory or queue device writes.
        /// </summary>
        public void updateInstData(int myworkingInstance)
        {
            if(actDevice == null) { return; }
            // An index outside the instance list leaves the fields as they were.
            if (myworkingInstance < 0 || myworkingInstance >= actDevice.Instances.Count) { return; }
            if (
              actDevice.Banks == null ||
              actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance ||
              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory == null ||
              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
              ) { return; }
            stopHandleEvents = true;

            // Byte 2 is set to 255 in local memory only; nothing is queued for it here.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[2] = 255;
            // Timers are stored in 20 ms units: a stored 25 shows as 500.
            shortT.Text = (actDevice.Instances[myworkingInstance].PushButtonShortTimer * 20).ToString();
            doubleT.Text = (actDevice.Instances[myworkingInstance].PushButtonDoubleTimer * 20).ToString();
            repeatT.Text = (actDevice.Instances[myworkingInstance].PushButtonRepeatTimer * 20).ToString();
            // The stuck timer is shown unscaled, matching stuckT_TextChanged, which stores the
            // entry as typed.
            stuckT.Text = actDevice.Instances[myworkingInstance].PushButtonStuckTimer.ToString();

            // Bytes 32 to 36 are single bytes shown as decimals: steps, max, min, top arc level
            // and bottom arc level.
            InstAGSteps.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[32].ToString();
            InstAGMax.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[33].ToString();
            InstAGMin.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[34].ToString();
            InstAGCTArcTop.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[35].ToString();
            InstAGCTArcBTM.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[36].ToString();
            // The CT value is 16-bit little-endian, high byte at offset 38. Bytes 37 = 154 and 38
            // = 1 show as 410. This is the stored mirek value, so an entry of 4000 K reads back as
            // 250.
            InstAGCTTop.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[38] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[37]).ToString();
            InstAGCTBTM.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[40] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[39]).ToString();
            // Only two links are shown. Bit g of byte 41 is enable and bit g of byte 42 is
            // disable.
            for (int g = 0; g < smengEnables.Length; g++)
            {
                // For g = 0 the mask is 0x01 and for g = 1 it is 0x02, the same bits the checkbox
                // Tags select.
                smengEnables[g].Checked = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[41] & (1 << g)) != 0);
                smengDisables[g].Checked = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[42] & (1 << g)) != 0);
                // In no-feedback and IR remote modes, the lists and swatches are left as they are.
                if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE &&
                   FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
                {
                    // The LED value is built from three bit planes. Bit g of byte 24 gives value
                    // bit 2 (red), byte 25 gives bit 1 (green), and byte 26 gives bit 0 (blue).
                    // Bits set in 24 and 26 give 5, which is Magenta in both ColorTxts and
                    // INDCOLORS.
                    int vv = 0;
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[24] & (1 << g)) != 0) { vv |= 4; }
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[25] & (1 << g)) != 0) { vv |= 2; }
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[26] & (1 << g)) != 0) { vv |= 1; }
                    // In mono mode, the same index selects brightness text 0 to 7 instead of a
                    // colour name.
                    smengLEDs[g].SelectedIndex = vv;
                    // The swatch is updated directly here, since the list's own change handler
                    // returns early while events are muted.
                    updateIndicatorDisplayColor(smengLEDs[g],vv);
                }
            }


            // Byte 27 holds the target. 0xff maps to Event (index 2), 0xfe to All (0) and 0xfc to
            // Unaddressed (1). 100gggg0 is group g, so 0x8A is group 5 at index 8. 0ddddddx is
            // device d, so 0x14 is device 10 at index 29. Any other value clears the selection.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] == 0xff)
            {
                InstAG2ByteTarget.SelectedIndex = 2;
            }
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] == 0xfe)
            {
                InstAG2ByteTarget.SelectedIndex = 0;
            }
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] == 0xfc)
            {
                InstAG2ByteTarget.SelectedIndex = 1;
            }
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] & 0xe0) == 0x80)
            {
                InstAG2ByteTarget.SelectedIndex = 3+((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] >> 1) & 0x0f);
            }
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] & 0x80) == 0x00)
            {
                InstAG2ByteTarget.SelectedIndex = 19 + ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + myworkingInstance].Memory[27] >> 1) & 0x3f);
            }
            else { InstAG2ByteTarget.SelectedIndex = -1; }
            // The simple target mirrors the full one. No write happens because events are still
            // suppressed.
            smpTarget.SelectedIndex = InstAG2ByteTarget.SelectedIndex;
            stopHandleEvents = false;
        }//End updateInstData

        /// <summary>
        /// Shared by InstAG2ByteTarget and smpTarget. A change from smpTarget also reapplies the
        /// quick-setup defaults.
        /// </summary>
        private void InstAG2ByteTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set while code fills the lists, so refills and updateInstData do not write byte 27.
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
              actDevice.Banks == null ||
              actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
              ) { return; }

            // Both lists hold the same items in the same order, so an index means the same target
            // in either one.
            int vl = ((ComboBox)sender).SelectedIndex;
            // Setting the partner combo re-enters this handler once with the partner as sender.
            // Its assignment back is to the same index, which raises no further change event.
            if (sender == smpTarget)
            {
                InstAG2ByteTarget.SelectedIndex = vl;
                // The defaults are applied after the nested call has already stored byte 27 and
                // queued it. They end in updateInstData, which reselects both lists from memory
                // while this handler is muted.
                updateToQuickSetupDimmerDefault();
            }
            else { smpTarget.SelectedIndex = vl; }
            // This is the inverse of the decoding in updateInstData. Index 8 gives 0x80 + (5 << 1)
            // = 0x8A, and index 29 gives (10 << 1) = 0x14. Indexes of 83 and above fall back to
            // All (0xfe).
            if (vl == 0) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(0xfe); }
            else if (vl == 1) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(0xfc); }
            else if (vl == 2) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(0xff); }
            else if (vl < 19) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(0x80 + ((vl - 3) << 1)); }
            else if (vl < 83) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(((vl - 3 - 16) << 1)); }
            else { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[27] = (byte)(0xfe); }

            // Offset 27 is queued as 0x301b.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301b, (unlocked ? 1 : 0), workingInstance);
            // Later writes skip the 0x55 preface until a download or a new device clears this flag
            // again.
            unlocked = true;
        }

        /// <summary>
        /// Download button. Unlike the edit handlers, it only needs the bank object to exist, not a
        /// full-size memory, since loadData fills it from the device.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance] == null
               ) { return; }
            unlocked = false;
            // Runs loadData in the wait form and then refreshes the fields through
            // updateInstData2.
            DaemonBackAccessManager.startProcessWaitForm(this.loadData, this.updateInstData2, actDevice);
        }

        public void loadData(ProcessingMessage pm)
        {
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance
               ) { return; }
            // The short address is read once and used for all four timer reads.
            DALIAddress insAddr = actDevice.ShortAddress;
            int inst = workingInstance;

            // DataIsValid is cleared before reading, so a failed or cancelled read leaves it
            // false. The timers are then not read either.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].DataIsValid = false;
            // Reads bank INP_CTRL_BANK + workingInstance over tpChnl. The dialog's cancel flag is
            // passed by reference, and a false result returns before the bank is marked valid.
            if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, AdvanceButtonOptions.INP_CTRL_BANK + workingInstance, ref pm.Cancel.Value))
            { return; }
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].DataIsValid = true;

            // The timers are read through the instance interface, separately from the bank memory.
            actDevice.Instances[workingInstance].PushButtonShortTimer = (ushort)tpChnl.CtrlInstance.getPushButtonShortTimer(insAddr, workingInstance);
            actDevice.Instances[workingInstance].PushButtonDoubleTimer = (ushort)tpChnl.CtrlInstance.getPushButtonDoubleTimer(insAddr, workingInstance);
            actDevice.Instances[workingInstance].PushButtonRepeatTimer = (ushort)tpChnl.CtrlInstance.getPushButtonRepeatTimer(insAddr, workingInstance);
            actDevice.Instances[workingInstance].PushButtonStuckTimer = (ushort)tpChnl.CtrlInstance.getPushButtonStuckTimer(insAddr, workingInstance);
        }

        /// <summary>
        /// Upload asks for confirmation first.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // The question is asked before any guard, so answering Yes with no engaged device
            // simply does nothing.
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"],MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // A bank never read from the device is marked valid here, and the upload then sends
            // whatever local memory holds.
            if (!actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].DataIsValid)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].DataIsValid = true;
            }
            // saveData receives this dialog, and the upload checks the dialog's Cancel flag
            // between steps.
            ProcessingMessage pm = new ProcessingMessage(this.saveData);
            pm.ShowDialog();
        }

        public void saveData(ProcessingMessage pm)
        {
            if (actDevice == null) { return; }
            // alsoDALI2 is true here, so the four timers are written before the bank bytes.
            doUploadInstanceAdvance(actDevice, workingInstance, true, pm);
        }//End saveData

        /// <summary>
        /// Writes the timers first when alsoDALI2 is set, then 0x55 at address 2, then bytes 3 and
        /// 5, then the block from offset 18. Cancel is checked between steps, so a cancel part way
        /// through leaves the earlier writes on the device.
        /// </summary>
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
            if (pm.Cancel.Value) { return; }
            if (dev == null) { return; }
            // inst is checked against the dev argument's instance list, not against
            // workingInstance.
            if (inst < 0 || inst >= dev.Instances.Count) { return; }
            if (
               dev.Banks == null ||
               dev.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + inst ||
               dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory == null ||
               dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            if (pm.Cancel.Value) { return; }
            DALIAddress daddr = actDevice.ShortAddress;
            // The bank is snapshotted so that edits made while writing do not change what this
            // upload sends.
            byte[] rdBK = dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.ToArray();

            // Timers are sent from the instance fields in their stored units, not from the text
            // boxes.
            if (alsoDALI2)
            {
                // Each timer write is followed by a cancel check, so a cancel stops before the
                // next timer.
                tpChnl.CtrlInstance.setPushButtonShortTimer(daddr, inst, dev.Instances[inst].PushButtonShortTimer);
                if (pm.Cancel.Value) { return; }

                tpChnl.CtrlInstance.setPushButtonDoubleTimer(daddr, inst, dev.Instances[inst].PushButtonDoubleTimer);
                if (pm.Cancel.Value) { return; }

                tpChnl.CtrlInstance.setPushButtonRepeatTimer(daddr, inst, dev.Instances[inst].PushButtonRepeatTimer);
                if (pm.Cancel.Value) { return; }

                tpChnl.CtrlInstance.setPushButtonStuckTimer(daddr, inst, dev.Instances[inst].PushButtonStuckTimer);
            }
            if (pm.Cancel.Value) { return; }

            // 0x55 at address 2 precedes the bank writes, as in the first queued write in
            // BackendUpdateRoutine.
            tpChnl.CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 2, 0x55);
            // Bytes 3 and 5 go as single writes. Offsets 0, 1, 4 and 6 to 17 are not uploaded by
            // this method.
            tpChnl.CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 3,(int)rdBK[3]);
            tpChnl.CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 5, (int)rdBK[5]);
            // 18 + 46 = 64, so offsets 18 to 63 are sent in one block. Array.Copy throws if the
            // bank holds fewer than 64 bytes.
            byte[] adv1 = new byte[46]; Array.Copy(rdBK, 18, adv1, 0, adv1.Length);
            if (pm.Cancel.Value) { return; }
            // A last cancel check comes just before this write, so a cancel there skips all of
            // offsets 18 to 63.
            tpChnl.CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 18, adv1);
        }//End doUploadInstanceAdvance

        /// <summary>
        /// Shared by doEnable1 and doEnable2. The checkbox Tag set in the constructor is the bit
        /// index in byte 41.
        /// </summary>
        private void doEnable1_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also fires when code sets Checked; stopHandleEvents keeps those updates
            // from writing.
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            CheckBox cb = (CheckBox)sender;
            // A checkbox without a Tag is ignored.
            if (cb.Tag == null) { return; }
            // The Tag was stored as a boxed int in the constructor, so it unboxes directly.
            // doEnable2 has Tag 1: checking it ORs 0x02 into byte 41, and unchecking ANDs byte 41
            // with 0xFD.
            int inx = (int)cb.Tag;
            if (cb.Checked) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[41] |= (byte)(1 << inx); }
            else { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[41] &= (byte)(~(1<<inx)); }

            // Offset 41 is 0x29.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3029, (unlocked ? 1 : 0), workingInstance);
            // Later writes skip the 0x55 preface from here on.
            unlocked = true;
        }//End doEnable1_CheckedChanged()

        /// <summary>
        /// Shared by both disable checkboxes, which set bits in byte 42.
        /// </summary>
        private void doDisable1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
                actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
                ) { return; }
            CheckBox cb = (CheckBox)sender;
            if (cb.Tag == null) { return; }
            int inx = (int)cb.Tag;
            // doDisable2, with Tag 1, sets or clears 0x02 in byte 42 in the same way.
            if (cb.Checked) { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[42] |= (byte)(1 << inx); }
            else { actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[42] &= (byte)(~(1 << inx)); }

            // Offset 42 is 0x2a.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x302a, (unlocked ? 1 : 0), workingInstance);
            // Later writes skip the 0x55 preface from here on.
            unlocked = true;
        }//End doDisable1_CheckedChanged()

        /// <summary>
        /// The entry is in milliseconds, stored in 20 ms units and truncated: 510 is stored as 25
        /// and shows as 500 on leave. Values are not range-checked, and the ushort cast keeps only
        /// the low 16 bits.
        /// </summary>
        private void shortT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }

            // Each keystroke that parses stores a value and queues a write. Typing 500 stores 0,
            // then 2, then 25 as 5, 50 and 500 parse in turn. Text that does not parse, such as an
            // empty box, changes nothing.
            if (int.TryParse(shortT.Text, out int vl))
            {
                actDevice.Instances[workingInstance].PushButtonShortTimer = (ushort)(vl / 20);
                // Codes 50001 to 50004 choose the timer setter in BackendUpdateRoutine.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 1), (unlocked ? 1 : 0), workingInstance);
                unlocked = true;
                // Other listeners are notified. DataChangeEventHandler skips events whose source
                // is this control.
                NotifierManager.notifyAttributeChanges(this, actDevice.Instances[workingInstance], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, workingInstance);
            }//End if TryParse
        }

        private void doubleT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }

            if (int.TryParse(doubleT.Text, out int vl))
            {
                // Uses the same 20 ms scaling as the short timer: 1000 is stored as 50.
                actDevice.Instances[workingInstance].PushButtonDoubleTimer = (ushort)(vl / 20);
                // Action code 50002 makes BackendUpdateRoutine send the double timer for this
                // instance.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 2), (unlocked ? 1 : 0), workingInstance);
                unlocked = true;
                NotifierManager.notifyAttributeChanges(this, actDevice.Instances[workingInstance], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, workingInstance);
            }//End if TryParse
        }//End doubleT_TextChanged

        private void repeatT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }

            if (int.TryParse(repeatT.Text, out int vl))
            {
                // An entry of 250 is stored as 12, and the box redraws it as 240 on leave.
                actDevice.Instances[workingInstance].PushButtonRepeatTimer = (ushort)(vl / 20);
                // Action code 50003 makes BackendUpdateRoutine send the repeat timer.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 3), (unlocked ? 1 : 0), workingInstance);
                unlocked = true;
                NotifierManager.notifyAttributeChanges(this, actDevice.Instances[workingInstance], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, workingInstance);
            }//End if TryParse
        }//End repeatT_TextChanged

        /// <summary>
        /// stuckT has no Leave or KeyDown handler, so its text is not redrawn from the stored
        /// value.
        /// </summary>
        private void stuckT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }

            if (int.TryParse(stuckT.Text, out int vl))
            {
                // The stuck timer is stored as entered, in seconds, with no 20 ms scaling.
                actDevice.Instances[workingInstance].PushButtonStuckTimer = (ushort)(vl);
                // Action code 50004 makes BackendUpdateRoutine send the stuck timer.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 4), (unlocked ? 1 : 0), workingInstance);
                unlocked = true;
                NotifierManager.notifyAttributeChanges(this, actDevice.Instances[workingInstance], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, workingInstance);
            }//End if TryParse
        }//End stuckT_TextChanged()

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restart button. The same bank guard as the edit handlers applies, even though the
        /// restart itself does not touch bank memory.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // restartDevice runs through the wait dialog.
            ProcessingMessage pm = new ProcessingMessage(this.restartDevice);
            pm.ShowDialog();
        }//End button4_Click

        /// <summary>
        /// Power-cycle reset of the device through the input interface.
        /// </summary>
        public void restartDevice(ProcessingMessage pm)
        {
            if (actDevice == null) { return; }
            // Needs tpChnl, which changeEngagedDevice sets only when the channel index is valid.
            tpChnl.CtrlInput.resetPowerCycle(actDevice.ShortAddress);
        }

        /// <summary>
        /// The modulo keeps any value inside the 8-entry INDCOLORS table.
        /// </summary>
        void updateIndicatorDisplayColor(object sender, int lv)
        {
            // The swatch is found by reference; a sender that is not in IndicatorArray changes
            // nothing.
            for (int g = 0; g < IndicatorArray.Length; g++)
            {
                if (IndicatorArray[g] == sender)
                {
                    // For example, lv 9 wraps to 1 and shows Blue.
                    IndicatorColors[g].BackColor = INDCOLORS[lv % INDCOLORS.Length]; break;
                }
            }
        }

        private void evtLED1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // The index is the 3-bit LED value, in colour and mono mode alike.
            int vl = ((ComboBox)sender).SelectedIndex;
            object ob = ((ComboBox)sender).Tag;
            int id = 0;
            // The Tag is the bit index: "0" for evtLED1 and "1" for evtLED2. A missing or
            // unparsable Tag falls back to bit 0.
            if (ob != null) { _ = int.TryParse(ob.ToString(), out id); }

            // For Yellow, index 6, ledR is 1, ledG is 1 and ledB is 0.
            int ledR = ((vl & 0x04) != 0) ? 1 : 0;
            int ledG = ((vl & 0x02) != 0) ? 1 : 0;
            int ledB = ((vl & 0x01) != 0) ? 1 : 0;
            
            // All three planes are cleared before being set, so switching from White (7) to Blue
            // (1) leaves only byte 26 with the bit. Offsets 24, 25 and 26 are queued as 0x3018,
            // 0x3019 and 0x301a.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[24] &= (byte)~(1 << id);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[25] &= (byte)~(1 << id);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[26] &= (byte)~(1 << id);

            // With id 1 and Yellow, bytes 24 and 25 gain 0x02, and byte 26 keeps that bit clear
            // from the step above.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[24] |= (byte)(ledR << id);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[25] |= (byte)(ledG << id);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[26] |= (byte)(ledB << id);

            updateIndicatorDisplayColor(sender, vl);

            // Only the first of these three queued writes can carry the 0x55 preface, because
            // unlocked is already true for the next two.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3018, (unlocked ? 1 : 0), workingInstance);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3019, (unlocked ? 1 : 0), workingInstance);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301a, (unlocked ? 1 : 0), workingInstance);
            unlocked = true;
        }//End evtLED1_SelectedIndexChanged

        /// <summary>
        /// Queues a write only when the byte actually changes. addr must be below the bank's memory
        /// size.
        /// </summary>
        void updateMemoryBank(int addr, int data)
        {
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count <= addr
               ) { return; }
            // The comparison uses the truncated byte, so data 256 is compared as 0.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[addr] != (byte)data)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[addr] = (byte)data;
                // The low byte of the code carries addr, so addr has to stay below 256 for
                // BackendUpdateRoutine to decode it as a bank write.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr, (unlocked ? 1 : 0), workingInstance);
                unlocked = true;
            }
        }

        /// <summary>
        /// Runs queued device writes. p2 selects the action, p3 &gt; 0 skips the 0x55 preface at
        /// address 2, and p4 is the instance. For 0x3000 | addr, the low byte is the bank offset;
        /// for example, 0x301b writes offset 27. 50001 to 50004 send the short, double, repeat and
        /// stuck timer from the in-memory instance.
        /// </summary>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Queued calls pass the device as p1; anything else is ignored.
            if (p1 == null) { return; }
            if (!(p1 is DALI103Inputs)) { return; }
            DALI103Inputs dev = (DALI103Inputs)p1;
            // Timer writes go through the device's owner channel, while the bank-write branch
            // below goes through gateway.Channels[dev.ChannelID].
            DALIChannelControl ch = dev.OwnerChannel;
            if (ch == null) { return; }
            DALIAddress daddr = dev.ShortAddress;
            // p3 is the unlocked state captured when the call was queued, not the flag's value at
            // run time.
            bool doMem = ((p3 > 0));

            int instLocNeeded = p4;

            // Code 80 also sends the double timer, through the gateway's channel for the device.
            if (p2 == 80) {
                gateway.Channels[dev.ChannelID].CtrlInstance.setPushButtonDoubleTimer(daddr, instLocNeeded, dev.Instances[instLocNeeded].PushButtonDoubleTimer);
            }else if ((p2 & 0xff00) == 0x3000)
            {
                // For 0x3025 this gives offset 37.
                int jj = p2 & 0xff;
                if (!doMem) { gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + instLocNeeded, 2, 0x55); }
                // The byte is read from memory when this call runs, so an edit made after queuing
                // but before running is what gets sent.
                gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(daddr, AdvanceButtonOptions.INP_CTRL_BANK + instLocNeeded, jj, (int)dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + instLocNeeded].Memory[jj]);
                doMem = true;
            }
            else if (p2 == 50001) {
                ch.CtrlInstance.setPushButtonShortTimer(daddr, instLocNeeded, dev.Instances[instLocNeeded].PushButtonShortTimer);
            }
            else if (p2 == (50000 | 2)) {
                ch.CtrlInstance.setPushButtonDoubleTimer(daddr, instLocNeeded, dev.Instances[instLocNeeded].PushButtonDoubleTimer); 
            }
            else if (p2 == (50000 | 3)) {
                ch.CtrlInstance.setPushButtonRepeatTimer(daddr, instLocNeeded, dev.Instances[instLocNeeded].PushButtonRepeatTimer);
            }
            else if (p2 == (50000 | 4)) {
                ch.CtrlInstance.setPushButtonStuckTimer(daddr, instLocNeeded, dev.Instances[instLocNeeded].PushButtonStuckTimer); 
            }
        }

        /// <summary>
        /// Applies translated texts. INDColList is a ';'-separated list: blank entries keep the
        /// default and extra entries are ignored. New names reach the combos only when
        /// changeEngagedDevice refills them.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Passes the control to the translation helper under the ADVPushButton section.
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVPushButton");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVPushButton");
            string str = ToolDisplayLanguage.getDisplayText("ADVPushButton", "INDColList", "");
            if (str != null && str.Trim().Length > 0)
            {
                // For example, "Off;;Lime" renames entries 0 and 2 and keeps Blue at entry 1.
                string[] slst = str.Split(new char[] { ';' });
                for (int g = 0; g < slst.Length && g < ColorTxts.Length; g++)
                {
                    if (slst[g].Trim().Length > 0)
                    {
                        ColorTxts[g] = slst[g].Trim();
                    }
                }
            }
        }//End changeLanguageTextAtPost()

        private void InstAGMax_TextChanged(object sender, EventArgs e)
        {//Max Arc Level
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // The entry is applied to instances 0, 1 and 2 alike, with one queued write per
            // instance. The guard above checks only the working instance's bank.
            if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out int vl)) { return; }
            int locvlx = 33;
            for (int g = 0; g < 3; g++)
            {
                // Only the low 8 bits of the parsed value are stored.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[locvlx] = (byte)vl;
                // Each instance gets its own queued write with p4 = g. Only the first one, for
                // instance 0, can carry the 0x55 preface.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | locvlx, (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGMax_TextChanged()

        private void InstAGCTArcTop_TextChanged(object sender, EventArgs e)
        {//END Value SetRecallScene Top Arc
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // An entry that the arc-level parser rejects changes nothing.
            if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out int vl)) { return; }
            int locvlx = 35;
            for (int g = 0; g < 3; g++)
            {
                // Byte 35 is written on instances 0 to 2, each with its own queued write.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[locvlx] = (byte)vl;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | locvlx, (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGCTArcTop_TextChanged()

        private void InstAGCTTop_TextChanged(object sender, EventArgs e)
        {//END Value SetCCT Top CT
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // Text that is not a whole number changes nothing.
            if (!int.TryParse(((TextBox)sender).Text, out int vl)) { return; }
            // Entries of 1000 or more are taken as kelvin and stored as mirek, truncated: 4000
            // gives 250 and 2700 gives 370. Smaller entries are stored unchanged. The value is
            // stored little-endian, low byte at offset 37 and high byte at 38.
            if (vl >= 1000) { vl = 1000000 / vl; }
            for (int g = 0; g < 3; g++)
            {
                // An entry of 4000 becomes 250, so byte 38 is 0 and byte 37 is 250. An entry of
                // 500 is kept and split into 1 and 244.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[38] = (byte)(vl >> 8);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[37] = (byte)vl;
                // There are two writes per instance, low byte then high byte, so six queued writes
                // in all.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | 37), (unlocked ? 1 : 0), g);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | 38), (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGCTTop_TextChanged

        private void InstAGSteps_TextChanged(object sender, EventArgs e)
        {//END Value Arc Level UPDN Steps
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // Only the low 8 bits are kept by the byte cast, so 300 is stored as 44.
            if (!int.TryParse(((TextBox)sender).Text, out int vl)) { return; }
            int locvlx = 32;
            for (int g = 0; g < 3; g++)
            {
                // Byte 32 is written on instances 0 to 2, each with its own queued write.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[locvlx] = (byte)vl;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000|locvlx, (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGSteps_TextChanged()

        private void InstAGCTBTM_TextChanged(object sender, EventArgs e)
        {//END Value SetCCT Bottom CT
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            if (!int.TryParse(((TextBox)sender).Text, out int vl)) { return; }
            // 2700 becomes 370, stored as byte 40 = 1 and byte 39 = 114.
            if (vl >= 1000) { vl = 1000000 / vl; }
            for (int g = 0; g < 3; g++)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[40] = (byte)(vl >> 8);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[39] = (byte)vl;
                // Low byte then high byte for each instance, six queued writes in all.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | 39), (unlocked ? 1 : 0), g);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | 40), (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End  InstAGCTBTM_TextChanged()

        private void InstAGCTArcBTM_TextChanged(object sender, EventArgs e)
        {//END Value SetRecallScene Bottom
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // An entry that the arc-level parser rejects changes nothing.
            if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out int vl)) { return; }
            int locvlx = 36;
            for (int g = 0; g < 3; g++)
            {
                // Byte 36 is written on instances 0 to 2, each with its own queued write.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[locvlx] = (byte)vl;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | locvlx, (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGCTArcBTM_TextChanged()

        private void InstAGMin_TextChanged(object sender, EventArgs e)
        {//Min Arc Level
            if (stopHandleEvents) { return; }
            if (actDevice == null) { return; }
            if (workingInstance < 0 || workingInstance >= actDevice.Instances.Count) { return; }
            if (
               actDevice.Banks == null ||
               actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + workingInstance ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory == null ||
               actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize
               ) { return; }
            // An entry that the arc-level parser rejects changes nothing.
            if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out int vl)) { return; }
            int locvlx = 34;
            for (int g = 0; g < 3; g++)
            {
                // Byte 34 is written on instances 0 to 2, each with its own queued write.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + g].Memory[locvlx] = (byte)vl;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | locvlx, (unlocked ? 1 : 0), g);
                unlocked = true;
            }
        }//End InstAGMin_TextChanged()

        /// <summary>
        /// Writes and queues only when the stored byte differs from data. unlocked is set after any
        /// change, whether queued or not. There is no bounds check on isNo or loc.
        /// </summary>
        public void updateAndSendMemoryIfNeeded(int isNo,int loc, int data, bool mkUpd=true)
        {
            // A value equal to what memory already holds queues nothing and leaves unlocked
            // unchanged.
            if(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] == data) { return; }
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] = (byte)data;
            // With mkUpd false, only local memory changes; an upload later carries it to the
            // device.
            if (mkUpd)
            {
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | loc, (unlocked ? 1 : 0), isNo);
            }
            unlocked = true;
        }

        /// <summary>
        /// Quick setup assigns fixed roles: instance 0 dim up, instance 1 on/off, instance 2 dim
        /// down. With incCCT checked, the role codes change from 0/1/2 to 7/8/9.
        /// </summary>
        public void updateToQuickSetupDimmerDefault(bool mkUpd = true)
        {
            // These low-nibble codes are what changeEngagedDevice looks for: 0 or 7 in byte 19,
            // and 1 or 8 in byte 20.
            int turn_onv = (incCCT.Checked?0x07:0);//Turn On With External Control
            int dimU_onv = (incCCT.Checked?0x08:0x01);//UP Dimming
            int dimD_onv = (incCCT.Checked?0x09:0x02);//Down Dimming

            for (int g = 0; g < 3; g++) {
                // Byte 3 is derived from the working instance's byte 3 and written to all three
                // instances.
                int lv = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[3] | 0x06);
                updateAndSendMemoryIfNeeded(g, 3, lv, mkUpd);
                // Byte 44 is set to 48 on each instance.
                updateAndSendMemoryIfNeeded(g, 44, 48, mkUpd);
                // Bits 4 and 5 are cleared and bit 6 is set, so 0x3F becomes 0x4F.
                lv = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + workingInstance].Memory[50] & (0xff - 0x30)) | 0x40;//4 mode
                updateAndSendMemoryIfNeeded(g, 50, lv, mkUpd);
                // 25 units is 500 ms as shown in the short and repeat timer boxes.
                if (actDevice.Instances[g].PushButtonShortTimer != 25)
                {
                    actDevice.Instances[g].PushButtonShortTimer = 25;
                    if(mkUpd){ DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 1), (unlocked ? 1 : 0), g); }
                }
                if (actDevice.Instances[g].PushButtonRepeatTimer != 25)
                {
                    actDevice.Instances[g].PushButtonRepeatTimer = 25;
                    if (mkUpd) { DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (50000 | 3), (unlocked ? 1 : 0), g); }
                }
            }

            //Arc Level MIN Setting
            updateAndSendMemoryIfNeeded(0, 21, 10,mkUpd);//When Off
            updateAndSendMemoryIfNeeded(1, 21, 8,mkUpd);//When Min
            updateAndSendMemoryIfNeeded(2, 21, 10,mkUpd);//When Max
            // The values this block writes to bytes 18 and 19 are replaced by the second block
            // below. Any byte that changes in both blocks is queued twice.
            updateAndSendMemoryIfNeeded(1, 18, 0xf0 | turn_onv,mkUpd);
            updateAndSendMemoryIfNeeded(1, 19, 0xff,mkUpd);
            // OR with 0x0f keeps the high nibble, so 0x31 becomes 0x3F.
            updateAndSendMemoryIfNeeded(1, 20, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK+1].Memory[20] | 0x0f,mkUpd);
            // Offset 0x3f is 63, the last byte of the block upload.
            updateAndSendMemoryIfNeeded(1, 0x3f, 0xff, mkUpd);
            updateAndSendMemoryIfNeeded(0, 18, 0xf0 | dimU_onv,mkUpd);
            updateAndSendMemoryIfNeeded(0, 19, 0xff,mkUpd);
            // The high nibble is kept and the low nibble set to the role, so 0x35 with dim-up code
            // 1 gives 0x31.
            updateAndSendMemoryIfNeeded(0, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 0].Memory[20] & 0xf0) | dimU_onv,mkUpd);
            updateAndSendMemoryIfNeeded(0, 0x3f, 0xff,mkUpd);
            updateAndSendMemoryIfNeeded(2, 18, 0xf0 | dimD_onv,mkUpd);
            updateAndSendMemoryIfNeeded(2, 19, 0xff,mkUpd);
            updateAndSendMemoryIfNeeded(2, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 2].Memory[20] & 0xf0) | dimD_onv,mkUpd);
            updateAndSendMemoryIfNeeded(2, 0x3f, 0xff, mkUpd);

            // This second block holds the final values. Byte 18 becomes 0xff and byte 19 becomes
            // 0xf0 | role code. changeEngagedDevice reads the role back from byte 19 and byte 20.
            updateAndSendMemoryIfNeeded(1, 18, 0xff, mkUpd);
            // With incCCT checked this is 0xF7, whose low nibble 7 is an on/off mark.
            updateAndSendMemoryIfNeeded(1, 19, 0xf0 | turn_onv, mkUpd);
            // Instance 1 gets low nibble 0x0f in byte 20, so it never matches the dim-up detection
            // in changeEngagedDevice.
            updateAndSendMemoryIfNeeded(1, 20, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 1].Memory[20] | 0x0f, mkUpd);
            updateAndSendMemoryIfNeeded(1, 0x3f, 0xff, mkUpd);
            updateAndSendMemoryIfNeeded(0, 18, 0xff, mkUpd);
            // The dim-up code goes into both byte 19 and byte 20. The byte 20 nibble is the one
            // the dim-up scan reads.
            updateAndSendMemoryIfNeeded(0, 19, 0xf0 | dimU_onv, mkUpd);
            updateAndSendMemoryIfNeeded(0, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 0].Memory[20] & 0xf0) | dimU_onv, mkUpd);
            updateAndSendMemoryIfNeeded(0, 0x3f, 0xff, mkUpd);
            updateAndSendMemoryIfNeeded(2, 18, 0xff, mkUpd);
            updateAndSendMemoryIfNeeded(2, 19, 0xf0 | dimD_onv, mkUpd);
            updateAndSendMemoryIfNeeded(2, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 2].Memory[20] & 0xf0) | dimD_onv, mkUpd);
            updateAndSendMemoryIfNeeded(2, 0x3f, 0xff, mkUpd);

            // The LED planes of instance 1 are copied to instances 0 and 2 with bit 0 cleared. For
            // example, 0x03 becomes 0x02.
            int a=actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK+1].Memory[24];
            int b=actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 1].Memory[25];
            int c=actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + 1].Memory[26];

            // Bit 0 is the evtLED1 position, so instances 0 and 2 get that indicator set to None,
            // while their evtLED2 bit follows instance 1.
            updateAndSendMemoryIfNeeded(0, 24, (a & 0xfe),mkUpd);
            updateAndSendMemoryIfNeeded(0, 25, (b & 0xfe),mkUpd);
            updateAndSendMemoryIfNeeded(0, 26, (c & 0xfe),mkUpd);

            updateAndSendMemoryIfNeeded(2, 24, (a & 0xfe),mkUpd);
            updateAndSendMemoryIfNeeded(2, 25, (b & 0xfe),mkUpd);
            updateAndSendMemoryIfNeeded(2, 26, (c & 0xfe),mkUpd);
            // Refreshes the fields from the instance AccessInstanceNo shows.
            updateInstData(AccessInstanceNo);
        }//End updateToQuikSetupDimmerDefault()

        /// <summary>
        /// Shows or hides the CT fields and reapplies the quick-setup defaults with the matching
        /// role codes.
        /// </summary>
        private void incCCT_CheckedChanged(object sender, EventArgs e)
        {//Included CCT Control
            // Visibility follows the checkbox for the labels and the four CT boxes listed in
            // CCTControls.
            for (int g = 0; g < CCTControls.Length; g++) { CCTControls[g].Visible = incCCT.Checked; }
            // The defaults are sent with role codes 7 to 9 when checked and 0 to 2 when not.
            updateToQuickSetupDimmerDefault(true);
        }

        /// <summary>
        /// The listener is active only while the control has a parent.
        /// </summary>
        private void AG2CtrlDevice_AdvDimmer_MD1_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(DataChangeEventHandler), 0);
            }
            else
            {
                NotifierManager.addListener(new NotifierManager.SimpleParameterHandler(DataChangeEventHandler), 0);
            }
        }

        /// <summary>
        /// Rewrites the box from the stored value, so it shows what was actually kept: 510 ms shows
        /// as 500, and 4000 K shows as 250. stopHandleEvents keeps this rewrite from writing again.
        /// Values always come from AccessInstanceNo.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (actDevice == null) { return; }
            if (AccessInstanceNo < 0 || AccessInstanceNo >= actDevice.Instances.Count) { return; }
            // 48 bytes cover the highest offset read here, byte 40.
            if (
                AccessInstanceNo < 0 || AccessInstanceNo + AdvanceButtonOptions.INP_CTRL_BANK >= actDevice.Banks.Count ||
                actDevice.Banks[AccessInstanceNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory == null ||
                actDevice.Banks[AccessInstanceNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Count < 48
                ) { return; }

            // Muting events stops the TextChanged handlers from storing the redrawn text again.
            stopHandleEvents = true;
            // For example, a typed 510 was stored as 25 and is redrawn as 500.
            if (sender == shortT) { shortT.Text = (actDevice.Instances[AccessInstanceNo].PushButtonShortTimer * 20).ToString(); }
            if (sender == doubleT) { doubleT.Text = (actDevice.Instances[AccessInstanceNo].PushButtonDoubleTimer * 20).ToString(); }
            if (sender == repeatT) { repeatT.Text = (actDevice.Instances[AccessInstanceNo].PushButtonRepeatTimer * 20).ToString(); }
            if (sender == (InstAGMax)) { InstAGMax.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[33].ToString(); }
            if (sender == (InstAGCTArcTop)) { InstAGCTArcTop.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[35].ToString(); }
            // Steps typed as 300 were stored as 44 and read back as 44.
            if (sender == (InstAGSteps)) { InstAGSteps.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[32].ToString(); }
            if (sender == (InstAGCTArcBTM)) { InstAGCTArcBTM.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[36].ToString(); }
            if (sender == (InstAGMin)) { InstAGMin.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[34].ToString(); }
            // A typed 500 kept as is redraws as 1 * 256 + 244 = 500.
            if (sender == (InstAGCTTop)) { InstAGCTTop.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[38]*256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[37]).ToString(); }
            if (sender == (InstAGCTBTM)) { InstAGCTBTM.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[40]*256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + AccessInstanceNo].Memory[39]).ToString(); }

            stopHandleEvents = false;
        }

        /// <summary>
        /// Enter is handled like leaving the box. Handled stops the key from being processed
        /// further.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Enter does not move focus; the box is only redrawn from the stored value.
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container given to GroupBoxReorder. The notifier listener is
            // removed by ParentChanged or the finalizer, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The evtLED Tags "0" and "1" and the shared enable, disable and target handlers tie each
        /// control to its bit or byte.
        /// </summary>
        private void InitializeComponent()
        {
            this.indBlk2 = new Label();
            this.evtLED2 = new ComboBox();
            this.indBlk1 = new Label();
            this.evtLED1 = new ComboBox();
            this.InstAG2ByteTarget = new ComboBox();
            this.lbDMTG = new Label();
            this.btnUPL = new Button();
            this.btnDWN = new Button();
            this.gbp2_5 = new GroupBox();
            this.comboBox2 = new ComboBox();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.smpTarget = new ComboBox();
            this.lb5DMTG = new Label();
            this.incCCT = new AGCheckBox();
            this.gbp2_4 = new GroupBox();
            this.lbSHTMER = new Label();
            this.label3 = new Label();
            this.shortT = new TextBox();
            this.label5 = new Label();
            this.label59 = new Label();
            this.repeatT = new TextBox();
            this.label58 = new Label();
            this.lbDBTMER = new Label();
            this.stuckT = new TextBox();
            this.lbSTTMER = new Label();
            this.doubleT = new TextBox();
            this.lbRPTMER = new Label();
            this.lbMDPBTN = new Panel();
            this.gbp2_7b = new GroupBox();
            this.InstAGSteps = new TextBox();
            this.label44 = new Label();
            this.InstAGCTArcBTM = new TextBox();
            this.InstAGCTBTM = new TextBox();
            this.InstAGCTTop = new TextBox();
            this.InstAGCTArcTop = new TextBox();
            this.label43 = new Label();
            this.label36 = new Label();
            this.InstAGMin = new TextBox();
            this.InstAGMax = new TextBox();
            this.label35 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.doDisable1 = new AGCheckBox();
            this.doEnable1 = new AGCheckBox();
            this.doEnable2 = new AGCheckBox();
            this.doDisable2 = new AGCheckBox();
            this.lbIndiCT = new Label();
            this.label45 = new Label();
            this.panel7 = new Panel();
            this.btnRST = new Button();
            this.gbp2_5.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.lbMDPBTN.SuspendLayout();
            this.gbp2_7b.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // indBlk2
            // 
            this.indBlk2.BackColor = SystemColors.Info;
            this.indBlk2.BorderStyle = BorderStyle.Fixed3D;
            this.indBlk2.Location = new Point(306, 212);
            this.indBlk2.Name = "indBlk2";
            this.indBlk2.Size = new Size(27, 22);
            this.indBlk2.TabIndex = 118;
            this.indBlk2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // evtLED2
            // 
            this.evtLED2.BackColor = Color.LightCyan;
            this.evtLED2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.evtLED2.FlatStyle = FlatStyle.Popup;
            this.evtLED2.FormattingEnabled = true;
            this.evtLED2.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            this.evtLED2.Location = new Point(255, 237);
            this.evtLED2.Name = "evtLED2";
            this.evtLED2.Size = new Size(78, 24);
            this.evtLED2.TabIndex = 60;
            this.evtLED2.Tag = "1";
            this.evtLED2.SelectedIndexChanged += new EventHandler(this.evtLED1_SelectedIndexChanged);
            // 
            // indBlk1
            // 
            this.indBlk1.BackColor = SystemColors.Info;
            this.indBlk1.BorderStyle = BorderStyle.Fixed3D;
            this.indBlk1.Location = new Point(306, 266);
            this.indBlk1.Name = "indBlk1";
            this.indBlk1.Size = new Size(27, 22);
            this.indBlk1.TabIndex = 117;
            this.indBlk1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // evtLED1
            // 
            this.evtLED1.BackColor = Color.LightCyan;
            this.evtLED1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.evtLED1.FlatStyle = FlatStyle.Popup;
            this.evtLED1.FormattingEnabled = true;
            this.evtLED1.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            this.evtLED1.Location = new Point(255, 291);
            this.evtLED1.Name = "evtLED1";
            this.evtLED1.Size = new Size(78, 24);
            this.evtLED1.TabIndex = 70;
            this.evtLED1.Tag = "0";
            this.evtLED1.SelectedIndexChanged += new EventHandler(this.evtLED1_SelectedIndexChanged);
            // 
            // InstAG2ByteTarget
            // 
            this.InstAG2ByteTarget.BackColor = Color.LightCyan;
            this.InstAG2ByteTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2ByteTarget.FlatStyle = FlatStyle.Popup;
            this.InstAG2ByteTarget.FormattingEnabled = true;
            this.InstAG2ByteTarget.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            this.InstAG2ByteTarget.Location = new Point(146, 25);
            this.InstAG2ByteTarget.Name = "InstAG2ByteTarget";
            this.InstAG2ByteTarget.Size = new Size(259, 24);
            this.InstAG2ByteTarget.TabIndex = 10;
            this.InstAG2ByteTarget.SelectedIndexChanged += new EventHandler(this.InstAG2ByteTarget_SelectedIndexChanged);
            // 
            // lbDMTG
            // 
            this.lbDMTG.Location = new Point(10, 28);
            this.lbDMTG.Name = "lbDMTG";
            this.lbDMTG.Size = new Size(130, 16);
            this.lbDMTG.TabIndex = 9;
            this.lbDMTG.Text = "Dimming target:";
            this.lbDMTG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = FlatStyle.Flat;
            this.btnUPL.Location = new Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new Size(110, 32);
            this.btnUPL.TabIndex = 48;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new EventHandler(this.button5_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = FlatStyle.Flat;
            this.btnDWN.Location = new Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new Size(110, 32);
            this.btnDWN.TabIndex = 47;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new EventHandler(this.button8_Click);
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.comboBox2);
            this.gbp2_5.Controls.Add(this.label2);
            this.gbp2_5.Controls.Add(this.comboBox1);
            this.gbp2_5.Controls.Add(this.label1);
            this.gbp2_5.Controls.Add(this.InstAG2ByteTarget);
            this.gbp2_5.Controls.Add(this.smpTarget);
            this.gbp2_5.Controls.Add(this.lb5DMTG);
            this.gbp2_5.Controls.Add(this.incCCT);
            this.gbp2_5.Controls.Add(this.lbDMTG);
            this.gbp2_5.Location = new Point(10, 117);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new Size(484, 178);
            this.gbp2_5.TabIndex = 3;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Control Target";
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = Color.LightCyan;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = FlatStyle.Popup;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            this.comboBox2.Location = new Point(146, 115);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(259, 24);
            this.comboBox2.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Location = new Point(25, 117);
            this.label2.Name = "label2";
            this.label2.Size = new Size(117, 16);
            this.label2.TabIndex = 304;
            this.label2.Text = "Dim Down Button:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = Color.LightCyan;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = FlatStyle.Popup;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            this.comboBox1.Location = new Point(146, 85);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(259, 24);
            this.comboBox1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Location = new Point(25, 87);
            this.label1.Name = "label1";
            this.label1.Size = new Size(117, 16);
            this.label1.TabIndex = 302;
            this.label1.Text = "Dim Up Button:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // smpTarget
            // 
            this.smpTarget.BackColor = Color.LightCyan;
            this.smpTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.smpTarget.FlatStyle = FlatStyle.Popup;
            this.smpTarget.FormattingEnabled = true;
            this.smpTarget.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            this.smpTarget.Location = new Point(146, 55);
            this.smpTarget.Name = "smpTarget";
            this.smpTarget.Size = new Size(259, 24);
            this.smpTarget.TabIndex = 20;
            this.smpTarget.SelectedIndexChanged += new EventHandler(this.InstAG2ByteTarget_SelectedIndexChanged);
            // 
            // lb5DMTG
            // 
            this.lb5DMTG.Location = new Point(25, 57);
            this.lb5DMTG.Name = "lb5DMTG";
            this.lb5DMTG.Size = new Size(117, 16);
            this.lb5DMTG.TabIndex = 11;
            this.lb5DMTG.Text = "On/Off Button:";
            this.lb5DMTG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // incCCT
            // 
            this.incCCT.EditableColor = Color.LightCyan;
            this.incCCT.FocusedColor = Color.Transparent;
            this.incCCT.FocusedRingColor = Color.DarkOrange;
            this.incCCT.LeftAlight = true;
            this.incCCT.Location = new Point(146, 145);
            this.incCCT.Name = "incCCT";
            this.incCCT.ReadOnly = false;
            this.incCCT.Size = new Size(234, 20);
            this.incCCT.TabIndex = 50;
            this.incCCT.Text = "Include CCT Control";
            this.incCCT.TickColor = SystemColors.ControlText;
            this.incCCT.UseVisualStyleBackColor = true;
            this.incCCT.CheckedChanged += new EventHandler(this.incCCT_CheckedChanged);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.lbSHTMER);
            this.gbp2_4.Controls.Add(this.label3);
            this.gbp2_4.Controls.Add(this.shortT);
            this.gbp2_4.Controls.Add(this.label5);
            this.gbp2_4.Controls.Add(this.label59);
            this.gbp2_4.Controls.Add(this.repeatT);
            this.gbp2_4.Controls.Add(this.label58);
            this.gbp2_4.Controls.Add(this.lbDBTMER);
            this.gbp2_4.Controls.Add(this.stuckT);
            this.gbp2_4.Controls.Add(this.lbSTTMER);
            this.gbp2_4.Controls.Add(this.doubleT);
            this.gbp2_4.Controls.Add(this.lbRPTMER);
            this.gbp2_4.Location = new Point(10, 11);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.RightToLeft = RightToLeft.No;
            this.gbp2_4.Size = new Size(484, 90);
            this.gbp2_4.TabIndex = 1;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Button Action Timing Parameters (DALI Events)";
            // 
            // lbSHTMER
            // 
            this.lbSHTMER.Location = new Point(9, 28);
            this.lbSHTMER.Name = "lbSHTMER";
            this.lbSHTMER.Size = new Size(104, 16);
            this.lbSHTMER.TabIndex = 68;
            this.lbSHTMER.Text = "Short Timer:";
            this.lbSHTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new Point(416, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 16);
            this.label3.TabIndex = 73;
            this.label3.Text = "mS";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // shortT
            // 
            this.shortT.BackColor = Color.LightCyan;
            this.shortT.BorderStyle = BorderStyle.FixedSingle;
            this.shortT.Location = new Point(119, 26);
            this.shortT.Name = "shortT";
            this.shortT.Size = new Size(63, 23);
            this.shortT.TabIndex = 108;
            this.shortT.TextChanged += new EventHandler(this.shortT_TextChanged);
            this.shortT.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.shortT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label5
            // 
            this.label5.Location = new Point(416, 58);
            this.label5.Name = "label5";
            this.label5.Size = new Size(30, 16);
            this.label5.TabIndex = 79;
            this.label5.Text = "S";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            this.label59.Location = new Point(188, 28);
            this.label59.Name = "label59";
            this.label59.Size = new Size(30, 16);
            this.label59.TabIndex = 70;
            this.label59.Text = "mS";
            this.label59.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // repeatT
            // 
            this.repeatT.BackColor = Color.LightCyan;
            this.repeatT.BorderStyle = BorderStyle.FixedSingle;
            this.repeatT.Location = new Point(119, 56);
            this.repeatT.Name = "repeatT";
            this.repeatT.Size = new Size(63, 23);
            this.repeatT.TabIndex = 110;
            this.repeatT.TextChanged += new EventHandler(this.repeatT_TextChanged);
            this.repeatT.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.repeatT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label58
            // 
            this.label58.Location = new Point(188, 58);
            this.label58.Name = "label58";
            this.label58.Size = new Size(30, 16);
            this.label58.TabIndex = 76;
            this.label58.Text = "mS";
            this.label58.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbDBTMER
            // 
            this.lbDBTMER.Location = new Point(237, 28);
            this.lbDBTMER.Name = "lbDBTMER";
            this.lbDBTMER.Size = new Size(104, 16);
            this.lbDBTMER.TabIndex = 71;
            this.lbDBTMER.Text = "Double Timer:";
            this.lbDBTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // stuckT
            // 
            this.stuckT.BackColor = Color.LightCyan;
            this.stuckT.BorderStyle = BorderStyle.FixedSingle;
            this.stuckT.Location = new Point(347, 56);
            this.stuckT.Name = "stuckT";
            this.stuckT.Size = new Size(63, 23);
            this.stuckT.TabIndex = 111;
            this.stuckT.TextChanged += new EventHandler(this.stuckT_TextChanged);
            // 
            // lbSTTMER
            // 
            this.lbSTTMER.Location = new Point(237, 58);
            this.lbSTTMER.Name = "lbSTTMER";
            this.lbSTTMER.Size = new Size(104, 16);
            this.lbSTTMER.TabIndex = 77;
            this.lbSTTMER.Text = "Stuck Timer:";
            this.lbSTTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // doubleT
            // 
            this.doubleT.BackColor = Color.LightCyan;
            this.doubleT.BorderStyle = BorderStyle.FixedSingle;
            this.doubleT.Location = new Point(347, 26);
            this.doubleT.Name = "doubleT";
            this.doubleT.Size = new Size(63, 23);
            this.doubleT.TabIndex = 109;
            this.doubleT.TextChanged += new EventHandler(this.doubleT_TextChanged);
            this.doubleT.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.doubleT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbRPTMER
            // 
            this.lbRPTMER.Location = new Point(9, 58);
            this.lbRPTMER.Name = "lbRPTMER";
            this.lbRPTMER.Size = new Size(104, 16);
            this.lbRPTMER.TabIndex = 74;
            this.lbRPTMER.Text = "Repeat Timer:";
            this.lbRPTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMDPBTN
            // 
            this.lbMDPBTN.AutoScroll = true;
            this.lbMDPBTN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lbMDPBTN.Controls.Add(this.gbp2_7b);
            this.lbMDPBTN.Controls.Add(this.gbp2_4);
            this.lbMDPBTN.Controls.Add(this.gbp2_5);
            this.lbMDPBTN.Dock = DockStyle.Fill;
            this.lbMDPBTN.Location = new Point(0, 0);
            this.lbMDPBTN.Name = "lbMDPBTN";
            this.lbMDPBTN.Size = new Size(1029, 391);
            this.lbMDPBTN.TabIndex = 77;
            // 
            // gbp2_7b
            // 
            this.gbp2_7b.Controls.Add(this.InstAGSteps);
            this.gbp2_7b.Controls.Add(this.label44);
            this.gbp2_7b.Controls.Add(this.InstAGCTArcBTM);
            this.gbp2_7b.Controls.Add(this.InstAGCTBTM);
            this.gbp2_7b.Controls.Add(this.InstAGCTTop);
            this.gbp2_7b.Controls.Add(this.InstAGCTArcTop);
            this.gbp2_7b.Controls.Add(this.label43);
            this.gbp2_7b.Controls.Add(this.label36);
            this.gbp2_7b.Controls.Add(this.evtLED1);
            this.gbp2_7b.Controls.Add(this.indBlk1);
            this.gbp2_7b.Controls.Add(this.InstAGMin);
            this.gbp2_7b.Controls.Add(this.indBlk2);
            this.gbp2_7b.Controls.Add(this.InstAGMax);
            this.gbp2_7b.Controls.Add(this.evtLED2);
            this.gbp2_7b.Controls.Add(this.label35);
            this.gbp2_7b.Controls.Add(this.label37);
            this.gbp2_7b.Controls.Add(this.label38);
            this.gbp2_7b.Controls.Add(this.label40);
            this.gbp2_7b.Controls.Add(this.label41);
            this.gbp2_7b.Controls.Add(this.label42);
            this.gbp2_7b.Controls.Add(this.doDisable1);
            this.gbp2_7b.Controls.Add(this.doEnable1);
            this.gbp2_7b.Controls.Add(this.doEnable2);
            this.gbp2_7b.Controls.Add(this.doDisable2);
            this.gbp2_7b.Controls.Add(this.lbIndiCT);
            this.gbp2_7b.Controls.Add(this.label45);
            this.gbp2_7b.Location = new Point(500, 11);
            this.gbp2_7b.Name = "gbp2_7b";
            this.gbp2_7b.Size = new Size(484, 334);
            this.gbp2_7b.TabIndex = 75;
            this.gbp2_7b.TabStop = false;
            this.gbp2_7b.Text = "Control Action Pool";
            // 
            // InstAGSteps
            // 
            this.InstAGSteps.BackColor = Color.LightCyan;
            this.InstAGSteps.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGSteps.Location = new Point(138, 108);
            this.InstAGSteps.Name = "InstAGSteps";
            this.InstAGSteps.Size = new Size(63, 23);
            this.InstAGSteps.TabIndex = 30;
            this.InstAGSteps.TextChanged += new EventHandler(this.InstAGSteps_TextChanged);
            this.InstAGSteps.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGSteps.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label44
            // 
            this.label44.Location = new Point(7, 112);
            this.label44.Name = "label44";
            this.label44.Size = new Size(127, 16);
            this.label44.TabIndex = 96;
            this.label44.Text = "UpDown Steps:";
            this.label44.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAGCTArcBTM
            // 
            this.InstAGCTArcBTM.BackColor = Color.LightCyan;
            this.InstAGCTArcBTM.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGCTArcBTM.Location = new Point(138, 148);
            this.InstAGCTArcBTM.Name = "InstAGCTArcBTM";
            this.InstAGCTArcBTM.Size = new Size(63, 23);
            this.InstAGCTArcBTM.TabIndex = 40;
            this.InstAGCTArcBTM.TextChanged += new EventHandler(this.InstAGCTArcBTM_TextChanged);
            this.InstAGCTArcBTM.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGCTArcBTM.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTBTM
            // 
            this.InstAGCTBTM.BackColor = Color.LightCyan;
            this.InstAGCTBTM.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGCTBTM.Location = new Point(252, 148);
            this.InstAGCTBTM.Name = "InstAGCTBTM";
            this.InstAGCTBTM.Size = new Size(63, 23);
            this.InstAGCTBTM.TabIndex = 41;
            this.InstAGCTBTM.TextChanged += new EventHandler(this.InstAGCTBTM_TextChanged);
            this.InstAGCTBTM.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGCTBTM.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTTop
            // 
            this.InstAGCTTop.BackColor = Color.LightCyan;
            this.InstAGCTTop.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGCTTop.Location = new Point(252, 68);
            this.InstAGCTTop.Name = "InstAGCTTop";
            this.InstAGCTTop.Size = new Size(63, 23);
            this.InstAGCTTop.TabIndex = 21;
            this.InstAGCTTop.TextChanged += new EventHandler(this.InstAGCTTop_TextChanged);
            this.InstAGCTTop.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGCTTop.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTArcTop
            // 
            this.InstAGCTArcTop.BackColor = Color.LightCyan;
            this.InstAGCTArcTop.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGCTArcTop.Location = new Point(138, 68);
            this.InstAGCTArcTop.Name = "InstAGCTArcTop";
            this.InstAGCTArcTop.Size = new Size(63, 23);
            this.InstAGCTArcTop.TabIndex = 20;
            this.InstAGCTArcTop.TextChanged += new EventHandler(this.InstAGCTArcTop_TextChanged);
            this.InstAGCTArcTop.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGCTArcTop.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label43
            // 
            this.label43.BorderStyle = BorderStyle.FixedSingle;
            this.label43.Location = new Point(203, 290);
            this.label43.Margin = new Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new Size(45, 20);
            this.label43.TabIndex = 91;
            this.label43.Text = "Off";
            this.label43.TextAlign = ContentAlignment.TopCenter;
            // 
            // label36
            // 
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Location = new Point(203, 28);
            this.label36.Margin = new Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(45, 245);
            this.label36.TabIndex = 90;
            this.label36.Text = "Level";
            this.label36.TextAlign = ContentAlignment.TopCenter;
            // 
            // InstAGMin
            // 
            this.InstAGMin.BackColor = Color.LightCyan;
            this.InstAGMin.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGMin.Location = new Point(138, 250);
            this.InstAGMin.Name = "InstAGMin";
            this.InstAGMin.Size = new Size(63, 23);
            this.InstAGMin.TabIndex = 50;
            this.InstAGMin.TextChanged += new EventHandler(this.InstAGMin_TextChanged);
            this.InstAGMin.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGMin.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGMax
            // 
            this.InstAGMax.BackColor = Color.LightCyan;
            this.InstAGMax.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGMax.Location = new Point(138, 28);
            this.InstAGMax.Name = "InstAGMax";
            this.InstAGMax.Size = new Size(63, 23);
            this.InstAGMax.TabIndex = 10;
            this.InstAGMax.TextChanged += new EventHandler(this.InstAGMax_TextChanged);
            this.InstAGMax.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGMax.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label35
            // 
            this.label35.Location = new Point(7, 70);
            this.label35.Name = "label35";
            this.label35.Size = new Size(127, 16);
            this.label35.TabIndex = 77;
            this.label35.Text = "Top Arc Level:";
            this.label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Location = new Point(7, 150);
            this.label37.Name = "label37";
            this.label37.Size = new Size(127, 16);
            this.label37.TabIndex = 56;
            this.label37.Text = "Bottom Arc Level:";
            this.label37.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Location = new Point(252, 129);
            this.label38.Name = "label38";
            this.label38.Size = new Size(127, 16);
            this.label38.TabIndex = 55;
            this.label38.Text = "CCT";
            this.label38.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Location = new Point(7, 252);
            this.label40.Name = "label40";
            this.label40.Size = new Size(127, 16);
            this.label40.TabIndex = 54;
            this.label40.Text = "Min Arc Level:";
            this.label40.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.Location = new Point(252, 49);
            this.label41.Name = "label41";
            this.label41.Size = new Size(127, 16);
            this.label41.TabIndex = 53;
            this.label41.Text = "CCT";
            this.label41.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.Location = new Point(7, 32);
            this.label42.Name = "label42";
            this.label42.Size = new Size(127, 16);
            this.label42.TabIndex = 52;
            this.label42.Text = "Max Arc Level:";
            this.label42.TextAlign = ContentAlignment.MiddleRight;
            // 
            // doDisable1
            // 
            this.doDisable1.EditableColor = Color.LightCyan;
            this.doDisable1.FocusedColor = Color.Transparent;
            this.doDisable1.FocusedRingColor = Color.DarkOrange;
            this.doDisable1.LeftAlight = true;
            this.doDisable1.Location = new Point(370, 293);
            this.doDisable1.Name = "doDisable1";
            this.doDisable1.ReadOnly = false;
            this.doDisable1.Size = new Size(95, 20);
            this.doDisable1.TabIndex = 83;
            this.doDisable1.Text = "Do Disable";
            this.doDisable1.TickColor = SystemColors.ControlText;
            this.doDisable1.UseVisualStyleBackColor = true;
            this.doDisable1.CheckedChanged += new EventHandler(this.doDisable1_CheckedChanged);
            // 
            // doEnable1
            // 
            this.doEnable1.EditableColor = Color.LightCyan;
            this.doEnable1.FocusedColor = Color.Transparent;
            this.doEnable1.FocusedRingColor = Color.DarkOrange;
            this.doEnable1.LeftAlight = true;
            this.doEnable1.Location = new Point(370, 267);
            this.doEnable1.Name = "doEnable1";
            this.doEnable1.ReadOnly = false;
            this.doEnable1.Size = new Size(95, 20);
            this.doEnable1.TabIndex = 82;
            this.doEnable1.Text = "Do Enable";
            this.doEnable1.TickColor = SystemColors.ControlText;
            this.doEnable1.UseVisualStyleBackColor = true;
            this.doEnable1.CheckedChanged += new EventHandler(this.doEnable1_CheckedChanged);
            // 
            // doEnable2
            // 
            this.doEnable2.EditableColor = Color.LightCyan;
            this.doEnable2.FocusedColor = Color.Transparent;
            this.doEnable2.FocusedRingColor = Color.DarkOrange;
            this.doEnable2.LeftAlight = true;
            this.doEnable2.Location = new Point(370, 201);
            this.doEnable2.Name = "doEnable2";
            this.doEnable2.ReadOnly = false;
            this.doEnable2.Size = new Size(95, 20);
            this.doEnable2.TabIndex = 80;
            this.doEnable2.Text = "Do Enable";
            this.doEnable2.TickColor = SystemColors.ControlText;
            this.doEnable2.UseVisualStyleBackColor = true;
            this.doEnable2.CheckedChanged += new EventHandler(this.doEnable1_CheckedChanged);
            // 
            // doDisable2
            // 
            this.doDisable2.EditableColor = Color.LightCyan;
            this.doDisable2.FocusedColor = Color.Transparent;
            this.doDisable2.FocusedRingColor = Color.DarkOrange;
            this.doDisable2.LeftAlight = true;
            this.doDisable2.Location = new Point(370, 227);
            this.doDisable2.Name = "doDisable2";
            this.doDisable2.ReadOnly = false;
            this.doDisable2.Size = new Size(95, 20);
            this.doDisable2.TabIndex = 81;
            this.doDisable2.Text = "Do Disable";
            this.doDisable2.TickColor = SystemColors.ControlText;
            this.doDisable2.UseVisualStyleBackColor = true;
            this.doDisable2.CheckedChanged += new EventHandler(this.doDisable1_CheckedChanged);
            // 
            // lbIndiCT
            // 
            this.lbIndiCT.BorderStyle = BorderStyle.FixedSingle;
            this.lbIndiCT.Location = new Point(252, 186);
            this.lbIndiCT.Margin = new Padding(2, 0, 2, 0);
            this.lbIndiCT.Name = "lbIndiCT";
            this.lbIndiCT.Size = new Size(86, 132);
            this.lbIndiCT.TabIndex = 116;
            this.lbIndiCT.Text = "Indicator";
            this.lbIndiCT.TextAlign = ContentAlignment.TopCenter;
            // 
            // label45
            // 
            this.label45.BorderStyle = BorderStyle.FixedSingle;
            this.label45.Location = new Point(363, 163);
            this.label45.Margin = new Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new Size(109, 155);
            this.label45.TabIndex = 105;
            this.label45.Text = "Inter-Input Action";
            this.label45.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnRST);
            this.panel7.Controls.Add(this.btnDWN);
            this.panel7.Controls.Add(this.btnUPL);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 391);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(1029, 42);
            this.panel7.TabIndex = 78;
            // 
            // btnRST
            // 
            this.btnRST.FlatStyle = FlatStyle.Flat;
            this.btnRST.Location = new Point(242, 6);
            this.btnRST.Name = "btnRST";
            this.btnRST.Size = new Size(110, 32);
            this.btnRST.TabIndex = 77;
            this.btnRST.Text = "Restart";
            this.btnRST.UseVisualStyleBackColor = true;
            this.btnRST.Click += new EventHandler(this.button4_Click);
            // 
            // AG2CtrlDevice_AdvDimmer_MD1
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.lbMDPBTN);
            this.Controls.Add(this.panel7);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlDevice_AdvDimmer_MD1";
            this.Size = new Size(1029, 433);
            this.ParentChanged += new EventHandler(this.AG2CtrlDevice_AdvDimmer_MD1_ParentChanged);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.lbMDPBTN.ResumeLayout(false);
            this.gbp2_7b.ResumeLayout(false);
            this.gbp2_7b.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }//End Class
}//End Namespace
