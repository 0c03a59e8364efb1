/*
 * A settings panel for one input instance (InstNo) of a DALI103Inputs device. The constructor
 * positions the designer controls and groups them into arrays for the advanced and simple views.
 * It also builds grids of 16 and 64 checkboxes, fills the target lists and applies the current
 * setup mode. Each unit checkbox change becomes one bit in the instance's control bank memory and
 * is queued for a background write. DataChangeEventHandler reloads the panel through
 * updateInstData when another source reports an attribute change on the same instance. While
 * stopHandleEvents is set, checkbox changes are not written back.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst {
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger {
        /// <summary>
        /// Four candidate heights for gbp2_3, each showing a different number of rows under the
        /// smart engine box. The constructor derives them and starts the box at smEnLine2Height.
        /// </summary>
        private int smEnLine3Height;
        private int smEnLine2Height;
        private int smEnLine1Height;
        private int smEnLine0Height;

        /// <summary>
        /// The advanced view shows all seven of these boxes. Sim1List and Sim2List both start with
        /// gbp2_1 and gbp2_3c and differ only in their third box: gbp2_4c or gbp2_5c.
        /// </summary>
        private GroupBox[] AdvAList;
        //模拟Switch 1的指令框数组
        private GroupBox[] Sim1List;
        //模拟Switch 2的指令框数组
        private GroupBox[] Sim2List;

        /// <summary>
        /// IndicatorArray and IndicatorColors each hold 24 entries in the same order: 8 level rows,
        /// 8 smart engine rows, then 8 scene rows. Entry i of one pairs with entry i of the other.
        /// </summary>
        private ComboBox[] IndicatorArray;
        private Label[] IndicatorColors;

        private mivanor.jalrevo.dali.MivanorGateway gateway;
        /// <summary>
        /// InstNo is the position of the edited instance in actDevice.Instances. Its bank is
        /// INP_CTRL_BANK + InstNo in actDevice.Banks. Both values must match an incoming change
        /// event before the panel reloads.
        /// </summary>
        private DALI103Inputs actDevice;
        private DALIChannelControl tpChnl;
        private int InstNo;
        private GroupBoxReorder reorder = null;

        /// <summary>
        /// While true, InstAGEffUnits_ItemChecked returns at once, so checkbox changes neither
        /// touch bank memory nor queue a write.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// The first queued write from InstAGEffUnits_ItemChecked passes 0 for this flag. The
        /// handler then sets it to true, so every later write passes 1.
        /// </summary>
        private bool unlocked = false;

        private IContainer components;
        private GroupBox gbp2_7;
        private ComboBox InstAG2ByteTarget;
        private ComboBox InstAG2byte1;
        private Label laACTN8;
        private ComboBox InstAG2byte2;
        private Label laACTN2;
        private Label laACTN7;
        private Label laACTN1;
        private ComboBox InstAG2byte8;
        private Label lbDMTG;
        private ComboBox InstAG2byte7;
        private Label laACTN6;
        private ComboBox InstAG2byte3;
        private ComboBox InstAG2byte4;
        private Label laACTN5;
        private ComboBox InstAG2byte5;
        private ComboBox InstAG2byte6;
        private Label laACTN4;
        private Label laACTN3;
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
        private Label lbMXACT;
        private AGCheckBox InstStop3bEvent;
        private ComboBox maxRotate;
        private Button btnUPL;
        private Button btnDWN;
        private GroupBox gbp2_1;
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
        private Label lbDAIIA;
        private AGCheckBox doDisable8;
        private AGCheckBox doEnable8;
        private AGCheckBox doDisable7;
        private AGCheckBox doEnable7;
        private AGCheckBox doDisable6;
        private AGCheckBox doEnable6;
        private AGCheckBox doDisable5;
        private AGCheckBox doEnable5;
        private AGCheckBox doDisable4;
        private AGCheckBox doEnable4;
        private AGCheckBox doDisable3;
        private AGCheckBox doEnable3;
        private AGCheckBox doDisable2;
        private AGCheckBox doEnable2;
        private AGCheckBox doDisable1;
        private AGCheckBox doEnable1;
        private Label lbEVTID;
        private ComboBox MADevice;
        private ComboBox MAInst;
        private AGCheckBox track3BDisable;
        private AGCheckBox indRP8;
        private AGCheckBox indRP7;
        private AGCheckBox indRP6;
        private AGCheckBox indRP5;
        private AGCheckBox indRP4;
        private AGCheckBox indRP3;
        private AGCheckBox indRP2;
        private AGCheckBox indRP1;
        private Label lbRSNL;
        private ComboBox tptimer;
        private Label lbRSTMER;
        private Label label14;
        private GroupBox gbp2_6;
        private ComboBox actionLong;
        private ComboBox actionDouble;
        private ComboBox actionClick;
        private ComboBox actionRelease;
        private ComboBox actionPress;
        private Label lbLRACT;
        private Label lbDCACT;
        private Label lbCKACT;
        private Label lbRACT;
        private Label lbPACT;
        private Label lbINSTN;
        private GroupBox gbp2_3c;
        private AGRadioButton smpLongDimmer;
        private AGRadioButton smpLongScenes;
        private AGRadioButton smpOnOff;
        private GroupBox gbp2_4c;
        private ComboBox smpLvSteps;
        private Label lbDMSTP;
        private Label lbTON;
        private Label lbTOFF;
        private AGRadioButton smpDelayOnOff;
        private AGCheckBox smpUseTwoWay;
        private Button btnCLN;
        private ComboBox smpTarget;
        private Label lb5DMTG;
        private AGRadioButton smpOneSwitch;
        private AGRadioButton smpUnknown;
        private GroupBox gbp2_3;
        private Label lbARLV;
        private TextBox smpOnLv;
        private TextBox smpOffLv;
        private TextBox smpOnMinLv;
        private Label lnMinOn;
        private Panel gbp2_4cS1;
        private AGCheckBox actOverEv1;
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
        private Panel gbp2_4cS2;
        private Label lbDYTM;
        private TextBox smpDelay;
        private Label lbMsMX;
        private GroupBox gbp2_5c;
        private Button btnUPDSC;
        private TextBox sceOffCT;
        private TextBox sceOnCT;
        private Label lbCLTMP;
        private TextBox sceStartCT;
        private Label lbNOSC;
        private TextBox sceStartLv;
        private Label lbMINO2;
        private Label lbALV2;
        private ComboBox sceNoSce;
        private TextBox sceOnLv;
        private TextBox sceOffLv;
        private Label lbTON2;
        private Label lbTOFF2;
        private Label lbFDLSC;
        private ComboBox sceFirst;
        private Label lbPODEF;
        private ComboBox evPODef;
        private AGRadioButton rbQEZSetup;
        private AGRadioButton rbAdvSetup;
        private Label label85;
        private Label label86;
        private Label label87;
        private Panel lbMDPBTN;
        private Panel panel7;
        private Button btnRST;
        private Button btnUPALL;
        private ComboBox evtLED8;
        private ComboBox evtLED7;
        private ComboBox evtLED6;
        private ComboBox evtLED5;
        private ComboBox evtLED4;
        private ComboBox evtLED3;
        private ComboBox evtLED2;
        private ComboBox evtLED1;
        private Label lbINDL;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label72;
        private Label label66;
        private Label label63;
        private Label label62;
        private ComboBox sceInd3;
        private ComboBox sceInd8;
        private ComboBox sceInd7;
        private ComboBox sceInd6;
        private ComboBox sceInd5;
        private ComboBox sceInd4;
        private Label lb6IDLV;
        private ComboBox sceInd2;
        private ComboBox sceInd1;
        private Label label16;
        private Label lbIDLV;
        private ComboBox smpOnInd;
        private ComboBox smpOffInd;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label79;
        private Label label80;
        private Label label81;
        private ComboBox smpSTPInd2;
        private Label lbIDMSTP;
        private ComboBox smpSTPInd3;
        private ComboBox smpSTPInd4;
        private ComboBox smpSTPInd5;
        private ComboBox smpSTPInd6;
        private ComboBox smpSTPInd7;
        private ComboBox actionLongStop;
        private ComboBox actionLongStart;
        private Label lbLSACT;
        private Label lbLPACT;
        private AGCheckBox smpPaddle;
        private ComboBox InstAGIndicator;
        private Label lbINDMD;
        private Label indBlk8;
        private Label indBlk7;
        private Label indBlk6;
        private Label indBlk5;
        private Label indBlk4;
        private Label indBlk3;
        private Label indBlk2;
        private Label indBlk1;
        private Label qkIdc2;
        private Label qkIdc1;
        private Label qkIdc8;
        private Label qkIdc7;
        private Label qkIdc6;
        private Label qkIdc5;
        private Label qkIdc4;
        private Label qkIdc3;
        private Label qkIdc28;
        private Label qkIdc27;
        private Label qkIdc26;
        private Label qkIdc25;
        private Label qkIdc24;
        private Label qkIdc23;
        private Label qkIdc22;
        private Label qkIdc21;
        private GroupBox gbp2_5d;
        private ComboBox adjBlueLv;
        private ComboBox adjGreenLv;
        private ComboBox adjRedLv;
        private Label lbINDRGB;
        private Button btnIRRead;
        private TextBox txtIRCodeC;
        private TextBox txtIRCodeS;
        private Label lbRIRC;
        private AGCheckBox InstAGSmartEngine;
        private Button btnIRSync;
        private Label lbpLevl;
        private TextBox btnSThs;

        /// <summary>
        /// Display strings looked up by key. The constructor builds the target list entries from
        /// msgK01 to msgK03, for example "Group #" + 5 gives "Group #5". The msgK08 text holds %0%
        /// and %1% placeholders for a percentage and a raw level out of 254.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "Group #" },
            { "msgK02", "Instance #" },
            { "msgK03", "Device #" },
            { "msgK04", "Luminaire #" },
            { "msgK05", "To All" },
            { "msgK06", "To Unaddressed" },
            { "msgK07", "To Event" },
            { "msgK08", "Level: %0% (%1%/254)" },
            { "msgK09", "0xff, immediately apply" },
            { "msgK10", "Turn On" },
            { "msgK11", "Turn Off" },
            { "msgK12", "Dim Up" },
            { "msgK13", "Dim Down" },
            { "msgK14", "Step Up" },
            { "msgK15", "Step Down" },
            { "msgK16", "Power Step Up" },
            { "msgK17", "Power Step Down" },
            { "msgK18", "Goto Scene #" },
            { "msgK19", "Wamer CT" },
            { "msgK20", "Cooler CT" },
            { "msgK21", "X Coordiate Up" },
            { "msgK22", "X Coordiate Down" },
            { "msgK23", "Y Coordiate Up" },
            { "msgK24", "Y Coordiate Down" },
            { "msgK25", "Call Warmest CT" },
            { "msgK26", "Call Coolest CT" },
            { "msgK27", "NONE" },
            { "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
            { "msgK29", "Upload advance parameters" },
            { "msgK30", "ALL INSTANCES. Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
            { "msgK41", "Local Scene #" },
            { "msgK42", "Local On/Off" },
            { "msgK43", "Local Dim Up" },
            { "msgK44", "Local Dim Down" },
            { "msgK45", "Local CT Up" },
            { "msgK46", "Local CT Down" },
            { "msgK47", "Local Red Up" },
            { "msgK48", "Local Red Down" },
            { "msgK49", "Local Green Up" },
            { "msgK50", "Local Green Down" },
            { "msgK51", "Local Blue Up" },
            { "msgK52", "Local Blue Down" },
            { "msgK53", "Local Combined Up" },
            { "msgK54", "Local Combined Down" },
        };

        /// <summary>
        /// The colour names are ordered as a 3-bit mask: bit 0 blue, bit 1 green, bit 2 red. So
        /// index 3 is Cyan (blue plus green), 6 is Yellow (green plus red) and 7 is White.
        /// </summary>
        private String[] ColorTxts = new String[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White", };
        private String[] BrightTxts = new String[] { "0", "1", "2", "3", "4", "5", "6", "7", };

        private AdvanceButtonOptions.FeedbackTypes FeedbackType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;

        /// <summary>
        /// Filled by the constructor: 16 checkboxes in gbp2_8c and 64 in gbp2_8d. Each box's Tag
        /// holds its position in its grid.
        /// </summary>
        private AGCheckBox[] GPCBox = new AGCheckBox[16];
        private AGCheckBox[] MMBsCBox = new AGCheckBox[64];

        /// <summary>
        /// The constructor replaces these placeholder arrays with the eight designer controls for
        /// each event row. Index i means row i in every array.
        /// </summary>
        private ComboBox[] smeng2BCMDs = new ComboBox[8];
        private CheckBox[] smengEnables = new CheckBox[8];
        private CheckBox[] smengDisables = new CheckBox[8];
        private ComboBox[] smengLEDs = new ComboBox[8];
        private CheckBox[] smengRept = new CheckBox[8];

        /// <summary>
        /// Collects every indicator combo, colour swatch and indicator label in one list, so the
        /// feedback-related controls can be reached together.
        /// </summary>
        List<Control> FBCmps = new List<Control>();

        /// <summary>
        /// Calls changeLanguageTextAtPost directly after InitializeComponent, so the designer
        /// controls exist before their texts change. The mode view is applied last, after all
        /// arrays and lists are in place.
        /// </summary>
        public AG2CtrlInst_AdvButton_BTN_MD1() {
            this.InitializeComponent();

            this.changeLanguageTextAtPost();

            lbINDRGB.Visible = true;
            adjRedLv.Visible = true;
            adjGreenLv.Visible = true;
            adjBlueLv.Visible = true;

            // Each distance runs from a row's top down to the IR code row. They are measured
            // before the IR row moves up below, because that move changes lbRIRC.Top and would
            // alter every difference.
            int DefSmFaceH = lbRIRC.Top - this.InstAGSmartEngine.Top;
            int Smeng1H = lbRIRC.Top - this.lbINDMD.Top;
            int Smeng2H = lbRIRC.Top - this.lbINDRGB.Top;

            // The IR code row moves up to the indicator mode row's position. The text boxes sit 2
            // pixels higher and the buttons 4 pixels higher, so they line up with the label.
            this.lbRIRC.Top = this.lbINDMD.Top;
            this.txtIRCodeS.Top = this.lbINDMD.Top - 2;
            this.txtIRCodeC.Top = this.lbINDMD.Top - 2;
            this.btnIRRead.Top = this.lbINDMD.Top - 4;
            this.btnIRSync.Top = this.lbINDMD.Top - 4;

            // Each smaller height removes the space from that row down to the old IR row. For
            // example, if gbp2_3 is 200 high and lbINDRGB sits 60 above lbRIRC, then
            // smEnLine2Height is 140.
            this.smEnLine3Height = gbp2_3.Height;
            this.smEnLine2Height = gbp2_3.Height - Smeng2H;
            this.smEnLine1Height = gbp2_3.Height - Smeng1H;
            this.smEnLine0Height = gbp2_3.Height - DefSmFaceH;

            gbp2_3.Height = this.smEnLine2Height;

            // The reorder helper gets an empty group box list, with lbMDPBTN, components and
            // rbAdvSetup.
            reorder = new GroupBoxReorder(new GroupBox[0], lbMDPBTN, components, rbAdvSetup, 0);

            AdvAList = new GroupBox[] { gbp2_1, gbp2_3, gbp2_4, gbp2_5, gbp2_6, gbp2_7, gbp2_8, };
            Sim1List = new GroupBox[] { gbp2_1, gbp2_3c, gbp2_4c, };
            Sim2List = new GroupBox[] { gbp2_1, gbp2_3c, gbp2_5c, };

            // Each array is in row order 1 to 8, so index i links a row's 2-byte command, enable,
            // disable, LED and repeat controls.
            smeng2BCMDs = new ComboBox[] { InstAG2byte1, InstAG2byte2, InstAG2byte3, InstAG2byte4, InstAG2byte5, InstAG2byte6, InstAG2byte7, InstAG2byte8 };
            smengEnables = new CheckBox[] { doEnable1, doEnable2, doEnable3, doEnable4, doEnable5, doEnable6, doEnable7, doEnable8 };
            smengDisables = new CheckBox[] { doDisable1, doDisable2, doDisable3, doDisable4, doDisable5, doDisable6, doDisable7, doDisable8 };
            smengLEDs = new ComboBox[] { evtLED1, evtLED2, evtLED3, evtLED4, evtLED5, evtLED6, evtLED7, evtLED8 };
            smengRept = new CheckBox[] { indRP1, indRP2, indRP3, indRP4, indRP5, indRP6, indRP7, indRP8 };
            // Rows 0 to 7 are level indicators, rows 8 to 15 smart engine steps (off, on, then
            // steps 2 to 7), and rows 16 to 23 scene indicators.
            IndicatorArray = new ComboBox[] { evtLED1, evtLED2, evtLED3, evtLED4, evtLED5, evtLED6, evtLED7, evtLED8, //level indicator
                                              smpOffInd, smpOnInd, smpSTPInd2, smpSTPInd3, smpSTPInd4, smpSTPInd5, smpSTPInd6, smpSTPInd7, //smart engine indicator
                                              sceInd1, sceInd2, sceInd3, sceInd4, sceInd5, sceInd6, sceInd7, sceInd8 }; //scene indicator
            IndicatorColors = new Label[] { indBlk1, indBlk2, indBlk3, indBlk4, indBlk5, indBlk6, indBlk7, indBlk8, qkIdc1, qkIdc2, qkIdc3, qkIdc4, qkIdc5, qkIdc6, qkIdc7, qkIdc8,
                        qkIdc21, qkIdc22, qkIdc23, qkIdc24, qkIdc25, qkIdc26, qkIdc27, qkIdc28 };

            // Level strings "0" to "255", so a combo's selected index equals its level value.
            object[] LevValues = new object[256];
            for (int i = 0; i < LevValues.Length; i++) {
                LevValues[i] = i.ToString();
            }

            FBCmps.AddRange(IndicatorArray);
            FBCmps.AddRange(IndicatorColors);
            FBCmps.Add(lbINDL);
            FBCmps.Add(lbIDLV);
            FBCmps.Add(lbIDMSTP);
            FBCmps.Add(label16);
            FBCmps.Add(label79);
            FBCmps.Add(label80);
            FBCmps.Add(label81);
            FBCmps.Add(label82);
            FBCmps.Add(label83);
            FBCmps.Add(label84);
            FBCmps.Add(label62);
            FBCmps.Add(label63);
            FBCmps.Add(label66);
            FBCmps.Add(lb6IDLV);
            FBCmps.Add(label72);
            FBCmps.Add(label73);
            FBCmps.Add(label74);
            FBCmps.Add(label75);
            FBCmps.Add(label76);

            set2ByteCMDList();

            // gbp2_4cS2 is moved into gbp2_4c, and further down it is placed over gbp2_4cS1, so
            // the two panels share one spot.
            gbp2_4cS2.Parent = gbp2_4c;
            // Eight checkboxes per row, each column an equal share of the box width less a margin.
            // For example, index 11 falls in column 3 (11 % 8) and row 1 (11 / 8). It sits 3*RowW
            // right of track2BDim and one and a half box heights below it: 30 pixels for a height
            // of 20.
            Int32 Row = 8;
            Int32 RowW = (gbp2_8c.Width - 32) / Row;
            for (int i = 0; i < GPCBox.Length; i++) {
                AGCheckBox GP = new AGCheckBox();
                GP.Text = i.ToString();
                GP.BackColor = this.BackColor;
                GP.Height = track2BDim.Height;
                GP.Width = RowW;
                GP.Left = track2BDim.Left + i % Row * RowW;
                GP.Top = track2BDim.Top + i / Row * (GP.Height * 3 / 2);
                // The grid index stored in Tag is what the change handler parses to choose the bit
                // to flip.
                GP.Tag = i;
                GP.EditableColor = Color.LightCyan;
                GP.CheckedChanged += this.InstAGEffGPs_ItemChecked;
                GPCBox[i] = GP;
                gbp2_8c.Controls.Add(GP);
            }
            // The unit grid uses the same 8-column layout in gbp2_8d, with a 35-pixel margin and 8
            // rows for 64 boxes.
            RowW = (gbp2_8d.Width - 35) / Row;
            for (int i = 0; i < MMBsCBox.Length; i++) {
                AGCheckBox GP = new AGCheckBox();
                GP.Text = i.ToString();
                GP.BackColor = this.BackColor;
                GP.Height = track2BDim.Height;
                GP.Width = RowW;
                GP.Left = track2BDim.Left + i % Row * RowW;
                GP.Top = track2BDim.Top + i / Row * (GP.Height * 3 / 2);
                GP.Tag = i;
                GP.EditableColor = Color.LightCyan;
                GP.CheckedChanged += this.InstAGEffUnits_ItemChecked;
                MMBsCBox[i] = GP;
                gbp2_8d.Controls.Add(GP);
            }            
                        
            // Resulting list layouts: IUDeviceNo has 32 groups then 64 devices (indexes 0–31 and
            // 32–95). IUInst has 32 groups then 32 instances. MAInst has only 32 instances and
            // MADevice only 64 devices.
            IUDeviceNo.Items.Clear();
            IUInst.Items.Clear();
            MADevice.Items.Clear();
            MAInst.Items.Clear();
            for (Int32 i = 0; i < 32; i++) {
                IUDeviceNo.Items.Add(suplTexts["msgK01"] + i.ToString());
                IUInst.Items.Add(suplTexts["msgK01"] + i.ToString());
            }
            for (Int32 i = 0; i < 32; i++) {
                IUInst.Items.Add(suplTexts["msgK02"] + i.ToString());
                MAInst.Items.Add(suplTexts["msgK02"] + i.ToString());
            }
            for (Int32 i = 0; i < 64; i++) {
                IUDeviceNo.Items.Add(suplTexts["msgK03"] + i.ToString());
                MADevice.Items.Add(suplTexts["msgK03"] + i.ToString());
            }

            // Tag holds each row's index 0 to 7, in the same way the checkbox grids store their
            // positions.
            for (Int32 i = 0; i < 8; i++) {
                smeng2BCMDs[i].Tag = i;
                smengEnables[i].Tag = i;
                smengDisables[i].Tag = i;
                smengRept[i].Tag = i;
            }

            gbp2_4cS2.Left = gbp2_4cS1.Left;
            gbp2_4cS2.Top = gbp2_4cS1.Top;
            // gbp2_5c takes gbp2_4c's place. Sim1List and Sim2List differ only in these two boxes,
            // so either simple view shows its third box in the same spot.
            gbp2_5c.Left = gbp2_4c.Left;
            gbp2_5c.Top = gbp2_4c.Top;

            adjRedLv.Items.Clear();
            adjGreenLv.Items.Clear();
            adjBlueLv.Items.Clear();
            adjRedLv.Items.AddRange(LevValues);
            adjGreenLv.Items.AddRange(LevValues);
            adjBlueLv.Items.AddRange(LevValues);

            // Selects the view from the radio button: 1 for advanced setup, 0 for quick setup.
            workOutDisplayOptions(rbAdvSetup.Checked ? 1 : 0);
        }

        /// <summary>
        /// Detaches the change listener registered for this panel when the object is finalized.
        /// </summary>
        ~AG2CtrlInst_AdvButton_BTN_MD1() {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }


        /// <summary>
        /// Events this panel sent itself are ignored, so its own writes don't trigger a reload.
        /// Only instance attribute changes are handled, and only for the same sequence number on
        /// the same device object.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4) {
            if (source == this) {
                return;
            }
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED && p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) {
                if (p1 is DALI103InputInstance) {
                    DALI103InputInstance ii = (DALI103InputInstance)p1;
                    if (ii.InstanceSequence != InstNo || ii.OwnerDevice != actDevice) {
                        return;
                    }
                    this.updateInstData();
                }
            }
        }

        /// <summary>
        /// Picks inx when it is a valid index. Otherwise definx -2 means the last item, and any
        /// other definx is used as given. For example, with 5 items, inx 7 and definx -2 select
        /// index 4. The same call with definx -1 clears the selection.
        /// </summary>
        private void setComboBoxIndex(ComboBox cb, Int32 inx, Int32 definx) {
            if (inx >= 0 && inx < cb.Items.Count) {
                cb.SelectedIndex = inx;
            }
            else if (definx == -2) {
                cb.SelectedIndex = cb.Items.Count - 1;
            }
            else {
                cb.SelectedIndex = definx;
            }
        }

        /// <summary>
        /// Returns early unless the device exists, InstNo is in range and the instance's bank holds
        /// at least ExpectBankSize bytes. Without these checks, the memory write below could index
        /// past the end.
        /// </summary>
        private void InstAGEffUnits_ItemChecked(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) {
                return;
            }
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) {
                return;
            }
            AGCheckBox checkbox = (AGCheckBox)sender;
            bool check = checkbox.Checked;

            // A missing or non-numeric Tag falls back to index 0.
            Object memTag = checkbox.Tag;
            Int32 dummy;
            Int32 index = (memTag != null && Int32.TryParse(memTag.ToString(), out dummy)) ? dummy : 0;
            // The 64 unit flags take eight bytes starting at offset 51, eight per byte, lowest
            // index in the lowest bit. For example, index 13 gives byte 52 and bit 5, mask 0x20.
            Int32 block = 51 + index / 8;
            Int32 bitoff = index % 8;
            if (check) { //把header块中的做对应gp的更新
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[block] |= (Byte)(1 << bitoff);
            }
            else {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[block] &= (Byte)~(1 << bitoff);
            }
            // The queued task code combines MemoryWriteTask with the byte offset, so the
            // background write targets only the changed byte. The call passes the current unlocked
            // state and InstNo.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, actDevice, MemoryWriteTask | block, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

    }
}
