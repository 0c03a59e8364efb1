/*
 * Edits the advanced button settings of one input instance, kept as bytes in the owning DALI input
 * device's memory bank at index INP_CTRL_BANK plus the instance number. The constructor lays out
 * the form, works out group box heights for each feedback variant, and builds the 16 group and 64
 * unit checkboxes and the target lists. changeEngagedDevice binds the gateway, device and
 * instance, shows the controls for the chosen feedback type, pads the bank, reloads the data and
 * fixes the high nibble of byte 3. The checkbox handlers then flip bits in bank bytes 48–49 and
 * 51–58 and queue a backend update. While stopHandleEvents is set, the handlers ignore changes
 * made by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvDimmer_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Text table read by key: msgK01–msgK04 are prefixes for numbered combo items (for example
        /// "Group #3"), and msgK05–msgK07 are the first three target entries. A missing key makes
        /// the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            {"msgK01","Group #"},
            {"msgK02","Instance #"},
            {"msgK03","Device #"},
            {"msgK04","Luminaire #"},
            {"msgK05","To All" },
            {"msgK06","To Unaddressed" },
            {"msgK07","To Event" },
            {"msgK08","Level: %0% (%1%/254)" },
            {"msgK09","0xff, immediately apply" },
            {"msgK10","Turn On" },
            {"msgK11","Turn Off" },
            {"msgK12","Dim Up" },
            {"msgK13","Dim Down" },
            {"msgK14","Step Up" },
            {"msgK15","Step Down" },
            {"msgK16","Power Step Up" },
            {"msgK17","Power Step Down" },
            {"msgK18","Goto Scene #" },
            {"msgK19","Wamer CT" },
            {"msgK20","Cooler CT" },
            {"msgK21","X Coordiate Up" },
            {"msgK22","X Coordiate Down" },
            {"msgK23","Y Coordiate Up" },
            {"msgK24","Y Coordiate Down" },
            {"msgK25","Call Warmest CT" },
            {"msgK26","Call Coolest CT" },
            {"msgK27","NONE" },
            {"msgK28","Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
            {"msgK29","Upload advance parameters" },
            {"msgK30","ALL INSTANCES. Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
        };
        /// <summary>
        /// Eight colour names loaded into the indicator combos for colour feedback, so each name's
        /// position is its item index.
        /// </summary>
        private String[] ColorTxts = new string[] { "None",
            "Blue",
            "Green",
            "Cyan",
            "Red",
            "Magenta",
            "Yellow",
            "White"};
        /// <summary>
        /// Eight brightness steps, 0–7, loaded into the indicator combos in place of colours for
        /// mono feedback.
        /// </summary>
        private String[] BrightTxts = new string[] { "0" ,
            "1" ,
            "2" ,
            "3" ,
            "4" ,
            "5" ,
            "6" ,
            "7" , };
        /// <summary>
        /// Replaced by the caller's value in changeEngagedDevice, which then picks the visible
        /// feedback controls and the height of gbp2_3.
        /// </summary>
        private AdvanceButtonOptions.FeedbackTypes FeedbackType= AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;

        /// <summary>
        /// Group boxes laid out by reorder in advanced setup; Sim1List is the shorter set used when
        /// rbAdvSetup is not checked.
        /// </summary>
        private GroupBox[] AdvAList;
        private GroupBox[] Sim1List;
        /// <summary>
        /// Combos and colour labels for the two indicator events; the combos are refilled with
        /// colours or brightness steps by feedback type.
        /// </summary>
        private ComboBox[] IndicatorArray;
        private Label[] IndicatorColors;
        /// <summary>
        /// Device that owns the bank being edited; while it is null, both checkbox handlers do
        /// nothing.
        /// </summary>
        private mivanor.jalrevo.dali.objs.DALI103Inputs actDevice;
        private mivanor.jalrevo.dali.MivanorGateway gateway;
        /// <summary>
        /// Channel for which the target lists were last built, so they are rebuilt only when the
        /// device moves to another channel.
        /// </summary>
        private mivanor.jalrevo.dali.DALIChannelControl tpChnl;
        /// <summary>
        /// Instance sequence number, capped at 200, used to pick the bank at INP_CTRL_BANK +
        /// InstNo.
        /// </summary>
        private int InstNo = 0;

        /// <summary>
        /// Created in the constructor; each box's Tag holds its index, and the handlers turn that
        /// index into a bank byte and bit.
        /// </summary>
        private AGCheckBox[] GPCBox = new AGCheckBox[16];
        private AGCheckBox[] MMBsCBox = new AGCheckBox[64];

        private GroupBoxReorder reorder;

        /// <summary>
        /// Set while code fills or changes controls, so the CheckedChanged handlers skip writing to
        /// the bank.
        /// </summary>
        private bool stopHandleEvents = false;

        /// <summary>
        /// Given length 8 here, but the constructor replaces these with two-element arrays for the
        /// two smart-engine events.
        /// </summary>
        private CheckBox[] smengEnables = new CheckBox[8];
        private CheckBox[] smengDisables = new CheckBox[8];
        private ComboBox[] smengLEDs = new ComboBox[8];

        private List<Control> FBCmps = new List<Control>();

        /// <summary>
        /// FKAlls lists every feedback-related control; the other arrays are the subsets shown per
        /// feedback type, and a control is visible exactly when its subset contains it.
        /// </summary>
        private Control[] FKAlls;
        private Control[] FKColors;
        private Control[] FKMono;
        private Control[] FKNone;
        private Control[] FKIRS;
        private Control[] INTACT;

        /// <summary>
        /// Heights of gbp2_3 measured in the constructor: Line3 is the full designer height, and
        /// each lower number cuts the box off one row higher.
        /// </summary>
        private int smEnLine3Height;
        private int smEnLine2Height;
        private int smEnLine1Height;
        private int smEnLine0Height;
        private int indIRCHeight;

        /// <summary>
        /// Reset to false per engaged instance; the first queued write passes 0 and later ones pass
        /// 1.
        /// </summary>
        private bool unlocked = false;

        private System.ComponentModel.IContainer components;
        private ComboBox InstAG2ByteTarget;
        private Label lbDMTG;
        private GroupBox gbp2_8;
        private AGCheckBox track2BForce;
        private AGCheckBox InstAGEffUNADDR;
        private AGCheckBox InstAGEffALL;
        private GroupBox gbp2_8d;
        private GroupBox gbp2_8c;
        private AGCheckBox track2BDim;
        private ComboBox InstAGDefault;
        private AGCheckBox track2BAddr;
        private Label lbUMDEFS;
        private AGCheckBox InstStop3bEvent;
        private Button btnUPL;
        private Button btnDWN;
        private GroupBox gbp2_5;
        private ComboBox IUDeviceNo;
        private ComboBox IUInst;
        private AGCheckBox trackResendDisable;
        private AGCheckBox trackResendEnable;
        private AGCheckBox track3BEnable;
        private AGCheckBox trackSendEvent;
        private Label lbIIUCTRL;
        private GroupBox gbp2_8b;
        private GroupBox gbp2_8a;
        private AGCheckBox doDisable2;
        private AGCheckBox doEnable2;
        private AGCheckBox doDisable1;
        private AGCheckBox doEnable1;
        private Label lbEVTID;
        private ComboBox MADevice;
        private ComboBox MAInst;
        private AGCheckBox track3BDisable;
        private Label lbINSTN;
        private Button btnCLN;
        private GroupBox gbp2_3;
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
        private Button btnUPALL;
        private ComboBox evtLED2;
        private ComboBox evtLED1;
        private ComboBox InstAGIndicator;
        private Label lbINDMD;
        private Label indBlk2;
        private Label indBlk1;
        private ComboBox adjBlueLv;
        private ComboBox adjGreenLv;
        private ComboBox adjRedLv;
        private Label lbINDRGB;
        private AGCheckBox InstAGSmartEngine;
        private GroupBox gbp2_7;
        private Label lbIndiCT;
        private TextBox InstAGSteps;
        private Label lbUDStps;
        private TextBox InstAGCTArcBTM;
        private TextBox InstAGCTBTM;
        private TextBox InstAGCTTop;
        private TextBox InstAGCTArcTop;
        private Label lBOFF;
        private Label label36;
        private TextBox InstAGMin;
        private TextBox InstAGMax;
        private Label lbTpArLv;
        private Label lbBNALv;
        private Label lbCCT2;
        private Label lbMNALv;
        private Label lbCCT1;
        private Label lbMxALV;
        private Label lbIIACT;
        private GroupBox gbp2_6b;
        private ComboBox actionLongStop1;
        private ComboBox actionLong1;
        private ComboBox actionLongStart1;
        private Label lbLSACT;
        private ComboBox actionDouble1;
        private Label lbLPACT;
        private ComboBox actionClick1;
        private ComboBox actionRelease1;
        private ComboBox actionPress1;
        private Label lbCKACT;
        private Label lbRACT;
        private Label lbLRACT;
        private Label lbPACT;
        private Label lbDCACT;
        private GroupBox gbp2_1;
        private AGRadioButton rbAdvSetup;
        private AGRadioButton rbQEZSetup;
        private GroupBox gbp2_3c;
        private AGCheckBox incCCT;
        private ComboBox smpTarget;
        private Label lb5DMTG;
        private AGCheckBox actPressed;
        private Button btnIRRead;
        private TextBox txtIRCodeC;
        private TextBox txtIRCodeS;
        private Label lbRIRC;
        private ComboBox simActType;
        private Label lbBtnAction;
        private Button btnIRSync;
        private Label lbpLevl;
        private TextBox btnSThs;

        public AG2CtrlInst_AdvDimmer_BTN_MD1()
        {
            InitializeComponent();
            changeLanguageTextAtPost();

            lbINDRGB.Visible = true;
            adjRedLv.Visible = true;
            adjGreenLv.Visible = true;
            adjBlueLv.Visible = true;

            // These distances must be taken before lbRIRC moves below. For example, if lbRIRC.Top
            // is 200 and InstAGSmartEngine.Top is 120, deltax is 80, and smEnLine0Height ends the
            // box 80 pixels earlier, just above the smart-engine row.
            int deltax = lbRIRC.Top - InstAGSmartEngine.Top;
            int deltax1 = lbRIRC.Top - lbINDMD.Top;
            int deltax2 = lbRIRC.Top - lbINDRGB.Top;

            // The IR-code row is moved onto the indicator-mode row because FKIRS shares no control
            // with FKColors or FKMono, so the two rows never show together; the -2 and -4 offsets
            // line up text boxes and buttons with the label.
            lbRIRC.Top = lbINDMD.Top;
            txtIRCodeS.Top = lbINDMD.Top - 2;
            txtIRCodeC.Top = lbINDMD.Top - 2;
            btnIRRead.Top = lbINDMD.Top - 4;
            btnIRSync.Top = lbINDMD.Top - 4;

            smEnLine3Height = gbp2_3.Height;
            smEnLine2Height = gbp2_3.Height - deltax2;
            smEnLine1Height = gbp2_3.Height - deltax1;
            smEnLine0Height = gbp2_3.Height - deltax;
            indIRCHeight = smEnLine0Height;
            // Starts at the height that ends above the RGB row; changeEngagedDevice sets the final
            // height per feedback type.
            gbp2_3.Height = smEnLine2Height;

            FKAlls = new Control[] { 
                lbIndiCT, indBlk1, indBlk2, evtLED1, evtLED2, lbINDRGB, adjRedLv, adjGreenLv, adjBlueLv, lbINDMD, InstAGIndicator,
                lbRIRC, txtIRCodeS, txtIRCodeC, btnIRRead, btnIRSync
            };
            FKColors = new Control[] {
                lbIndiCT, indBlk1, indBlk2, evtLED1, evtLED2, lbINDMD, InstAGIndicator, lbINDRGB, adjRedLv, adjGreenLv, adjBlueLv
            };
            FKMono = new Control[] {
                lbIndiCT, evtLED1, evtLED2, lbINDMD, InstAGIndicator
            };
            // Empty, so for the NONE feedback types every control in FKAlls is hidden.
            FKNone = new Control[0] {  };
            FKIRS = new Control[] {
                lbRIRC, txtIRCodeS, txtIRCodeC, btnIRRead, btnIRSync
            };
            // Shown only in advanced setup by workoutDisplayOptions.
            INTACT = new Control[] { lbIIACT, doEnable1, doEnable2, doDisable1, doDisable2 };

            // Starts with no group boxes; the constructor's last line hands it AdvAList.
            reorder = new GroupBoxReorder(new GroupBox[0], lbMDPBTN, components, lbSHTMER, 0);

            AdvAList = new GroupBox[] { gbp2_1, gbp2_3, gbp2_4, gbp2_5, gbp2_6b, gbp2_7, gbp2_8 };
            Sim1List = new GroupBox[] { gbp2_1, gbp2_3c, gbp2_7 };

            smengEnables = new CheckBox[]{ doEnable1, doEnable2};
            smengDisables = new CheckBox[]{ doDisable1, doDisable2};
            smengLEDs = new ComboBox[] { evtLED1, evtLED2 };
            IndicatorArray = new ComboBox[] { evtLED1, evtLED2 };
            IndicatorColors = new Label[] { indBlk1, indBlk2 };

            Object[] vbytes = new Object[256];
            for (int i = 0; i < vbytes.Length; i++)
            {
                vbytes[i] = i;
            }

            //FeedBack Controls
            FBCmps.AddRange(IndicatorArray);
            FBCmps.AddRange(IndicatorColors);

            //Groups
            int perRow = 8;
            // Eight checkboxes per row share the group box's inner width. For example, a width of
            // 432 gives (432-32)/8 = 50 pixels each.
            int width = (gbp2_8c.Width - 32) / perRow;
            for (int i = 0; i < GPCBox.Length; i++)
            {
                AGCheckBox ndbt = new AGCheckBox();
                ndbt.Text = i.ToString();
                ndbt.BackColor = this.BackColor;
                ndbt.Height = this.track2BDim.Height;
                ndbt.Width = width;
                // Column is i%8 and row is i/8, with rows spaced 1.5 box heights apart. For
                // example, i=10 with height 20 goes 100 pixels right and 30 pixels down from
                // track2BDim.
                ndbt.Left = this.track2BDim.Left + i % perRow * width;
                ndbt.Top = this.track2BDim.Top + (i / perRow) * (ndbt.Height * 3 / 2);
                // The handler parses this Tag as the group number.
                ndbt.Tag = i;
                ndbt.EditableColor = System.Drawing.Color.LightCyan;
                ndbt.CheckedChanged += new System.EventHandler(InstAGEffGPs_ItemChecked);

                GPCBox[i] = ndbt;
                this.gbp2_8c.Controls.Add(ndbt);
            }

            // Units
            width = (gbp2_8d.Width - 35) / perRow;
            for (int i = 0; i < MMBsCBox.Length; i++)
            {
                AGCheckBox ndbt = new AGCheckBox();
                ndbt.Text = i.ToString();
                ndbt.BackColor = this.BackColor;
                ndbt.Height = this.track2BDim.Height;
                ndbt.Width = width;
                ndbt.Left = this.track2BDim.Left + i % perRow * width;
                ndbt.Top = this.track2BDim.Top + (i / perRow) * (ndbt.Height * 3 / 2);
                ndbt.Tag = i;
                ndbt.EditableColor = System.Drawing.Color.LightCyan;
                ndbt.CheckedChanged += new System.EventHandler(InstAGEffUnits_ItemChecked);

                MMBsCBox[i] = ndbt;
                this.gbp2_8d.Controls.Add(ndbt);
            }

            //Input unit related
            this.IUDeviceNo.Items.Clear();
            this.IUInst.Items.Clear();
            this.MADevice.Items.Clear();
            this.MAInst.Items.Clear();
            for (int i = 0; i < 32; i++)
            {
                this.IUDeviceNo.Items.Add(suplTexts["msgK01"] + i.ToString());
                this.IUInst.Items.Add(suplTexts["msgK01"] + i.ToString());
            }
            for (int i = 0; i < 32; i++)
            {
                this.IUInst.Items.Add(suplTexts["msgK02"] + i.ToString());
                this.MAInst.Items.Add(suplTexts["msgK02"] + i.ToString());
            }
            for (int i = 0; i < 64; i++)
            {
                this.IUDeviceNo.Items.Add(suplTexts["msgK03"] + i.ToString());
                this.MADevice.Items.Add(suplTexts["msgK03"] + i.ToString());
            }

            // Tags give each smart-engine event's enable and disable box its event index, 0 or 1.
            for (int i = 0; i < smengEnables.Length; i++)
            {
                smengEnables[i].Tag = i;
                smengDisables[i].Tag = i;
            }

            //Simple Controls

            List<string> strs = new List<string>();
            // Levels 0–255 as text, so each RGB combo's item index equals its level.
            for (int i = 0; i < 256; i++)
            {
                strs.Add(i.ToString());
            }
            string[] BrightList = strs.ToArray();

            adjRedLv.Items.Clear();
            adjGreenLv.Items.Clear();
            adjBlueLv.Items.Clear();
            adjRedLv.Items.AddRange(BrightList);
            adjGreenLv.Items.AddRange(BrightList);
            adjBlueLv.Items.AddRange(BrightList);

            // The form starts in the advanced layout until an instance is engaged.
            reorder.changeGroupBox(AdvAList);
        }
        /// <summary>
        /// The finalizer removes DataChangeEventHandler from NotifierManager under id 0 when the
        /// control is collected.
        /// </summary>
        ~AG2CtrlInst_AdvDimmer_BTN_MD1()
        {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }
        /// <summary>
        /// Notifications sent by this control are ignored. The form reloads only when attributes
        /// change for an instance whose sequence and owner device (compared by reference) match the
        /// one being edited.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this)
                return;
            if(p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED && p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
            {
                //Instance attributes changed
                if (p1 is mivanor.jalrevo.dali.objs.DALI103InputInstance)
                {
                    var ins = (mivanor.jalrevo.dali.objs.DALI103InputInstance)p1;
                    if (ins.InstanceSequence != this.InstNo || ins.OwnerDevice != actDevice) // not matched this.
                        return;
                    updateInstData();
                }
            }
        }
        /// <summary>
        /// Selects inx when it is in range; otherwise definx -2 picks the last item, and any other
        /// definx is used as given. For example, with 5 items, inx 7 and definx -2, index 4 is
        /// selected; definx -1 clears the selection.
        /// </summary>
        private void setComboBoxIndex(ComboBox cb, int inx, int definx)
        {
            if (inx >= 0 && inx < cb.Items.Count)
                cb.SelectedIndex = inx;
            else
                if (definx == -2)
                cb.SelectedIndex = cb.Items.Count - 1;
            else
                cb.SelectedIndex = definx;
        }

        /// <summary>
        /// Each unit has one bit in bytes 51–58 of the instance bank. The guards make the handler
        /// do nothing while suppressed, with no device, with an out-of-range instance, or with a
        /// missing or short bank.
        /// </summary>
        private void InstAGEffUnits_ItemChecked(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;
            AGCheckBox ucCk = (AGCheckBox)sender;
            bool check = ucCk.Checked;
            Object tagobj = ucCk.Tag;
            int deviceNo = 0;
            if (tagobj != null)
            {
                // If the Tag does not parse, TryParse leaves 0, so unit 0's bit is written.
                int.TryParse(tagobj.ToString(), out deviceNo);
            }
            // For example, unit 21 maps to byte 51+2=53, bit 5, mask 0x20; unchecking ANDs the
            // byte with 0xDF.
            int bkadr = 51 + deviceNo / 8;
            int bkbt = deviceNo % 8;
            //write bit of zone addresss
            if (check)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[bkadr] |= (byte)(255 & (1 << bkbt));
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[bkadr] &= (byte)(255 & (~(1 << bkbt)));

            // The queue key is 0x3000 ORed with the byte address, 0x3035 for byte 53. unlocked
            // turns true after the first write, so later writes pass 1.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | bkadr), this.unlocked ? (1) : (0), InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Same steps as the unit handler, but groups 0–15 use bytes 48–49.
        /// </summary>
        private void InstAGEffGPs_ItemChecked(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;
            AGCheckBox ucCk = (AGCheckBox)sender;
            bool check = ucCk.Checked;
            Object tagobj = ucCk.Tag;
            int groupNo = 0;
            if (tagobj != null)
            {
                int.TryParse(tagobj.ToString(), out groupNo);
            }
            // For example, group 11 maps to byte 49, bit 3, mask 0x08, queued as 0x3031.
            int bkadr = 48 + groupNo / 8;
            int bkbt = groupNo % 8;
            //write bit of zone addresss
            if(check)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[bkadr] |= (byte)(255 & (1 << bkbt));
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[bkadr] &= (byte)(255 & (~(1 << bkbt)));

            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | bkadr), this.unlocked ? (1) : (0), InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Advanced setup shows the INTACT controls and lays out AdvAList; otherwise it hides them
        /// and lays out only gbp2_1, gbp2_3c and gbp2_7.
        /// </summary>
        public void workoutDisplayOptions()
        {
            if (rbAdvSetup.Checked)
            {
                for (int i = 0; i < INTACT.Length; i++)
                {
                    INTACT[i].Visible = true;
                }
                reorder.changeGroupBox(AdvAList);
            }
            else
            {
                for (int i = 0; i < INTACT.Length; i++)
                {
                    INTACT[i].Visible = false;
                }
                reorder.changeGroupBox(Sim1List);
            }
        }
        /// <summary>
        /// Must run before the checkbox handlers can write, since it sets actDevice and makes sure
        /// the instance bank exists at full size.
        /// </summary>
        public void changeEngagedDevice(mivanor.jalrevo.dali.MivanorGateway cnf, mivanor.jalrevo.dali.objs.DALI103InputInstance acdev, AdvanceButtonOptions.FeedbackTypes FDTYPE)
        {
            this.gateway = cnf;
            this.actDevice = acdev.OwnerDevice;
            this.InstNo = acdev.InstanceSequence;
            this.FeedbackType = FDTYPE;
            // A newly engaged instance starts its queued writes with 0 again.
            unlocked = false;
            // The cap keeps the bank index, and so the number of padding banks added below,
            // bounded.
            if (this.InstNo > 200)
                this.InstNo = 200;

            // Suppresses the handlers while combos are refilled and checkboxes are set by code.
            stopHandleEvents = true;

            // Mono feedback swaps the indicator items to brightness steps. Plain mono cuts gbp2_3
            // above the indicator-mode row; the external-switch variant keeps one more row.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO || 
                FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO_EXT_SWITCH)
            {
                for(int i=0;i<IndicatorArray.Length;i++)
                {
                    IndicatorArray[i].Items.Clear();
                    IndicatorArray[i].Items.AddRange(BrightTxts);
                }
                for (int i = 0; i < FKAlls.Length; i++)
                {
                    FKAlls[i].Visible = FKMono.Contains(FKAlls[i]);
                }
                if(FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO)
                    gbp2_3.Height = smEnLine1Height;
                else
                    gbp2_3.Height = smEnLine2Height;
            }
            // Colour feedback keeps one row more than the matching mono variant and shows the RGB
            // row. With the external switch, the box keeps its full designer height.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR || 
                FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR_EXT_SWITCH)
            {
                for (int i = 0; i < IndicatorArray.Length; i++)
                {
                    IndicatorArray[i].Items.Clear();
                    IndicatorArray[i].Items.AddRange(ColorTxts);
                }
                for (int i = 0; i < FKAlls.Length; i++)
                {
                    FKAlls[i].Visible = FKColors.Contains(FKAlls[i]);
                }
                if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR)
                    gbp2_3.Height = smEnLine2Height;
                else
                    gbp2_3.Height = smEnLine3Height;
            }
            // No feedback hides every feedback control; the external-switch variant keeps the
            // indicator-mode row height.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE ||
                FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH)
            {
                for (int i = 0; i < FKAlls.Length; i++)
                {
                    FKAlls[i].Visible = FKNone.Contains(FKAlls[i]);
                }
                if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE)
                    gbp2_3.Height = smEnLine0Height;
                else
                    gbp2_3.Height = smEnLine1Height;
            }
            // IR remote shows only the IR-code row, which was moved onto the indicator-mode row in
            // the constructor. Feedback values outside these four cases leave visibility and
            // height unchanged.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                for (int i = 0; i < FKAlls.Length; i++)
                {
                    FKAlls[i].Visible = FKIRS.Contains(FKAlls[i]);
                }
                gbp2_3.Height = smEnLine1Height;
            }
            // Re-lays out the group boxes because gbp2_3's height may have changed.
            reorder.reinit(AdvAList);

            // Pads with empty banks up to this instance's index, then pads its memory with zeros
            // to ExpectBankSize, so the byte reads and writes below find a full-size bank.
            while (actDevice.Banks.Count <= this.InstNo + AdvanceButtonOptions.INP_CTRL_BANK)
            {
                actDevice.Banks.Add(new mivanor.jalrevo.dali.objs.DALI10xMemoryBank());
            }

            while (actDevice.Banks[this.InstNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
            {
                actDevice.Banks[this.InstNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Add(0);
            }

            // Rebuilt only when ChannelID is a valid channel index and differs from the cached
            // channel. The item order is: 0 All, 1 Unaddressed, 2 Event, 3–18 groups 0–15, and
            // 19–82 luminaires 0–63. For example, luminaire 5 is index 24.
            if (actDevice.ChannelID < gateway.Channels.Length && tpChnl!= gateway.Channels[actDevice.ChannelID])
            {
                tpChnl = gateway.Channels[actDevice.ChannelID];
                this.InstAG2ByteTarget.Items.Clear();
                this.InstAG2ByteTarget.Items.Add(suplTexts["msgK05"]);
                this.InstAG2ByteTarget.Items.Add(suplTexts["msgK06"]);
                this.InstAG2ByteTarget.Items.Add(suplTexts["msgK07"]);
                this.smpTarget.Items.Clear();
                this.smpTarget.Items.Add(suplTexts["msgK05"]);
                this.smpTarget.Items.Add(suplTexts["msgK06"]);
                this.smpTarget.Items.Add(suplTexts["msgK07"]);
                string tmp1 = suplTexts["msgK01"];
                string tmp3 = suplTexts["msgK04"];
                for (int i = 0; i < 16; i++)
                {
                    InstAG2ByteTarget.Items.Add(tmp1 + i.ToString());
                    smpTarget.Items.Add(tmp1 + i.ToString());
                }
                for (int i = 0; i < 64; i++)
                {
                    String dp;
                    // Luminaire items get the gear's display name from the channel cache; with a
                    // null channel, only the number is shown.
                    if(tpChnl!=null)
                        dp = tmp3 + i.ToString() + " - " + ((mivanor.jalrevo.dali.api.APIDALIChannelControl)tpChnl).Cache.Gears[i].DisplayName;
                    else
                        dp = tmp3 + i.ToString();
                    InstAG2ByteTarget.Items.Add(dp);
                    smpTarget.Items.Add(dp);
                }
            }
            // updateInstData runs with the handlers enabled; they are suppressed again right after
            // it.
            stopHandleEvents = false;
            updateInstData();

            stopHandleEvents = true;
            // Reads the setup mode from byte 5 only when the bank holds at least 16 bytes: 0
            // checks advanced and 1 checks quick setup. Any other value sets neither to true here.
            if (actDevice != null && InstNo >= 0 &&
                InstNo < actDevice.Instances.Count &&
                actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory != null && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count >= 16)
            {
                rbAdvSetup.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] == 0);
                rbQEZSetup.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] == 1);
            }
            // Applies the visibility and layout that match the radio button just loaded.
            workoutDisplayOptions();

            // Forces the high nibble of byte 3 to 1 and keeps the low nibble. For example, 0x27
            // becomes 0x17 and is queued as 0x3003; a byte already in 0x10–0x1F is left alone and
            // not queued.
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0xf0) != 0x10)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3]= (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0xf) | 0x10);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | 3), this.unlocked ? (1) : (0), InstNo);
            }
            stopHandleEvents = false;
        }
    }
}
