using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103.subform;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
    /// <summary>
    /// Instance settings written to a group of input devices (all, unaddressed or one device
    /// group) on one channel or on all channels: its state, the constructor and the methods the
    /// handlers in the other parts call.
    /// </summary>
    public partial class DALI103IstanceGroupBasic : UserControl, LanguagChangable
    {
        private DALI103DeviceGroupBasic associator;
        private MivanorGateway gateway;
        private DALIChannelControl tpChnl;
        private DALI103Inputs actDevice;
        private DALI103InputInstance actInstance;
        /// <summary>
        /// Set while the controls are filled from actInstance, so their handlers queue nothing.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// True when no single channel was given to setAccessDevice; edits then go to all channels.
        /// </summary>
        private bool doAllChnls;

        private GroupBoxReorder gboxReoder;
        private GroupBox[] gBox_None, gBox_Push, gBox_Absolute, gBox_Occupancy, gBox_Light, gBox_General;

        /// <summary>
        /// English defaults; changeLanguageTextAtPost replaces them by key. Str1 and Str2 name the
        /// entries of the group lists, Str7 the channel field for all channels and Str8 to Str10
        /// the entries of the target list.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Group " },
            { "msgK02", "None" },
            { "msgK03", "Type: " },
            { "msgK04", "All instances" },
            { "msgK05", "Instance group " },
            { "msgK06", "Instance " },
            { "msgK11", "Upload attributes" },
            { "msgK12", "ALL" },
            { "msgK13", "Type: " },
            { "msgK14", "All instances" },
            { "msgK15", "Instance group " },
            { "msgK17", "GROUP ACTION!! Apply to multiple input devices!!\r\n" +
                        "You are updating the instances of multiple input devices with the same attributes? Select Yes to continue." },
            { "msgK18", "GROUP ACTION!! RECONFIRM!!\r\n" +
                        "Click Yes to update all these input devices' instances with the same attributes." },
        };
        private string Str1, Str2, Str3, Str4, Str5, Str6, Str7, Str8, Str9, Str10;

        public DALI103IstanceGroupBasic()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            // 32 groups, then the last entry, which stands for "no group" (stored as 255).
            foreach (ComboBox cb in new ComboBox[] { InstGroup0, InstGroup1, InstGroup2 })
            {
                for (int i = 0; i < 32; i++) cb.Items.Add(Str1 + i);
                cb.Items.Add(Str2);
            }
            // Target list layout that instTarget_SelectedIndexChanged reads: 0 to 6 the instance
            // types, 7 all instances, 8 onward the instance groups 0 to 31.
            instTarget.Items.Clear();
            for (int t = 0; t < 7; t++) instTarget.Items.Add(Str8 + instType.Items[t]);
            instTarget.Items.Add(Str9);
            for (int g = 0; g < 32; g++) instTarget.Items.Add(Str10 + g);
            // Every type shows the three basic boxes first, then its own box.
            GroupBox[] basic = new GroupBox[] { gbp3_1a, gbp2_2, gbp2_3 };
            gBox_None = GroupBoxReorder.joinTwoGroups(basic, gbp2_Gena);
            gBox_Push = GroupBoxReorder.joinTwoGroups(basic, gbp2_Button);
            gBox_Absolute = GroupBoxReorder.joinTwoGroups(basic, gbp2_Abs);
            gBox_Occupancy = GroupBoxReorder.joinTwoGroups(basic, gbp2_Occ);
            gBox_Light = GroupBoxReorder.joinTwoGroups(basic, gbp2_Light);
            gBox_General = GroupBoxReorder.joinTwoGroups(basic, new GroupBox[] { gbp2_GenSenA, gbp2_GenSenB });
            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, components, lbCNADR, 1);
            gboxReoder.changeGroupBox(gBox_None);
        }

        /// <summary>
        /// A null channel means all channels: channel 0's cache is shown and every write goes to
        /// every channel. The device follows the selection of the associated device panel.
        /// </summary>
        public void setAccessDevice(DALI103DeviceGroupBasic assc, MivanorGateway daligateway, DALIChannelControl chnl)
        {
            associator = assc;
            gateway = daligateway;
            tpChnl = chnl;
            doAllChnls = (chnl == null);
            if (gateway.Channels.Length == 0) return;
            if (doAllChnls) tpChnl = gateway.Channels[0];
            changeTargetDevice(associator != null && associator.actDevice != null ? associator.actDevice : tpChnl.Cache.InputAll);
        }

        /// <summary>
        /// Shows dev's first instance, adding one for all instances when dev has none.
        /// </summary>
        public void changeTargetDevice(DALI103Inputs dev)
        {
            actDevice = dev;
            stopHandleEvents = true;
            // Selector layout is 0 for All, 1 for Unaddressed and 2 + n for group n.
            if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
                selDGrp.SelectedIndex = actDevice.ShortAddress.Address + 2;
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
                selDGrp.SelectedIndex = 1;
            else
                selDGrp.SelectedIndex = 0;
            stopHandleEvents = false;
            if (actDevice.Instances.Count <= 0)
                actDevice.Instances.Add(new DALI103InputInstance(actDevice, -1));
            actInstance = actDevice.Instances[0];
            updateInstData();
        }

        private void updateInstData()
        {
            stopHandleEvents = true;
            try
            {
                if (actInstance == null) { gboxReoder.changeGroupBox(new GroupBox[0]); return; }
                dlChannel.Text = doAllChnls ? Str7 : ((char)('A' + actDevice.ChannelID)).ToString();
                InstEnable.Checked = actInstance.isEnabled();
                InstError.Checked = actInstance.isInstanceError();
                // A group past the end of the list (255) selects the last, "no group" entry.
                InstGroup0.SelectedIndex = Math.Min((int)actInstance.PrimaryGroup, InstGroup0.Items.Count - 1);
                InstGroup1.SelectedIndex = Math.Min((int)actInstance.Group1, InstGroup1.Items.Count - 1);
                InstGroup2.SelectedIndex = Math.Min((int)actInstance.Group2, InstGroup2.Items.Count - 1);
                InstScheme.SelectedIndex = actInstance.EventScheme < InstScheme.Items.Count ? actInstance.EventScheme : -1;
                InstRest.Text = actInstance.Resolution.ToString();
                instType.SelectedIndex = actInstance.Type < instType.Items.Count ? actInstance.Type : 0;
                int seq = actInstance.InstanceSequence;
                if (seq == DALI103GenericInputsCtrl.DALIINST_ALLINST)
                    instTarget.SelectedIndex = 7;
                else if (seq >= DALI103GenericInputsCtrl.DALIINST_TO_INSTTYPE && seq < DALI103GenericInputsCtrl.DALIINST_TO_INSTTYPE + 7)
                    instTarget.SelectedIndex = seq - DALI103GenericInputsCtrl.DALIINST_TO_INSTTYPE;
                else if (seq >= DALI103GenericInputsCtrl.DALIINST_TO_INSTGROUP && seq < DALI103GenericInputsCtrl.DALIINST_TO_INSTGROUP + 32)
                    instTarget.SelectedIndex = 8 + seq - DALI103GenericInputsCtrl.DALIINST_TO_INSTGROUP;
                else if (seq < 7)
                    instTarget.SelectedIndex = seq;
                updateInstInputValueDisplay();
                renewFilterDisplay();
                // Same boxes per type as instType_SelectedIndexChanged.
                GroupBox[][] boxes = { gBox_None, gBox_Push, gBox_Absolute, gBox_Occupancy, gBox_Light, gBox_None, gBox_General };
                gboxReoder.changeGroupBox(actInstance.Type < boxes.Length ? boxes[actInstance.Type] : gBox_None);
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Shows the last read input value, raw and against its full scale (2^Resolution).
        /// </summary>
        private void updateInstInputValueDisplay()
        {
            if (actInstance == null) return;
            long value = actInstance.getInputValue();
            InstValue.Text = value.ToString();
            disValue.Text = value + "/" + (1L << actInstance.Resolution);
            OCPcatching.Checked = actInstance.OccupancyCachingMovement;
        }

        /// <summary>
        /// Refills the screen when another view changed the attributes of the shown instance.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this || actInstance == null || p1 != actInstance) return;
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED &&
                p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
                updateInstData();
        }

        #region Windows Forms Designer generated code

        private IContainer components = null;
        private Button btnLDVL, btnUPL, btnDWN, btnDSB, btnENB, btnCANOHT;
        private Label lbEVTSC, disValue, lbRES, lbGRPS, lbVALS, lbGSAHY4, lbGSABL4, lbGSATP4, lbGSAACT4,
            lbGSAHY3, lbGSABL3, lbGSATP3, lbGSAACT3, lbGSAHY2, lbGSABL2, lbGSATP2, lbGSAACT2, lbGSAHY1,
            lbGSABL1, lbGSATP1, lbGSAACT1, lbGSP10oX, lbGSVAL1, lbGSMMXI, lbGSMAGN, lbGSName, lbGSUNIT,
            lbGSALRPTIME, label56, lbGSDDTime, lbGSHYSMIN, label38, label39, lbGSHYS, lbGSRPTime, label44,
            gbp2_GenAlarm3, gbp2_GenAlarm2, gbp2_GenAlarm1, gbp2_GenAlarm0, label26, label28, label15, label14,
            label13, label11, label17, label21, label1, label2, label4, label6, label7, label8, label10,
            lbCNADR, lbINTYPE, lbEVFL, lbSENS, lbDETG, lbHLDTM, label30, lbRPTME, lbDEDTM, label33, label34,
            label41, lbDBMIN, lbSTMIN, label40, lbSHRTM, label3, label9, lbDBLTM, lbSTKTM, lbRPTM, label5,
            label12, lbLDDTM, lbLHYSMIN, label24, label23, lbLHYSTM, lbLRPTM, label20, label18, lbARPTM,
            label16, lbADDTM;
        private ComboBox InstScheme, InstGroup2, InstGroup1, InstGroup0, instType, instTarget, selDGrp;
        private TextBox InstValue, InstRest, GSArmHys3, GSArmVale3, GSArmHys2, GSArmVale2, GSArmHys1,
            GSArmVale1, GSArmHys0, GSArmVale0, GSMeaUnitExt, GSMeaNameExt, GSMeaMin, GSMeaMax, GSMagMin,
            GSMagMax, GSMagVal, GSMeaUnit, GSMeaName, GSAlarmReport, GSDeadTime, GSHysMin, GSHysteresis,
            GSReportTime, textBox20, textBox21, textBox22, textBox11, textBox12, textBox13, textBox6, textBox7,
            textBox10, textBox9, textBox5, textBox8, textBox1, textBox2, textBox3, textBox4, dlChannel,
            genFilter, OCPdetSensitive, OCPdetRange, OCPdeadTimer, OCPholdTimer, OCPreportTimer,
            BTNdoubleTimerMin, BTNshortTimerMin, BTNrepeatTimer, BTNdoubleTimer, BTNshortTimer, BTNstuckTimer,
            LTHdeadtimer, LTHhytmin, LTHhyteresis, LTHreporttimer, ABSdeadTimer, ABSreportTimer;
        private GroupBox gbp2_2, gbp2_3, gbp2_GenSenB, gbp2_GenB4, gbp2_GenB3, gbp2_GenB2, gbp2_GenB1,
            gbp2_GenSenA, gbp2_GenA1, gbp2_GenA3, gbp2_GenA2, gbp2_Cols, groupBox5, groupBox4, groupBox2,
            groupBox3, gbp3_Feedbacka, gbp3_Feedbackb, gbp3_1a, gbp2_Gena, gbp2_Occ, gbp2_Occ_2, gbp2_Occ_3,
            gbp2_Occ_1a, gbp2_Button, gbp2_Button_2, gbp2_Button_1a, gbp2_Light, gbp2_Light_2, gbp2_Light_1a,
            gbp2_Abs, gbp2_Abs_2, gbp2_Abs_1a;
        private AGCheckBox InstEnable, InstError, GSArmAct3, GSArmAct2, GSArmAct1, GSArmAct0, GSValSigned,
            GSBit8, GSBit7, GSBit6, GSBit5, GSBit4, GSBit3, GSBit2, GSBit1, GSBit0, agCheckBox1, OCPcatching,
            OCPsupportSensitive, OCPsupportRange, OCPnoMove, OCPmovement, OCPrepeat, OCPvacant, OCPoccupied,
            BTNstuck, BTNstop, BTNrepeat, BTNstart, BTNdouble, BTNshort, BTNpressed, BTNreleased, LTHillu,
            ABSswitch, ABSposition;
        private Panel panel1, panel2;
        private AGRadioButton GSArmTypL3, GSArmTypH3, GSArmTypL2, GSArmTypH2, GSArmTypL1, GSArmTypH1,
            GSArmTypL0, GSArmTypH0;
        private FeedbackActionControls ignoreFeedbackCtrla;
        private FeedbackCapabilityControls ignoreFeedbackCtrlb;

        #endregion
    }
}
