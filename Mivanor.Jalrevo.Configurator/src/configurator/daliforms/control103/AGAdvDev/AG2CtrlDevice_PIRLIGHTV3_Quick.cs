/*
 * Edits a DALI-103 input device with an occupancy instance (index 0) and a light instance (index
 * 1) by mapping the form's fields onto bytes of their control banks, 4 and 5, and onto instance
 * properties. changeEngagedDevice binds a gateway and a device, and updateInstData fills the
 * fields under stopHandleEvents. After that, each field's change handler writes its byte through
 * updateMemoryBank, and the action-type radio buttons, Apply and Upload run applyChanges to write
 * a whole preset. Changes reach the device as numbered requests handed with BackendUpdateRoutine
 * to DaemonBackAccessManager. Upload also writes the bank ranges directly through saveData,
 * Download reloads them through loadData, and bank 3 supplies the motion log shown in the trace
 * boxes.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using static mivanor.jalrevo.configurator.util.NotifierManager;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    public partial class AG2CtrlDevice_PIRLIGHTV3_Quick : UserControl
    {
        /// <summary>
        /// Bank number of the occupancy instance; the light instance uses the next bank, so with 4
        /// they are banks 4 and 5. Every bank index below is INP_CTRL_BANK plus an instance index,
        /// and BackendUpdateRoutine and updateMemoryBank convert between the two by adding or
        /// subtracting it.
        /// </summary>
        public static int INP_CTRL_BANK = 4;
        /// <summary>
        /// Instance index of the occupancy sensor. Added to INP_CTRL_BANK it selects bank 4, and it
        /// is passed as the instance number to the channel's instance calls.
        /// </summary>
        public static int OccupancyIndex = 0x00;
        /// <summary>
        /// Instance index of the light sensor, which selects bank 5.
        /// </summary>
        public static int LightIndex = 0x01;
        /// <summary>
        /// Offset in bank 3 where the log starts: four bytes of a 32-bit trace at offsets 4 to 7,
        /// then a 16-bit reading at 8 and 9.
        /// </summary>
        private static int STATIC_LOGS_OFFSET = 4;
        private MivanorGateway gateway;
        private DALI103Inputs actDevice;
        /// <summary>
        /// Channel the device sits on, taken from gateway.Channels by the device's ChannelID.
        /// changeEngagedDevice compares it with the new channel to decide whether the target list
        /// must be rebuilt, and saveData, loadData and the button handlers talk to the device
        /// through it.
        /// </summary>
        private DALIChannelControl tpChnl;
        /// <summary>
        /// Group box sets handed to reorder for each action type. The ...22 variants add the motion
        /// log box gbp2_3 and are chosen only when opSmart_CheckedChanged finds the device supports
        /// it.
        /// </summary>
        private GroupBox[] SmartAList;
        private GroupBox[] MotionList;
        private GroupBox[] SmartAList22;
        private GroupBox[] MotionList22;
        private GroupBox[] LightList;
        private GroupBox[] NoneList;
        private GroupBoxReorder reorder;
        /// <summary>
        /// True while code fills the controls, so the change handlers neither write the values
        /// being shown back into the banks nor call applyChanges.
        /// </summary>
        bool stopHandleEvents;
        /// <summary>
        /// Passed by reference to updateMemoryBank and as the flag argument of every queued
        /// request. BackendUpdateRoutine receives it as p3; at 0 it writes 0x55 to offset 2 of both
        /// banks before each bank byte write.
        /// </summary>
        bool unlockedOC;
        /// <summary>
        /// Same flag for writes to the light bank, bank 5.
        /// </summary>
        bool unlockedLT;
        /// <summary>
        /// Default texts for the target list and message boxes, keyed by message id.
        /// changeLanguageTextAtPost passes the set to ToolDisplayLanguage with the rest of the
        /// control's texts.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
             { "msgK01" , "Group #" },
             { "msgK03" , "Device #" },
             { "msgK04" , "Luminaire #" },
             { "msgK05" , "To All" },
             { "msgK06" , "To Unaddressed" } ,
             { "msgK07" , "To Event" } ,
             { "msgK11" , "This will apply changes to local configuration file, not the physical device. \r\nCotinue to apply changes?" } ,
             { "msgK12" , "Apply changes" } ,
             { "msgK13" , "Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
             { "msgK14" , "Upload advance parameters" }
        };

        public AG2CtrlDevice_PIRLIGHTV3_Quick()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it renames already exist.
            changeLanguageTextAtPost();
            // reorder starts with an empty set; the last step of the constructor shows the smart
            // set until updateInstData sets the device's real action type.
            reorder = new GroupBoxReorder(new GroupBox[] { }, panel1, components, lbHDTMER, 0);
            SmartAList = new GroupBox[] { gbp2_0, gbp2_1, gbp2_2 };
            MotionList = new GroupBox[] { gbp2_0, gbp2_1 };
            LightList = new GroupBox[] { gbp2_0, gbp2_2 };
            NoneList = new GroupBox[] { gbp2_0 };
            SmartAList22 = new GroupBox[] { gbp2_0, gbp2_1, gbp2_2, gbp2_3 };
            MotionList22 = new GroupBox[] { gbp2_0, gbp2_1, gbp2_3 };
            //
            reorder.changeGroupBox(SmartAList); // revert to Advance.
        }
        /// <summary>
        /// Renames the controls and the entries of suplTexts under the 'ADVDevPirLightSensor' set.
        /// The target list built later in changeEngagedDevice takes its prefixes from suplTexts, so
        /// it follows whatever language is in force when it is rebuilt.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVDevPirLightSensor");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVDevPirLightSensor");
        }
        /// <summary>
        /// Drops the data-change listener that the ParentChanged handler registers, as that handler
        /// does itself when Parent becomes null.
        /// </summary>
        ~AG2CtrlDevice_PIRLIGHTV3_Quick()
        {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }
        /// <summary>
        /// Switches the control to another device. It stores the gateway and the device and
        /// rebuilds the target list only when the device sits on a different channel. It then
        /// clears the log boxes and refills every field from the cached banks. stopHandleEvents is
        /// held true while the list is rebuilt, so clearing it does not fire
        /// smpTarget_SelectedIndexChanged writes.
        /// </summary>
        public void changeEngagedDevice(MivanorGateway cnf, DALI103Inputs acdev)
        {
            gateway = cnf;
            actDevice = acdev;
            //
            stopHandleEvents = true;
            // A ChannelID outside gateway.Channels leaves tpChnl and the target list as they were.
            if (actDevice.ChannelID < gateway.Channels.Length)
            {
                if (tpChnl != gateway.Channels[actDevice.ChannelID])
                {
                    tpChnl = gateway.Channels[actDevice.ChannelID];
                    //
                    smpTarget.Items.Clear();
                    // Builds the 83 entries that the index encoders rely on: 0 all, 1 unaddressed,
                    // 2 the 0xFF mode, 3 to 18 groups 0 to 15, and 19 to 82 short addresses 0 to
                    // 63.
                    smpTarget.Items.Add(suplTexts["msgK05"]);
                    smpTarget.Items.Add(suplTexts["msgK06"]);
                    smpTarget.Items.Add(suplTexts["msgK07"]);
                    {
                        for (int il = 0; il < 16; ++il)
                        {
                            smpTarget.Items.Add(suplTexts["msgK01"] + il.ToString());
                        }
                        {
                            string stPrefix;

                            stPrefix = suplTexts["msgK03"];
                            for (int il = 0; il < 64; ++il)
                            {
                                String ctx = stPrefix + il.ToString();

                                if (tpChnl != null)
                                {
                                    // Appends the cached gear name for the same 0 to 63 index,
                                    // giving entries such as 'Device #5 - ' followed by that name.
                                    // The cast requires the channel to be an
                                    // APIDALIChannelControl.
                                    ctx = ctx + " - " + ((APIDALIChannelControl)tpChnl).Cache.Gears[il].DisplayName;
                                }

                                smpTarget.Items.Add(ctx);
                            }
                        }
                    }
                }
            }
            //
            ignoretbx01.Text = "";
            tbx02.Text = "";
            //
            stopHandleEvents = false;
            //
            updateInstData();
            // Shows ERROR in both log boxes when bank 3 does not yet hold the log bytes.
            displayTriggerLogs();
        }
        /// <summary>
        /// Copies banks 4 and 5 and the instance properties into the controls with stopHandleEvents
        /// set, so the change handlers neither write back nor call applyChanges. Setting the radio
        /// buttons still runs opSmart_CheckedChanged, which, while the flag is set, only swaps the
        /// visible group boxes.
        /// </summary>
        public void updateInstData()
        {
            if (null == actDevice)
            { return; }
            else
            {
                // Both instances are read below, so with fewer than two nothing is shown.
                if (actDevice.Instances.Count < 2)
                { return; }
                // Both banks need at least 80 bytes because the reads below reach offset 69.
                if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + 1) || (actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory.Count < 80))
                {//初次建立記憶體
                    return;
                }//初次建立記憶體
                if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + 1) || (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory.Count < 80))
                {//初次建立記憶體
                    return;
                }//初次建立記憶體


                //
                stopHandleEvents = true;
                //
                bool isSmart = ((actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[58] & 0b11) == 2) &&
                       ((actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[59] & 0b11) == 1) &&
                       (actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[28] == ((actDevice.ShortAddress.Address << 1) & 0b1111110)) &&
                       (1 == actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[29]);

                // Smart mode is recognised by the pattern applyChanges writes for it. The low bits
                // of offsets 58 and 59 must be 2 and 1, offset 28 must hold the device's own short
                // address shifted left (address 5 gives 10), and offset 29 must hold 1. workI
                // selects the bank the target byte is read from; it stays the occupancy bank
                // except in light-only mode.
                int workI = OccupancyIndex;

                //
                opSmart.Checked = isSmart;
                //
                if (!isSmart)
                {
                    // Light-only means the occupancy instance is disabled and the light instance
                    // is enabled. With both disabled, opNone ends up checked instead.
                    bool isLight = (!actDevice.Instances[OccupancyIndex].isEnabled()) && actDevice.Instances[LightIndex].isEnabled();
                    opLight.Checked = isLight;
                    //
                    opMotion.Checked = actDevice.Instances[OccupancyIndex].isEnabled();
                    if (isLight)
                    { workI = LightIndex; }
                    //
                    opNone.Checked = (!isLight) && (!actDevice.Instances[OccupancyIndex].isEnabled());
                    //
                    lgOnLv.Visible = lbOnArcLv.Visible = true;
                    //
                }
                else
                {//smart motion
                    // In smart mode the motion turn-on arc field is hidden; applyChanges then
                    // writes 255 to offset 0x33 instead of this field's value.
                    lgOnLv.Visible = lbOnArcLv.Visible = false;
                }

                //
                ////
                if (actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] == 0xFF)
                { smpTarget.SelectedIndex = 2; }
                else
                {
                    // Offset 48 holds the target byte, decoded back into a list index as the
                    // reverse of applyChanges' encoding: 0xFF gives 2, 0xFE gives 0 and 0xFC gives
                    // 1.
                    if (actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] == 0xFE)
                    { smpTarget.SelectedIndex = 0; }
                    else
                    {
                        if (actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] == 0xFC)
                        { smpTarget.SelectedIndex = 1; }
                        else
                        {
                            // Top three bits 100 mean a group: 0x84 gives 3 + ((0x84 >> 1) & 0xF)
                            // = 3 + 2 = 5, the entry for group 2.
                            if ((actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] & 0b11100000) == 0b10000000)
                            {
                                smpTarget.SelectedIndex = 3 + ((actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] >> 1) & 0b1111);
                            }
                            else
                            {
                                // Top bit clear means a short address: 0x04 gives 3 + 16 + 2 = 21,
                                // the entry for device 2.
                                if ((actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] & 0b10000000) == 0)
                                {
                                    smpTarget.SelectedIndex = 3 + 16 + ((actDevice.Banks[INP_CTRL_BANK + workI].Memory[48] >> 1) & 0b111111);
                                }
                                else
                                {
                                    // Any other byte, such as 0xA0, matches no entry and leaves
                                    // the list with no selection.
                                    smpTarget.SelectedIndex = -1;
                                }
                            }
                        }
                    }
                }






                //
                holdtimer.Text = ((uint)(actDevice.Instances[OccupancyIndex].OccupancyHoldTimer * 10)).ToString();
                //
                int tenPI = actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[26];
                // The hold timer is stored in tenths of the displayed number, so a stored 9 shows
                // as 90. Offsets 26 and 27 form a 16-bit value with the high byte first: 0x01 and
                // 0xF4 give 256 + 244 = 500.
                tenPI = (tenPI << 8) + actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[27];
                lmPower.Text = ((uint)tenPI).ToString();
                //
                lgOnLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[51]);
                //
                tenPI = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[41];
                // Target lux sits at offsets 41 and 42 of the light bank, again with the high byte
                // first.
                tenPI = (tenPI << 8) + actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[42];
                adjTargetLevel.Text = ((uint)tenPI).ToString();
                //
                adjTurnOnLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[43]);
                //
                tenPI = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[44];
                tenPI = (tenPI << 8) + actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[45];
                // Luminaire lux sits at offsets 44 and 45; the lux field and button1_Click's
                // measurement write it.
                lmLuxnss.Text = ((uint)tenPI).ToString();
                //
                ajRate1.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[64].ToString(); //127 - 64
                // Rates and steps alternate: rate 1 at 64, step 1 at 65, rate 2 at 66, and so on
                // up to step 3 at 69.
                ajRate2.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[66].ToString(); //127 - 66
                ajRate3.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[68].ToString(); //127 - 1 - 68
                                                                                                  //
                ajSTP1.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[65].ToString(); //127 - 65
                ajSTP2.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[67].ToString(); //127 - 67
                ajSTP3.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[69].ToString(); //127 - 1 - 69
                                                                                                 //
                toofftime.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[40].ToString();	//127 - 40
                                                                                                      //
                adjMinLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[46]); //127 - 46
                                                                                                                         //
                InstAdjOnUp.Checked = (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[3] & 0b00010000) != 0;
                // Byte 3 of the light bank carries two option flags: bit 4 (0x10) for dim-up-only
                // adjusting and bit 5 (0x20) for dim to off when disabled.
                InstDimOffBy103.Checked = (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[3] & 0b00100000) != 0;
                //
                InstOnOffByDim.Checked = (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[58] == 255);
                //
                //
                if ((actDevice.Instances[0].OccupancySensitivity <= 100) && (actDevice.Instances[0].OccupancySensitivity >= 0))
                {
                    // TrackBar.Value throws outside Minimum to Maximum, 0 to 100 here, so an
                    // out-of-range sensitivity is shown as 0 instead of being assigned.
                    ssnPIRSen.Value = actDevice.Instances[0].OccupancySensitivity;
                }
                else
                {
                    ssnPIRSen.Value = 0;
                }
                label5.Text = (ssnPIRSen.Value.ToString() + "%");
                //
                //
                stopHandleEvents = false;
            }
        }
        private void button8_Click(object sender, EventArgs e)
        {

            if (null == actDevice) { return; }
            // Apply only changes the cache and queues requests, so the user confirms first;
            // declining leaves everything untouched.
            if (MessageBox.Show(
                            suplTexts["msgK11"],
                            suplTexts["msgK12"],
                            MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }//確認
            if (null == actDevice) { return; }
            applyChanges();
        }
        /// <summary>
        /// Writes the preset for the selected action type into the cached banks and instances. Each
        /// changed byte goes through updateMemoryBank, and each instance setting goes as a numbered
        /// request for BackendUpdateRoutine. Motion and smart run the occupancy block, light and
        /// smart run the light block, so smart writes both. The tail clears the smart bytes for
        /// other modes and sets ApplicationActive. The radio buttons, Apply and Upload call it.
        /// </summary>
        private void applyChanges()
        {

            int onLevel;
            //
            if (opMotion.Checked || opSmart.Checked)
            {
                if (null == actDevice) //設定為0號裝置
                { return; }
                else
                {
                    if (actDevice.Instances.Count < 2)
                    { return; }

                    // The occupancy bank must hold at least 80 bytes before any preset byte is
                    // written to it.
                    if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + 1) || (actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory.Count < 80))
                    {//初次建立記憶體
                        return;
                    }//初次建立記憶體
                     //
                    updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x03, 0b00000111, ref unlockedOC);
                    //
                    {
                        int dimntg;
                        int int2write;
                        //
                        dimntg = smpTarget.SelectedIndex;
                        // Maps the list index to the target byte: 0 gives 0xFE, 1 gives 0xFC and 2
                        // gives 0xFF. 3 to 18 give 0x80 plus the group shifted left (index 5,
                        // group 2, gives 0x84). 19 to 82 give the short address shifted left
                        // (index 21, device 2, gives 0x04). No selection, -1, takes the group
                        // branch and yields 0x78, and indexes of 83 or more give 0xFE.
                        if (dimntg == 0)
                        { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110
                        else if (dimntg == 1)
                        { int2write = 0b11111100; }//#define DALI_ADDR_MODE_UNADDR	0b11111100
                        else if (dimntg == 2)
                        { int2write = 0b11111111; }//#define DALI_ADDR_MODE_NOSENS	0b11111111
                        else if (dimntg < 19)
                        { int2write = (0b10000000 + ((dimntg - 3) << 1)); }//#define DALI_ADDR_MODE_GROUP	0b10000000//八位位址模式，G0G1G2G3G4，0b10000XXXX
                        else if (dimntg < 83)
                        { int2write = ((dimntg - 3 - 16) << 1); }//#define DALI_ADDR_MODE_SHORT	0b00000000	//8位址模式，AAAAAAA0
                        else
                        { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110


                        // Offset 0x30 is offset 48, the byte updateInstData decodes.
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x30, int2write, ref unlockedOC);
                        //
                    }
                    //
                    int wkface;
                    //
                    wkface = 0;
                    // The lux threshold goes to 0x29 and 0x2A, high byte first. The (byte) cast in
                    // updateMemoryBank keeps the low 8 bits, so 600 becomes 0x02 and 0x58. A
                    // failed parse writes 0, because int.TryParse zeroes its out value.
                    int.TryParse(lmPower.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x29, (wkface >> 8), ref unlockedOC);
                    updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x2A, (wkface), ref unlockedOC);
                    //
                    wkface = 500;
                    int.TryParse(holdtimer.Text, out wkface);
                    // Integer division by 10: 95 stores 9, which is shown back as 90. A failed
                    // parse stores 0, not the 500 assigned above.
                    actDevice.Instances[OccupancyIndex].OccupancyHoldTimer = (ushort)(wkface / 10);
                    // Fixed values for the quick preset: report timer 0, dead timer 10 and event
                    // filter 3, sent to the device by requests 0x1001 to 0x1004.
                    actDevice.Instances[OccupancyIndex].OccupancyReportTimer = 0;
                    actDevice.Instances[OccupancyIndex].OccupancyDeadTimer = 10;
                    actDevice.Instances[OccupancyIndex].EventFilter = 3;
                    //
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1001, (unlockedOC ? 1 : 0), OccupancyIndex);
                    // actDevice, the request code, the unlocked flag and the instance index line
                    // up with BackendUpdateRoutine's p1 to p4.
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1002, (unlockedOC ? 1 : 0), OccupancyIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1003, (unlockedOC ? 1 : 0), OccupancyIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1004, (unlockedOC ? 1 : 0), OccupancyIndex);
                    //
                    if (opSmart.Checked)
                    {
                        // Smart preset: 0x3A = 2 and 0x3B = 1 are the low bits updateInstData
                        // checks, 0x31 = 3, and 0x32 and 0x33 = 255.
                        lgOnLv.Visible = lbOnArcLv.Visible = false;
                        //
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3A, (0b00000010), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3B, (0b00000001), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x31, (0b00000011), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x32, (255), ref unlockedOC); //操控控制
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x33, (255), ref unlockedOC); //操控控制

                        // Points offset 0x1C at the device's own short address shifted left
                        // (address 5 gives 10) and sets 0x1D to 1. These are the last two
                        // conditions of isSmart in updateInstData.
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x1C, ((actDevice.ShortAddress.Address << 1) & 0b1111110), ref unlockedOC); //使用的群址
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x1D, (0b00000001), ref unlockedOC); //群組控制
                                                                                                              //
                    }
                    else
                    {
                        // Motion-only preset: the smart bytes are cleared and offset 0x33 takes
                        // the turn-on level from lgOnLv.
                        lgOnLv.Visible = lbOnArcLv.Visible = true;
                        //
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3A, (0b00000000), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3B, (0b00000000), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x31, (0b00000000), ref unlockedOC);
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x32, (0b00000000), ref unlockedOC); //操控控制
                        onLevel = 254;
                        // Unparsable turn-on text is reset to 254 in the field and written as 254.
                        // This uses int.TryParse, not the arc-level parser that lgOnLv_TextChanged
                        // uses.
                        if (false == int.TryParse(lgOnLv.Text, out onLevel))
                        {
                            lgOnLv.Text = "254";
                            onLevel = 254;
                        }//
                        updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x33, (onLevel), ref unlockedOC); //操控控制

                    }
                    // Motion-only and smart both leave occupancy enabled and light disabled; the
                    // 0x1000 requests send each instance's enable state.
                    actDevice.Instances[OccupancyIndex].setEnabled(true);
                    actDevice.Instances[LightIndex].setEnabled(false);
                    //喚醒
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), LightIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), OccupancyIndex);
                }
            }
            //
            if (opLight.Checked || opSmart.Checked)
            {
                if (null == actDevice) //設定為0號裝置
                { return; }
                else
                {
                    if (actDevice.Instances.Count < 2)
                    { return; }

                    // The light bank needs the same 80 bytes; smart mode reaches this block after
                    // the occupancy block has already been applied.
                    if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + 1) || (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory.Count < 80))
                    {//初次建立記憶體
                        return;
                    }//初次建立記憶體
                     //
                    {
                        int dimntg;
                        int int2write;
                        //
                        dimntg = smpTarget.SelectedIndex;   //idx 0,all 1 unaddr 2 group dev
                        if (dimntg == 0)
                        { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110
                        else if (dimntg == 1)
                        { int2write = 0b11111100; }//#define DALI_ADDR_MODE_UNADDR	0b11111100
                        else if (dimntg == 2)
                        { int2write = 0b11111111; }//#define DALI_ADDR_MODE_NOSENS	0b11111111
                        else if (dimntg < 19)
                        { int2write = (0b10000000 + ((dimntg - 3) << 1)); }//#define DALI_ADDR_MODE_GROUP	0b10000000//八位位址模式，G0G1G2G3G4，0b10000XXXX
                        else if (dimntg < 83)
                        { int2write = ((dimntg - 3 - 16) << 1); }//#define DALI_ADDR_MODE_SHORT	0b00000000	//8位址模式，AAAAAAA0
                        else
                        { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110


                        // The same target byte goes to offset 0x30 of the light bank, so both
                        // instances address the same gear.
                        updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x30, int2write, ref unlockedLT);
                        //
                    }
                    //
                    //
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x05, 0b00001000, ref unlockedLT);
                    //
                    onLevel = 254;
                    int.TryParse(lgOnLv.Text, out onLevel);
                    //
                    int wkface;
                    //
                    wkface = 0;
                    // Target lux goes to 0x29 and 0x2A of the light bank, high byte first.
                    int.TryParse(adjTargetLevel.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x29, (wkface >> 8), ref unlockedLT);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2A, (wkface), ref unlockedLT);
                    //
                    actDevice.Instances[LightIndex].LightHysteresis = 5;
                    // Minimum hysteresis is the target lux divided by 20, so 200 gives 10.
                    // Hysteresis is fixed at 5 and the dead timer at 10.
                    actDevice.Instances[LightIndex].LightHysteresisMin = ((ushort)(wkface / 20));
                    actDevice.Instances[LightIndex].LightDeadTimer = 10;
                    // The report timer is kept when it is 3 to 10; otherwise it is set to 5.
                    if ((actDevice.Instances[LightIndex].LightReportTimer <= 2) || (actDevice.Instances[LightIndex].LightReportTimer > 10))
                    { actDevice.Instances[LightIndex].LightReportTimer = 5; }
                    actDevice.Instances[LightIndex].EventFilter = 1;
                    //
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1004, (unlockedOC ? 1 : 0), LightIndex);
                    // Codes 0x1004 to 0x1008 send the event filter, hysteresis, hysteresis
                    // minimum, dead timer and report timer of instance 1.
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1005, (unlockedOC ? 1 : 0), LightIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1006, (unlockedOC ? 1 : 0), LightIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1007, (unlockedOC ? 1 : 0), LightIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1008, (unlockedOC ? 1 : 0), LightIndex);
                    //
                    //
                    if (false == DALI102Gear.parseDALIArcLevelByString(adjTurnOnLv.Text, out wkface))
                    { return; }
                    // Reached only when the turn-on arc text parsed. On failure the return above
                    // skips every later step, including the enable flags, ApplicationActive and
                    // the final 0x1009 request. The value is clamped to a byte's range.
                    if (wkface > 255) { wkface = 255; }
                    if (wkface < 0) { wkface = 0; }
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2B, wkface, ref unlockedLT);
                    //
                    //
                    wkface = 0;
                    // Luminaire lux goes to 0x2C and 0x2D, high byte first.
                    int.TryParse(lmLuxnss.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2C, (wkface >> 8), ref unlockedLT);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2D, (wkface), ref unlockedLT);
                    //
                    //
                    wkface = 3;
                    // Rates go to 0x40, 0x42 and 0x44, and steps to 0x41, 0x43 and 0x45: offsets
                    // 64 to 69, which updateInstData reads. A failed parse writes 0 in place of
                    // the default assigned before it.
                    int.TryParse(ajRate1.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x40, wkface, ref unlockedLT);
                    //
                    wkface = 10;
                    int.TryParse(ajRate2.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x42, wkface, ref unlockedLT);
                    //
                    wkface = 25;
                    int.TryParse(ajRate3.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x44, wkface, ref unlockedLT);
                    //
                    //
                    wkface = 0;
                    int.TryParse(ajSTP1.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x41, wkface, ref unlockedLT);
                    //
                    wkface = 1;
                    int.TryParse(ajSTP2.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x43, wkface, ref unlockedLT);
                    //
                    wkface = 5;
                    int.TryParse(ajSTP3.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x45, wkface, ref unlockedLT);
                    //

                    //
                    wkface = 10;
                    // Time to off goes to offset 0x28, which is offset 40.
                    int.TryParse(toofftime.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x28, wkface, ref unlockedLT);	//127 - 40
                                                                                                //
                    wkface = 100;
                    // The minimum arc is parsed as a plain integer here, while
                    // adjMinLv_TextChanged uses the arc-level parser for the same byte 0x2E.
                    int.TryParse(adjMinLv.Text, out wkface);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2E, wkface, ref unlockedLT); //127 - 46
                                                                                                //
                    wkface = 0b00100100;
                    // Byte 3 starts from 0b00100100 and takes bit 4 from InstAdjOnUp and bit 5
                    // from InstDimOffBy103, so both checked gives 0x34.
                    wkface |= (byte)(InstAdjOnUp.Checked ? 0b00010000 : 0);
                    wkface |= (byte)(InstDimOffBy103.Checked ? 0b00100000 : 0);
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x03, wkface, ref unlockedLT);
                    //
                    updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x3A, (InstOnOffByDim.Checked ? 0xFF : 0), ref unlockedLT);
                    //
                    if (opSmart.Checked)
                    {
                        // Smart mode drives the lights from the occupancy instance, so the light
                        // instance stays disabled even though its bank was written.
                        actDevice.Instances[OccupancyIndex].setEnabled(true);
                        actDevice.Instances[LightIndex].setEnabled(false);
                    }
                    else
                    {
                        // Light-only mode enables only the light instance.
                        actDevice.Instances[OccupancyIndex].setEnabled(false);
                        actDevice.Instances[LightIndex].setEnabled(true);
                    }
                    //喚醒
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), LightIndex);
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), OccupancyIndex);
                }
            }
            //
            if (!opSmart.Checked || opNone.Checked)
            {
                // Every mode other than smart clears 0x3A and 0x3B of the occupancy bank, so
                // updateInstData no longer reads the device as smart.
                updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3A, (0b00000000), ref unlockedOC);
                updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x3B, (0b00000000), ref unlockedOC);
            }
            //
            if (opNone.Checked)
            {
                // None mode disables both instances and clears ApplicationActive; the 0x1009
                // request at the end sends that flag to the device.
                actDevice.Instances[OccupancyIndex].setEnabled(false);
                actDevice.Instances[LightIndex].setEnabled(false);
                actDevice.Status.ApplicationActive = false;
                //
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), LightIndex);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1000, (unlockedOC ? 1 : 0), OccupancyIndex);
            }
            else
            {
                // Any other mode marks the application controller active for the 0x1009 request.
                actDevice.Status.ApplicationActive = true;
            }
            //
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1009, (unlockedOC ? 1 : 0), OccupancyIndex);
        }
        /// <summary>
        /// Upload asks for confirmation, applies the fields to the cache as Apply does, then opens
        /// a ProcessingMessage dialog that is given saveData to write the banks to the device.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (null == actDevice) { return; }
            //
            if (MessageBox.Show(
                            suplTexts["msgK13"],
                            suplTexts["msgK12"],
                            MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }//確認
            if (null == actDevice) { return; }
            applyChanges();
            //
            ProcessingMessage pm = new ProcessingMessage(saveData);
            pm.ShowDialog();
        }
        /// <summary>
        /// Writes the cached values directly through tpChnl: occupancy instance first, then light,
        /// then the application controller state. Each bank's writes start with 0x55 at offset 2,
        /// the same prefix BackendUpdateRoutine uses. The offset ranges cover every byte
        /// applyChanges sets in each bank. A cancel check that fires returns from the whole method,
        /// leaving the later instance and the controller state unwritten.
        /// </summary>
        public void saveData(ProcessingMessage pm)
        {
            if (null == gateway) { return; }
            if (null == actDevice) { return; }
            {
                int ctlInx = 0;
                //
                if ((ctlInx < 0) || (ctlInx >= actDevice.Instances.Count)) { return; }
                // The bank must hold at least 80 bytes; writes here reach offset 59, and in the
                // light bank offset 69.
                if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + ctlInx) || (actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory.Count < 80))
                { return; }
                //
                if (!gateway.isConnected()) { return; }
                //
                //
                tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, 2, 0x55);
                //
                if (pm.isCancel()) { return; }
                //
                {
                    // Offset 3 is the byte applyChanges sets to 0b00000111 for the occupancy bank.
                    int xpI = 3;
                    //
                    tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                }
                //
                if (pm.isCancel()) { return; }
                {
                    int xpI = 5;
                    //
                    tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                }
                //
                if (pm.isCancel()) { return; }
                {
                    int xpI = 11;
                    //
                    while (xpI <= 14)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    // 19 to 29 include 0x1C and 0x1D of the smart preset; the later ranges cover
                    // the lux threshold at 41 and 42, the target byte and 0x31 to 0x33 at 48 to
                    // 51, and the smart mode bytes at 58 and 59.
                    int xpI = 19;
                    //
                    while (xpI <= 29)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    int xpI = 41;
                    //
                    while (xpI <= 42)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    int xpI = 48;
                    //
                    while (xpI <= 51)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    int xpI = 58;
                    //
                    while (xpI <= 59)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                //
                tpChnl.CtrlInstance.setInstanceEventFilterByte(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].EventFilter);
                // Instance settings are sent after the bank bytes, using the values applyChanges
                // stored on instance 0.
                tpChnl.CtrlInstance.setOccupanyHoldTimer(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].OccupancyHoldTimer);
                if (pm.isCancel()) { return; }
                tpChnl.CtrlInstance.setOccupanyReportTimer(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].OccupancyReportTimer);
                tpChnl.CtrlInstance.setOccupanyDeadTimer(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].OccupancyDeadTimer);
                if (pm.isCancel()) { return; }
                tpChnl.CtrlInstance.setOccupanySensitive(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].OccupancySensitivity);
                if (pm.isCancel()) { return; }
                // Sends the enable state that applyChanges decided for this instance.
                if (actDevice.Instances[ctlInx].isEnabled())
                {
                    tpChnl.CtrlInstance.setInstanceEnableness(actDevice.ShortAddress, ctlInx, true);
                }
                else
                {
                    tpChnl.CtrlInstance.setInstanceEnableness(actDevice.ShortAddress, ctlInx, false);
                }
            }
            //
            {
                // Light instance: the same sequence with this bank's ranges.
                int ctlInx = 1;
                //
                if (null == actDevice) { return; }
                if ((ctlInx < 0) || (ctlInx >= actDevice.Instances.Count)) { return; }
                if ((actDevice.Banks == null) || (actDevice.Banks.Count <= INP_CTRL_BANK + ctlInx) || (actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory.Count < 80))
                { return; }
                //
                tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, 2, 0x55);
                //
                if (pm.isCancel()) { return; }
                {
                    int xpI = 3;
                    //
                    tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                }
                //
                if (pm.isCancel()) { return; }
                {
                    int xpI = 5;
                    //
                    tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                }
                //
                if (pm.isCancel()) { return; }
                {
                    int xpI = 20;
                    //
                    while (xpI <= 25)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    // 40 to 59 span time to off (0x28) through the start/stop byte (0x3A),
                    // including the target byte at 48; the next range writes the rates and steps.
                    int xpI = 40;
                    //
                    while (xpI <= 59)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                {
                    int xpI = 64;
                    //
                    while (xpI <= 69)
                    {
                        tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + ctlInx, xpI, actDevice.Banks[INP_CTRL_BANK + ctlInx].Memory[xpI]);
                        if (pm.isCancel()) { return; }
                        ++xpI;
                    }
                }
                //
                tpChnl.CtrlInstance.setInstanceEventFilterByte(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].EventFilter);
                tpChnl.CtrlInstance.setLightDeadTimer(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].LightDeadTimer);
                if (pm.isCancel()) { return; }
                tpChnl.CtrlInstance.setLightHysteresis(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].LightHysteresis);
                tpChnl.CtrlInstance.setLightHysteresisMinimum(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].LightHysteresisMin);
                if (pm.isCancel()) { return; }
                tpChnl.CtrlInstance.setLightReportTimer(actDevice.ShortAddress, ctlInx, actDevice.Instances[ctlInx].LightReportTimer);
                if (actDevice.Instances[ctlInx].isEnabled())
                {
                    tpChnl.CtrlInstance.setInstanceEnableness(actDevice.ShortAddress, ctlInx, true);
                }
                else
                {
                    tpChnl.CtrlInstance.setInstanceEnableness(actDevice.ShortAddress, ctlInx, false);
                }
            }
            if (pm.isCancel()) { return; }
            // ApplicationActive, set at the end of applyChanges, decides whether the application
            // controller is enabled or disabled.
            if (actDevice.Status.ApplicationActive)
            {
                tpChnl.CtrlInput.enableAppController(actDevice.ShortAddress);
            }
            else
            {
                tpChnl.CtrlInput.disableAppController(actDevice.ShortAddress);
            }
        }
        /// <summary>
        /// Reads offsets 26 and 27 of bank 4 from the device into lmPower, high byte first. Setting
        /// lmPower.Text runs lmPower_TextChanged, which writes the value to 0x29 and 0x2A of the
        /// cached bank unless events are suppressed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!tpChnl.isConnected()) { return; }
            if (null == actDevice) { return; }
            else
            {
                if (actDevice.Instances.Count < 2)
                { return; }
                //
                int ctlInx = 0;
                //
                DALIAddress wkda = actDevice.ShortAddress;
                int tenPI;
                // & binds more loosely than +, so the 0xFFFF mask applies to the whole sum; bytes
                // 0x02 and 0x58 give 600.
                byte[] wkRes;
                //
                wkRes = tpChnl.CtrlInput.readBankMemoryRange(wkda, INP_CTRL_BANK + ctlInx, 26, 2, 0xFF);
                //
                tenPI = ((int)wkRes[0]);
                //
                tenPI = (tenPI << 8) + ((int)wkRes[1]) & 0xFFFF;
                //
                lmPower.Text = ((uint)tenPI).ToString();

            }
        }

        /// <summary>
        /// Measures how much light the target luminaires add at the light instance. It switches the
        /// target off, waits, reads a settled input value, recalls max, waits, reads again, and
        /// stores the difference in pm.Parameter2. It runs inside the dialog opened by
        /// button1_Click, which supplies the target address as Parameter1.
        /// </summary>
        public void checkLumens(ProcessingMessage pm)
        {
            if (null == actDevice) { return; }
            else
            {
                if (actDevice.Instances.Count <= LightIndex)
                { return; }
            }
            //
            DALIAddress wkda = actDevice.ShortAddress;
            DALIAddress setAddr = ((DALIAddress)pm.Parameter1);
            int ctlInx = LightIndex;
            //
            long p11 = 0;
            long p22 = 0;
            //
            if (pm.isCancel()) { return; }
            // Each wait is 30 sleeps of 200 ms, about six seconds, with a cancel check before each
            // sleep.
            tpChnl.CtrlGear.turnOff(setAddr);
            //
            //
            for (int il = 0; il < 30; il++)
            {
                if (pm.isCancel()) { return; }
                System.Threading.Thread.Sleep(200);
            }
            //
            p11 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            p22 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            //
            for (int ij = 0; ij < 10; ++ij)
            {
                // A reading counts as settled when two back-to-back values differ by less than a
                // tenth of each: 100 and 104 pass, since 4 < 10. For readings under 10 the tenth
                // is 0, so the loop runs all ten retries. The last pair read is used either way.
                if ((System.Math.Abs(p11 - p22) < (p11 / 10)) && (System.Math.Abs(p11 - p22) < (p22 / 10)))
                { break; }
                //
                System.Threading.Thread.Sleep(200);
                //
                p11 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
                p22 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            }
            //
            tpChnl.CtrlGear.recallMax(setAddr);
            //
            //
            for (int il = 0; il < 30; il++)
            {
                if (pm.isCancel()) { return; }
                System.Threading.Thread.Sleep(200);
            }
            long p55 = 0;
            long p66 = 0;
            p55 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            p66 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            for (int ij = 0; ij < 10; ++ij)
            {
                if ((System.Math.Abs(p55 - p66) < (p55 / 10)) && (System.Math.Abs(p55 - p66) < (p66 / 10)))
                { break; }
                //
                System.Threading.Thread.Sleep(200);
                //
                p55 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
                p66 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[ctlInx], ref pm.Cancel.Value);
            }
            //
            p11 = (p11 + p22) / 2;
            // Each pair is averaged and the dark average subtracted: dark 100 and 104 give 102,
            // max 700 and 706 give 703, and the result is 601.
            p55 = (p55 + p66) / 2;
            p55 = p55 - p11;
            p22 = p55;
            //
            pm.Parameter2 = p22;
        }
        //
        private void button1_Click(object sender, EventArgs e)
        {
            // The measurement needs the light instance, index 1; its result ends up in the
            // luminaire lux field, whose change handler writes it to the bank.
            if (null == actDevice) { return; }
            else
            {
                if (actDevice.Instances.Count <= LightIndex)
                { return; }
            }
            //
            ProcessingMessage pm = new ProcessingMessage((x) => checkLumens(x));
            //
            {
                int dimntg;
                //
                dimntg = smpTarget.SelectedIndex;   //idx 0,all 1 unaddr 2 group dev
                // Turns the target index into an address for the measurement. Index 2, and any
                // index of 83 or more, use the address for all gear; groups and devices use the
                // same index ranges as the byte encoding.
                if (dimntg == 0)
                { pm.Parameter1 = DALIAddress.fromAllShortAddress(); }
                else if (dimntg == 1)
                { pm.Parameter1 = DALIAddress.fromUnaddressedShortAddress(); }
                else if (dimntg == 2)
                { pm.Parameter1 = DALIAddress.fromAllShortAddress(); }
                else if (dimntg < 19)
                { pm.Parameter1 = DALIAddress.fromGroupShortAddress(dimntg - 3); }
                else if (dimntg < 83)
                { pm.Parameter1 = DALIAddress.fromIndividualShortAddress(dimntg - 3 - 16); }
                else
                { pm.Parameter1 = DALIAddress.fromAllShortAddress(); }

            }
            //
            //
            pm.ShowDialog();
            //
            long p22 = ((long)pm.Parameter2);
            //
            lmLuxnss.Text = p22.ToString();
        }
        /// <summary>
        /// Shared handler of all four action-type radio buttons. It shows the group boxes for the
        /// checked type and, unless updateInstData is filling the controls, applies the matching
        /// preset at once through applyChanges.
        /// </summary>
        private void opSmart_CheckedChanged(object sender, EventArgs e)
        {
            bool useSmartTH = false;
            if (actDevice.Instances.Count > 0)
            {
                if (null != actDevice.Instances[0])
                {
                    // The motion log box is added only when instance 0 reports visual feedback
                    // support and the little-endian 16-bit value at 0x09 of bank 0 is at least
                    // 0x0202; 0x0201 keeps it hidden.
                    if ((actDevice.Instances[0].isFeedbackSupportVisual()) && (actDevice.Banks.Count >= 1) && !(actDevice.Banks[0].getShortLE(0x09) < 0x0202))
                    { useSmartTH = true; }

                }
            }
            if (opSmart.Checked)
            {
                reorder.changeGroupBox(useSmartTH?SmartAList22:SmartAList);
            }
            if (opMotion.Checked)
            {
                reorder.changeGroupBox(useSmartTH ? MotionList22 : MotionList);
            }
            if (opLight.Checked)
            {
                reorder.changeGroupBox(LightList);
            }
            if (opNone.Checked)
            {
                reorder.changeGroupBox(NoneList);
            }

            //
            if (stopHandleEvents) { return; }
            //
            applyChanges();
        }
        /// <summary>
        /// Download needs both instances; it hands loadData and updateInstData to
        /// DaemonBackAccessManager.startProcessWaitForm along with the device.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (null == actDevice) { return; }
            else
            {
                if (actDevice.Instances.Count < 2)
                { return; }
            }
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actDevice, null, null);
        }
        /// <summary>
        /// Reloads banks 4 and 5 from the device and reads instance timers. DataIsValid is cleared
        /// before each load and set again only after loadDALI103Banks succeeds, so a failed or
        /// cancelled load returns with that bank marked invalid and skips the rest.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            if (null == gateway) { return; }
            if (null == actDevice) { return; }
            // Banks up to INP_CTRL_BANK + 1 must exist, which means at least six.
            if ((actDevice.Banks == null) || (actDevice.Banks.Count < INP_CTRL_BANK + 2))
            { return; }
            //
            DALIAddress wkda = actDevice.ShortAddress;
            //
            int ctlInx = 0;
            //
            //
            {
                actDevice.Banks[INP_CTRL_BANK + ctlInx].DataIsValid = false;
                //
                if (!(gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK + ctlInx, ref pm.Cancel.Value)))
                { return; }
                actDevice.Banks[INP_CTRL_BANK + ctlInx].DataIsValid = true;

                // After bank 4 is loaded, the light instance's dead timer, report timer and
                // hysteresis values are read from the device.
                actDevice.Instances[LightIndex].LightDeadTimer = ((ushort)(tpChnl.CtrlInstance.getLightDeadTimer(wkda, LightIndex)));
                actDevice.Instances[LightIndex].LightReportTimer = ((ushort)(tpChnl.CtrlInstance.getLightReportTimer(wkda, LightIndex)));
                actDevice.Instances[LightIndex].LightHysteresis = ((ushort)(tpChnl.CtrlInstance.getLightHysteresis(wkda, LightIndex)));
                actDevice.Instances[LightIndex].LightHysteresisMin = ((ushort)(tpChnl.CtrlInstance.getLightHysteresisMinimum(wkda, LightIndex)));
                //
            }
            {
                ctlInx = 1;
                actDevice.Banks[INP_CTRL_BANK + ctlInx].DataIsValid = false;
                //
                if (!(gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK + ctlInx, ref pm.Cancel.Value)))
                { return; }
                actDevice.Banks[INP_CTRL_BANK + ctlInx].DataIsValid = true;

                // After bank 5, the occupancy instance's dead, report and hold timers are read.
                actDevice.Instances[OccupancyIndex].OccupancyDeadTimer = ((ushort)(tpChnl.CtrlInstance.getOccupancyDeadTimer(wkda, OccupancyIndex)));
                actDevice.Instances[OccupancyIndex].OccupancyReportTimer = ((ushort)(tpChnl.CtrlInstance.getOccupancyReportTimer(wkda, OccupancyIndex)));
                actDevice.Instances[OccupancyIndex].OccupancyHoldTimer = ((ushort)(tpChnl.CtrlInstance.getOccupancyHoldTimer(wkda, OccupancyIndex)));
                //
            }


        }
        /// <summary>
        /// When focus leaves Apply, both instances are announced as changed so that other listeners
        /// refresh. This control skips its own notices because DataChangeEventHandler ignores
        /// source == this.
        /// </summary>
        private void button8_Leave(object sender, EventArgs e)
        {
            NotifierManager.notifyAttributeChanges(this, actDevice.Instances[OccupancyIndex], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, OccupancyIndex);
            NotifierManager.notifyAttributeChanges(this, actDevice.Instances[LightIndex], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, LightIndex);
        }
        /// <summary>
        /// The control listens for data changes only while it has a parent; removing it from its
        /// parent unregisters it.
        /// </summary>
        private void AG2CtrlDevice_PIRLIGHTV3_Quick_ParentChanged(object sender, EventArgs e)
        {
            if (null == this.Parent)
            {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            }
            else
            {
                NotifierManager.addListener(DataChangeEventHandler, 0);
            }
        }
        /// <summary>
        /// Refreshes the fields when another sender reports an instance attribute change. p2 and p3
        /// carry the two event codes, in the order button8_Leave passes them to
        /// notifyAttributeChanges.
        /// </summary>
        private void DataChangeEventHandler(object source, Object p1, int p2, int p3, int p4)
        {
            if (source == this)
            { return; }
            if (p2 != NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED)
            { return; }
            if (p3 != NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
            { return; }
            //
            //
            if (null == actDevice)
            { return; }
            if (actDevice.Instances == null)
            { return; }
            if (actDevice.Instances.Count < 2)
            { return; }

            // For p4 of 0 or 1, only this device's own instance object counts. Other p4 values,
            // such as 5, skip the check and always refresh.
            if ((p4 >= 0) && (p4 < 2))
            {
                if (!Object.ReferenceEquals(actDevice.Instances[p4], p1))
                {
                    return;
                }//ignore other device
            }
            //
            //
            updateInstData();
        }
        /// <summary>
        /// Carries out one request, chosen by p2. Decimal 1002 is sensitivity, 0x1000 the enable
        /// state, 0x1001 to 0x1008 instance timers, filter and hysteresis, 0x1009 the application
        /// controller, and 0x3000 plus an offset one cached bank byte. Values are read from the
        /// device object when the routine runs, not taken from the request.
        /// </summary>
        public void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (null == p1)
            { return; }
            if (!(p1 is DALI103Inputs))
            { return; }
            DALI103Inputs ifDev = (DALI103Inputs)p1;
            DALIChannelControl dgOw = ifDev.OwnerChannel;

            if (null == dgOw)
            { return; }
            //
            DALIAddress ta = ifDev.ShortAddress;
            // p3 above 0 means the unlocked flag was set when the request was made.
            bool isX1 = p3 > 0;
            int cInx = p4;
            //
            if (p2 == 1002)
            {
                // Decimal 1002, sent by ssnPIRSen_Scroll, is a different code from 0x1002 (4098),
                // which sets the report timer.
                dgOw.CtrlInstance.setOccupanySensitive(ta, cInx, ifDev.Instances[cInx].OccupancySensitivity);
                return;
            }
            //
            if (p2 == 0x1000)
            {
                // Sends whichever enable state the instance holds at this moment.
                dgOw.CtrlInstance.setInstanceEnableness(ta, cInx, ifDev.Instances[cInx].isEnabled());
                return;
            }
            if (p2 == 0x1001)
            {
                dgOw.CtrlInstance.setOccupanyHoldTimer(ta, cInx, ifDev.Instances[cInx].OccupancyHoldTimer);
                return;
            }
            if (p2 == 0x1002)
            {
                dgOw.CtrlInstance.setOccupanyReportTimer(ta, cInx, ifDev.Instances[cInx].OccupancyReportTimer);
                return;
            }
            if (p2 == 0x1003)
            {
                dgOw.CtrlInstance.setOccupanyDeadTimer(ta, cInx, ifDev.Instances[cInx].OccupancyDeadTimer);
                return;
            }
            if (p2 == 0x1004)
            {
                dgOw.CtrlInstance.setInstanceEventFilterByte(ta, cInx, ifDev.Instances[cInx].EventFilter);
                return;
            }
            if (p2 == 0x1005)
            {
                dgOw.CtrlInstance.setLightHysteresis(ta, cInx, ifDev.Instances[cInx].LightHysteresis);
                return;
            }
            if (p2 == 0x1006)
            {
                dgOw.CtrlInstance.setLightHysteresisMinimum(ta, cInx, ifDev.Instances[cInx].LightHysteresisMin);
                return;
            }
            if (p2 == 0x1007)
            {
                dgOw.CtrlInstance.setLightDeadTimer(ta, cInx, ifDev.Instances[cInx].LightDeadTimer);
                return;
            }

            if (p2 == 0x1008)
            {
                dgOw.CtrlInstance.setLightReportTimer(ta, cInx, ifDev.Instances[cInx].LightReportTimer);
                return;
            }
            //
            if (p2 == 0x1009)
            {
                if (ifDev.Status.ApplicationActive)
                {
                    dgOw.CtrlInput.enableAppController(ta);
                }
                else
                {
                    dgOw.CtrlInput.disableAppController(ta);
                }
                return;
            }
            //
            if ((p2 & 0xFF00) == 0x3000)
            {
                // The low byte of the code is the bank offset, so 0x3033 writes offset 0x33; p4
                // selects the bank, and instance 1 gives bank 5.
                int bankOffset = p2 & 0xFF;
                //
                if (!(isX1))
                {
                    // Without the unlocked flag, 0x55 goes to offset 2 of both banks first, the
                    // same prefix saveData writes before its bank writes.
                    gateway.Channels[ifDev.ChannelID].CtrlInput.writeBankMemory(ta, INP_CTRL_BANK, 0x02, 0x55);
                    gateway.Channels[ifDev.ChannelID].CtrlInput.writeBankMemory(ta, INP_CTRL_BANK + 1, 0x02, 0x55);
                }
                // The byte comes from the cache at the time of this call, so it reflects every
                // edit made before it runs.
                gateway.Channels[ifDev.ChannelID].CtrlInput.writeBankMemory(ta, INP_CTRL_BANK + cInx, bankOffset, ifDev.Banks[INP_CTRL_BANK + cInx].Memory[bankOffset]);
                isX1 = true;
            }
        }
        /// <summary>
        /// Sets one byte of a cached bank and, only if it differs, requests the device write with
        /// code 0x3000 | addr for instance bankInx - INP_CTRL_BANK. The (byte) cast keeps the low 8
        /// bits, so callers pass value &gt;&gt; 8 and value for a 16-bit pair, and 300 in a
        /// one-byte field becomes 44. unlockedX is taken by reference but only read here.
        /// </summary>
        private void updateMemoryBank(int bankInx, int addr, int data, ref bool unlockedX)
        {
            if (null == actDevice) { return; }
            else
            {
                if (actDevice.Instances.Count < 2)
                { return; }
                // When the bank is missing, the change is dropped and not cached.
                if ((actDevice.Banks == null) || (actDevice.Banks.Count <= bankInx) || (null == actDevice.Banks[bankInx]))
                {
                    return; //上傳優先
                }
            }
            // An unchanged byte queues nothing, so repeated identical edits cost no device
            // traffic.
            if (actDevice.Banks[bankInx].Memory[addr] != (byte)data)
            {
                actDevice.Banks[bankInx].Memory[addr] = (byte)data;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, (0x3000 | addr), (unlockedX ? 1 : 0), bankInx - INP_CTRL_BANK);
            }
        }

        /// <summary>
        /// Updates the hold timer on every keystroke that parses, dividing by 10, so typing 95
        /// stores 9. Non-numeric text is ignored until txtBox_Leave restores the stored value.
        /// </summary>
        private void holdtimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(holdtimer.Text, out res)))
            { return; }
            res = res / 10;
            actDevice.Instances[OccupancyIndex].OccupancyHoldTimer = (ushort)res;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x1001, (unlockedOC ? 1 : 0), OccupancyIndex);
        }// holdtimer_TextChanged
        /// <summary>
        /// Writes the lux threshold to 0x29 and 0x2A of bank 4 as high and low bytes.
        /// </summary>
        private void lmPower_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(lmPower.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x29, (res >> 8), ref unlockedOC);
            updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x2A, (res), ref unlockedOC);
        }// lmPower_TextChanged
        /// <summary>
        /// The text goes through the arc-level parser.
        /// </summary>
        private void lgOnLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            res = DALI102Gear.getDALIArcLevelByString(lgOnLv.Text);
            // Results of 255 or more are not written, so this field never stores 255.
            if (res >= 255)
            { return; }
            updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x33, (res), ref unlockedOC);
        }// lgOnLv_TextChanged
        /// <summary>
        /// Writes the same target byte to offset 0x30 of both banks, using the index encoding
        /// described in applyChanges.
        /// </summary>
        private void smpTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            {
                int int2write;
                //
                int dimntg = smpTarget.SelectedIndex;   //idx 0,all 1 unaddr 2 group dev
                if (dimntg == 0)
                { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110
                else if (dimntg == 1)
                { int2write = 0b11111100; }//#define DALI_ADDR_MODE_UNADDR	0b11111100
                else if (dimntg == 2)
                { int2write = 0b11111111; }//#define DALI_ADDR_MODE_NOSENS	0b11111111
                else if (dimntg < 19)
                { int2write = (0b10000000 + ((dimntg - 3) << 1)); }//#define DALI_ADDR_MODE_GROUP	0b10000000//八位位址模式，G0G1G2G3G4，0b10000XXXX
                else if (dimntg < 83)
                { int2write = ((dimntg - 3 - 16) << 1); }//#define DALI_ADDR_MODE_SHORT	0b00000000	//8位址模式，AAAAAAA0
                else
                { int2write = 0b11111110; }//#define DALI_ADDR_MODE_ALLDEV	0b11111110


                updateMemoryBank(INP_CTRL_BANK + OccupancyIndex, 0x30, int2write, ref unlockedOC);
                updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x30, int2write, ref unlockedLT);
                //

            }
        }
        /// <summary>
        /// Target lux goes to 0x29 and 0x2A of bank 5 on every keystroke that parses.
        /// </summary>
        private void adjTargetLevel_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(adjTargetLevel.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x29, (res >> 8), ref unlockedLT);
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2A, (res), ref unlockedLT);
        }

        /// <summary>
        /// Arc-level parse, clamped to 0 to 255 and written to 0x2B of bank 5.
        /// </summary>
        private void adjTurnOnLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            res = DALI102Gear.getDALIArcLevelByString(adjTurnOnLv.Text);
            if (res > 255) { res = 255; }
            if (res < 0) { res = 0; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2B, res, ref unlockedLT);
        }

        /// <summary>
        /// Same parse and clamp, written to the minimum arc byte 0x2E.
        /// </summary>
        private void adjMinLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            res = DALI102Gear.getDALIArcLevelByString(adjMinLv.Text);
            if (res > 255) { res = 255; }
            if (res < 0) { res = 0; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2E, res, ref unlockedLT);
        }

        /// <summary>
        /// Luminaire lux goes to 0x2C and 0x2D, high byte first.
        /// </summary>
        private void lmLuxnss_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(lmLuxnss.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2C, (res >> 8), ref unlockedLT);
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x2D, (res), ref unlockedLT);
        }

        /// <summary>
        /// Each rate and step handler writes its parsed value to one byte of bank 5, cut to 8 bits
        /// by updateMemoryBank: rates to 0x40, 0x42 and 0x44, steps to 0x41, 0x43 and 0x45.
        /// </summary>
        private void ajRate1_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajRate1.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x40, (res), ref unlockedLT);
        }

        private void ajRate2_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajRate2.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x42, (res), ref unlockedLT);
        }

        private void ajRate3_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajRate3.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x44, (res), ref unlockedLT);
        }

        private void ajSTP1_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajSTP1.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x41, (res), ref unlockedLT);
        }

        private void ajSTP2_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajSTP2.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x43, (res), ref unlockedLT);
        }

        private void ajSTP3_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(ajSTP3.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x45, (res), ref unlockedLT);
        }

        /// <summary>
        /// Time to off goes to offset 0x28 as a single byte.
        /// </summary>
        private void toofftime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int res;
            if (!(int.TryParse(toofftime.Text, out res)))
            { return; }
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x28, (res), ref unlockedLT);
        }

        /// <summary>
        /// Read-modify-write of bit 4 of byte 3 keeps the other bits, so 0x24 becomes 0x34 when the
        /// box is checked.
        /// </summary>
        private void InstAdjOnUp_CheckedChanged(object sender, EventArgs e)
        {//AdjOnUp_1_2 0b00010000
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int int2write;
            int2write = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[0x03];
            //
            int ctbt = 0b00010000;
            int2write = int2write & (~ctbt);
            int2write = int2write | (((CheckBox)sender).Checked ? ctbt : 0);
            //
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x03, int2write, ref unlockedLT);
        }

        /// <summary>
        /// Same read-modify-write for bit 5 of byte 3; unchecking turns 0x34 into 0x14.
        /// </summary>
        private void InstDimOffBy103_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int int2write;
            int2write = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[0x03];
            //
            int ctbt = 0b00100000;
            int2write = int2write & (~ctbt);
            int2write = int2write | (((CheckBox)sender).Checked ? ctbt : 0);
            //
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x03, int2write, ref unlockedLT);
        }

        /// <summary>
        /// 0xFF at offset 0x3A (58) of bank 5 is what updateInstData reads as checked; any other
        /// value shows as unchecked.
        /// </summary>
        private void InstOnOffByDim_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            //
            updateMemoryBank(INP_CTRL_BANK + LightIndex, 0x3A, (InstOnOffByDim.Checked ? 0xFF : 0), ref unlockedLT);
            //
        }

        /// <summary>
        /// Stores the sensitivity on instance 0, requests code 1002 without the unlocked flag, and
        /// redraws the log line because the trigger threshold depends on sensitivity.
        /// </summary>
        private void ssnPIRSen_Scroll(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (null == actDevice) { return; }
            int valv = ssnPIRSen.Value;
            label5.Text = (ssnPIRSen.Value.ToString() + "%");
            actDevice.Instances[0].OccupancySensitivity = ((ushort)valv);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 1002, 0, 0);
            //
            displayTriggerLogs();
        }// ssnPIRSen_Scroll
        /// <summary>
        /// Maps sensitivity to the threshold shown in the log line. Under 5 gives 70000; otherwise
        /// the tens digit, clamped to 1 to 9, picks from the table, with higher sensitivity giving
        /// lower thresholds. 47 gives 4 and 13000; 100 gives 10, clamped to 9, and 4800.
        /// </summary>
        private uint getPIRTriggerThreshold()
        {
            if (actDevice.Instances.Count < 1)
            { return 0; }
            //
            int valv = ((int)actDevice.Instances[0].OccupancySensitivity);
            // Values 5 to 9 give 0 after division and are raised to 1, returning 25000.
            if (valv < 5)
            {//use 0
                valv = 0;
            }
            else
            {
                valv = valv / 10;
                if (valv >= 10)
                { valv = 9; }
                else if (valv <= 0) { valv = 1; }
            }

            if (9 == valv)
            { return 4800; }
            if (8 == valv)
            { return 5200; }
            if (7 == valv)
            { return 5600; }
            if (6 == valv)
            { return 7100; }
            if (5 == valv)
            { return 9300; }
            if (4 == valv)
            { return 13000; }
            if (3 == valv)
            { return 15000; }
            if (2 == valv)
            { return 20000; }
            if (1 == valv)
            { return 25000; }
            //
            return 70000;
        }
        /// <summary>
        /// Fetches the motion log bytes of bank 3 from the device. If the cached bank is absent or
        /// holds 10 bytes or fewer, the whole bank is read and replaces it; otherwise only the six
        /// bytes at offsets 4 to 9 are read and patched in.
        /// </summary>
        private void btnGTLGS_Click(object sender, EventArgs e)
        {
            if (null == actDevice) { return; }
            if (null == gateway) { return; }
            //
            //
            if (actDevice.Banks == null)
            { return; }
            if (actDevice.Banks.Count <= 3)
            { return; }
            bool isGetInputs = false;
            // The same length limit as displayTriggerLogs, so after a whole-bank read the display
            // check passes.
            if ((actDevice.Banks[3].Memory == null) || (actDevice.Banks[3].Memory.Count <= STATIC_LOGS_OFFSET + 6))
            {
                byte[] bufBnk3 = tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, 3, 0xFF);
                if ((bufBnk3 != null) && (bufBnk3.Length > STATIC_LOGS_OFFSET + 6))
                {
                    if (actDevice.Banks[3].Memory == null) { actDevice.Banks[3].Memory = new List<byte>(); }
                    actDevice.Banks[3].Memory.Clear();
                    actDevice.Banks[3].Memory.AddRange(bufBnk3);
                    isGetInputs = true;
                }
            }
            else
            {
                // Six bytes: the four trace bytes and the two reading bytes.
                byte[] bufBnk3 = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, 3, STATIC_LOGS_OFFSET, 6, 255);
                if ((bufBnk3 != null) && (bufBnk3.Length >= 6))
                {
                    for (int i = 0; i < 6; i++)
                    { actDevice.Banks[3].Memory[STATIC_LOGS_OFFSET + i] = bufBnk3[i]; }
                    isGetInputs = true;
                }
            }

            // A failed or short read shows ERROR and leaves the cached bytes as they were.
            if (!isGetInputs)
            {
                ignoretbx01.Text = "ERROR";
                tbx02.Text = "ERROR";
                return;
            }
            //
            displayTriggerLogs();
        }
        /// <summary>
        /// Shows the cached log from bank 3: the 32 bits at offsets 4 to 7 as 'I' for set and '_'
        /// for clear, then the 16-bit reading at 8 and 9 against getPIRTriggerThreshold. A first
        /// byte of 0x80 starts the string 'I_______'; a reading of 0x1F40 with sensitivity 50 shows
        /// '8000 &gt; 9300 = No'.
        /// </summary>
        private void displayTriggerLogs()
        {
            // Requires more than 10 bytes, the same limit btnGTLGS_Click uses.
            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= 3) || (actDevice.Banks[3] == null) || (actDevice.Banks[3].Memory.Count <= STATIC_LOGS_OFFSET + 6))
            {
                ignoretbx01.Text = "ERROR";
                tbx02.Text = "ERROR";
                return;
            };
            //
            List<byte> buf = (actDevice.Banks[3].Memory);
            StringBuilder str = new StringBuilder();
            //
            {//
                UInt64 mVal;
                //
                mVal = (((UInt64)(buf[STATIC_LOGS_OFFSET] & 0xFF)) << 8) | ((UInt64)(buf[STATIC_LOGS_OFFSET + 1] & 0xFF));
                mVal = (mVal << 8) | ((UInt64)(buf[STATIC_LOGS_OFFSET + 2] & 0xFF));
                mVal = (mVal << 8) | ((UInt64)(buf[STATIC_LOGS_OFFSET + 3] & 0xFF));
                //
                for (int ia = 0; ia < 32; ++ia)
                {
                    // ia runs left to right while ib counts down from bit 31, so the most
                    // significant bit of the first byte is printed first.
                    int ib = 31 - ia;
                    //
                    bool isch = (mVal & (1UL << ib)) != 0;
                    //
                    str.Append(isch ? "I" : "_");
                }

            }
            //
            {
                UInt32 mValu;
                UInt32 mThrh;
                //
                mValu = ((UInt32)(buf[STATIC_LOGS_OFFSET + 4]));
                // The reading is high byte first: 0x1F and 0x40 give 8000.
                mValu = (mValu << 8) | ((UInt32)(buf[STATIC_LOGS_OFFSET + 5]));
                //
                mThrh = getPIRTriggerThreshold();

                //
                ignoretbx01.Text = str.ToString();
                // The comparison is strictly greater than, so a reading equal to the threshold
                // shows No.
                tbx02.Text = mValu.ToString() + " > " + mThrh.ToString() + ((mValu > mThrh) ? " = Yes" : " = No");

            }

        }

        /// <summary>
        /// Shared Leave handler of the text fields, also run on Enter. It rewrites the sender's
        /// text from the stored value with stopHandleEvents set, so the field always ends up
        /// showing what the cache holds. Text that did not parse shows the old value again, and a
        /// hold time of 95 comes back as 90.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (null == actDevice) { return; }
            if (2 > actDevice.Instances.Count)
            { return; }
            // Both banks need 80 bytes, as in updateInstData.
            if ((INP_CTRL_BANK + 2 > actDevice.Banks.Count) || (actDevice.Banks[INP_CTRL_BANK].Memory == null) || (actDevice.Banks[INP_CTRL_BANK].Memory.Count < 80) || (actDevice.Banks[INP_CTRL_BANK + 1].Memory == null) || (actDevice.Banks[INP_CTRL_BANK + 1].Memory.Count < 80))
            { return; }//初次建立記憶體

            //
            stopHandleEvents = true;
            if (sender == holdtimer)
            {
                holdtimer.Text = ((uint)(actDevice.Instances[OccupancyIndex].OccupancyHoldTimer * 10)).ToString();
            }
            if (sender == lmPower)
            {
                int tenPI = actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[26];
                tenPI = (tenPI << 8) + actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[27];
                lmPower.Text = ((uint)tenPI).ToString();
            }
            if (sender == lgOnLv)
            {
                lgOnLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + OccupancyIndex].Memory[51]);
            }
            if (sender == adjTargetLevel)
            {
                int wkface = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[41];
                wkface = (wkface << 8) + actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[42];
                adjTargetLevel.Text = ((uint)wkface).ToString();


            }
            if (sender == ajRate1)
            {
                ajRate1.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[64].ToString();
            }
            if (sender == ajRate2)
            {
                ajRate2.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[66].ToString();
            }
            if (sender == ajRate3)
            {
                ajRate3.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[68].ToString();
            }
            if (sender == ajSTP1)
            {
                ajSTP1.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[65].ToString();
            }
            if (sender == ajSTP2)
            {
                ajSTP2.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[67].ToString();
            }
            if (sender == ajSTP3)
            {
                ajSTP3.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[69].ToString();
            }
            if (sender == adjTurnOnLv)
            {
                adjTurnOnLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[43]);
            }
            if (sender == adjMinLv)
            {
                adjMinLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[46]);
            }
            if (sender == lmLuxnss)
            {
                int wkface = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[44];
                wkface = (wkface << 8) + actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[45];
                lmLuxnss.Text = ((uint)wkface).ToString();
            }
            //
            if (sender == toofftime)
            {
                toofftime.Text = actDevice.Banks[INP_CTRL_BANK + LightIndex].Memory[40].ToString();
            }
            //

            //
            stopHandleEvents = false;
        }
        /// <summary>
        /// Enter commits a field the same way leaving it does, and the key is marked as handled.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }
    }
}
