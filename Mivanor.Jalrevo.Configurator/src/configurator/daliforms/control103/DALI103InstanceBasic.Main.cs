/*
 * Holds the state and setup of the settings panel for one input instance, plus the write codes
 * that its edits queue. The constructor fills the three group lists and builds, for each instance
 * type, the ordered set of group boxes that GroupBoxReorder shows in panel1, starting with the set
 * for no type. setAccessDevice must be called before the panel shows any data: it stores the
 * gateway and the instance, then refills the controls. DataChangeEventHandler refills them again
 * when another source reports an attribute change on the same instance. stopHandleEvents and
 * dataupdated are shared with the event handlers of this partial class.
 */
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
    /// The codes DALI103InstanceBasic queues for BackendUpdateRoutine; each names the attribute
    /// that the routine writes (see BackendUpdateRoutine in DALI103InstanceBasic.Backend.cs).
    /// </summary>
    public static class DaliNative
    {
        /// <summary>
        /// Each constant equals the number in its name, so a queued int can be matched to its
        /// constant at a glance; the values must stay distinct so that each code names exactly one
        /// attribute.
        /// </summary>
        public const int INSTANCE_BUFFER_WRITE_9000 = 9000, INSTANCE_BUFFER_WRITE_9001 = 9001;
        public const int INSTANCE_BUFFER_WRITE_10001 = 10001, INSTANCE_BUFFER_WRITE_10002 = 10002,
            INSTANCE_BUFFER_WRITE_10003 = 10003, INSTANCE_BUFFER_WRITE_10004 = 10004, INSTANCE_BUFFER_WRITE_10005 = 10005;
        public const int INSTANCE_BUFFER_WRITE_20001 = 20001, INSTANCE_BUFFER_WRITE_20002 = 20002,
            INSTANCE_BUFFER_WRITE_20003 = 20003, INSTANCE_BUFFER_WRITE_20004 = 20004, INSTANCE_BUFFER_WRITE_20005 = 20005;
        public const int INSTANCE_BUFFER_WRITE_30001 = 30001, INSTANCE_BUFFER_WRITE_30002 = 30002;
        public const int INSTANCE_BUFFER_WRITE_40001 = 40001, INSTANCE_BUFFER_WRITE_40002 = 40002,
            INSTANCE_BUFFER_WRITE_40003 = 40003, INSTANCE_BUFFER_WRITE_40004 = 40004;
        public const int INSTANCE_BUFFER_WRITE_50001 = 50001, INSTANCE_BUFFER_WRITE_50002 = 50002,
            INSTANCE_BUFFER_WRITE_50003 = 50003, INSTANCE_BUFFER_WRITE_50004 = 50004;
    }

    /// <summary>
    /// Settings panel for one input instance: its state, the constructor and the methods the
    /// handlers in the other parts call.
    /// </summary>
    public partial class DALI103InstanceBasic : UserControl, LanguagChangable
    {
        //user instance
        private MivanorGateway gateway;
        //db instance
        private DALI103InputInstance actInstance;
        /// <summary>
        /// Set while the controls are filled from actInstance, so their handlers queue nothing.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// Set by every edit; leaving the control then tells the other views once.
        /// </summary>
        private bool dataupdated;

        /// <summary>
        /// Swaps which group boxes panel1 shows; each gBox_ array below is one ordered set passed
        /// to its changeGroupBox.
        /// </summary>
        private GroupBoxReorder gboxReoder;
        /// <summary>
        /// Each type set starts with the same three basic boxes, followed by the boxes for that
        /// type; gBox_FDBK holds only the two feedback boxes.
        /// </summary>
        private GroupBox[] gBox_None, gBox_Push, gBox_Absolute, gBox_Occupancy, gBox_Light, gBox_General, gBox_FDBK;

        /// <summary>
        /// English defaults; changeLanguageTextAtPost replaces them by key. Str1 and Str2 name the
        /// entries of the group lists.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Group " },
            { "msgK02", "None" },
            { "msgK03", "Instance " },
            { "msgK04", "Type " },
            { "msgK05", "All instances" },
            { "msgK06", "Instance group " },
            { "msgK08", "Are you sure to upload this instance's attributes and advance parameters? Select Yes to continue." },
            { "msgK09", "Upload attributes and advances" },
            { "msgK10", "Are you sure to upload this instance's attributes? Select Yes to continue." },
            { "msgK11", "Upload attributes" },
        };
        private string Str1, Str2, Str3, Str4, Str5, Str6;

        public DALI103InstanceBasic()
        {
            InitializeComponent();
            // Runs before the group lists are filled so that Str1 and Str2, which the list entries
            // are built from, already hold the current language's text.
            changeLanguageTextAtPost();
            // 32 groups, then the last entry, which stands for "no group" (stored as 255).
            foreach (ComboBox cb in new ComboBox[] { InstGroup0, InstGroup1, InstGroup2 })
            {
                // Entries 0 to 31 put each group at the list index equal to its number, so "Group
                // 5" sits at index 5; the entry added next sits at index 32.
                for (int i = 0; i < 32; i++) cb.Items.Add(Str1 + i);
                cb.Items.Add(Str2);
            }
            // Every type shows the three basic boxes first, then its own box.
            GroupBox[] basic = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };
            // The same basic array is passed to every join, so every set begins with the same
            // three control instances rather than with copies of them.
            gBox_None = GroupBoxReorder.joinTwoGroups(basic, gbp2_Gen);
            gBox_Push = GroupBoxReorder.joinTwoGroups(basic, gbp2_Button);
            gBox_Absolute = GroupBoxReorder.joinTwoGroups(basic, gbp2_Abs);
            gBox_Occupancy = GroupBoxReorder.joinTwoGroups(basic, gbp2_Occ);
            gBox_Light = GroupBoxReorder.joinTwoGroups(basic, gbp2_Light);
            // The general-sensor type is the only one with two boxes of its own, A then B.
            gBox_General = GroupBoxReorder.joinTwoGroups(basic, new GroupBox[] { gbp2_GenSenA, gbp2_GenSenB });
            // Built directly rather than joined, so the feedback set has no basic boxes, and b
            // comes before a.
            gBox_FDBK = new GroupBox[] { gbp3_Feedbackb, gbp3_Feedbacka };
            // The reorder starts with an empty set and is given gBox_None at once, so the panel
            // shows the basic boxes and gbp2_Gen until another set is passed to changeGroupBox.
            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, components, lbName, 1);
            gboxReoder.changeGroupBox(gBox_None);
        }

        //this method will let this control be able to access the gateway and the db instance
        public void setAccessDevice(MivanorGateway daligateway, DALI103InputInstance acinst)
        {
            gateway = daligateway;
            actInstance = acinst;
            // Both fields are set before the refill so that it runs against the new instance;
            // while actInstance is null, the display method and the change handler below return
            // without doing anything.
            updateInstData();
        }

        /// <summary>
        /// Shows the last read input value, raw and against its full scale (2^Resolution).
        /// </summary>
        private void updateInstInputValueDisplay()
        {
            // Guards the time before setAccessDevice has supplied an instance.
            if (actInstance == null) return;
            long value = actInstance.getInputValue();
            InstValue.Text = value.ToString();
            // Full scale is 1 shifted left by Resolution, so a reading of 512 at Resolution 10
            // shows as "512/1024"; a shift of a long uses only the low six bits of the count, so
            // only Resolution values from 0 to 63 give 2^Resolution.
            disValue.Text = value + "/" + (1L << actInstance.Resolution);
            OCPcatching.Checked = actInstance.OccupancyCachingMovement;
        }

        /// <summary>
        /// Refills the screen when another view changed the attributes of the shown instance.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            // Skips events this control raised itself, events that arrive before an instance is
            // set, and events about other instances; p1 is typed object, so it is compared with
            // actInstance by reference.
            if (source == this || actInstance == null || p1 != actInstance) return;
            // Only the pair of input-instance-changed and attributes-changed causes a refill; p4
            // is not read.
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED &&
                p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
                updateInstData();
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Also handed to GroupBoxReorder in the constructor.
        /// </summary>
        private IContainer components = null;
        private GroupBox gbp2_2, gbp2_3, gbp2_1, gbp2_GenSenB, gbp2_GenB4, gbp2_GenB3, gbp2_GenB2, gbp2_GenB1,
            gbp2_GenSenA, gbp2_GenA1, gbp2_GenA3, gbp2_GenA2, gbp2_Cols, gbp2_Cols4, gbp2_Cols3, gbp2_Cols2,
            gbp2_Cols1, gbp3_Feedbacka, gbp3_Feedbackb, gbp2_Button2, gbp2_Gen, gbp2_Occ, gbp2_Occ_2,
            gbp2_Occ_3, gbp2_Occ_1, gbp2_Button, gbp2_Button_2, gbp2_Button_1, gbp2_Light, gbp2_Light_2,
            gbp2_Light_1, gbp2_Abs, gbp2_Abs_2, gbp2_Abs_1;
        private Button btnUPLADV, btnCANOHT, btnDSB, btnENB, btnLDVL, btnUPL, btnDWN;
        private AGCheckBox InstEnable, InstError, GSArmAct3, GSArmAct2, GSArmAct1, GSArmAct0, GSValSigned,
            GSBit8, GSBit7, GSBit6, GSBit5, GSBit4, GSBit3, GSBit2, GSBit1, GSBit0, agCheckBox1, OCPcatching,
            OCPsupportSensitive, OCPsupportRange, OCPnoMove, OCPmovement, OCPrepeat, OCPvacant, OCPoccupied,
            BTNstuck, BTNstop, BTNrepeat, BTNstart, BTNdouble, BTNshort, BTNpressed, BTNreleased, LTHillu,
            ABSswitch, ABSposition;
        private Label disValue, lbEVTSC, lbTYPE, lbRES, lbGRPS, lbVALS, lbName, lbFTLST, lbGSAHY4, lbGSABL4,
            lbGSATP4, lbGSAACT4, lbGSAHY3, lbGSABL3, lbGSATP3, lbGSAACT3, lbGSAHY2, lbGSABL2, lbGSATP2,
            lbGSAACT2, lbGSAHY1, lbGSABL1, lbGSATP1, lbGSAACT1, lbGSP10oX, lbGSVAL1, lbGSMMXI, lbGSMAGN,
            lbGSName, lbGSUNIT, lbGSALRPTIME, label56, lbGSDDTime, lbGSHYSMIN, label38, label39, lbGSHYS,
            lbGSRPTime, label44, gbp2_GenAlarm3, gbp2_GenAlarm2, gbp2_GenAlarm1, gbp2_GenAlarm0, label26,
            label28, label15, label14, label13, label11, label17, label21, label1, label2, label4, label6,
            label7, label8, label10, lbPMDDCTM, lbPMLSTM, label46, label45, label47, label49, label50,
            lbPPDSTM, label52, lbPPDCTM, lbPPDW3, lbPRUP2, lbPPDW2, label75, label76, label77, label78,
            label81, label82, label83, lbPRUP, label85, label86, label87, label88, label59, lbPLPRTM, lbPSHCTM,
            label92, lnPCPD, label94, label95, lbPPDW, lbEVFL, lbSENS, lbDETG, lbHLDTM, label30, lbRPTME,
            lbDEDTM, label33, label34, label41, lbDBMIN, lbSTMIN, label40, lbSHRTM, label3, label9, lbDBLTM,
            lbSTKTM, lbRPTM, label5, label12, lbLDDTM, lbLHYSMIN, label24, label23, lbLHYSTM, lbLRPTM, label20,
            label18, lbARPTM, label16, lbADDTM;
        private ComboBox InstScheme, InstGroup2, InstGroup1, InstGroup0, pbtnStuck, pbtnDoubClick,
            pbtnShortClick, pbtnLongRepeat;
        private TextBox InstValue, InstRest, InstName, InstType, TPVer, GSArmHys3, GSArmVale3, GSArmHys2,
            GSArmVale2, GSArmHys1, GSArmVale1, GSArmHys0, GSArmVale0, GSMeaUnitExt, GSMeaNameExt, GSMeaMin,
            GSMeaMax, GSMagMin, GSMagMax, GSMagVal, GSMeaUnit, GSMeaName, GSAlarmReport, GSDeadTime, GSHysMin,
            GSHysteresis, GSReportTime, textBox20, textBox21, textBox22, textBox11, textBox12, textBox13,
            textBox6, textBox7, textBox10, textBox9, textBox5, textBox8, textBox3, textBox4, textBox14,
            textBox15, textBox1, textBox2, genFilter, OCPdetSensitive, OCPdetRange, OCPdeadTimer, OCPholdTimer,
            OCPreportTimer, BTNdoubleTimerMin, BTNshortTimerMin, BTNrepeatTimer, BTNdoubleTimer, BTNshortTimer,
            BTNstuckTimer, LTHdeadtimer, LTHhytmin, LTHhyteresis, LTHreporttimer, ABSdeadTimer, ABSreportTimer;
        private ListView instFea;
        private ColumnHeader columnHeader3, columnHeader4;
        private Panel panel1, panel2;
        private AGRadioButton GSArmTypL3, GSArmTypH3, GSArmTypL2, GSArmTypH2, GSArmTypL1, GSArmTypH1,
            GSArmTypL0, GSArmTypH0;
        private FeedbackActionControls ignoreFeedbackCtrla;
        private FeedbackCapabilityControls ignoreFeedbackCtrlb;

        #endregion
    }
}
