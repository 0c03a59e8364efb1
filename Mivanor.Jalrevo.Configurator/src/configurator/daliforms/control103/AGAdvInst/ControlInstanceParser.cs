/*
 * Picks the WinForms settings page for one DALI input instance and, when asked, binds it to that
 * instance. It reads the assigned GTIN from bank 0 of the owning device and tests it against the
 * product lists below, in order. It then selects a page by the instance Type and by byte 1 of the
 * instance's own bank, at index 4 + InstanceSequence. Each page is a static object built on first
 * need and reused by later calls, so binding one instance re-targets the page that any earlier
 * caller holds; clearnUp discards the cached pages it names. A block that matches no case falls
 * through to the next list, then to the legacy button check, and finally to the AdvanceNone
 * fallback.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    /// <summary>
    /// All members are static, so the page cache below is shared by every caller in the process.
    /// </summary>
    public class ControlInstanceParser
    {
        /// <summary>
        /// Cached page instances, created by getInstanceAdvAppController through initPage and
        /// handed out again on later calls; AdvanceNone is what every unmatched or incomplete case
        /// returns.
        /// </summary>
        static private AG2CtrlInst_None AdvanceNone = null;
        static private AG2CtrlInst_AdvMultiMode_BTN_MD1 AdvanceMultiModeButton = null;
        static private AG2CtrlInst_AdvButton_BTN_MD1 AdvanceButtonColor = null;
        static private AG2CtrlInst_AdvDimmer_BTN_MD1 AdvDimmerButtonColor = null;
        static private AG2CtrlInst_LightSensor_MD1 AdvanceLightSensor = null;
        static private AG2CtrlInst_LightSensor_SDe CustomLightSensor = null;
        static private AG2CtrlInst_Occupancy_MD1 AdvanceMotion = null;
        static private AG2CtrlInst_Occupancy_SDe CustomeMotion = null;
        static private OLDAGCtrlInst_Button OldModeButton = null;
        /// <summary>
        /// Assigned GTINs for the advanced wall-switch path; Contains scans the array linearly and
        /// needs an exact match with asgtin.
        /// </summary>
        static ulong[] AdvanceButtonGTINS = { 
                4718008310279, //0038-D "Advanced" WALL-SWITCH MODULE
                4718008310323, //0045-D "Advanced" WALL-SWITCH MODULE
                4718008310330, //0047-D "Advanced" WALL-SWITCH MODULE
                4718008310347, //0048-D "Advanced" WALL-SWITCH MODULE
                4718008310460, //0063-D "Advanced" WALL-SWITCH MODULE
                ulong.MaxValue}; //Invalid

        /// <summary>
        /// These four values are all members of AdvanceButtonGTINS; for them the page and feedback
        /// type are fixed by the GTIN alone, and these tests run before byte 1 of the instance bank
        /// is consulted.
        /// </summary>
        static ulong WallSwitchModule_IRRemote = 4718008310323;
        static ulong WallSwitchModule_NoFeedback = 4718008310330;
        static ulong WallSwitchModule_MonoFeedback = 4718008310347;
        static ulong JUNGSwitchModule_MonoFeedback = 4718008310460;

        /// <summary>
        /// GTINs for the touch-switch path, whose button banks must hold at least 80 bytes rather
        /// than 64.
        /// </summary>
        static ulong[] AdvanceTouchSwitchGTINS = {
            4718008310118, //0002-D
            4718008310125, //0003-D
            4718008310132, //0005-D  
            4718008310149, //0007-D
            4718008310156, //0008-D
            4718008310163, //0009-D
            4718008310170, //0010-D
            4718008310187, //0012-D
            4718008310194, //0013-D            
            4718008310200, //0016-D
            4718008310217, //0023-D
            4718008310224, //0028-D
            4718008310392 //0059
            };

        /// <summary>
        /// GTINs for the sensor path, which serves motion (Type 3) and light (Type 4) instances
        /// with the MD1 pages.
        /// </summary>
        static ulong[] AdvanceSensorGTINS = { 
                4718008310262, //CP42-1
                4718008310415, //CL42
                4718008310422, //0057-D
                };

        /// <summary>
        /// GTINs served by the SDe light-sensor page; a value that is also in CustomPIRSensorGTINS
        /// still reaches that block for motion instances, because this block returns a page only
        /// for Type 4.
        /// </summary>
        static ulong[] CustomLightSensorGTINS = { 
                4710898080027, //GE 25439 DALI2 SENSOR LUX IP68 
                4710898080058, //GE 13362 OPTIMA DALI2_T-SENSOR VANDAL RESIST
                4710898080065, //GE 13957 OPTIMA DALI2_S DALI2-SENSOR
                4710898080072, //GE 13979 OPTIMA DALI2_T DALI2_T-SENSOR
                4710898080089, //GE 13955 OPTIMA DALI2_T SHORT DALI2_SSENSOR

                4052899630444, //OptimaTDali2|DALI2-Sensor|12-88259-03|13979|Silver|N/A
                4052899630451, //OptimaTDaliS|DALI2-Sensor|12-88257-03|13957|Silver|N/A
                4052899630468, //OptimaTDaliST|DALI2-Sensor|12-88258-03|13979|Silver|N/A
                4052899630482, //OptimaTDRSA2|DALI2-Sensor|12-88278-03|13362|Silver|N/A

                6977078998499, //   GLANTOS IP:XT-MIVANOR LUX-S-T
                6977078998512, //GLANTOS IP:XT-MIVANOR LUX-S
                6977078998536, //GLANTOS IP:XT-MIVANOR LUX-S-T+P
                
                5030797034303,
                5030797034402,
                5030797034501,
                4710898080324, //  GE60755 Adept Mivanor DALI-2 LUX Vandal I Light Sensor 
                4710898080331, // GE13724 Adept Mivanor DALI-2 SD Vandal I Light Sensor 
                4710898080348, //13972 Adept Mivanor DALI-2 ST Vandal I Light Sensor 
                4710898080355, //13984 Adept Mivanor DALI-2 LT Vandal I Light Sensor 
                4710898080362, //13363 DALI2_SSTV_VI 
                4710898080379, //25602 Adept Mivanor DALI-2 LUX Vandal I Light Sensor 
                4710898080386, //48587 Adept Mivanor DALI-2 SD Vandal I Light Sensor 
                4710898080393, //13974 Adept Mivanor DALI-2 ST Vandal I Light Sensor 
                4710898080409, //13986 Adept Mivanor DALI-2 LT Vandal I Light Sensor 
                4710898080416, //13365 DALI2_SSTV_VIII 

                4052899630444, //12-88259-03	  0xE001
                4052899630451, //12-88257-03	  0xE002
                4052899630468, //12-88258-03	  0xE003
                4052899630475, //DALI-TSUNO-IP65	0xE004 PHILIPs
                4058075841949, //GE60D70G-LUX-S-M1	0xE007
                4058075843868, //GEMD7M00-LUX-ST-M1	0xE009
                4058075843882  //GEMD7D00-LUX-SD-M1	0xE00A
            };

        /// <summary>
        /// GTINs served by the SDe occupancy page for Type 3 instances.
        /// </summary>
        static ulong[] CustomPIRSensorGTINS = {
                4710898080027, //GE 25439 DALI2 SENSOR LUX IP68 
            };

        /// <summary>
        /// Nulls the cached pages it names, so the next lookup builds and initialises fresh ones;
        /// pages already held by callers stay as they are.
        /// </summary>
        static public void clearnUp()
        {
            AdvanceNone = null;
            AdvanceMultiModeButton = null;
            AdvanceButtonColor = null;
            AdvDimmerButtonColor = null;
            AdvanceLightSensor = null;
            AdvanceMotion = null;
        }

        /// <summary>
        /// Layout applied once to each page when it is created: fill the host, size to content and
        /// use the window background colour.
        /// </summary>
        static private void initPage(UserControl ctrl)
        {
            ctrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ctrl.BackColor = System.Drawing.SystemColors.Window;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Location = new System.Drawing.Point(3, 3);
        }

        /// <summary>
        /// Returns the page for acdev. With updateCtrlObj false it returns a page without binding
        /// it; with true it calls changeEngagedDevice with the gateway, the instance and a mode or
        /// flag derived from the banks, then returns that page.
        /// </summary>
        static public UserControl getInstanceAdvAppController(mivanor.jalrevo.dali.MivanorGateway daligateway, mivanor.jalrevo.dali.objs.DALI103InputInstance acdev, bool updateCtrlObj)
        {
            // Bank 0 supplies the GTIN, bank 2 the legacy marker text, and bank 4 +
            // InstanceSequence this instance's settings.
            mivanor.jalrevo.dali.objs.DALI103Inputs DaliCInputsItem = acdev.OwnerDevice;
            int bankCount = DaliCInputsItem.Banks.Count;

            // Stays 0 when the device has no banks; that skips every product list and leads to the
            // legacy check, where fewer than three banks gives the fallback.
            ulong asgtin = 0;
            if (bankCount >= 1)
                asgtin = DaliCInputsItem.Banks[0].getASGTIN();

            if (AdvanceButtonGTINS.Contains(asgtin))
            {
                if (acdev.Type == 1) //button
                {
                    // Instance banks are offset by 4: InstanceSequence 2 reads bank 6, so Count
                    // must be at least 7.
                    if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                        return AdvanceNone;
                    mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                    // A bank shorter than 64 bytes gives the fallback before any page is created.
                    if (memoryA.Memory.Count < 64)
                        return AdvanceNone;

                    // All three button pages are created here even though only one is returned, so
                    // each branch below can use any of them without a null check.
                    if (AdvDimmerButtonColor == null)
                    {
                        AdvDimmerButtonColor = new AG2CtrlInst_AdvDimmer_BTN_MD1();
                        initPage(AdvDimmerButtonColor);
                    }
                    if (AdvanceButtonColor == null)
                    {
                        AdvanceButtonColor = new AG2CtrlInst_AdvButton_BTN_MD1();
                        initPage(AdvanceButtonColor);
                    }
                    if (AdvanceMultiModeButton == null)
                    {
                        AdvanceMultiModeButton = new AG2CtrlInst_AdvMultiMode_BTN_MD1();
                        initPage(AdvanceMultiModeButton);
                    }

                    // GTIN matches win over the bank contents, so byte 1 is never read for these
                    // modules.
                    if (asgtin == WallSwitchModule_NoFeedback)
                    {
                        if (!updateCtrlObj)
                            return AdvanceButtonColor;
                        AdvanceMultiModeButton.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH);
                        return AdvanceMultiModeButton;
                    }
                    else if (asgtin == WallSwitchModule_MonoFeedback || asgtin == JUNGSwitchModule_MonoFeedback)
                    {
                        if (!updateCtrlObj)
                            return AdvanceMultiModeButton;
                        AdvanceMultiModeButton.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO_EXT_SWITCH);
                        return AdvanceMultiModeButton;
                    }
                    else if (asgtin == WallSwitchModule_IRRemote)
                    {
                        if (!updateCtrlObj)
                            return AdvanceButtonColor;
                        AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE);
                        return AdvanceButtonColor;
                    }
                    else if (memoryA.Memory[1] == 0x10)
                    {
                        if (!updateCtrlObj)
                            return AdvDimmerButtonColor;
                        AdvDimmerButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR);
                        return AdvDimmerButtonColor;
                    }
                    else if (memoryA.Memory[1] < 0x10) //if is valid value.
                    {
                        // In preview mode every value below 0x10 gives the button page; when
                        // binding, byte 1 only picks the feedback type, e.g. 0x01 binds MONO and
                        // 0x09 binds COLOR.
                        if (!updateCtrlObj)
                            return AdvanceButtonColor;
                        // Values 0x4 to 0xF are bound with colour feedback, as 0x5 to 0xF are on the
                        // touch-switch path.
                        if (memoryA.Memory[1] == 0x0)
                            AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR);
                        if (memoryA.Memory[1] == 0x1)
                            AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO);
                        if (memoryA.Memory[1] == 0x2)
                            AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE);
                        if (memoryA.Memory[1] == 0x3)
                            AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE);
                        if (memoryA.Memory[1] >= 0x4)
                            AdvanceButtonColor.changeEngagedDevice(daligateway, acdev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR);
                        return AdvanceButtonColor;
                    }
                }

                // Button instances whose byte 1 is above 0x10 reach this point; no later list
                // holds these GTINs and the GTIN is not 0, so they end at the fallback. The
                // light-sensor page is created for any Type 4 instance before its bank is checked.
                if (acdev.Type == 4 && AdvanceLightSensor == null) //light sensor
                {
                    AdvanceLightSensor = new AG2CtrlInst_LightSensor_MD1();
                    initPage(AdvanceLightSensor);
                }

                // Unlike the other paths, this one needs only two bytes in the bank and also
                // checks Memory for null; a byte 1 of 0 or 1 is passed straight to
                // changeEngagedDevice.
                if (acdev.Type == 4 && DaliCInputsItem.Banks.Count > 4 + acdev.InstanceSequence && (DaliCInputsItem.Banks[4 + acdev.InstanceSequence].Memory != null) && (DaliCInputsItem.Banks[4 + acdev.InstanceSequence].Memory.Count > 1) && DaliCInputsItem.Banks[4 + acdev.InstanceSequence].Memory[1] <= 1)
                {
                    if (!updateCtrlObj)
                        return AdvanceLightSensor;
                    AdvanceLightSensor.changeEngagedDevice(daligateway, acdev, DaliCInputsItem.Banks[4 + acdev.InstanceSequence].Memory[1]);
                    return AdvanceLightSensor;
                }
            }

            if (AdvanceTouchSwitchGTINS.Contains(asgtin))
            {
                if (acdev.Type == 1) //button
                {
                    if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                        return AdvanceNone;
                    mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                    // Touch-switch button banks must hold at least 80 bytes.
                    if (memoryA.Memory.Count < 80)
                        return AdvanceNone;

                    // The pages are created up front, as on the advanced path, even though only
                    // the multi-mode page is bound below.
                    if (AdvanceMultiModeButton == null)
                    {
                        AdvanceMultiModeButton = new AG2CtrlInst_AdvMultiMode_BTN_MD1();
                        initPage(AdvanceMultiModeButton);
                    }
                    if (AdvDimmerButtonColor == null)
                    {
                        AdvDimmerButtonColor = new AG2CtrlInst_AdvDimmer_BTN_MD1();
                        initPage(AdvDimmerButtonColor);
                    }
                    if (AdvanceButtonColor == null)
                    {
                        AdvanceButtonColor = new AG2CtrlInst_AdvButton_BTN_MD1();
                        initPage(AdvanceButtonColor);
                    }

                    // Starts as NONE and stays NONE when byte 1 is above 0x10, so unlike the
                    // advanced path those values still bind the multi-mode page.
                    AdvanceButtonOptions.FeedbackTypes fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE;
                    if (memoryA.Memory[1] == 0x10)
                    {
                        fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;
                    }
                    else if (memoryA.Memory[1] < 0x10) //if is valid value.
                    {
                        // Here 0x04 selects MONO, while 0x00 selects COLOR, as it does on the
                        // advanced path.
                        if (memoryA.Memory[1] == 0x0)
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;
                        else if (memoryA.Memory[1] == 0x1)
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO;
                        else if (memoryA.Memory[1] == 0x2)
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE;
                        else if (memoryA.Memory[1] == 0x3)
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE;
                        else if (memoryA.Memory[1] == 0x4)
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO;
                        else
                            fbType = AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR;
                    }
                    if (!updateCtrlObj)
                        return AdvanceButtonColor;

                    // Every touch-switch button is bound to the multi-mode page, whatever fbType
                    // is.
                    AdvanceMultiModeButton.changeEngagedDevice(daligateway, acdev, fbType);
                    return AdvanceMultiModeButton;
                }

                // Returns a page only for byte 1 of 0 or 1; other values fall through, and because
                // no later list holds these GTINs they end at the fallback.
                if (acdev.Type == 4) //light sensor
                {
                    if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                        return AdvanceNone;
                    mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                    if (memoryA.Memory.Count < 64)
                        return AdvanceNone;

                    if (AdvanceLightSensor == null)
                    {
                        AdvanceLightSensor = new AG2CtrlInst_LightSensor_MD1();
                        initPage(AdvanceLightSensor);
                    }

                    if (memoryA.Memory[1] <= 1)
                    {
                        if (!updateCtrlObj)
                            return AdvanceLightSensor;
                        AdvanceLightSensor.changeEngagedDevice(daligateway, acdev, memoryA.Memory[1]);
                        return AdvanceLightSensor;
                    }
                }
            }

            // The bank checks run before the type test, so any instance of a listed sensor with a
            // missing or short bank gets the fallback, whatever its Type.
            if (AdvanceSensorGTINS.Contains(asgtin)) //if (bank0..e[x15-x16] == Assign GTIN is what we expected.
            {
                if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                    return AdvanceNone;
                mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                if (memoryA.Memory.Count < 64)
                    return AdvanceNone;

                if ((acdev.Type == 3) && (AdvanceMotion == null)) //motion sensor
                {
                    AdvanceMotion = new AG2CtrlInst_Occupancy_MD1();
                    initPage(AdvanceMotion);
                }
                if ((acdev.Type == 4) && (AdvanceLightSensor == null)) //light sensor
                {
                    AdvanceLightSensor = new AG2CtrlInst_LightSensor_MD1();
                    initPage(AdvanceLightSensor);
                }
                // Motion binds only when byte 1 is 0, light sensing when it is 0 or 1; any other
                // combination falls through to the later lists.
                if (acdev.Type == 3 && memoryA.Memory[1] == 0)
                {
                    if (updateCtrlObj == false)
                        return AdvanceMotion;
                    // Visual reporting is on only when the instance reports visual feedback
                    // support and the 16-bit value that getShortLE(9) reads from bank 0 is at
                    // least 0x202 (514).
                    bool enableVisualReport = acdev.isFeedbackSupportVisual() && DaliCInputsItem.Banks.Count >= 1 && DaliCInputsItem.Banks[0].getShortLE(9) >= (0x200 + 2);  //bank0 location U9 to U10
                    AdvanceMotion.changeEngagedDevice(daligateway, acdev, enableVisualReport);
                    return AdvanceMotion;
                }
                else if (acdev.Type == 4 && memoryA.Memory[1] <= 1)
                {
                    if (updateCtrlObj == false)
                        return AdvanceLightSensor;
                    AdvanceLightSensor.changeEngagedDevice(daligateway, acdev, memoryA.Memory[1]);
                    return AdvanceLightSensor;
                }
            }

            if (CustomLightSensorGTINS.Contains(asgtin)) //if (bank0..e[x16] == Assign GTIN is what we expected.
            {
                if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                    return AdvanceNone;
                mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                if (memoryA.Memory.Count < 64)
                    return AdvanceNone;

                if ((acdev.Type == 4) && (CustomLightSensor == null)) //light sensor
                {
                    CustomLightSensor = new AG2CtrlInst_LightSensor_SDe();
                    initPage(CustomLightSensor);
                }

                // Only a byte 1 of 0 is accepted, and mode 0 is always what gets passed to the
                // page.
                if (acdev.Type == 4 && memoryA.Memory[1] == 0)
                {
                    if (updateCtrlObj == false)
                        return CustomLightSensor;
                    CustomLightSensor.changeEngagedDevice(daligateway, acdev, 0); //default mode
                    return CustomLightSensor;
                }
            }

            if (CustomPIRSensorGTINS.Contains(asgtin)) //if (bank0..e[x16] == Assign GTIN is what we expected.
            {
                if (DaliCInputsItem.Banks.Count <= 4 + acdev.InstanceSequence)
                    return AdvanceNone;
                mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[4 + acdev.InstanceSequence];
                if (memoryA.Memory.Count < 64)
                    return AdvanceNone;

                if ((acdev.Type == 3) && (CustomeMotion == null)) //motion sensor
                {
                    CustomeMotion = new AG2CtrlInst_Occupancy_SDe();
                    initPage(CustomeMotion);
                }

                if (acdev.Type == 3 && memoryA.Memory[1] == 0)
                {
                    if (updateCtrlObj == false)
                        return CustomeMotion;

                    // Visual reporting is always off for this page.
                    CustomeMotion.changeEngagedDevice(daligateway, acdev, false);
                    return CustomeMotion;
                }
            }


            //for old button
            if (asgtin == 0)
            {
                // The legacy page is created before the banks are validated, so it exists even
                // when the fallback is returned.
                if (OldModeButton == null)
                {
                    OldModeButton = new OLDAGCtrlInst_Button();
                    initPage(OldModeButton);
                }
                // Legacy instances are identified by bank 2 rather than by the instance's own
                // bank, and that bank must hold at least 32 bytes.
                if (DaliCInputsItem.Banks.Count <= 2)
                    return AdvanceNone;
                mivanor.jalrevo.dali.objs.DALI10xMemoryBank memoryA = DaliCInputsItem.Banks[2];
                if (memoryA.Memory == null)
                    return AdvanceNone;
                if (memoryA.Memory.Count < 32)
                    return AdvanceNone;
                // Bytes from offset 8 to the end are decoded as UTF-8 and must begin with the
                // marker text; the 32-byte minimum keeps offset 8 inside the buffer.
                if (!System.Text.Encoding.UTF8.GetString(memoryA.Memory.ToArray(), 8, memoryA.Memory.Count - 8).StartsWith("ARTL#CTRL-SWAx"))
                    return AdvanceNone; //this is not OLD appcontrol.

                // The legacy page takes only the gateway and the instance, with no mode argument.
                OldModeButton.changeEngagedDevice(daligateway, acdev);
                return OldModeButton;
            }

            // Reached when the GTIN matches no list, or when a list matched but none of its Type
            // and byte 1 cases did.
            return AdvanceNone;
        }
    }
}
