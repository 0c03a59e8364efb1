/*
 * Edits, in a Windows Forms panel, the dimmer-type input control of one region: which push-button
 * instances act as the one or three control buttons, the dimming and colour-temperature ranges,
 * the button timing and the three feedback indicators. setAccessDevice stores the gateway and
 * region, findInputControlObject picks or creates the control object and fills in missing
 * defaults, and updateDALIText copies that object's string lists into the widgets. From then on
 * each change handler writes the edited value straight back into selCtrl, mostly by list index or
 * by a number kept in the sender's Tag. The stopHandleEvents flag is raised whenever the code
 * itself sets widget values, so loading never echoes back into the object. fndInsts and the four
 * slot combo boxes share item order, and FeedbackCLLV holds the colour steps from which the
 * feedback strings are rebuilt.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines.UICtrl
{
    /// <summary>
    /// All edits land directly in the selected control object and this class has no separate apply
    /// or cancel step, so each handler must leave the object's lists consistent on its own.
    /// </summary>
    public class SGSE_UI_Option_Dimmer : UserControl, LanguagChangable
    {
        /// <summary>
        /// Group boxes handed to gboxReoder.changeGroupBox when the one-button method is selected;
        /// groupBoxs2 is the set for the three-button method.
        /// </summary>
        private GroupBox[] groupBoxs1;
        private GroupBox[] groupBoxs2;
        /// <summary>
        /// Receives the chosen group box set each time the control method changes or the panel is
        /// reloaded.
        /// </summary>
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// One swatch label per feedback row, coloured by createColor from that row's three colour
        /// steps.
        /// </summary>
        private Label[] ColorLabel = new Label[3];
        /// <summary>
        /// Level combo box per feedback row, in the row order off, on, CCT mode, which is also the
        /// order of selCtrl.Feedbacks.
        /// </summary>
        private ComboBox[] FeedbackLv = new ComboBox[3];
        private Label[,][] FeedbaclCL = new Label[3, 3][];
        /// <summary>
        /// Current 0..3 step for each feedback row and colour. The feedback strings are rebuilt
        /// from this array and not read back from the labels, so updateDALIText must load it before
        /// any level or step edit is stored.
        /// </summary>
        private int[,] FeedbackCLLV = new int[3, 3];

        int[] ActColor = new int[3];
        int[] Act2Color = new int[3];
        int[] InactColor = new int[3];

        /// <summary>
        /// Step labels of the on row, indexed by step 0..3; the FBAC2 arrays are the CCT-mode row
        /// and the FBIA arrays are the off row.
        /// </summary>
        private Label[] FBACReds;
        private Label[] FBACGreens;
        private Label[] FBACBlues;

        private Label[] FBAC2Reds;
        private Label[] FBAC2Greens;
        private Label[] FBAC2Blues;

        private Label[] FBIAReds;
        private Label[] FBIAGreens;
        private Label[] FBIABlues;


        /// <summary>
        /// Raised while the code itself sets widget values, and every handler that stores data
        /// returns at once while it is set. It is a plain flag, not a count, so the first place
        /// that clears it re-enables all handlers, even inside an outer block that also set it.
        /// </summary>
        bool stopHandleEvents;
        /// <summary>
        /// Source of the channels, their cached inputs and the UI configuration used to filter out
        /// instances already claimed by another input control.
        /// </summary>
        MivanorGateway gateway;
        UICnfRegion region;
        /// <summary>
        /// The control object being edited; null until setAccessDevice has run. Several handlers
        /// use it without a null check, so setAccessDevice must be called before the user can edit.
        /// </summary>
        UICnfRegionUserInputControl selCtrl;
        private int workingChannel;

        /// <summary>
        /// Candidate push-button instances. Item i of each slot combo box shows fndInsts[i], so the
        /// list and the boxes are rebuilt together, only in renewInputInstanceList.
        /// </summary>
        private List<DALI103InputInstance> fndInsts = new List<DALI103InputInstance>();

        /// <summary>
        /// Builds the lookup arrays and fills the fixed option lists once. No control object exists
        /// yet, so the panel shows its designer values until setAccessDevice is called.
        /// </summary>
        public SGSE_UI_Option_Dimmer()
        {
            InitializeComponent();            

            changeLanguageTextAtPost();
            // Filling the lists below must not reach the handlers, which write into selCtrl and
            // that is not yet set.
            stopHandleEvents = true;
            ColorLabel = new Label[] { label4, label3, label25 };
            FBACReds = new Label[] { FBAC1red0, FBAC1red1, FBAC1red2, FBAC1red3 };
            FBACGreens = new Label[] { FBAC1green0, FBAC1green1, FBAC1green2, FBAC1green3 };
            FBACBlues = new Label[] { FBAC1blue0, FBAC1blue1, FBAC1blue2, FBAC1blue3 };
            FBAC2Reds = new Label[] { FBAC2red0, FBAC2red1, FBAC2red2, FBAC2red3 };
            FBAC2Greens = new Label[] { FBAC2green0, FBAC2green1, FBAC2green2, FBAC2green3 };
            FBAC2Blues = new Label[] { FBAC2blue0, FBAC2blue1, FBAC2blue2, FBAC2blue3 };
            FBIAReds = new Label[] { FBIAred0, FBIAred1, FBIAred2, FBIAred3 };
            FBIAGreens = new Label[] { FBIAgreen0, FBIAgreen1, FBIAgreen2, FBIAgreen3 };
            FBIABlues = new Label[] { FBIAblue0, FBIAblue1, FBIAblue2, FBIAblue3 };
            FeedbackLv = new ComboBox[] { fbOffLv, fbOnLv1, fbCCTLv2 };
            // Row 0 is the off (inactive) indicator, row 1 on, row 2 CCT mode. Column 0 red, 1
            // green, 2 blue, matching the tag digits decoded in FBACred0_Click.
            FeedbaclCL[0, 0] = FBIAReds;
            FeedbaclCL[0, 1] = FBIAGreens;
            FeedbaclCL[0, 2] = FBIABlues;
            FeedbaclCL[1, 0] = FBACReds;
            FeedbaclCL[1, 1] = FBACGreens;
            FeedbaclCL[1, 2] = FBACBlues;
            FeedbaclCL[2, 0] = FBAC2Reds;
            FeedbaclCL[2, 1] = FBAC2Greens;
            FeedbaclCL[2, 2] = FBAC2Blues;

            string[] strs = new string[256];
            // Item index equals the feedback level 0..255, so SelectedIndex is the level itself.
            for (int i = 0; i < 256; i++)
            {
                strs[i] = i.ToString();
            }
            // The feedback level boxes are DropDownList style, so only these 256 values can be
            // chosen.
            fbOffLv.Items.AddRange(strs);
            fbOnLv1.Items.AddRange(strs);
            fbCCTLv2.Items.AddRange(strs);

            List<string> strList = new List<string>();
            for (int i = 0; i < 256; i++)
            {
                // Short click choices run 0..5100 ms in 20 ms steps; double click and long repeat
                // run 0..2000 ms below.
                strList.Add((i * 20).ToString() + "mS");
            }
            // The timing boxes are editable combo boxes, so these lists only offer choices and any
            // typed text still reaches parseTimeString.
            pbtnShortClick.Items.AddRange(strList.ToArray());
            strList.Clear();
            for (int i = 0; i < 101; i++)
            {
                strList.Add((i * 20).ToString() + "mS");
            }
            pbtnDoubClick.Items.AddRange(strList.ToArray());
            pbtnLongRepeat.Items.AddRange(strList.ToArray());

            strList.Clear();
            for (int i = 0; i < 256; i++)
            {
                // Stuck time choices are whole seconds, 0..255.
                strList.Add(i.ToString() + "S");
            }
            pbtnStuck.Items.AddRange(strList.ToArray());

            // Both sets keep the dimmer type, timing and feedback groups; groupBoxs1 adds gbp2_2
            // with the single button box, and groupBoxs2 adds gbp2_3 with the three slot boxes and
            // the CCT start choice.
            this.groupBoxs1 = new GroupBox[4] { this.gbp2_1, this.gbp2_2, this.gbp2_4, this.gbp2_5 };
            this.groupBoxs2 = new GroupBox[4] { this.gbp2_1, this.gbp2_3, this.gbp2_4, this.gbp2_5 };

            gboxReoder = new GroupBoxReorder(new GroupBox[0], this.panel1, this.components, this.lbOOCTB, 1);
            // The one-button set is the starting layout until updateDALIText chooses one from the
            // stored method.
            gboxReoder.changeGroupBox(groupBoxs1);

            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Entry point for showing a region. Calling it again with another region finds that
        /// region's own dimmer control and reloads every widget from it.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway,  UICnfRegion acdev)
        {
            this.gateway = daligateway;
            this.region = acdev;

            // Events are held off while the control object is found and shown, so loading values
            // does not write them back. The finally clears the flag even when loading throws.
            try
            {
                this.stopHandleEvents = true;
                // Finding must come first, because updateDALIText returns without doing anything
                // while selCtrl is null.
                this.findInputControlObject();
                this.updateDALIText();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Static and independent of the panel, so any control object can be brought to the
        /// expected list lengths before it is read by index. Each list is checked and reset on its
        /// own, so a short Feedbacks list leaves the other lists untouched.
        /// </summary>
        public static void initInputControlObject(UICnfRegionUserInputControl ctlObj)
        {
            // A list shorter than expected is cleared and refilled with defaults, never padded, so
            // a partial list loses its values.
            if (ctlObj.Feedbacks.Count < 3)
            {
                ctlObj.Feedbacks.Clear();
                // Defaults are "level.red.green.blue" for the off, on and CCT-mode indicators, in
                // that order. Each colour is a 0..3 step.
                ctlObj.Feedbacks.Add("254.3.0.0");
                ctlObj.Feedbacks.Add("254.0.0.3");
                ctlObj.Feedbacks.Add("254.3.3.0");
            }
            // Fewer than two commands resets both to these defaults; no handler in this class
            // edits them afterwards.
            if (ctlObj.ControlCommand.Count < 2)
            {
                ctlObj.ControlCommand.Clear();
                ctlObj.ControlCommand.Add("D0");
                ctlObj.ControlCommand.Add("DIM");
            }
            // Layout by index: 0 method ONE/THREE, 1 USECCT/NOCCT, 2..5 arc levels, 6..7 colour
            // temperature with a K or M suffix, 8 dim steps. The text boxes carry these indices in
            // their Tag.
            if (ctlObj.ControlAdditionParameters.Count < 9)
            {
                ctlObj.ControlAdditionParameters.Clear();
                ctlObj.ControlAdditionParameters.Add("THREE"); //CONTROL METHOD
                ctlObj.ControlAdditionParameters.Add("USECCT"); //CCT SUPPORT
                ctlObj.ControlAdditionParameters.Add("94"); //MIX BRIGHTNESS     _  [2]
                ctlObj.ControlAdditionParameters.Add("126");  //MIX CCT           _  [3]
                ctlObj.ControlAdditionParameters.Add("222");  //MAX CCT           -  [4]
                ctlObj.ControlAdditionParameters.Add("254"); //MAX BRIGHTNESS    _  [5]
                ctlObj.ControlAdditionParameters.Add("2700K");  //MIN.DIMMING CCT   -  [6]
                ctlObj.ControlAdditionParameters.Add("5700K");  // MAX.DIMMING CCT  -  [7]
                ctlObj.ControlAdditionParameters.Add("10");  //dim Steps         -  [8]
            }

            // Any other behaviour is replaced, so only these three values reach the radio buttons
            // in updateDALIText.
            if (ctlObj.InputBehaviour!=UICnfUserInputControls.InputBehaviours.LongPress &&
                ctlObj.InputBehaviour != UICnfUserInputControls.InputBehaviours.DoubleClick
                && ctlObj.InputBehaviour != UICnfUserInputControls.InputBehaviours.AlongCCT
                )
            {
                ctlObj.InputBehaviour = UICnfUserInputControls.InputBehaviours.AlongCCT;
            }
        }



        /// <summary>
        /// Sets selCtrl and workingChannel for the current region. It reads this.region and
        /// gateway, so both fields must be assigned first, as setAccessDevice does.
        /// </summary>
        private void findInputControlObject()
        {
            selCtrl = null;
            // Uses the first DALI_103_Dimmer control of the region. If there is none, a new one is
            // created and added, so the panel always has an object to edit.
            for (int i = 0; i < this.region.UserInputControls.Count; i++)
            {
                if (this.region.UserInputControls[i].ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                {
                    selCtrl = this.region.UserInputControls[i];
                    break;
                }
            }
            if (selCtrl==null)
            {
                // The new object is added to the region at once, so opening the panel on a region
                // without a dimmer control already changes that region.
                selCtrl = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.Dimmer);
                selCtrl.ControlRegion = this.region;
                this.region.UserInputControls.Add(selCtrl);
            }
            else if(selCtrl.ControlRegion ==null)
            {
                // An existing object without a region is tied to this one, because the channel
                // lookup below goes through ControlRegion.
                selCtrl.ControlRegion = this.region;
            }
            
            // Defaults are filled in before anything reads the parameter lists by index.
            initInputControlObject(selCtrl);
            // A single-channel gateway always works on channel 0. Otherwise the channel of the
            // region's first member gear is used, or 0 when the region has no members.
            if (gateway.Channels.Length==1)
            {
                this.workingChannel = 0 ;
            }
            else if(selCtrl.ControlRegion.MemberUIs.Count>0)
            {
                // The lookup goes through MemberUIs[0].MemberGear.OwnerChannel, so that first
                // member must have gear with an owner channel.
                this.workingChannel = selCtrl.ControlRegion.MemberUIs[0].MemberGear.OwnerChannel.ChannelID;
            }
            else
            {
                this.workingChannel = 0;
            }
        }

        /// <summary>
        /// Scales so the strongest channel becomes 255, keeping the ratios: (3,0,3) gives
        /// (255,0,255) and (1,2,0) gives (127,255,0). Negative inputs count as 0.
        /// </summary>
        private Color createColor(int r, int g, int b)
        {
            if (r<0)
            {
                r = 0;
            }
            if (g < 0)
            {
                g = 0;
            }
            if (b < 0)
            {
                b = 0;
            }
            int max = r > g ? r : g;
            max = max > b ? max : b;
            // All-zero input forces max to 1 so there is no division by zero, and setting r to 1
            // makes the result (255,0,0).
            if (max==0)
            {
                max = 1;
                r = 1;
            }
            // Integer division truncates: (2,1,0) has max 2 and gives (255,127,0), since 1 * 255 /
            // 2 is 127.
            return Color.FromArgb((r * 255 / max), (g * 255 / max), (b * 255 / max));
        }

        /// <summary>
        /// Handler of the useCCT check box. A list shorter than nine entries is left unchanged
        /// rather than written past its end.
        /// </summary>
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (selCtrl.ControlAdditionParameters.Count<9)
            {
                return;
            }
            selCtrl.ControlAdditionParameters[1] = useCCT.Checked ? "USECCT" : "NOCCT";
        }

        /// <summary>
        /// Shared TextChanged handler of the seven parameter text boxes, whose Tags run from 2 to
        /// 8. It runs on each keystroke, so half-typed text that fails to parse leaves the stored
        /// value as it was.
        /// </summary>
        private void dmMin_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (selCtrl.ControlAdditionParameters.Count < 9)
            {
                return;
            }
            // Tag is the ControlAdditionParameters index of the edited box. The text must parse as
            // a plain integer before any field is updated.
            object tag = ((Control)sender).Tag;
            if (tag == null)
            {
                return;
            }
            int itag = 0;
            if (!int.TryParse(((Control)sender).Text, out itag))
            {
                return;
            }
            int idex = 0;
            if (!int.TryParse(tag.ToString(), out idex))
            {
                return;
            }

            // Indices 2..5 are stored as the arc level returned by the DALI parser, not as the
            // typed text.
            if (idex >= 2 && idex <= 5)
            {
                int alevl;
                if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out alevl))
                {
                    return;
                }
                selCtrl.ControlAdditionParameters[idex] = alevl.ToString();
                return;
            }
            else if (idex == 8)
            {
                int aval;
                if (!int.TryParse(((Control)sender).Text, out aval))
                {
                    return;
                }
                selCtrl.ControlAdditionParameters[idex] = ((Control)sender).Text;
                return;
            }
            else if (idex >= 6 && idex <= 7)
            {
                // Indices 6..7 are stored with an "M" suffix when the text ends in M or m,
                // otherwise with the suffix of the unit currently displayed.
                string unit = CommonAttributes.DALI_DisplayInMireds ? "M" : "K";
                string nstr = ((Control)sender).Text;
                if (nstr.EndsWith("M") || nstr.EndsWith("m"))
                {
                    unit = "M";
                    nstr = nstr.Substring(0, nstr.Length - 1);
                }
                else
                {
                    unit = CommonAttributes.DALI_DisplayInMireds ? "M" : "K";
                }
                int aval;
                if (!int.TryParse(nstr, out aval))
                {
                    return;
                }
                // Storing converts nothing: with kelvin shown, typing "2700" stores "2700K", and
                // with mireds shown, "370" stores "370M"; updateDALIText converts when the display
                // unit differs.
                if (unit == "M")
                {
                    selCtrl.ControlAdditionParameters[idex] = aval.ToString() + "M";
                }
                else
                {
                    selCtrl.ControlAdditionParameters[idex] = aval.ToString() + "K";
                }
                return;
            }
        }

        /// <summary>
        /// Shared by the three CCT-start radio buttons. Each call copies whichever button is
        /// checked, so the unchecking and checking events of one switch end in the same value, and
        /// with none checked the behaviour stays as it was. cctByDouble and cctByLong are disabled
        /// in the designer, so only updateDALIText can check them.
        /// </summary>
        private void cctByDouble_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (this.cctByDouble.Checked)
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.DoubleClick;
            }
            if (this.cctByLong.Checked)
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.LongPress;
            }
            if (this.cctByAlong.Checked)
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.AlongCCT;
            }
        }

        /// <summary>
        /// Converts a timing text to milliseconds, or -1 when it does not parse. A bare number is
        /// multiplied by defunit and a negative number passes through, so callers treat any result
        /// at or below zero as a failure.
        /// </summary>
        private int parseTimeString(string ss, int defunit)
        {
            int ival;
            ss = ss.ToUpper();
            if (ss.EndsWith("MS"))
            {
                // "MS" must be tested before "S" because every "MS" text also ends in "S". ToUpper
                // lets "mS", "ms" and "Ms" all match.
                ss = ss.Substring(0, ss.Length - 2);
                if (int.TryParse(ss, out ival))
                {
                    return ival;
                }
                return -1;
            }
            else if (ss.EndsWith("S"))
            {
                ss = ss.Substring(0, ss.Length - 1);
                if (int.TryParse(ss, out ival))
                {
                    // A seconds suffix always wins over defunit: "30S" gives 30000, and a bare
                    // "30" with defunit 1000 gives the same.
                    return ival * 1000;
                }
                return -1;
            }
            else
            {
                if (int.TryParse(ss, out ival))
                {
                    return ival * defunit;
                }
                return -1;
            }
        }

        /// <summary>
        /// Leave handler of the four timing boxes. When focus leaves one, all four are rewritten
        /// from the stored InputTiming in normal form, so any text that was never stored is
        /// replaced. The steps match updateButtonOptions with the event guard added.
        /// </summary>
        private void pbtnShortClick_Leave(object sender, EventArgs e)
        {
            if(stopHandleEvents)
            {
                return;
            }
            if (selCtrl == null)
            {
                return;
            }
            // Setting Text below would fire TextChanged and write back to InputTiming, so events
            // are held off while the boxes are normalised.
            this.stopHandleEvents = true;
            try
            {
                // Timing is stored as "BTN:<short>mS,<double>mS,<repeat>mS,<stuck>S". Only the
                // text before the first ';' is read, and missing or unparseable fields keep the
                // defaults 400, 400, 1000 and 30000 ms.
                string[] segs = selCtrl.InputTiming.Split(new char[] { ';' });
                int shortClick = 400;
                int doubleClk = 400;
                int longRepeat = 1000;
                int pressStuck = 30000;
                if (segs[0].StartsWith("BTN:"))
                {
                    segs = segs[0].Substring(4).Split(new char[] { ',' });
                    // Stored fields are read with defunit 1, so a bare number counts as
                    // milliseconds, and a bad field keeps its default: "BTN:300mS,abc,800mS,20S"
                    // gives 300, 400, 800 and 20000.
                    if (segs.Length >= 1) { shortClick = this.parseTimeString(segs[0], 1, shortClick); }
                    if (segs.Length >= 2) { doubleClk = this.parseTimeString(segs[1], 1, doubleClk); }
                    if (segs.Length >= 3) { longRepeat = this.parseTimeString(segs[2], 1, longRepeat); }
                    if (segs.Length >= 4) { pressStuck = this.parseTimeString(segs[3], 1, pressStuck); }
                }
                this.pbtnShortClick.Text = shortClick.ToString() + "mS";
                this.pbtnDoubClick.Text = doubleClk.ToString() + "mS";
                this.pbtnLongRepeat.Text = longRepeat.ToString() + "mS";
                // The stuck time is shown in whole seconds, so 1500 ms shows as "1S".
                this.pbtnStuck.Text = (pressStuck / 1000).ToString() + "S";
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// TextChanged handler of all four timing boxes; a change in any one box rewrites all four
        /// fields of InputTiming.
        /// </summary>
        private void pbtnShortClick_TextUpdate(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (selCtrl == null)
            {
                return;
            }
            // Short, double and repeat default to ms for a bare number, and stuck time to seconds.
            // A field that fails or is zero first takes the stored value and then the fixed
            // default.
            int shortClick = this.parseTimeString( this.pbtnShortClick.Text,1);
            int doubleClk = this.parseTimeString(this.pbtnDoubClick.Text,1);
            int longRepeat = this.parseTimeString(this.pbtnLongRepeat.Text,1);
            int pressStuck = this.parseTimeString(this.pbtnStuck.Text, 1000);
            string[] segs = selCtrl.InputTiming.Split(new char[] { ';'}  );
            if (segs[0].StartsWith("BTN:"))
            {
                segs = segs[0].Substring(4).Split(new char[] { ',' });
                // The stored text is the second choice. Its seconds suffix still applies, so a
                // stored "30S" yields 30000 even with defunit 1.
                if (shortClick <= 0 && segs.Length >= 1) { shortClick = this.parseTimeString(segs[0],1); }
                if (doubleClk <= 0 && segs.Length >= 2) { doubleClk = this.parseTimeString(segs[1],1); }
                if (longRepeat <= 0 && segs.Length >= 3) { longRepeat = this.parseTimeString(segs[2],1); }
                if (pressStuck <= 0 && segs.Length >= 4) { pressStuck = this.parseTimeString(segs[3],1); }
            }
            if (shortClick<=0)
            {
                shortClick = 400;
            }
            if (doubleClk <= 0)
            {
                doubleClk = 400;
            }
            if (longRepeat <= 0)
            {
                longRepeat = 1000;
            }
            if (pressStuck<=0)
            {
                pressStuck = 30000;
            }
            // Rebuilds the whole string, so anything stored after the first ';' is dropped.
            string newTm = "BTN:" + shortClick.ToString() + "mS,"
                + doubleClk.ToString() + "mS,"
                + longRepeat + "mS,"
                + (pressStuck / 1000).ToString() + "S";
            // Example: 500, 400, 1000 and 45000 ms are stored as "BTN:500mS,400mS,1000mS,45S".
            // Seconds are truncated, so a stuck time of 800 ms is stored as "0S".
            selCtrl.InputTiming = newTm;
        }

        /// <summary>
        /// Handler of both method radio buttons. It indexes InputInstance[0], so the slot list must
        /// already hold an entry, which renewInputInstanceList ensures by padding it to three.
        /// </summary>
        private void opOneBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (this.opOneBtn.Checked)
            {
                // Going to one button clears all three slots when slot 0 is an
                // application-controller instance; otherwise the slots are kept.
                this.selCtrl.ControlAdditionParameters[0] = "ONE";
                if (isSupportedApplicationController(this.selCtrl.InputInstance[0]))
                {
                    this.selCtrl.InputInstance[0]= null;
                    this.selCtrl.InputInstance[1] = null;
                    this.selCtrl.InputInstance[2] = null;
                    try
                    {
                        // The combo boxes are cleared to match the emptied slots, and the guard
                        // keeps oneCtrlBtn_SelectedIndexChanged from running on index -1.
                        this.stopHandleEvents = true;
                        this.oneCtrlBtn.SelectedIndex = -1;
                        this.threeCtrlOnOff.SelectedIndex = -1;
                        this.threeCtrlUp.SelectedIndex = -1;
                        this.threeCtrlDown.SelectedIndex = -1;
                    }
                    finally
                    {
                        this.stopHandleEvents = false;
                    }
                }

            }
            else
            {
                this.selCtrl.ControlAdditionParameters[0] = "THREE";
            }

            // Both radio buttons share this handler, and only opOneBtn.Checked decides the layout.
            // The two group box sets differ only in the one- versus three-button group.
            this.gboxReoder.changeGroupBox(this.opOneBtn.Checked ? this.groupBoxs1 : this.groupBoxs2);
        }


        /// <summary>
        /// Shared by the three level combo boxes. All three entries are rebuilt from the boxes and
        /// from FeedbackCLLV, so any entry past the third is dropped, and a box with no selection
        /// is written as level -1.
        /// </summary>
        private void fbOnLv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }

            // Rebuilds all three entries in the order off, on, CCT mode, matching the rows of
            // FeedbackLv and FeedbaclCL.
            selCtrl.Feedbacks.Clear();
            selCtrl.Feedbacks.Add(this.fbOffLv.SelectedIndex.ToString() + "."
                + FeedbackCLLV[0, 0].ToString() + "." + FeedbackCLLV[0, 1].ToString() + "." + FeedbackCLLV[0, 2].ToString());
            selCtrl.Feedbacks.Add(this.fbOnLv1.SelectedIndex.ToString() + "."
                + FeedbackCLLV[1, 0].ToString() + "." + FeedbackCLLV[1, 1].ToString() + "." + FeedbackCLLV[1, 2].ToString());
            selCtrl.Feedbacks.Add(this.fbCCTLv2.SelectedIndex.ToString() + "."
                + FeedbackCLLV[2, 0].ToString() + "." + FeedbackCLLV[2, 1].ToString() + "." + FeedbackCLLV[2, 2].ToString());
        }

        /// <summary>
        /// Shared by the four slot combo boxes. The Tag gives the slot: 0 for both oneCtrlBtn and
        /// threeCtrlOnOff, 1 for dim up and 2 for dim down. Swap example: slot 1 holds A and slot 2
        /// holds B; picking A in the down box sets threeCtrlUp to B's index, then slot 1 to B and
        /// finally slot 2 to A.
        /// </summary>
        private void oneCtrlBtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            object tag = ((Control)sender).Tag;
            int idex = 0;
            if (!int.TryParse(tag.ToString(), out idex))
            {
                return;
            }
            int selinx = ((ComboBox)sender).SelectedIndex;

            for (int i = 0; i < selCtrl.InputInstance.Count; i++)
            {
                // Keeps any instance in at most one slot. If the picked instance already sits in
                // slot i, slot i takes this slot's previous instance (a swap), and its combo box
                // is moved to match.
                if (idex != i && selCtrl.InputInstance[i] == fndInsts[selinx])
                {
                    this.stopHandleEvents = true;
                    // The slot's previous instance is looked up in fndInsts so that the other
                    // slot's box can be moved to show it.
                    for (int j = 0; j < fndInsts.Count; j++)
                    {
                        if (fndInsts[j] == selCtrl.InputInstance[idex])
                        {
                            if (i == 0)
                            {
                                // Slot 0 drives both the one-button and the on/off combo boxes, so
                                // both are kept on the same index.
                                this.oneCtrlBtn.SelectedIndex = j;
                                this.threeCtrlOnOff.SelectedIndex = j;
                            }
                            if (i == 1)
                            {
                                this.threeCtrlUp.SelectedIndex = j;
                            }
                            if (i == 2)
                            {
                                this.threeCtrlDown.SelectedIndex = j;
                            }
                        }
                    }
                    selCtrl.InputInstance[i] = selCtrl.InputInstance[idex];
                    this.stopHandleEvents = false;
                    break;
                }
            }
            // The combo box item index equals the fndInsts index, because renewInputInstanceList
            // fills both lists in the same order.
            selCtrl.InputInstance[idex] = fndInsts[selinx];
            if (idex == 0)
            {
                // Events are held off so the mirror update does not re-enter this handler for the
                // other slot-0 box.
                this.stopHandleEvents = true;
                this.threeCtrlOnOff.SelectedIndex = ((ComboBox)sender).SelectedIndex;
                this.oneCtrlBtn.SelectedIndex = ((ComboBox)sender).SelectedIndex;
                this.stopHandleEvents = false;
            }
        }



        /// <summary>
        /// type 0, 1 and 2 pick red, green and blue, and any other type falls back to red. A selinx
        /// outside the array highlights nothing and resets every label.
        /// </summary>
        private void setLabelHighLight(Label[] opts, int selinx, int type)
        {
            Color hl = Color.Red;
            if (type == 0)
            {
                hl = Color.Red;
            }
            if (type == 1)
            {
                hl = Color.Green;
            }
            if (type == 2)
            {
                hl = Color.Blue;
            }
            for (int i = 0; i < opts.Length; i++)
            {
                if (i == selinx)
                {
                    opts[i].BackColor = hl;
                    opts[i].ForeColor = Color.White;
                }
                else
                {
                    // Unselected labels take this control's own BackColor and ForeColor, replacing
                    // the red, green or blue set in the designer, so only the chosen step keeps
                    // its colour.
                    opts[i].BackColor = this.BackColor;
                    opts[i].ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// Handler of the application-controller check box.
        /// </summary>
        private void appCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if(stopHandleEvents)
            {
                return;
            }
            if (selCtrl==null)
            {
                return;
            }
            // The candidate list depends on this flag, so it is rebuilt at once.
            selCtrl.UseApplicationController = this.appCtrl.Checked;
            // The rebuild does not clear selCtrl's slots. A slot whose instance drops out of the
            // new list keeps that instance, and its box then shows no selection.
            this.renewInputInstanceList();
        }

        /// <summary>
        /// Click handler of all 36 step labels (three rows, three colours, four steps). It stores
        /// only the clicked row's entry, by index, so Feedbacks must already hold three entries, as
        /// initInputControlObject ensures.
        /// </summary>
        private void FBACred0_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            string stag = ((Control)sender).Tag.ToString();
            int itag = 0;
            if (!int.TryParse(stag, out itag))
            {
                return;
            }
            int lv = itag % 10;
            int sa = (itag / 10) % 10;
            int sb = itag / 100;
            if (sb < 0 || sb >= 3)
            {
                return;
            }

            // Tag digits encode row, colour and level: "233" gives sb 2 (CCT row), sa 3 (blue,
            // column sa-1 = 2), lv 3; "13" gives sb 0 (off row), red column 0, level 3. The & 0x03
            // keeps the level in 0..3.
            FeedbackCLLV[sb, sa - 1] = (lv & 0x03);
            // Each colour strip of the row is redrawn from FeedbackCLLV, so the clicked strip
            // moves its highlight and the other two keep theirs.
            setLabelHighLight(FeedbaclCL[sb, 0], FeedbackCLLV[sb, 0] & 0x03, 0);
            setLabelHighLight(FeedbaclCL[sb, 1], FeedbackCLLV[sb, 1] & 0x03, 1);
            setLabelHighLight(FeedbaclCL[sb, 2], FeedbackCLLV[sb, 2] & 0x03, 2);

            selCtrl.Feedbacks[sb] = FeedbackLv[sb].SelectedIndex.ToString() + "."
                + FeedbackCLLV[sb, 0].ToString() + "." + FeedbackCLLV[sb, 1].ToString()
                + "." + FeedbackCLLV[sb, 2].ToString();

            // Example: steps (1,3,0) give the swatch colour (85,255,0), since 1 * 255 / 3 is 85.
            Color linGrdStert = createColor(FeedbackCLLV[sb, 0], FeedbackCLLV[sb, 1], FeedbackCLLV[sb, 2]);
            ColorLabel[sb].BackColor = linGrdStert;
        }


        /// <summary>
        /// Same parsing as the two-argument overload, but a failed parse returns defVal, so a
        /// caller can keep its current value. Calls with two arguments bind to the other overload.
        /// </summary>
        private int parseTimeString(string ss, int defunit, int defVal=-1)
        {
            int ival;
            ss = ss.ToUpper();
            if (ss.EndsWith("MS"))
            {
                ss = ss.Substring(0, ss.Length - 2);
                if (int.TryParse(ss, out ival))
                {
                    return ival;
                }
                return defVal;
            }
            else if (ss.EndsWith("S"))
            {
                ss = ss.Substring(0, ss.Length - 1);
                if (int.TryParse(ss, out ival))
                {
                    return ival * 1000;
                }
                return defVal;
            }
            else
            {
                if (int.TryParse(ss, out ival))
                {
                    return ival * defunit;
                }
                return defVal;
            }
        }

        /// <summary>
        /// Has no event guard of its own. The Text assignments would fire
        /// pbtnShortClick_TextUpdate, so callers must hold stopHandleEvents, as updateDALIText
        /// does.
        /// </summary>
        private void updateButtonOptions()
        {
            if (selCtrl == null)
            {
                return;
            }
            string[] segs = selCtrl.InputTiming.Split(new char[] { ';' });
            int shortClick = 400;
            int doubleClk = 400;
            int longRepeat = 1000;
            int pressStuck = 30000;
            if (segs[0].StartsWith("BTN:"))
            {
                segs = segs[0].Substring(4).Split(new char[] { ',' });
                if (segs.Length >= 1) { shortClick = this.parseTimeString(segs[0], 1, shortClick); }
                if (segs.Length >= 2) { doubleClk = this.parseTimeString(segs[1], 1, doubleClk); }
                if (segs.Length >= 3) { longRepeat = this.parseTimeString(segs[2], 1, longRepeat); }
                if (segs.Length >= 4) { pressStuck = this.parseTimeString(segs[3], 1, pressStuck); }
            }
            this.pbtnShortClick.Text = shortClick.ToString() + "mS";
            this.pbtnDoubClick.Text = doubleClk.ToString() + "mS";
            this.pbtnLongRepeat.Text = longRepeat.ToString() + "mS";
            // A stored "30S" reads as 30000 ms and is shown again as "30S".
            this.pbtnStuck.Text = (pressStuck / 1000).ToString() + "S";
        }
        /// <summary>
        /// An index outside the item range clears the selection instead of throwing.
        /// </summary>
        private void setComboboxIndex(ComboBox cb, int inx)
        {
            if (inx >= 0 && inx < cb.Items.Count)
            {
                cb.SelectedIndex = inx;
            }
            else
            {
                cb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Needs gateway and selCtrl to be set. It never changes which instances the slots hold; it
        /// only pads the slot list and re-selects matching items in the boxes.
        /// </summary>
        private void renewInputInstanceList()
        {
            // Rebuilding fndInsts and all four item lists together keeps item index i pointing at
            // fndInsts[i]. Only instances of Type 1 are listed, only application-controller ones
            // when that option is on, and none already taken by another input control.
            this.fndInsts.Clear();
            // List order is channel first, then input device as held in each channel's cache, then
            // instance order within the device.
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                foreach (DALI103Inputs dinput in gateway.Channels[i].Cache.Inputs)
                {
                    List<DALI103InputInstance> ilist = dinput.Instances;
                    for (int j = 0; j < ilist.Count; j++)
                    {
                        DALI103InputInstance dpi = ilist[j];
                        if (dpi.Type == (int)DALI103Types.TYPE_PUSHBUTTON)
                        {
                            if (!selCtrl.UseApplicationController || isSupportedApplicationController(dpi))
                            {
                                if (!gateway.UIConfig.isInstanceUsedByOtherInputControl(selCtrl, dpi))
                                {
                                    fndInsts.Add(dpi);
                                }
                            }
                        }
                    }
                }
            }

            string[] sa = new string[fndInsts.Count];
            for (int i = 0; i < fndInsts.Count; i++)
            {
                // Display label is channel letter, short address, instance number and names:
                // channel 1, address 5, instance 2 gives "B5.2 - [...].[...]".
                string ss = ((char)('A' + fndInsts[i].OwnerDevice.ChannelID)).ToString()
                    + fndInsts[i].OwnerDevice.ShortAddress.Address.ToString()
                    + "." + fndInsts[i].InstanceSequence.ToString()
                    + " - [" + fndInsts[i].OwnerDevice.DisplayName + "]"
                    + ".[" + fndInsts[i].DisplayName + "]";
                sa[i] = ss;
            }

            // Clearing the items also drops each box's selection, which the loop below restores
            // for slots whose instance is still listed.
            this.oneCtrlBtn.Items.Clear();
            this.threeCtrlOnOff.Items.Clear();
            this.threeCtrlDown.Items.Clear();
            this.threeCtrlUp.Items.Clear();

            this.oneCtrlBtn.Items.AddRange(sa);
            this.threeCtrlOnOff.Items.AddRange(sa);
            this.threeCtrlDown.Items.AddRange(sa);
            this.threeCtrlUp.Items.AddRange(sa);

            // Pads to three slots (0 on/off or single button, 1 dim up, 2 dim down) so index 0..2
            // is always valid below.
            while (selCtrl.InputInstance.Count < 3)
            {
                selCtrl.InputInstance.Add(null);
            }

            for (int i = 0; i < fndInsts.Count; i++)
            {
                // An instance in slot 0 selects both slot-0 boxes, oneCtrlBtn and threeCtrlOnOff.
                if (fndInsts[i] == selCtrl.InputInstance[0])
                {
                    this.oneCtrlBtn.SelectedIndex = i;
                    this.threeCtrlOnOff.SelectedIndex = i;
                }
                if (fndInsts[i] == selCtrl.InputInstance[1])
                {
                    this.threeCtrlUp.SelectedIndex = i;
                }
                if (fndInsts[i] == selCtrl.InputInstance[2])
                {
                    this.threeCtrlDown.SelectedIndex = i;
                }
            }
        }




        /// <summary>
        /// Loads every field from selCtrl with events held off, so the assignments below do not
        /// re-enter the change handlers.
        /// </summary>
        public void updateDALIText()
        {
            if (selCtrl == null)
            {
                return;
            }
            this.stopHandleEvents = true;
            // Layout is suspended while many widgets change and is resumed at the end of this
            // method.
            this.SuspendLayout();

            this.appCtrl.Checked = selCtrl.UseApplicationController;

            int idex = 0, lv = 0, lvGreen = 0, lvBlue = 0;
            // The unit label follows the global DALI_DisplayInMireds setting, the same flag
            // dmMin_TextChanged uses to choose the stored suffix.
            if(CommonAttributes.DALI_DisplayInMireds)
            {
                this.lbCTUNT.Text = "Mirek";
            }
            else
            {
                this.lbCTUNT.Text = "Kelvin";
            }
            // The candidate list must be rebuilt before the slot combo boxes can be selected by
            // index.
            this.renewInputInstanceList();

            // With events held off, setting these radios does not rewrite parameter 0 or clear the
            // slots as opOneBtn_CheckedChanged would.
            this.opOneBtn.Checked = selCtrl.ControlAdditionParameters[0] == "ONE";
            this.opThreeBtn.Checked = !this.opOneBtn.Checked;

            useCCT.Checked = selCtrl.ControlAdditionParameters[1] == "USECCT";
            this.dmMin.Text = selCtrl.ControlAdditionParameters[2];
            this.dmCCTMin.Text = selCtrl.ControlAdditionParameters[3];
            this.dmCCTMax.Text = selCtrl.ControlAdditionParameters[4];
            this.dmMax.Text = selCtrl.ControlAdditionParameters[5];
            // Parameters 6 and 7 end in K or M. A value with neither suffix leaves the cctMin or
            // cctMax text as it was before the reload.
            if (selCtrl.ControlAdditionParameters[6].EndsWith("K"))
            {
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    int kvl = 0;
                    int.TryParse(selCtrl.ControlAdditionParameters[6].TrimEnd(new char[] { 'K' }),out kvl);
                    if (kvl > 0)
                    {
                        // Kelvin and mired are converted with 1000000 / value using integer
                        // division: 2700K gives 370 and 5700K gives 175. The fallbacks below are
                        // these same numbers, used when the stored text does not parse to a
                        // positive value.
                        this.cctMin.Text = (1000000 / kvl).ToString();
                    }
                    else
                    {
                        this.cctMin.Text = (370).ToString();
                    }
                }
                else
                {
                    this.cctMin.Text = selCtrl.ControlAdditionParameters[6].TrimEnd(new char[] { 'K' });
                }
            }
            else if (selCtrl.ControlAdditionParameters[6].EndsWith("M"))
            {
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    this.cctMin.Text = selCtrl.ControlAdditionParameters[6].TrimEnd(new char[] { 'M' });
                }
                else
                {
                    int kvl = 0;
                    int.TryParse(selCtrl.ControlAdditionParameters[6].TrimEnd(new char[] { 'M' }), out kvl);
                    if (kvl > 0)
                    {
                        // Mired to kelvin uses the same formula, e.g. 370M gives 2702. A zero or
                        // unparseable value falls back to 2700.
                        this.cctMin.Text = (1000000 / kvl).ToString();
                    }
                    else
                    {
                        this.cctMin.Text = (2700).ToString();
                    }
                }
            }

            // The same rules apply to the upper colour temperature, with fallbacks of 175 mireds
            // and 5700 K. For example, 175M shown in kelvin gives 1000000 / 175 = 5714.
            if (selCtrl.ControlAdditionParameters[7].EndsWith("K"))
            {
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    int kvl = 0;
                    int.TryParse(selCtrl.ControlAdditionParameters[7].TrimEnd(new char[] { 'K' }), out kvl);
                    if (kvl > 0)
                    {
                        this.cctMax.Text = (1000000 / kvl).ToString();
                    }
                    else
                    {
                        this.cctMax.Text = (175).ToString();
                    }
                }
                else
                {
                    this.cctMax.Text = selCtrl.ControlAdditionParameters[7].TrimEnd(new char[] { 'K' });
                }
            }
            else if (selCtrl.ControlAdditionParameters[7].EndsWith("M"))
            {
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    this.cctMax.Text = selCtrl.ControlAdditionParameters[7].TrimEnd(new char[] { 'M' });
                }
                else
                {
                    int kvl = 0;
                    int.TryParse(selCtrl.ControlAdditionParameters[7].TrimEnd(new char[] { 'M' }), out kvl);
                    if (kvl > 0)
                    {
                        this.cctMax.Text = (1000000 / kvl).ToString();
                    }
                    else
                    {
                        this.cctMax.Text = (5700).ToString();
                    }
                }
            }
            this.dimSteps.Text = selCtrl.ControlAdditionParameters[8];

            // Exactly one of the three ends up checked, because initInputControlObject has reduced
            // the behaviour to these three values.
            this.cctByDouble.Checked = this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick;
            this.cctByLong.Checked = this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress;
            this.cctByAlong.Checked = this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.AlongCCT;

            idex = 0; lv = 0; lvGreen = 0; lvBlue = 0;
            // Feedback j feeds row j of FeedbackLv, FeedbaclCL and ColorLabel, which have three
            // rows. An entry with fewer than four parts shows level 0 and all colours 0.
            for (int j = 0; j < selCtrl.Feedbacks.Count; j++)
            {
                idex = 0; lv = 0; lvGreen = 0; lvBlue = 0;
                string[] opt = selCtrl.Feedbacks[j].Split(new char[] { '.' });
                if (opt.Length >= 4)
                {
                    int.TryParse(opt[0], out idex);
                    int.TryParse(opt[1], out lv);
                    int.TryParse(opt[2], out lvGreen);
                    int.TryParse(opt[3], out lvBlue);
                }

                // An out-of-range level clears the selection rather than throwing.
                setComboboxIndex(FeedbackLv[j], idex);
                // A step outside 0..3 highlights no label in that strip but is still kept in
                // FeedbackCLLV as read.
                setLabelHighLight(FeedbaclCL[j, 0], lv, 0);
                setLabelHighLight(FeedbaclCL[j, 1], lvGreen, 1);
                setLabelHighLight(FeedbaclCL[j, 2], lvBlue, 2);
                FeedbackCLLV[j, 0] = lv; FeedbackCLLV[j, 1] = lvGreen; FeedbackCLLV[j, 2] = lvBlue;

                Color linGrdStert = createColor(FeedbackCLLV[j, 0], FeedbackCLLV[j, 1], FeedbackCLLV[j, 2]);
                ColorLabel[j].BackColor = linGrdStert;
            }


            updateButtonOptions();

            // The layout is chosen from the radio button just set, the same choice
            // opOneBtn_CheckedChanged makes.
            this.gboxReoder.changeGroupBox(this.opOneBtn.Checked ? this.groupBoxs1 : this.groupBoxs2);

            this.ResumeLayout();
            this.stopHandleEvents = false;
        }

        private void button12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes this panel and its text key to ToolDisplayLanguage. The constructor calls it
        /// once, before the lookup arrays are built.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SGSEUIODimmer");
        }

        /// <summary>
        /// 檢查是否是應用程式控制器上的組態
        /// </summary>
        public bool isSupportedApplicationController(DALI103InputInstance insts)
        {
            // A null instance, or one without an owning device, is never treated as an application
            // controller.
            if(insts==null)
            {
                return false;
            }
            DALI103Inputs DALIInpt = insts.OwnerDevice;
            if(DALIInpt==null)
            {
                return false;
            }
            // The device needs more banks than InstanceSequence + INP_CTRL_BANK. Only then is the
            // GTIN from bank 0 looked up in the touch-switch and button lists.
            if(DALIInpt.Banks.Count <= insts.InstanceSequence+ CodeGenProductGTINList.INP_CTRL_BANK)
            {
                return false;
            }
            // Only bank 0 supplies the GTIN; the instance's own position only decides whether the
            // lookup happens.
            ulong asgtin = DALIInpt.Banks[0].getASGTIN();
            if(CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(asgtin))
            {
                return true;
            }
            if (CodeGenProductGTINList.AdvanceButtonGTINS.Contains(asgtin))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查詢指定輸入機動作關聯是否可以作為設定
        /// </summary>
        /// <param name="insts">輸入實體</param>
        /// <returns>true表示設定完成</returns>
        public bool checkSelectedInput(DALI103InputInstance insts)
        {
            if(!isSupportedApplicationController(insts))
            {
                return false;
            }
            DALI103Inputs DALIInpt = insts.OwnerDevice;
            // Pads the slot list, as renewInputInstanceList does, because the three assignments
            // below index it directly.
            while(this.selCtrl.InputInstance.Count<3)
            {
                this.selCtrl.InputInstance.Add(null);
            }
            // Device instance 1 becomes the on/off slot, 0 dim up and 2 dim down, and the method
            // is forced to three buttons. The device must expose at least three instances.
            this.selCtrl.InputInstance[0] = DALIInpt.Instances[1];
            this.selCtrl.InputInstance[1] = DALIInpt.Instances[0];
            this.selCtrl.InputInstance[2] = DALIInpt.Instances[2];
            // Writing index 0 needs the parameter list to be filled already, which
            // findInputControlObject ensures through initInputControlObject.
            this.selCtrl.ControlAdditionParameters[0] = "THREE";
            try
            {
                // Events are held off for the reload, and the finally clears the flag again, as
                // updateDALIText also does.
                this.stopHandleEvents = true;
                // The reload also rebuilds the candidate lists, so the slot boxes show the new
                // instances only if those instances are in fndInsts.
                updateDALIText();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
            return true;
        }

        /// <summary>
        /// Container for designer components. It is also handed to the GroupBoxReorder, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is released only on an explicit dispose, before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets positions, texts and handlers, and also the Tags that the shared handlers decode:
        /// 0, 0, 1 and 2 on the slot boxes, 2 to 8 on the parameter text boxes, and row, colour and
        /// step digits on the 36 step labels. Changing a Tag changes what a handler writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.gbp2_4 = new GroupBox();
            this.label46 = new Label();
            this.label45 = new Label();
            this.label44 = new Label();
            this.label43 = new Label();
            this.label32 = new Label();
            this.lbPDSTM = new Label();
            this.pbtnStuck = new ComboBox();
            this.label36 = new Label();
            this.lbDCTM = new Label();
            this.pbtnDoubClick = new ComboBox();
            this.lbPDWN3 = new Label();
            this.lbRLUP2 = new Label();
            this.lbPDWN2 = new Label();
            this.label75 = new Label();
            this.label76 = new Label();
            this.label77 = new Label();
            this.label78 = new Label();
            this.label81 = new Label();
            this.label82 = new Label();
            this.label83 = new Label();
            this.lbRLUP1 = new Label();
            this.label85 = new Label();
            this.label86 = new Label();
            this.label87 = new Label();
            this.label88 = new Label();
            this.label89 = new Label();
            this.lbLPRTM = new Label();
            this.lbSCCTM = new Label();
            this.label92 = new Label();
            this.lbCPD = new Label();
            this.label94 = new Label();
            this.label95 = new Label();
            this.pbtnShortClick = new ComboBox();
            this.lbPDWN1 = new Label();
            this.pbtnLongRepeat = new ComboBox();
            this.gbp2_2 = new GroupBox();
            this.lbNOTE = new Label();
            this.oneCtrlBtn = new ComboBox();
            this.lbCBTNS = new Label();
            this.gbp2_3 = new GroupBox();
            this.lbSTCCT = new Label();
            this.cctByAlong = new AGRadioButton();
            this.lbOOCTB = new Label();
            this.threeCtrlDown = new ComboBox();
            this.lbDUPB = new Label();
            this.cctByLong = new AGRadioButton();
            this.lbDDNB = new Label();
            this.threeCtrlUp = new ComboBox();
            this.cctByDouble = new AGRadioButton();
            this.threeCtrlOnOff = new ComboBox();
            this.gbp2_1 = new GroupBox();
            this.appCtrl = new AGCheckBox();
            this.lbCLMT = new Label();
            this.lbSUP = new Label();
            this.lbDMSP = new Label();
            this.dimSteps = new TextBox();
            this.lbCTMAX = new Label();
            this.lbCTMIN = new Label();
            this.lbLVMAX = new Label();
            this.lbLVMIN = new Label();
            this.lbCTUNT = new Label();
            this.lbCCTRNG = new Label();
            this.cctMin = new TextBox();
            this.cctMax = new TextBox();
            this.dmCCTMax = new TextBox();
            this.dmMax = new TextBox();
            this.lbDMRG = new Label();
            this.useCCT = new AGCheckBox();
            this.opThreeBtn = new AGRadioButton();
            this.opOneBtn = new AGRadioButton();
            this.dmMin = new TextBox();
            this.dmCCTMin = new TextBox();
            this.gbp2_5 = new GroupBox();
            this.FBAC2blue3 = new Label();
            this.FBAC2blue2 = new Label();
            this.FBAC2blue1 = new Label();
            this.FBAC2blue0 = new Label();
            this.FBAC2green3 = new Label();
            this.FBAC2green2 = new Label();
            this.FBAC2green1 = new Label();
            this.FBAC2green0 = new Label();
            this.FBAC2red3 = new Label();
            this.FBAC2red2 = new Label();
            this.FBAC2red1 = new Label();
            this.FBAC2red0 = new Label();
            this.label25 = new Label();
            this.lbBLE3 = new Label();
            this.lbGRN3 = new Label();
            this.fbCCTLv2 = new ComboBox();
            this.lbRED3 = new Label();
            this.lbBRT = new Label();
            this.lbFDACT = new Label();
            this.FBIAblue3 = new Label();
            this.FBIAblue2 = new Label();
            this.FBIAblue1 = new Label();
            this.FBIAblue0 = new Label();
            this.FBIAgreen3 = new Label();
            this.FBIAgreen2 = new Label();
            this.FBIAgreen1 = new Label();
            this.FBIAgreen0 = new Label();
            this.FBIAred3 = new Label();
            this.FBIAred2 = new Label();
            this.FBIAred1 = new Label();
            this.FBIAred0 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lbBLE2 = new Label();
            this.lbGRN2 = new Label();
            this.fbOffLv = new ComboBox();
            this.lbRED2 = new Label();
            this.lbBRT2 = new Label();
            this.FBAC1blue3 = new Label();
            this.fbOnLv1 = new ComboBox();
            this.FBAC1blue2 = new Label();
            this.FBAC1blue1 = new Label();
            this.FBAC1blue0 = new Label();
            this.lbFDAON = new Label();
            this.lbBLE1 = new Label();
            this.lbFDAOF = new Label();
            this.FBAC1green3 = new Label();
            this.lbBRT1 = new Label();
            this.FBAC1green2 = new Label();
            this.FBAC1green1 = new Label();
            this.FBAC1red0 = new Label();
            this.FBAC1red1 = new Label();
            this.FBAC1green0 = new Label();
            this.FBAC1red2 = new Label();
            this.lbGRN1 = new Label();
            this.FBAC1red3 = new Label();
            this.lbRED1 = new Label();
            this.panel2 = new Panel();
            this.btnDEL = new Button();
            this.panel1.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new Size(6, 6);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1030, 623);
            this.panel1.TabIndex = 1;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.label46);
            this.gbp2_4.Controls.Add(this.label45);
            this.gbp2_4.Controls.Add(this.label44);
            this.gbp2_4.Controls.Add(this.label43);
            this.gbp2_4.Controls.Add(this.label32);
            this.gbp2_4.Controls.Add(this.lbPDSTM);
            this.gbp2_4.Controls.Add(this.pbtnStuck);
            this.gbp2_4.Controls.Add(this.label36);
            this.gbp2_4.Controls.Add(this.lbDCTM);
            this.gbp2_4.Controls.Add(this.pbtnDoubClick);
            this.gbp2_4.Controls.Add(this.lbPDWN3);
            this.gbp2_4.Controls.Add(this.lbRLUP2);
            this.gbp2_4.Controls.Add(this.lbPDWN2);
            this.gbp2_4.Controls.Add(this.label75);
            this.gbp2_4.Controls.Add(this.label76);
            this.gbp2_4.Controls.Add(this.label77);
            this.gbp2_4.Controls.Add(this.label78);
            this.gbp2_4.Controls.Add(this.label81);
            this.gbp2_4.Controls.Add(this.label82);
            this.gbp2_4.Controls.Add(this.label83);
            this.gbp2_4.Controls.Add(this.lbRLUP1);
            this.gbp2_4.Controls.Add(this.label85);
            this.gbp2_4.Controls.Add(this.label86);
            this.gbp2_4.Controls.Add(this.label87);
            this.gbp2_4.Controls.Add(this.label88);
            this.gbp2_4.Controls.Add(this.label89);
            this.gbp2_4.Controls.Add(this.lbLPRTM);
            this.gbp2_4.Controls.Add(this.lbSCCTM);
            this.gbp2_4.Controls.Add(this.label92);
            this.gbp2_4.Controls.Add(this.lbCPD);
            this.gbp2_4.Controls.Add(this.label94);
            this.gbp2_4.Controls.Add(this.label95);
            this.gbp2_4.Controls.Add(this.pbtnShortClick);
            this.gbp2_4.Controls.Add(this.lbPDWN1);
            this.gbp2_4.Controls.Add(this.pbtnLongRepeat);
            this.gbp2_4.Location = new Point(500, 13);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new Size(484, 260);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Push Button Timming";
            this.gbp2_4.UseCompatibleTextRendering = true;
            // 
            // label46
            // 
            this.label46.BackColor = Color.DodgerBlue;
            this.label46.BorderStyle = BorderStyle.FixedSingle;
            this.label46.Location = new Point(273, 201);
            this.label46.Name = "label46";
            this.label46.Size = new Size(4, 33);
            this.label46.TabIndex = 132;
            // 
            // label45
            // 
            this.label45.BorderStyle = BorderStyle.FixedSingle;
            this.label45.Location = new Point(324, 206);
            this.label45.Name = "label45";
            this.label45.Size = new Size(2, 20);
            this.label45.TabIndex = 131;
            // 
            // label44
            // 
            this.label44.BorderStyle = BorderStyle.FixedSingle;
            this.label44.Location = new Point(298, 206);
            this.label44.Name = "label44";
            this.label44.Size = new Size(2, 20);
            this.label44.TabIndex = 130;
            // 
            // label43
            // 
            this.label43.BackColor = Color.Red;
            this.label43.BorderStyle = BorderStyle.FixedSingle;
            this.label43.Location = new Point(440, 201);
            this.label43.Name = "label43";
            this.label43.Size = new Size(4, 33);
            this.label43.TabIndex = 129;
            // 
            // label32
            // 
            this.label32.BorderStyle = BorderStyle.FixedSingle;
            this.label32.Location = new Point(324, 216);
            this.label32.Name = "label32";
            this.label32.Size = new Size(140, 2);
            this.label32.TabIndex = 128;
            // 
            // lbPDSTM
            // 
            this.lbPDSTM.Location = new Point(310, 160);
            this.lbPDSTM.Name = "lbPDSTM";
            this.lbPDSTM.Size = new Size(163, 20);
            this.lbPDSTM.TabIndex = 127;
            this.lbPDSTM.Text = "Press Down Stuck Time";
            this.lbPDSTM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbtnStuck
            // 
            this.pbtnStuck.BackColor = Color.LightCyan;
            this.pbtnStuck.FlatStyle = FlatStyle.Popup;
            this.pbtnStuck.FormattingEnabled = true;
            this.pbtnStuck.Location = new Point(334, 184);
            this.pbtnStuck.Name = "pbtnStuck";
            this.pbtnStuck.Size = new Size(99, 24);
            this.pbtnStuck.TabIndex = 4;
            this.pbtnStuck.TextChanged += new EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnStuck.Leave += new EventHandler(this.pbtnShortClick_Leave);
            // 
            // label36
            // 
            this.label36.BackColor = Color.DodgerBlue;
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Location = new Point(147, 186);
            this.label36.Name = "label36";
            this.label36.Size = new Size(107, 5);
            this.label36.TabIndex = 125;
            // 
            // lbDCTM
            // 
            this.lbDCTM.Location = new Point(120, 230);
            this.lbDCTM.Name = "lbDCTM";
            this.lbDCTM.Size = new Size(155, 20);
            this.lbDCTM.TabIndex = 124;
            this.lbDCTM.Text = "Double Click Time";
            this.lbDCTM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbtnDoubClick
            // 
            this.pbtnDoubClick.BackColor = Color.LightCyan;
            this.pbtnDoubClick.FlatStyle = FlatStyle.Popup;
            this.pbtnDoubClick.FormattingEnabled = true;
            this.pbtnDoubClick.Location = new Point(151, 198);
            this.pbtnDoubClick.Name = "pbtnDoubClick";
            this.pbtnDoubClick.Size = new Size(99, 24);
            this.pbtnDoubClick.TabIndex = 3;
            this.pbtnDoubClick.TextChanged += new EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnDoubClick.Leave += new EventHandler(this.pbtnShortClick_Leave);
            // 
            // lbPDWN3
            // 
            this.lbPDWN3.Location = new Point(216, 151);
            this.lbPDWN3.Name = "lbPDWN3";
            this.lbPDWN3.Size = new Size(89, 20);
            this.lbPDWN3.TabIndex = 122;
            this.lbPDWN3.Text = "Press Down";
            this.lbPDWN3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRLUP2
            // 
            this.lbRLUP2.Location = new Point(103, 151);
            this.lbRLUP2.Name = "lbRLUP2";
            this.lbRLUP2.Size = new Size(83, 20);
            this.lbRLUP2.TabIndex = 121;
            this.lbRLUP2.Text = "Release Up";
            this.lbRLUP2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbPDWN2
            // 
            this.lbPDWN2.Location = new Point(15, 151);
            this.lbPDWN2.Name = "lbPDWN2";
            this.lbPDWN2.Size = new Size(83, 20);
            this.lbPDWN2.TabIndex = 120;
            this.lbPDWN2.Text = "Press Down";
            this.lbPDWN2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = BorderStyle.FixedSingle;
            this.label75.Location = new Point(256, 216);
            this.label75.Name = "label75";
            this.label75.Size = new Size(42, 2);
            this.label75.TabIndex = 119;
            // 
            // label76
            // 
            this.label76.BorderStyle = BorderStyle.FixedSingle;
            this.label76.Location = new Point(256, 176);
            this.label76.Name = "label76";
            this.label76.Size = new Size(2, 40);
            this.label76.TabIndex = 118;
            // 
            // label77
            // 
            this.label77.BorderStyle = BorderStyle.FixedSingle;
            this.label77.Location = new Point(143, 176);
            this.label77.Name = "label77";
            this.label77.Size = new Size(114, 2);
            this.label77.TabIndex = 117;
            // 
            // label78
            // 
            this.label78.BorderStyle = BorderStyle.FixedSingle;
            this.label78.Location = new Point(143, 176);
            this.label78.Name = "label78";
            this.label78.Size = new Size(2, 40);
            this.label78.TabIndex = 116;
            // 
            // label81
            // 
            this.label81.BorderStyle = BorderStyle.FixedSingle;
            this.label81.Location = new Point(8, 176);
            this.label81.Name = "label81";
            this.label81.Size = new Size(56, 2);
            this.label81.TabIndex = 113;
            // 
            // label82
            // 
            this.label82.BorderStyle = BorderStyle.FixedSingle;
            this.label82.Location = new Point(62, 176);
            this.label82.Name = "label82";
            this.label82.Size = new Size(2, 40);
            this.label82.TabIndex = 112;
            // 
            // label83
            // 
            this.label83.BorderStyle = BorderStyle.FixedSingle;
            this.label83.Location = new Point(62, 216);
            this.label83.Name = "label83";
            this.label83.Size = new Size(83, 2);
            this.label83.TabIndex = 111;
            // 
            // lbRLUP1
            // 
            this.lbRLUP1.Location = new Point(375, 102);
            this.lbRLUP1.Name = "lbRLUP1";
            this.lbRLUP1.Size = new Size(90, 20);
            this.lbRLUP1.TabIndex = 110;
            this.lbRLUP1.Text = "Release Up";
            this.lbRLUP1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = Color.Lime;
            this.label85.BorderStyle = BorderStyle.FixedSingle;
            this.label85.Location = new Point(354, 78);
            this.label85.Name = "label85";
            this.label85.Size = new Size(4, 33);
            this.label85.TabIndex = 109;
            // 
            // label86
            // 
            this.label86.BackColor = Color.Lime;
            this.label86.BorderStyle = BorderStyle.FixedSingle;
            this.label86.Location = new Point(254, 78);
            this.label86.Name = "label86";
            this.label86.Size = new Size(4, 33);
            this.label86.TabIndex = 108;
            // 
            // label87
            // 
            this.label87.BorderStyle = BorderStyle.FixedSingle;
            this.label87.Location = new Point(421, 40);
            this.label87.Name = "label87";
            this.label87.Size = new Size(56, 2);
            this.label87.TabIndex = 107;
            // 
            // label88
            // 
            this.label88.BorderStyle = BorderStyle.FixedSingle;
            this.label88.Location = new Point(420, 40);
            this.label88.Name = "label88";
            this.label88.Size = new Size(2, 54);
            this.label88.TabIndex = 106;
            // 
            // label89
            // 
            this.label89.BorderStyle = BorderStyle.FixedSingle;
            this.label89.Location = new Point(8, 40);
            this.label89.Name = "label89";
            this.label89.Size = new Size(56, 2);
            this.label89.TabIndex = 105;
            // 
            // lbLPRTM
            // 
            this.lbLPRTM.Location = new Point(244, 26);
            this.lbLPRTM.Name = "lbLPRTM";
            this.lbLPRTM.Size = new Size(170, 20);
            this.lbLPRTM.TabIndex = 104;
            this.lbLPRTM.Text = "Long Press Repeat Time";
            this.lbLPRTM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbSCCTM
            // 
            this.lbSCCTM.Location = new Point(80, 26);
            this.lbSCCTM.Name = "lbSCCTM";
            this.lbSCCTM.Size = new Size(158, 20);
            this.lbSCCTM.TabIndex = 103;
            this.lbSCCTM.Text = "Short Click Check Time";
            this.lbSCCTM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label92
            // 
            this.label92.BackColor = Color.Orange;
            this.label92.BorderStyle = BorderStyle.FixedSingle;
            this.label92.Location = new Point(154, 78);
            this.label92.Name = "label92";
            this.label92.Size = new Size(4, 33);
            this.label92.TabIndex = 101;
            // 
            // lbCPD
            // 
            this.lbCPD.Location = new Point(118, 113);
            this.lbCPD.Name = "lbCPD";
            this.lbCPD.Size = new Size(255, 20);
            this.lbCPD.TabIndex = 94;
            this.lbCPD.Text = "Continue pressing down";
            this.lbCPD.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label94
            // 
            this.label94.BorderStyle = BorderStyle.FixedSingle;
            this.label94.Location = new Point(62, 40);
            this.label94.Name = "label94";
            this.label94.Size = new Size(2, 55);
            this.label94.TabIndex = 100;
            // 
            // label95
            // 
            this.label95.BorderStyle = BorderStyle.FixedSingle;
            this.label95.Location = new Point(63, 93);
            this.label95.Name = "label95";
            this.label95.Size = new Size(359, 2);
            this.label95.TabIndex = 99;
            // 
            // pbtnShortClick
            // 
            this.pbtnShortClick.BackColor = Color.LightCyan;
            this.pbtnShortClick.FlatStyle = FlatStyle.Popup;
            this.pbtnShortClick.FormattingEnabled = true;
            this.pbtnShortClick.Location = new Point(107, 51);
            this.pbtnShortClick.Name = "pbtnShortClick";
            this.pbtnShortClick.Size = new Size(99, 24);
            this.pbtnShortClick.TabIndex = 1;
            this.pbtnShortClick.TextChanged += new EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnShortClick.Leave += new EventHandler(this.pbtnShortClick_Leave);
            // 
            // lbPDWN1
            // 
            this.lbPDWN1.Location = new Point(17, 102);
            this.lbPDWN1.Name = "lbPDWN1";
            this.lbPDWN1.Size = new Size(89, 20);
            this.lbPDWN1.TabIndex = 92;
            this.lbPDWN1.Text = "Press Down";
            this.lbPDWN1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbtnLongRepeat
            // 
            this.pbtnLongRepeat.BackColor = Color.LightCyan;
            this.pbtnLongRepeat.FlatStyle = FlatStyle.Popup;
            this.pbtnLongRepeat.FormattingEnabled = true;
            this.pbtnLongRepeat.Location = new Point(277, 51);
            this.pbtnLongRepeat.Name = "pbtnLongRepeat";
            this.pbtnLongRepeat.Size = new Size(99, 24);
            this.pbtnLongRepeat.TabIndex = 2;
            this.pbtnLongRepeat.TextChanged += new EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnLongRepeat.Leave += new EventHandler(this.pbtnShortClick_Leave);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.lbNOTE);
            this.gbp2_2.Controls.Add(this.oneCtrlBtn);
            this.gbp2_2.Controls.Add(this.lbCBTNS);
            this.gbp2_2.Location = new Point(10, 269);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new Size(484, 100);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "One Button Dimming Parameters";
            this.gbp2_2.UseCompatibleTextRendering = true;
            // 
            // lbNOTE
            // 
            this.lbNOTE.Location = new Point(153, 56);
            this.lbNOTE.Name = "lbNOTE";
            this.lbNOTE.Size = new Size(325, 38);
            this.lbNOTE.TabIndex = 99;
            this.lbNOTE.Text = "At this mode, CCT can only be dimmed along with brightness.";
            // 
            // oneCtrlBtn
            // 
            this.oneCtrlBtn.BackColor = Color.LightCyan;
            this.oneCtrlBtn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.oneCtrlBtn.FlatStyle = FlatStyle.Popup;
            this.oneCtrlBtn.FormattingEnabled = true;
            this.oneCtrlBtn.Location = new Point(153, 26);
            this.oneCtrlBtn.Name = "oneCtrlBtn";
            this.oneCtrlBtn.Size = new Size(268, 24);
            this.oneCtrlBtn.TabIndex = 98;
            this.oneCtrlBtn.Tag = "0";
            this.oneCtrlBtn.SelectedIndexChanged += new EventHandler(this.oneCtrlBtn_SelectedIndexChanged);
            // 
            // lbCBTNS
            // 
            this.lbCBTNS.Location = new Point(11, 28);
            this.lbCBTNS.Name = "lbCBTNS";
            this.lbCBTNS.Size = new Size(136, 16);
            this.lbCBTNS.TabIndex = 97;
            this.lbCBTNS.Text = "Control Button:";
            this.lbCBTNS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.lbSTCCT);
            this.gbp2_3.Controls.Add(this.cctByAlong);
            this.gbp2_3.Controls.Add(this.lbOOCTB);
            this.gbp2_3.Controls.Add(this.threeCtrlDown);
            this.gbp2_3.Controls.Add(this.lbDUPB);
            this.gbp2_3.Controls.Add(this.cctByLong);
            this.gbp2_3.Controls.Add(this.lbDDNB);
            this.gbp2_3.Controls.Add(this.threeCtrlUp);
            this.gbp2_3.Controls.Add(this.cctByDouble);
            this.gbp2_3.Controls.Add(this.threeCtrlOnOff);
            this.gbp2_3.Location = new Point(10, 375);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new Size(484, 189);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Three Button Dimming Parameters";
            // 
            // lbSTCCT
            // 
            this.lbSTCCT.Location = new Point(11, 118);
            this.lbSTCCT.Name = "lbSTCCT";
            this.lbSTCCT.Size = new Size(136, 16);
            this.lbSTCCT.TabIndex = 103;
            this.lbSTCCT.Text = "Start CCT by:";
            this.lbSTCCT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cctByAlong
            // 
            this.cctByAlong.EditableColor = Color.LightCyan;
            this.cctByAlong.Location = new Point(153, 146);
            this.cctByAlong.Name = "cctByAlong";
            this.cctByAlong.ReadOnly = false;
            this.cctByAlong.Size = new Size(179, 20);
            this.cctByAlong.TabIndex = 6;
            this.cctByAlong.TabStop = true;
            this.cctByAlong.Tag = "ALONG";
            this.cctByAlong.Text = "Along with dimming";
            this.cctByAlong.UseVisualStyleBackColor = true;
            this.cctByAlong.CheckedChanged += new EventHandler(this.cctByDouble_CheckedChanged);
            // 
            // lbOOCTB
            // 
            this.lbOOCTB.Location = new Point(11, 28);
            this.lbOOCTB.Name = "lbOOCTB";
            this.lbOOCTB.Size = new Size(136, 16);
            this.lbOOCTB.TabIndex = 92;
            this.lbOOCTB.Text = "On/Off/CT Button:";
            this.lbOOCTB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // threeCtrlDown
            // 
            this.threeCtrlDown.BackColor = Color.LightCyan;
            this.threeCtrlDown.DropDownStyle = ComboBoxStyle.DropDownList;
            this.threeCtrlDown.FlatStyle = FlatStyle.Popup;
            this.threeCtrlDown.FormattingEnabled = true;
            this.threeCtrlDown.Location = new Point(153, 86);
            this.threeCtrlDown.Name = "threeCtrlDown";
            this.threeCtrlDown.Size = new Size(268, 24);
            this.threeCtrlDown.TabIndex = 3;
            this.threeCtrlDown.Tag = "2";
            this.threeCtrlDown.SelectedIndexChanged += new EventHandler(this.oneCtrlBtn_SelectedIndexChanged);
            // 
            // lbDUPB
            // 
            this.lbDUPB.Location = new Point(11, 58);
            this.lbDUPB.Name = "lbDUPB";
            this.lbDUPB.Size = new Size(136, 16);
            this.lbDUPB.TabIndex = 93;
            this.lbDUPB.Text = "Dim Up Button:";
            this.lbDUPB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cctByLong
            // 
            this.cctByLong.EditableColor = SystemColors.Window;
            this.cctByLong.Enabled = false;
            this.cctByLong.Location = new Point(314, 116);
            this.cctByLong.Name = "cctByLong";
            this.cctByLong.ReadOnly = false;
            this.cctByLong.Size = new Size(143, 20);
            this.cctByLong.TabIndex = 5;
            this.cctByLong.TabStop = true;
            this.cctByLong.Tag = "LONG";
            this.cctByLong.Text = "Long Press";
            this.cctByLong.UseVisualStyleBackColor = true;
            this.cctByLong.CheckedChanged += new EventHandler(this.cctByDouble_CheckedChanged);
            // 
            // lbDDNB
            // 
            this.lbDDNB.Location = new Point(11, 88);
            this.lbDDNB.Name = "lbDDNB";
            this.lbDDNB.Size = new Size(136, 16);
            this.lbDDNB.TabIndex = 94;
            this.lbDDNB.Text = "Dim Down Button:";
            this.lbDDNB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // threeCtrlUp
            // 
            this.threeCtrlUp.BackColor = Color.LightCyan;
            this.threeCtrlUp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.threeCtrlUp.FlatStyle = FlatStyle.Popup;
            this.threeCtrlUp.FormattingEnabled = true;
            this.threeCtrlUp.Location = new Point(153, 56);
            this.threeCtrlUp.Name = "threeCtrlUp";
            this.threeCtrlUp.Size = new Size(268, 24);
            this.threeCtrlUp.TabIndex = 2;
            this.threeCtrlUp.Tag = "1";
            this.threeCtrlUp.SelectedIndexChanged += new EventHandler(this.oneCtrlBtn_SelectedIndexChanged);
            // 
            // cctByDouble
            // 
            this.cctByDouble.EditableColor = SystemColors.Window;
            this.cctByDouble.Enabled = false;
            this.cctByDouble.Location = new Point(153, 116);
            this.cctByDouble.Name = "cctByDouble";
            this.cctByDouble.ReadOnly = false;
            this.cctByDouble.Size = new Size(143, 20);
            this.cctByDouble.TabIndex = 4;
            this.cctByDouble.TabStop = true;
            this.cctByDouble.Tag = "DOUBLE";
            this.cctByDouble.Text = "Double Click";
            this.cctByDouble.UseVisualStyleBackColor = true;
            this.cctByDouble.CheckedChanged += new EventHandler(this.cctByDouble_CheckedChanged);
            // 
            // threeCtrlOnOff
            // 
            this.threeCtrlOnOff.BackColor = Color.LightCyan;
            this.threeCtrlOnOff.DropDownStyle = ComboBoxStyle.DropDownList;
            this.threeCtrlOnOff.FlatStyle = FlatStyle.Popup;
            this.threeCtrlOnOff.FormattingEnabled = true;
            this.threeCtrlOnOff.Location = new Point(153, 26);
            this.threeCtrlOnOff.Name = "threeCtrlOnOff";
            this.threeCtrlOnOff.Size = new Size(268, 24);
            this.threeCtrlOnOff.TabIndex = 1;
            this.threeCtrlOnOff.Tag = "0";
            this.threeCtrlOnOff.SelectedIndexChanged += new EventHandler(this.oneCtrlBtn_SelectedIndexChanged);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.appCtrl);
            this.gbp2_1.Controls.Add(this.lbCLMT);
            this.gbp2_1.Controls.Add(this.lbSUP);
            this.gbp2_1.Controls.Add(this.lbDMSP);
            this.gbp2_1.Controls.Add(this.dimSteps);
            this.gbp2_1.Controls.Add(this.lbCTMAX);
            this.gbp2_1.Controls.Add(this.lbCTMIN);
            this.gbp2_1.Controls.Add(this.lbLVMAX);
            this.gbp2_1.Controls.Add(this.lbLVMIN);
            this.gbp2_1.Controls.Add(this.lbCTUNT);
            this.gbp2_1.Controls.Add(this.lbCCTRNG);
            this.gbp2_1.Controls.Add(this.cctMin);
            this.gbp2_1.Controls.Add(this.cctMax);
            this.gbp2_1.Controls.Add(this.dmCCTMax);
            this.gbp2_1.Controls.Add(this.dmMax);
            this.gbp2_1.Controls.Add(this.lbDMRG);
            this.gbp2_1.Controls.Add(this.useCCT);
            this.gbp2_1.Controls.Add(this.opThreeBtn);
            this.gbp2_1.Controls.Add(this.opOneBtn);
            this.gbp2_1.Controls.Add(this.dmMin);
            this.gbp2_1.Controls.Add(this.dmCCTMin);
            this.gbp2_1.Location = new Point(10, 13);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new Size(484, 250);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Dimmer Type";
            // 
            // appCtrl
            // 
            this.appCtrl.EditableColor = Color.LightCyan;
            this.appCtrl.LeftAlight = true;
            this.appCtrl.Location = new Point(12, 215);
            this.appCtrl.Name = "appCtrl";
            this.appCtrl.ReadOnly = false;
            this.appCtrl.Size = new Size(461, 20);
            this.appCtrl.TabIndex = 11;
            this.appCtrl.Text = "Use Internal Application Controller";
            this.appCtrl.TickColor = SystemColors.ControlText;
            this.appCtrl.UseVisualStyleBackColor = true;
            this.appCtrl.CheckedChanged += new EventHandler(this.appCtrl_CheckedChanged);
            // 
            // lbCLMT
            // 
            this.lbCLMT.Location = new Point(11, 28);
            this.lbCLMT.Name = "lbCLMT";
            this.lbCLMT.Size = new Size(136, 16);
            this.lbCLMT.TabIndex = 113;
            this.lbCLMT.Text = "Control Method:";
            this.lbCLMT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSUP
            // 
            this.lbSUP.Location = new Point(11, 58);
            this.lbSUP.Name = "lbSUP";
            this.lbSUP.Size = new Size(136, 16);
            this.lbSUP.TabIndex = 112;
            this.lbSUP.Text = "Support:";
            this.lbSUP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDMSP
            // 
            this.lbDMSP.Location = new Point(10, 178);
            this.lbDMSP.Name = "lbDMSP";
            this.lbDMSP.Size = new Size(136, 16);
            this.lbDMSP.TabIndex = 111;
            this.lbDMSP.Text = "Dim Steps";
            this.lbDMSP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dimSteps
            // 
            this.dimSteps.BackColor = Color.LightCyan;
            this.dimSteps.BorderStyle = BorderStyle.FixedSingle;
            this.dimSteps.Location = new Point(153, 176);
            this.dimSteps.Name = "dimSteps";
            this.dimSteps.Size = new Size(68, 23);
            this.dimSteps.TabIndex = 10;
            this.dimSteps.Tag = "8";
            this.dimSteps.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // lbCTMAX
            // 
            this.lbCTMAX.Location = new Point(302, 95);
            this.lbCTMAX.Name = "lbCTMAX";
            this.lbCTMAX.Size = new Size(70, 16);
            this.lbCTMAX.TabIndex = 109;
            this.lbCTMAX.Text = "CCT Max";
            this.lbCTMAX.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCTMIN
            // 
            this.lbCTMIN.Location = new Point(226, 95);
            this.lbCTMIN.Name = "lbCTMIN";
            this.lbCTMIN.Size = new Size(70, 16);
            this.lbCTMIN.TabIndex = 108;
            this.lbCTMIN.Text = "CCT Min";
            this.lbCTMIN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbLVMAX
            // 
            this.lbLVMAX.Location = new Point(378, 95);
            this.lbLVMAX.Name = "lbLVMAX";
            this.lbLVMAX.Size = new Size(70, 16);
            this.lbLVMAX.TabIndex = 107;
            this.lbLVMAX.Text = "Max";
            this.lbLVMAX.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbLVMIN
            // 
            this.lbLVMIN.Location = new Point(150, 95);
            this.lbLVMIN.Name = "lbLVMIN";
            this.lbLVMIN.Size = new Size(70, 16);
            this.lbLVMIN.TabIndex = 106;
            this.lbLVMIN.Text = "Min";
            this.lbLVMIN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCTUNT
            // 
            this.lbCTUNT.Location = new Point(379, 148);
            this.lbCTUNT.Name = "lbCTUNT";
            this.lbCTUNT.Size = new Size(90, 16);
            this.lbCTUNT.TabIndex = 105;
            this.lbCTUNT.Text = "Kelvin";
            this.lbCTUNT.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbCCTRNG
            // 
            this.lbCCTRNG.Location = new Point(11, 148);
            this.lbCCTRNG.Name = "lbCCTRNG";
            this.lbCCTRNG.Size = new Size(136, 16);
            this.lbCCTRNG.TabIndex = 104;
            this.lbCCTRNG.Text = "CCT Range:";
            this.lbCCTRNG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cctMin
            // 
            this.cctMin.BackColor = Color.LightCyan;
            this.cctMin.BorderStyle = BorderStyle.FixedSingle;
            this.cctMin.Location = new Point(229, 146);
            this.cctMin.Name = "cctMin";
            this.cctMin.Size = new Size(68, 23);
            this.cctMin.TabIndex = 8;
            this.cctMin.Tag = "6";
            this.cctMin.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // cctMax
            // 
            this.cctMax.BackColor = Color.LightCyan;
            this.cctMax.BorderStyle = BorderStyle.FixedSingle;
            this.cctMax.Location = new Point(305, 146);
            this.cctMax.Name = "cctMax";
            this.cctMax.Size = new Size(68, 23);
            this.cctMax.TabIndex = 9;
            this.cctMax.Tag = "7";
            this.cctMax.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // dmCCTMax
            // 
            this.dmCCTMax.BackColor = Color.LightCyan;
            this.dmCCTMax.BorderStyle = BorderStyle.FixedSingle;
            this.dmCCTMax.Location = new Point(305, 116);
            this.dmCCTMax.Name = "dmCCTMax";
            this.dmCCTMax.Size = new Size(68, 23);
            this.dmCCTMax.TabIndex = 6;
            this.dmCCTMax.Tag = "4";
            this.dmCCTMax.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // dmMax
            // 
            this.dmMax.BackColor = Color.LightCyan;
            this.dmMax.BorderStyle = BorderStyle.FixedSingle;
            this.dmMax.Location = new Point(381, 116);
            this.dmMax.Name = "dmMax";
            this.dmMax.Size = new Size(68, 23);
            this.dmMax.TabIndex = 7;
            this.dmMax.Tag = "5";
            this.dmMax.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // lbDMRG
            // 
            this.lbDMRG.Location = new Point(11, 118);
            this.lbDMRG.Name = "lbDMRG";
            this.lbDMRG.Size = new Size(136, 16);
            this.lbDMRG.TabIndex = 99;
            this.lbDMRG.Text = "Dimming Range:";
            this.lbDMRG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // useCCT
            // 
            this.useCCT.EditableColor = Color.LightCyan;
            this.useCCT.LeftAlight = true;
            this.useCCT.Location = new Point(153, 56);
            this.useCCT.Name = "useCCT";
            this.useCCT.ReadOnly = false;
            this.useCCT.Size = new Size(238, 20);
            this.useCCT.TabIndex = 3;
            this.useCCT.Text = "Color Temperature (CCT)";
            this.useCCT.TickColor = SystemColors.ControlText;
            this.useCCT.UseVisualStyleBackColor = true;
            this.useCCT.CheckedChanged += new EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // opThreeBtn
            // 
            this.opThreeBtn.EditableColor = Color.LightCyan;
            this.opThreeBtn.Location = new Point(314, 26);
            this.opThreeBtn.Name = "opThreeBtn";
            this.opThreeBtn.ReadOnly = false;
            this.opThreeBtn.Size = new Size(150, 20);
            this.opThreeBtn.TabIndex = 2;
            this.opThreeBtn.TabStop = true;
            this.opThreeBtn.Tag = "Release";
            this.opThreeBtn.Text = "Three Button";
            this.opThreeBtn.UseVisualStyleBackColor = true;
            this.opThreeBtn.CheckedChanged += new EventHandler(this.opOneBtn_CheckedChanged);
            // 
            // opOneBtn
            // 
            this.opOneBtn.EditableColor = Color.LightCyan;
            this.opOneBtn.Location = new Point(153, 26);
            this.opOneBtn.Name = "opOneBtn";
            this.opOneBtn.ReadOnly = false;
            this.opOneBtn.Size = new Size(150, 20);
            this.opOneBtn.TabIndex = 1;
            this.opOneBtn.TabStop = true;
            this.opOneBtn.Tag = "Down";
            this.opOneBtn.Text = "One Button";
            this.opOneBtn.UseVisualStyleBackColor = true;
            this.opOneBtn.CheckedChanged += new EventHandler(this.opOneBtn_CheckedChanged);
            // 
            // dmMin
            // 
            this.dmMin.BackColor = Color.LightCyan;
            this.dmMin.BorderStyle = BorderStyle.FixedSingle;
            this.dmMin.Location = new Point(153, 116);
            this.dmMin.Name = "dmMin";
            this.dmMin.Size = new Size(68, 23);
            this.dmMin.TabIndex = 4;
            this.dmMin.Tag = "2";
            this.dmMin.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // dmCCTMin
            // 
            this.dmCCTMin.BackColor = Color.LightCyan;
            this.dmCCTMin.BorderStyle = BorderStyle.FixedSingle;
            this.dmCCTMin.Location = new Point(229, 116);
            this.dmCCTMin.Name = "dmCCTMin";
            this.dmCCTMin.Size = new Size(68, 23);
            this.dmCCTMin.TabIndex = 5;
            this.dmCCTMin.Tag = "3";
            this.dmCCTMin.TextChanged += new EventHandler(this.dmMin_TextChanged);
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.FBAC2blue3);
            this.gbp2_5.Controls.Add(this.FBAC2blue2);
            this.gbp2_5.Controls.Add(this.FBAC2blue1);
            this.gbp2_5.Controls.Add(this.FBAC2blue0);
            this.gbp2_5.Controls.Add(this.FBAC2green3);
            this.gbp2_5.Controls.Add(this.FBAC2green2);
            this.gbp2_5.Controls.Add(this.FBAC2green1);
            this.gbp2_5.Controls.Add(this.FBAC2green0);
            this.gbp2_5.Controls.Add(this.FBAC2red3);
            this.gbp2_5.Controls.Add(this.FBAC2red2);
            this.gbp2_5.Controls.Add(this.FBAC2red1);
            this.gbp2_5.Controls.Add(this.FBAC2red0);
            this.gbp2_5.Controls.Add(this.label25);
            this.gbp2_5.Controls.Add(this.lbBLE3);
            this.gbp2_5.Controls.Add(this.lbGRN3);
            this.gbp2_5.Controls.Add(this.fbCCTLv2);
            this.gbp2_5.Controls.Add(this.lbRED3);
            this.gbp2_5.Controls.Add(this.lbBRT);
            this.gbp2_5.Controls.Add(this.lbFDACT);
            this.gbp2_5.Controls.Add(this.FBIAblue3);
            this.gbp2_5.Controls.Add(this.FBIAblue2);
            this.gbp2_5.Controls.Add(this.FBIAblue1);
            this.gbp2_5.Controls.Add(this.FBIAblue0);
            this.gbp2_5.Controls.Add(this.FBIAgreen3);
            this.gbp2_5.Controls.Add(this.FBIAgreen2);
            this.gbp2_5.Controls.Add(this.FBIAgreen1);
            this.gbp2_5.Controls.Add(this.FBIAgreen0);
            this.gbp2_5.Controls.Add(this.FBIAred3);
            this.gbp2_5.Controls.Add(this.FBIAred2);
            this.gbp2_5.Controls.Add(this.FBIAred1);
            this.gbp2_5.Controls.Add(this.FBIAred0);
            this.gbp2_5.Controls.Add(this.label4);
            this.gbp2_5.Controls.Add(this.label3);
            this.gbp2_5.Controls.Add(this.lbBLE2);
            this.gbp2_5.Controls.Add(this.lbGRN2);
            this.gbp2_5.Controls.Add(this.fbOffLv);
            this.gbp2_5.Controls.Add(this.lbRED2);
            this.gbp2_5.Controls.Add(this.lbBRT2);
            this.gbp2_5.Controls.Add(this.FBAC1blue3);
            this.gbp2_5.Controls.Add(this.fbOnLv1);
            this.gbp2_5.Controls.Add(this.FBAC1blue2);
            this.gbp2_5.Controls.Add(this.FBAC1blue1);
            this.gbp2_5.Controls.Add(this.FBAC1blue0);
            this.gbp2_5.Controls.Add(this.lbFDAON);
            this.gbp2_5.Controls.Add(this.lbBLE1);
            this.gbp2_5.Controls.Add(this.lbFDAOF);
            this.gbp2_5.Controls.Add(this.FBAC1green3);
            this.gbp2_5.Controls.Add(this.lbBRT1);
            this.gbp2_5.Controls.Add(this.FBAC1green2);
            this.gbp2_5.Controls.Add(this.FBAC1green1);
            this.gbp2_5.Controls.Add(this.FBAC1red0);
            this.gbp2_5.Controls.Add(this.FBAC1red1);
            this.gbp2_5.Controls.Add(this.FBAC1green0);
            this.gbp2_5.Controls.Add(this.FBAC1red2);
            this.gbp2_5.Controls.Add(this.lbGRN1);
            this.gbp2_5.Controls.Add(this.FBAC1red3);
            this.gbp2_5.Controls.Add(this.lbRED1);
            this.gbp2_5.Location = new Point(500, 279);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new Size(484, 290);
            this.gbp2_5.TabIndex = 5;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Feedback - Indicators";
            // 
            // FBAC2blue3
            // 
            this.FBAC2blue3.BackColor = Color.Blue;
            this.FBAC2blue3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2blue3.ForeColor = Color.White;
            this.FBAC2blue3.Location = new Point(453, 253);
            this.FBAC2blue3.Name = "FBAC2blue3";
            this.FBAC2blue3.Size = new Size(20, 22);
            this.FBAC2blue3.TabIndex = 203;
            this.FBAC2blue3.Tag = "233";
            this.FBAC2blue3.Text = "3";
            this.FBAC2blue3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2blue3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2blue2
            // 
            this.FBAC2blue2.BackColor = Color.Blue;
            this.FBAC2blue2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2blue2.ForeColor = Color.White;
            this.FBAC2blue2.Location = new Point(427, 253);
            this.FBAC2blue2.Name = "FBAC2blue2";
            this.FBAC2blue2.Size = new Size(20, 22);
            this.FBAC2blue2.TabIndex = 202;
            this.FBAC2blue2.Tag = "232";
            this.FBAC2blue2.Text = "2";
            this.FBAC2blue2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2blue2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2blue1
            // 
            this.FBAC2blue1.BackColor = Color.Blue;
            this.FBAC2blue1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2blue1.ForeColor = Color.White;
            this.FBAC2blue1.Location = new Point(401, 253);
            this.FBAC2blue1.Name = "FBAC2blue1";
            this.FBAC2blue1.Size = new Size(20, 22);
            this.FBAC2blue1.TabIndex = 201;
            this.FBAC2blue1.Tag = "231";
            this.FBAC2blue1.Text = "1";
            this.FBAC2blue1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2blue1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2blue0
            // 
            this.FBAC2blue0.BackColor = Color.Blue;
            this.FBAC2blue0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2blue0.ForeColor = Color.White;
            this.FBAC2blue0.Location = new Point(375, 253);
            this.FBAC2blue0.Name = "FBAC2blue0";
            this.FBAC2blue0.Size = new Size(20, 22);
            this.FBAC2blue0.TabIndex = 200;
            this.FBAC2blue0.Tag = "230";
            this.FBAC2blue0.Text = "0";
            this.FBAC2blue0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2blue0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2green3
            // 
            this.FBAC2green3.BackColor = Color.Green;
            this.FBAC2green3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2green3.ForeColor = Color.White;
            this.FBAC2green3.Location = new Point(341, 253);
            this.FBAC2green3.Name = "FBAC2green3";
            this.FBAC2green3.Size = new Size(20, 22);
            this.FBAC2green3.TabIndex = 199;
            this.FBAC2green3.Tag = "223";
            this.FBAC2green3.Text = "3";
            this.FBAC2green3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2green3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2green2
            // 
            this.FBAC2green2.BackColor = Color.Green;
            this.FBAC2green2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2green2.ForeColor = Color.White;
            this.FBAC2green2.Location = new Point(315, 253);
            this.FBAC2green2.Name = "FBAC2green2";
            this.FBAC2green2.Size = new Size(20, 22);
            this.FBAC2green2.TabIndex = 198;
            this.FBAC2green2.Tag = "222";
            this.FBAC2green2.Text = "2";
            this.FBAC2green2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2green2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2green1
            // 
            this.FBAC2green1.BackColor = Color.Green;
            this.FBAC2green1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2green1.ForeColor = Color.White;
            this.FBAC2green1.Location = new Point(289, 253);
            this.FBAC2green1.Name = "FBAC2green1";
            this.FBAC2green1.Size = new Size(20, 22);
            this.FBAC2green1.TabIndex = 197;
            this.FBAC2green1.Tag = "221";
            this.FBAC2green1.Text = "1";
            this.FBAC2green1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2green1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2green0
            // 
            this.FBAC2green0.BackColor = Color.Green;
            this.FBAC2green0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2green0.ForeColor = Color.White;
            this.FBAC2green0.Location = new Point(263, 253);
            this.FBAC2green0.Name = "FBAC2green0";
            this.FBAC2green0.Size = new Size(20, 22);
            this.FBAC2green0.TabIndex = 196;
            this.FBAC2green0.Tag = "220";
            this.FBAC2green0.Text = "0";
            this.FBAC2green0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2green0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2red3
            // 
            this.FBAC2red3.BackColor = Color.Red;
            this.FBAC2red3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2red3.ForeColor = Color.White;
            this.FBAC2red3.Location = new Point(229, 253);
            this.FBAC2red3.Name = "FBAC2red3";
            this.FBAC2red3.Size = new Size(20, 22);
            this.FBAC2red3.TabIndex = 195;
            this.FBAC2red3.Tag = "213";
            this.FBAC2red3.Text = "3";
            this.FBAC2red3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2red3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2red2
            // 
            this.FBAC2red2.BackColor = Color.Red;
            this.FBAC2red2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2red2.ForeColor = Color.White;
            this.FBAC2red2.Location = new Point(203, 253);
            this.FBAC2red2.Name = "FBAC2red2";
            this.FBAC2red2.Size = new Size(20, 22);
            this.FBAC2red2.TabIndex = 194;
            this.FBAC2red2.Tag = "212";
            this.FBAC2red2.Text = "2";
            this.FBAC2red2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2red2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2red1
            // 
            this.FBAC2red1.BackColor = Color.Red;
            this.FBAC2red1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2red1.ForeColor = Color.White;
            this.FBAC2red1.Location = new Point(177, 253);
            this.FBAC2red1.Name = "FBAC2red1";
            this.FBAC2red1.Size = new Size(20, 22);
            this.FBAC2red1.TabIndex = 193;
            this.FBAC2red1.Tag = "211";
            this.FBAC2red1.Text = "1";
            this.FBAC2red1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2red1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC2red0
            // 
            this.FBAC2red0.BackColor = Color.Red;
            this.FBAC2red0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC2red0.ForeColor = Color.White;
            this.FBAC2red0.Location = new Point(151, 253);
            this.FBAC2red0.Name = "FBAC2red0";
            this.FBAC2red0.Size = new Size(20, 22);
            this.FBAC2red0.TabIndex = 192;
            this.FBAC2red0.Tag = "210";
            this.FBAC2red0.Text = "0";
            this.FBAC2red0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC2red0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // label25
            // 
            this.label25.BorderStyle = BorderStyle.FixedSingle;
            this.label25.Location = new Point(400, 205);
            this.label25.Name = "label25";
            this.label25.Size = new Size(77, 22);
            this.label25.TabIndex = 191;
            this.label25.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbBLE3
            // 
            this.lbBLE3.BorderStyle = BorderStyle.FixedSingle;
            this.lbBLE3.Location = new Point(371, 231);
            this.lbBLE3.Name = "lbBLE3";
            this.lbBLE3.Size = new Size(106, 49);
            this.lbBLE3.TabIndex = 190;
            this.lbBLE3.Text = "Blue";
            this.lbBLE3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbGRN3
            // 
            this.lbGRN3.BorderStyle = BorderStyle.FixedSingle;
            this.lbGRN3.Location = new Point(259, 231);
            this.lbGRN3.Name = "lbGRN3";
            this.lbGRN3.Size = new Size(106, 49);
            this.lbGRN3.TabIndex = 189;
            this.lbGRN3.Text = "Green";
            this.lbGRN3.TextAlign = ContentAlignment.TopCenter;
            // 
            // fbCCTLv2
            // 
            this.fbCCTLv2.BackColor = Color.LightCyan;
            this.fbCCTLv2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fbCCTLv2.FlatStyle = FlatStyle.Popup;
            this.fbCCTLv2.FormattingEnabled = true;
            this.fbCCTLv2.Location = new Point(17, 252);
            this.fbCCTLv2.Name = "fbCCTLv2";
            this.fbCCTLv2.Size = new Size(121, 24);
            this.fbCCTLv2.TabIndex = 300;
            this.fbCCTLv2.SelectedIndexChanged += new EventHandler(this.fbOnLv_SelectedIndexChanged);
            // 
            // lbRED3
            // 
            this.lbRED3.BorderStyle = BorderStyle.FixedSingle;
            this.lbRED3.Location = new Point(147, 231);
            this.lbRED3.Name = "lbRED3";
            this.lbRED3.Size = new Size(106, 49);
            this.lbRED3.TabIndex = 187;
            this.lbRED3.Text = "Red";
            this.lbRED3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbBRT
            // 
            this.lbBRT.BorderStyle = BorderStyle.FixedSingle;
            this.lbBRT.Location = new Point(12, 231);
            this.lbBRT.Name = "lbBRT";
            this.lbBRT.Size = new Size(129, 49);
            this.lbBRT.TabIndex = 188;
            this.lbBRT.Text = "Brightness";
            this.lbBRT.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbFDACT
            // 
            this.lbFDACT.AutoSize = true;
            this.lbFDACT.Location = new Point(7, 205);
            this.lbFDACT.Name = "lbFDACT";
            this.lbFDACT.Size = new Size(227, 16);
            this.lbFDACT.TabIndex = 185;
            this.lbFDACT.Text = "Feedback at Color Temperature Mode:";
            this.lbFDACT.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FBIAblue3
            // 
            this.FBIAblue3.BackColor = Color.Blue;
            this.FBIAblue3.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAblue3.ForeColor = Color.White;
            this.FBIAblue3.Location = new Point(453, 165);
            this.FBIAblue3.Name = "FBIAblue3";
            this.FBIAblue3.Size = new Size(20, 22);
            this.FBIAblue3.TabIndex = 184;
            this.FBIAblue3.Tag = "33";
            this.FBIAblue3.Text = "3";
            this.FBIAblue3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAblue3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue2
            // 
            this.FBIAblue2.BackColor = Color.Blue;
            this.FBIAblue2.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAblue2.ForeColor = Color.White;
            this.FBIAblue2.Location = new Point(427, 165);
            this.FBIAblue2.Name = "FBIAblue2";
            this.FBIAblue2.Size = new Size(20, 22);
            this.FBIAblue2.TabIndex = 183;
            this.FBIAblue2.Tag = "32";
            this.FBIAblue2.Text = "2";
            this.FBIAblue2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAblue2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue1
            // 
            this.FBIAblue1.BackColor = Color.Blue;
            this.FBIAblue1.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAblue1.ForeColor = Color.White;
            this.FBIAblue1.Location = new Point(401, 165);
            this.FBIAblue1.Name = "FBIAblue1";
            this.FBIAblue1.Size = new Size(20, 22);
            this.FBIAblue1.TabIndex = 182;
            this.FBIAblue1.Tag = "31";
            this.FBIAblue1.Text = "1";
            this.FBIAblue1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAblue1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue0
            // 
            this.FBIAblue0.BackColor = Color.Blue;
            this.FBIAblue0.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAblue0.ForeColor = Color.White;
            this.FBIAblue0.Location = new Point(375, 165);
            this.FBIAblue0.Name = "FBIAblue0";
            this.FBIAblue0.Size = new Size(20, 22);
            this.FBIAblue0.TabIndex = 181;
            this.FBIAblue0.Tag = "30";
            this.FBIAblue0.Text = "0";
            this.FBIAblue0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAblue0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen3
            // 
            this.FBIAgreen3.BackColor = Color.Green;
            this.FBIAgreen3.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAgreen3.ForeColor = Color.White;
            this.FBIAgreen3.Location = new Point(341, 165);
            this.FBIAgreen3.Name = "FBIAgreen3";
            this.FBIAgreen3.Size = new Size(20, 22);
            this.FBIAgreen3.TabIndex = 180;
            this.FBIAgreen3.Tag = "23";
            this.FBIAgreen3.Text = "3";
            this.FBIAgreen3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAgreen3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen2
            // 
            this.FBIAgreen2.BackColor = Color.Green;
            this.FBIAgreen2.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAgreen2.ForeColor = Color.White;
            this.FBIAgreen2.Location = new Point(315, 165);
            this.FBIAgreen2.Name = "FBIAgreen2";
            this.FBIAgreen2.Size = new Size(20, 22);
            this.FBIAgreen2.TabIndex = 179;
            this.FBIAgreen2.Tag = "22";
            this.FBIAgreen2.Text = "2";
            this.FBIAgreen2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAgreen2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen1
            // 
            this.FBIAgreen1.BackColor = Color.Green;
            this.FBIAgreen1.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAgreen1.ForeColor = Color.White;
            this.FBIAgreen1.Location = new Point(289, 165);
            this.FBIAgreen1.Name = "FBIAgreen1";
            this.FBIAgreen1.Size = new Size(20, 22);
            this.FBIAgreen1.TabIndex = 178;
            this.FBIAgreen1.Tag = "21";
            this.FBIAgreen1.Text = "1";
            this.FBIAgreen1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAgreen1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen0
            // 
            this.FBIAgreen0.BackColor = Color.Green;
            this.FBIAgreen0.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAgreen0.ForeColor = Color.White;
            this.FBIAgreen0.Location = new Point(263, 165);
            this.FBIAgreen0.Name = "FBIAgreen0";
            this.FBIAgreen0.Size = new Size(20, 22);
            this.FBIAgreen0.TabIndex = 177;
            this.FBIAgreen0.Tag = "20";
            this.FBIAgreen0.Text = "0";
            this.FBIAgreen0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAgreen0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAred3
            // 
            this.FBIAred3.BackColor = Color.Red;
            this.FBIAred3.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAred3.ForeColor = Color.White;
            this.FBIAred3.Location = new Point(229, 165);
            this.FBIAred3.Name = "FBIAred3";
            this.FBIAred3.Size = new Size(20, 22);
            this.FBIAred3.TabIndex = 176;
            this.FBIAred3.Tag = "13";
            this.FBIAred3.Text = "3";
            this.FBIAred3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAred3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAred2
            // 
            this.FBIAred2.BackColor = Color.Red;
            this.FBIAred2.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAred2.ForeColor = Color.White;
            this.FBIAred2.Location = new Point(203, 165);
            this.FBIAred2.Name = "FBIAred2";
            this.FBIAred2.Size = new Size(20, 22);
            this.FBIAred2.TabIndex = 175;
            this.FBIAred2.Tag = "12";
            this.FBIAred2.Text = "2";
            this.FBIAred2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAred2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAred1
            // 
            this.FBIAred1.BackColor = Color.Red;
            this.FBIAred1.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAred1.ForeColor = Color.White;
            this.FBIAred1.Location = new Point(177, 165);
            this.FBIAred1.Name = "FBIAred1";
            this.FBIAred1.Size = new Size(20, 22);
            this.FBIAred1.TabIndex = 174;
            this.FBIAred1.Tag = "11";
            this.FBIAred1.Text = "1";
            this.FBIAred1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAred1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBIAred0
            // 
            this.FBIAred0.BackColor = Color.Red;
            this.FBIAred0.BorderStyle = BorderStyle.FixedSingle;
            this.FBIAred0.ForeColor = Color.White;
            this.FBIAred0.Location = new Point(151, 165);
            this.FBIAred0.Name = "FBIAred0";
            this.FBIAred0.Size = new Size(20, 22);
            this.FBIAred0.TabIndex = 173;
            this.FBIAred0.Tag = "10";
            this.FBIAred0.Text = "0";
            this.FBIAred0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBIAred0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Location = new Point(400, 117);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 22);
            this.label4.TabIndex = 172;
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Location = new Point(400, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 22);
            this.label3.TabIndex = 171;
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbBLE2
            // 
            this.lbBLE2.BorderStyle = BorderStyle.FixedSingle;
            this.lbBLE2.Location = new Point(371, 143);
            this.lbBLE2.Name = "lbBLE2";
            this.lbBLE2.Size = new Size(106, 49);
            this.lbBLE2.TabIndex = 166;
            this.lbBLE2.Text = "Blue";
            this.lbBLE2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbGRN2
            // 
            this.lbGRN2.BorderStyle = BorderStyle.FixedSingle;
            this.lbGRN2.Location = new Point(259, 143);
            this.lbGRN2.Name = "lbGRN2";
            this.lbGRN2.Size = new Size(106, 49);
            this.lbGRN2.TabIndex = 161;
            this.lbGRN2.Text = "Green";
            this.lbGRN2.TextAlign = ContentAlignment.TopCenter;
            // 
            // fbOffLv
            // 
            this.fbOffLv.BackColor = Color.LightCyan;
            this.fbOffLv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fbOffLv.FlatStyle = FlatStyle.Popup;
            this.fbOffLv.FormattingEnabled = true;
            this.fbOffLv.Location = new Point(17, 164);
            this.fbOffLv.Name = "fbOffLv";
            this.fbOffLv.Size = new Size(121, 24);
            this.fbOffLv.TabIndex = 200;
            this.fbOffLv.SelectedIndexChanged += new EventHandler(this.fbOnLv_SelectedIndexChanged);
            // 
            // lbRED2
            // 
            this.lbRED2.BorderStyle = BorderStyle.FixedSingle;
            this.lbRED2.Location = new Point(147, 143);
            this.lbRED2.Name = "lbRED2";
            this.lbRED2.Size = new Size(106, 49);
            this.lbRED2.TabIndex = 155;
            this.lbRED2.Text = "Red";
            this.lbRED2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbBRT2
            // 
            this.lbBRT2.BorderStyle = BorderStyle.FixedSingle;
            this.lbBRT2.Location = new Point(12, 143);
            this.lbBRT2.Name = "lbBRT2";
            this.lbBRT2.Size = new Size(129, 49);
            this.lbBRT2.TabIndex = 160;
            this.lbBRT2.Text = "Brightness";
            this.lbBRT2.TextAlign = ContentAlignment.TopCenter;
            // 
            // FBAC1blue3
            // 
            this.FBAC1blue3.BackColor = Color.Blue;
            this.FBAC1blue3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1blue3.ForeColor = Color.White;
            this.FBAC1blue3.Location = new Point(453, 77);
            this.FBAC1blue3.Name = "FBAC1blue3";
            this.FBAC1blue3.Size = new Size(20, 22);
            this.FBAC1blue3.TabIndex = 154;
            this.FBAC1blue3.Tag = "133";
            this.FBAC1blue3.Text = "3";
            this.FBAC1blue3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1blue3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // fbOnLv1
            // 
            this.fbOnLv1.BackColor = Color.LightCyan;
            this.fbOnLv1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fbOnLv1.FlatStyle = FlatStyle.Popup;
            this.fbOnLv1.FormattingEnabled = true;
            this.fbOnLv1.Location = new Point(17, 76);
            this.fbOnLv1.Name = "fbOnLv1";
            this.fbOnLv1.Size = new Size(121, 24);
            this.fbOnLv1.TabIndex = 100;
            this.fbOnLv1.SelectedIndexChanged += new EventHandler(this.fbOnLv_SelectedIndexChanged);
            // 
            // FBAC1blue2
            // 
            this.FBAC1blue2.BackColor = Color.Blue;
            this.FBAC1blue2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1blue2.ForeColor = Color.White;
            this.FBAC1blue2.Location = new Point(427, 77);
            this.FBAC1blue2.Name = "FBAC1blue2";
            this.FBAC1blue2.Size = new Size(20, 22);
            this.FBAC1blue2.TabIndex = 153;
            this.FBAC1blue2.Tag = "132";
            this.FBAC1blue2.Text = "2";
            this.FBAC1blue2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1blue2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1blue1
            // 
            this.FBAC1blue1.BackColor = Color.Blue;
            this.FBAC1blue1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1blue1.ForeColor = Color.White;
            this.FBAC1blue1.Location = new Point(401, 77);
            this.FBAC1blue1.Name = "FBAC1blue1";
            this.FBAC1blue1.Size = new Size(20, 22);
            this.FBAC1blue1.TabIndex = 152;
            this.FBAC1blue1.Tag = "131";
            this.FBAC1blue1.Text = "1";
            this.FBAC1blue1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1blue1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1blue0
            // 
            this.FBAC1blue0.BackColor = Color.Blue;
            this.FBAC1blue0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1blue0.ForeColor = Color.White;
            this.FBAC1blue0.Location = new Point(375, 77);
            this.FBAC1blue0.Name = "FBAC1blue0";
            this.FBAC1blue0.Size = new Size(20, 22);
            this.FBAC1blue0.TabIndex = 151;
            this.FBAC1blue0.Tag = "130";
            this.FBAC1blue0.Text = "0";
            this.FBAC1blue0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1blue0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // lbFDAON
            // 
            this.lbFDAON.AutoSize = true;
            this.lbFDAON.Location = new Point(7, 29);
            this.lbFDAON.Name = "lbFDAON";
            this.lbFDAON.Size = new Size(99, 16);
            this.lbFDAON.TabIndex = 1;
            this.lbFDAON.Text = "Feedback at On:";
            this.lbFDAON.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbBLE1
            // 
            this.lbBLE1.BorderStyle = BorderStyle.FixedSingle;
            this.lbBLE1.Location = new Point(371, 55);
            this.lbBLE1.Name = "lbBLE1";
            this.lbBLE1.Size = new Size(106, 49);
            this.lbBLE1.TabIndex = 150;
            this.lbBLE1.Text = "Blue";
            this.lbBLE1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbFDAOF
            // 
            this.lbFDAOF.AutoSize = true;
            this.lbFDAOF.Location = new Point(7, 117);
            this.lbFDAOF.Name = "lbFDAOF";
            this.lbFDAOF.Size = new Size(100, 16);
            this.lbFDAOF.TabIndex = 2;
            this.lbFDAOF.Text = "Feedback at Off:";
            this.lbFDAOF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FBAC1green3
            // 
            this.FBAC1green3.BackColor = Color.Green;
            this.FBAC1green3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1green3.ForeColor = Color.White;
            this.FBAC1green3.Location = new Point(341, 77);
            this.FBAC1green3.Name = "FBAC1green3";
            this.FBAC1green3.Size = new Size(20, 22);
            this.FBAC1green3.TabIndex = 149;
            this.FBAC1green3.Tag = "123";
            this.FBAC1green3.Text = "3";
            this.FBAC1green3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1green3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // lbBRT1
            // 
            this.lbBRT1.BorderStyle = BorderStyle.FixedSingle;
            this.lbBRT1.Location = new Point(12, 55);
            this.lbBRT1.Name = "lbBRT1";
            this.lbBRT1.Size = new Size(129, 49);
            this.lbBRT1.TabIndex = 144;
            this.lbBRT1.Text = "Brightness";
            this.lbBRT1.TextAlign = ContentAlignment.TopCenter;
            // 
            // FBAC1green2
            // 
            this.FBAC1green2.BackColor = Color.Green;
            this.FBAC1green2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1green2.ForeColor = Color.White;
            this.FBAC1green2.Location = new Point(315, 77);
            this.FBAC1green2.Name = "FBAC1green2";
            this.FBAC1green2.Size = new Size(20, 22);
            this.FBAC1green2.TabIndex = 148;
            this.FBAC1green2.Tag = "122";
            this.FBAC1green2.Text = "2";
            this.FBAC1green2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1green2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1green1
            // 
            this.FBAC1green1.BackColor = Color.Green;
            this.FBAC1green1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1green1.ForeColor = Color.White;
            this.FBAC1green1.Location = new Point(289, 77);
            this.FBAC1green1.Name = "FBAC1green1";
            this.FBAC1green1.Size = new Size(20, 22);
            this.FBAC1green1.TabIndex = 147;
            this.FBAC1green1.Tag = "121";
            this.FBAC1green1.Text = "1";
            this.FBAC1green1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1green1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1red0
            // 
            this.FBAC1red0.BackColor = Color.Red;
            this.FBAC1red0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1red0.ForeColor = Color.White;
            this.FBAC1red0.Location = new Point(151, 77);
            this.FBAC1red0.Name = "FBAC1red0";
            this.FBAC1red0.Size = new Size(20, 22);
            this.FBAC1red0.TabIndex = 140;
            this.FBAC1red0.Tag = "110";
            this.FBAC1red0.Text = "0";
            this.FBAC1red0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1red0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1red1
            // 
            this.FBAC1red1.BackColor = Color.Red;
            this.FBAC1red1.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1red1.ForeColor = Color.White;
            this.FBAC1red1.Location = new Point(177, 77);
            this.FBAC1red1.Name = "FBAC1red1";
            this.FBAC1red1.Size = new Size(20, 22);
            this.FBAC1red1.TabIndex = 141;
            this.FBAC1red1.Tag = "111";
            this.FBAC1red1.Text = "1";
            this.FBAC1red1.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1red1.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1green0
            // 
            this.FBAC1green0.BackColor = Color.Green;
            this.FBAC1green0.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1green0.ForeColor = Color.White;
            this.FBAC1green0.Location = new Point(263, 77);
            this.FBAC1green0.Name = "FBAC1green0";
            this.FBAC1green0.Size = new Size(20, 22);
            this.FBAC1green0.TabIndex = 146;
            this.FBAC1green0.Tag = "120";
            this.FBAC1green0.Text = "0";
            this.FBAC1green0.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1green0.Click += new EventHandler(this.FBACred0_Click);
            // 
            // FBAC1red2
            // 
            this.FBAC1red2.BackColor = Color.Red;
            this.FBAC1red2.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1red2.ForeColor = Color.White;
            this.FBAC1red2.Location = new Point(203, 77);
            this.FBAC1red2.Name = "FBAC1red2";
            this.FBAC1red2.Size = new Size(20, 22);
            this.FBAC1red2.TabIndex = 142;
            this.FBAC1red2.Tag = "112";
            this.FBAC1red2.Text = "2";
            this.FBAC1red2.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1red2.Click += new EventHandler(this.FBACred0_Click);
            // 
            // lbGRN1
            // 
            this.lbGRN1.BorderStyle = BorderStyle.FixedSingle;
            this.lbGRN1.Location = new Point(259, 55);
            this.lbGRN1.Name = "lbGRN1";
            this.lbGRN1.Size = new Size(106, 49);
            this.lbGRN1.TabIndex = 145;
            this.lbGRN1.Text = "Green";
            this.lbGRN1.TextAlign = ContentAlignment.TopCenter;
            // 
            // FBAC1red3
            // 
            this.FBAC1red3.BackColor = Color.Red;
            this.FBAC1red3.BorderStyle = BorderStyle.FixedSingle;
            this.FBAC1red3.ForeColor = Color.White;
            this.FBAC1red3.Location = new Point(229, 77);
            this.FBAC1red3.Name = "FBAC1red3";
            this.FBAC1red3.Size = new Size(20, 22);
            this.FBAC1red3.TabIndex = 143;
            this.FBAC1red3.Tag = "113";
            this.FBAC1red3.Text = "3";
            this.FBAC1red3.TextAlign = ContentAlignment.MiddleCenter;
            this.FBAC1red3.Click += new EventHandler(this.FBACred0_Click);
            // 
            // lbRED1
            // 
            this.lbRED1.BorderStyle = BorderStyle.FixedSingle;
            this.lbRED1.Location = new Point(147, 55);
            this.lbRED1.Name = "lbRED1";
            this.lbRED1.Size = new Size(106, 49);
            this.lbRED1.TabIndex = 139;
            this.lbRED1.Text = "Red";
            this.lbRED1.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDEL);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 623);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1030, 42);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            // 
            // btnDEL
            // 
            this.btnDEL.FlatStyle = FlatStyle.Flat;
            this.btnDEL.Location = new Point(10, 6);
            this.btnDEL.Name = "btnDEL";
            this.btnDEL.Size = new Size(110, 32);
            this.btnDEL.TabIndex = 3;
            this.btnDEL.Text = "Delete";
            this.btnDEL.UseVisualStyleBackColor = true;
            this.btnDEL.Click += new EventHandler(this.button12_Click);
            // 
            // SGSE_UI_Option_Dimmer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "SGSE_UI_Option_Dimmer";
            this.Size = new Size(1030, 665);
            this.panel1.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Sits in panel2, which the designer hides.
        /// </summary>
        private Button btnDEL;
        private GroupBox gbp2_5;
        /// <summary>
        /// Level box of feedback row 0, the off indicator.
        /// </summary>
        private ComboBox fbOffLv;
        /// <summary>
        /// Level box of feedback row 1, the on indicator.
        /// </summary>
        private ComboBox fbOnLv1;
        private Label lbFDAOF;
        private Label lbFDAON;
        /// <summary>
        /// Stores USECCT or NOCCT into parameter 1.
        /// </summary>
        private AGCheckBox useCCT;
        private Label lbBLE2;
        private Label lbGRN2;
        private Label lbRED2;
        private Label lbBRT2;
        private Label FBAC1blue3;
        private Label FBAC1blue2;
        private Label FBAC1blue1;
        private Label FBAC1blue0;
        private Label lbBLE1;
        private Label FBAC1green3;
        private Label lbBRT1;
        private Label FBAC1green2;
        private Label FBAC1green1;
        private Label FBAC1red0;
        private Label FBAC1red1;
        private Label FBAC1green0;
        private Label FBAC1red2;
        private Label lbGRN1;
        private Label FBAC1red3;
        private Label lbRED1;
        /// <summary>
        /// Swatch of row 0 (off), the first entry of ColorLabel.
        /// </summary>
        private Label label4;
        /// <summary>
        /// Swatch of row 1 (on).
        /// </summary>
        private Label label3;
        private Label FBIAblue3;
        private Label FBIAblue2;
        private Label FBIAblue1;
        private Label FBIAblue0;
        private Label FBIAgreen3;
        private Label FBIAgreen2;
        private Label FBIAgreen1;
        private Label FBIAgreen0;
        private Label FBIAred3;
        private Label FBIAred2;
        private Label FBIAred1;
        private Label FBIAred0;
        private GroupBox gbp2_1;
        private AGRadioButton opThreeBtn;
        private AGRadioButton opOneBtn;
        /// <summary>
        /// Tag 3: the lower end of the CCT dimming range, stored as an arc level.
        /// </summary>
        private TextBox dmCCTMin;
        /// <summary>
        /// Tag 2: minimum brightness, stored as an arc level.
        /// </summary>
        private TextBox dmMin;
        private Label FBAC2blue3;
        private Label FBAC2blue2;
        private Label FBAC2blue1;
        private Label FBAC2blue0;
        private Label FBAC2green3;
        private Label FBAC2green2;
        private Label FBAC2green1;
        private Label FBAC2green0;
        private Label FBAC2red3;
        private Label FBAC2red2;
        private Label FBAC2red1;
        private Label FBAC2red0;
        /// <summary>
        /// Swatch of row 2 (CCT mode).
        /// </summary>
        private Label label25;
        private Label lbBLE3;
        private Label lbGRN3;
        /// <summary>
        /// Level box of feedback row 2, the CCT-mode indicator.
        /// </summary>
        private ComboBox fbCCTLv2;
        private Label lbRED3;
        private Label lbBRT;
        private Label lbFDACT;
        private GroupBox gbp2_3;
        private Label lbDDNB;
        private Label lbDUPB;
        private Label lbOOCTB;
        private GroupBox gbp2_2;
        /// <summary>
        /// Disabled in the designer; its check state is set only by updateDALIText.
        /// </summary>
        private AGRadioButton cctByLong;
        private AGRadioButton cctByDouble;
        /// <summary>
        /// Tag 2: the dim-down slot.
        /// </summary>
        private ComboBox threeCtrlDown;
        /// <summary>
        /// Tag 1: the dim-up slot.
        /// </summary>
        private ComboBox threeCtrlUp;
        /// <summary>
        /// Tag 0, the same slot as oneCtrlBtn; the two boxes are kept on the same index.
        /// </summary>
        private ComboBox threeCtrlOnOff;
        private ComboBox oneCtrlBtn;
        private Label lbCBTNS;
        private AGRadioButton cctByAlong;
        private Label lbCTMAX;
        private Label lbCTMIN;
        private Label lbLVMAX;
        private Label lbLVMIN;
        private Label lbCTUNT;
        private Label lbCCTRNG;
        /// <summary>
        /// Tag 6: lower colour temperature, in the unit currently shown.
        /// </summary>
        private TextBox cctMin;
        /// <summary>
        /// Tag 7: upper colour temperature, in the unit currently shown.
        /// </summary>
        private TextBox cctMax;
        /// <summary>
        /// Tag 4: the upper end of the CCT dimming range, stored as an arc level.
        /// </summary>
        private TextBox dmCCTMax;
        /// <summary>
        /// Tag 5: maximum brightness, stored as an arc level.
        /// </summary>
        private TextBox dmMax;
        private Label lbDMRG;
        private Label lbSTCCT;
        private GroupBox gbp2_4;
        private Label label36;
        private Label lbDCTM;
        private ComboBox pbtnDoubClick;
        private Label lbPDWN3;
        private Label lbRLUP2;
        private Label lbPDWN2;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label lbRLUP1;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private Label label89;
        private Label lbLPRTM;
        private Label lbSCCTM;
        private Label label92;
        private Label lbCPD;
        private Label label94;
        private Label label95;
        /// <summary>
        /// Editable rather than a drop-down list, so free text reaches parseTimeString; "450" gives
        /// 450 ms, while "0.5S" fails to parse as an integer and gives -1.
        /// </summary>
        private ComboBox pbtnShortClick;
        private Label lbPDWN1;
        private ComboBox pbtnLongRepeat;
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label32;
        private Label lbPDSTM;
        /// <summary>
        /// Stuck time, shown in whole seconds; a bare number typed here counts as seconds.
        /// </summary>
        private ComboBox pbtnStuck;
        private Label label46;
        private Label lbDMSP;
        /// <summary>
        /// Tag 8: dim steps, stored as typed once the text parses.
        /// </summary>
        private TextBox dimSteps;
        private Label lbNOTE;
        private Label lbSUP;
        private Label lbCLMT;
        /// <summary>
        /// Writes UseApplicationController, which limits the candidate list to
        /// application-controller instances.
        /// </summary>
        private AGCheckBox appCtrl;
    }
}
