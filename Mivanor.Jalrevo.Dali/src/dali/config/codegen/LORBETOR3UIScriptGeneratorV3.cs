/*
 * Turns a gateway's region and control settings into an event-driven script, compiles it, and
 * uploads it together with a zipped phone UI package. A run goes through the numbered steps. Step
 * 2 rebuilds the cached trigger and scene lists around one system trigger and one script. Step 3
 * assigns DALI groups, derives dimmer steps and per-region command states, and fills the shared
 * control list. Step 5 sets up input devices, and step 6 appends script text to Codes. Step 7
 * compiles that text into the scene created in step 2, step 8 fills the two zip streams and
 * EditableText, and the save step writes files, parameters, triggers and scenes to the gateway.
 * loadStreamFile reverses the package, reloading the full configuration and filling in editable
 * names from the gateway's parameter slots.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.dscompiler;
using mivanor.jalrevo.smartengine;
using elrenex.jalrevo.dali.config.codegen.inter;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace mivanor.jalrevo.dali.config.codegen
{

    /// <summary>
    /// One instance carries a whole generation run for one gateway. The steps pass data through the
    /// fields below, so steps that read a list must run on the same instance as the step that
    /// filled it.
    /// </summary>
    public class LORBETOR3UIScriptGeneratorV3
    {

        /// <summary>
        /// These tokens are written into each gear's AType line of the phone package. The package
        /// builder below chooses from TYPE_LAMP, TYPE_DRY_SWITCH, TYPE_COLORTEMPERATURE, TYPE_RGB
        /// and TYPE_MULTICOLOR.
        /// </summary>
        public static readonly string TYPE_LAMP = "LAMP_GENERIC";
        public static readonly string TYPE_LED = "LAMP_LED";
        public static readonly string TYPE_HALOGEN = "LAMP_HALOGEN";
        public static readonly string TYPE_FLOURESCENT = "LAMP_FLOURESCENT";
        public static readonly string TYPE_RGB = "LAMP_RGB";
        public static readonly string TYPE_COLORTEMPERATURE = "LAMP_CT";
        public static readonly string TYPE_CURTAIN = "CURTAIN";
        public static readonly string TYPE_DRY_SWITCH = "DRY_SWITCH";
        public static readonly string TYPE_RELAY = "RELAY_SWITCH";
        public static readonly string TYPE_AROMATIC = "AROMATIC_DIFFUSER";
        public static readonly string TYPE_AIR_CLEANER = "AIR_CLEANER";
        public static readonly string TYPE_PROJECTOR = "PROJECTOR";
        public static readonly string TYPE_HEATER = "HEATER";
        public static readonly string TYPE_EMERGENCY = "EMERGENCY";
        public static readonly string TYPE_SMART_EMERGENCY = "SMART_EMERGENCY";
        public static readonly string TYPE_MULTICOLOR = "MULTI_COLOR";
        public static readonly string TYPE_DALI_DATA = "DALI_DATA";
        /// <summary>
        /// These names are joined with commas, in this order, into the MultiColorList line of gear
        /// that the package builder reports as multi-colour.
        /// </summary>
        public static readonly string MULTI_COLOR_RED = "RED";
        public static readonly string MULTI_COLOR_GREEN = "GREEN";
        public static readonly string MULTI_COLOR_BLUE = "BLUE";
        public static readonly string MULTI_COLOR_WHITE = "WHITE";
        public static readonly string MULTI_COLOR_AMBER = "AMBER";
        public static readonly string MULTI_COLOR_OTHER = "OTHER";

        /// <summary>
        /// This set is passed to String.Trim when loadStreamFile turns parameter bytes back into
        /// region, scene and gear names.
        /// </summary>
        private static char[] TRIMS = new char[] { (char)0, (char)32, (char)9, (char)10, (char)13 };

        /// <summary>
        /// cnfFile is saved whole into the second zip and handed to the cross-channel generator.
        /// gateway supplies the UI configuration, the channels and the device cache that every step
        /// reads.
        /// </summary>
        public MivanorConfiguration cnfFile;
        public MivanorGateway gateway;
        /// <summary>
        /// The constructor casts the gateway's access layer to this type. Its inner object reaches
        /// the trigger, scene, file storage and configurator services used by steps 2, 7, 8 and the
        /// save step.
        /// </summary>
        public MivanorV3AccessImp lorbetor3Imp;
        public int NVRSaveDelayTime = 15;
        /// <summary>
        /// Step 8 fills these streams with the two zip archives. The save step then checks each
        /// upload against the stream's Length, so the streams must not be replaced or truncated
        /// between those two steps.
        /// </summary>
        public Stream zipstream1 = new MemoryStream();
        public Stream zipstream2 = new MemoryStream();

        private ScriptTokenBlock codeBlock = null;
        /// <summary>
        /// Step 2 replaces this scene with a fresh object before adding it to the cached scene
        /// list. Step 7 writes the compiled bytes and local start values into this field's object.
        /// </summary>
        private LORBETOR3SmartScene sce = new LORBETOR3SmartScene();
        /// <summary>
        /// Each editable name appended here takes its list index as its "#n" reference in the
        /// package. The save step stores entry n in parameter slot n.
        /// </summary>
        private List<String> EditableText = new List<String>();

        /// <summary>
        /// This flag is read only by step4ClearnupInputInstances. When set, that step also resets
        /// replying input devices and instances that no control uses.
        /// </summary>
        public bool ClearUpInputDevice = false;

        /// <summary>
        /// Step 3 fills these lists. ReGrouped holds regions whose requested channel/group pair
        /// clashed with an earlier region. ErrorGrouped holds regions for which no free group
        /// existed. AssignedGrouped holds regions given a group by the search. Step 1 clears all
        /// three.
        /// </summary>
        public List<UICnfRegion> ReGrouped = new List<UICnfRegion>();
        public List<UICnfRegion> ErrorGrouped = new List<UICnfRegion>();
        public List<UICnfRegion> AssignedGrouped = new List<UICnfRegion>();

        /// <summary>
        /// Step 3 rebuilds these lists. inputs holds each distinct bound input instance. usrCtrls
        /// and tgRegns grow together, so entry i of usrCtrls is a control and entry i of tgRegns is
        /// its region. Step 6 uses that index i as the control number in every generated label.
        /// </summary>
        List<DALI103InputInstance> inputs = new List<DALI103InputInstance>();
        List<UICnfRegionUserInputControl> usrCtrls = new List<UICnfRegionUserInputControl>();
        List<UICnfRegion> tgRegns = new List<UICnfRegion>();
        List<UICnfRegionUserInputControl> egCtrls = new List<UICnfRegionUserInputControl>();
        /// <summary>
        /// Step 6 adds one key per region in the form word.Short.half.index.name. Duplicates are
        /// skipped, and step 1 clears both lists.
        /// </summary>
        List<String> RAMUsed = new List<String>();
        List<String> NVMUsed = new List<String>();
        /// <summary>
        /// Step 6 only appends to this buffer, and step 7 reads its whole text as the script to
        /// compile.
        /// </summary>
        public StringBuilder Codes = new StringBuilder();

        /// <summary>
        /// The cast throws InvalidCastException when the access layer is of another type. A null
        /// gateway throws here, before any step's own null check runs.
        /// </summary>
        public LORBETOR3UIScriptGeneratorV3(MivanorConfiguration cf, MivanorGateway ag)
        {
            cnfFile = cf;
            gateway = ag;
            lorbetor3Imp = (MivanorV3AccessImp)gateway.AccessLayer;
        }

        /// <summary>
        /// Runs the steps in order. Step 4 is not part of this sequence.
        /// </summary>
        public bool startGenerateCodes(ref bool cancel)
        {
            // The results are combined with &=, which does not short-circuit. Every listed step
            // therefore runs even after an earlier one returned false, and each later step checks
            // cancel and gateway on its own.
            bool isok = true;
            isok &= step1Initialize();
            isok &= step2ClearResource(ref cancel);           
            // Step 3 returns false when one input instance is bound to two controls. The run still
            // goes on, and only the combined result shows it.
            isok &= step3GenerateRegionAndInputVariables();
            isok &= step5SetupInputInstances(ref cancel);
            // Step 6 runs step 3 again before emitting code, so the region tables it uses reflect
            // whatever step 5 left behind.
            isok &= step6GenerateCodes(ref cancel);
            return isok;
        }
        
        public bool step1Initialize()
        {
            // Only the bookkeeping lists are reset here. Step 3 clears inputs, usrCtrls and
            // tgRegns itself, and Codes is appended to by step 6.
            RAMUsed.Clear();
            NVMUsed.Clear();
            EditableText.Clear();
            ReGrouped.Clear();
            ErrorGrouped.Clear();
            AssignedGrouped.Clear();
            codeBlock = null; 
            return true;
        }

        public bool step2ClearResource(ref bool cancel)
        {
            // cancel is tested only on entry. Once past this point the method always runs to the
            // end and returns true.
            if (cancel) { return false; }
            if (gateway == null) { return false; }
            // Channels are addressed by array position, and the return value of startQuiescent is
            // not checked here.
            for (int iChnl = 0; iChnl < gateway.Channels.Length; iChnl++)
            {
                // Putting every input device into quiescent mode stops events from reaching the
                // gateway while triggers and scenes are rebuilt.
                gateway.Channels[iChnl].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            }

            // Sizes drop to zero so the gateway runs no old trigger or script while the new ones
            // are built. The cached lists are cleared to match.
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reallocatMaxTriggerSize(0);
            // The trigger table is reloaded right after being shrunk to zero. The save step
            // reloads it again, after the new triggers and scripts are written.
            lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers();
            lorbetor3Imp.lorbetor3Imp.SmartScene.reallocatMaxSmartSceneSize(0);
            // The return value is ignored here. The save step calls the same stop and fails when
            // it returns false.
            lorbetor3Imp.lorbetor3Imp.SmartScene.stopAllDynamicScene();
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartTriggers.Clear();
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes.Clear();
            // The cache lists were just cleared, so this trigger and the script below are always
            // entry 0. Compilation later fills sce, the object added here.
            LORBETOR3TriggerDALICMD seTrg0 = new LORBETOR3TriggerDALICMD();
            // 0 is the index the script added at the end of this method takes in the freshly
            // cleared scene list.
            seTrg0.DynamicSceneID = 0;
            seTrg0.DisplayName = "##SYSTEM DEFAULT TRIGGER##";
            seTrg0.setEnabled(true);
            seTrg0.setForceAlwaysRun(true);
            // Taken together, these flags make the trigger react to received events only, to
            // 3-byte event frames but not 3-byte commands, and never to 1-byte frames.
            seTrg0.setOnReceivingEvent(true);
            seTrg0.setOnSendingEvent(false);
            seTrg0.setOn3ByteEvent(true);
            seTrg0.setOn3ByteCMD(false);
            // Two-byte frames only need to trigger the script when cross-channel forwarding is on.
            if (gateway.UIConfig.AdvCrossChnl.Enabled)
            {
                seTrg0.setOn2Byte(true);
            }
            else
            {
                seTrg0.setOn2Byte(false);
            }
            seTrg0.setOn1Byte(false);
            // Device and instance are both marked as any. ChannelID is set to 255 and the server
            // to the local one, so the trigger is not tied to one input device.
            seTrg0.markDeviceIDAsAny();
            seTrg0.markInstanceIDAsAny();
            seTrg0.ChannelID = 255;
            seTrg0.ServerID = LORBETOR3TriggerDALICMD.LOCAL_SERVER;
            // A new scene object is made on each run before it goes into the cleared list, so a
            // value set by an earlier compile is not kept in it.
            sce = new LORBETOR3SmartScene();
            sce.DisplayName = "##SYSTEM DEFAULT SCRIPT##";
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartTriggers.Add(seTrg0);
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes.Add(sce);
            return true;
        }

        /// <summary>
        /// Parses a colour temperature into mirek. "2700K" gives 1000000 / 2700 = 370, "370M" is
        /// taken as is, and a bare "4000" (over 1000) is treated as kelvin, giving 250. A bare
        /// "300" stays 300. Unparsable or non-positive kelvin gives 0.
        /// </summary>
        private static Int32 getCCTinM(String kstr)
        {
            // Upper-casing lets "2700k" and "370m" take the same branches as "2700K" and "370M". A
            // null argument throws here.
            kstr = kstr.ToUpper();
            if (kstr.EndsWith("K"))
            {
                Int32 cctk = 0;
                // Substring drops the trailing unit letter before parsing, and a value that does
                // not parse returns 0 at once.
                if (!Int32.TryParse(kstr.Substring(0, kstr.Length - 1), out cctk))
                {
                    return 0;
                }
                // This stops a division by zero for "0K" and turns a negative kelvin into 0.
                if (cctk <= 0) { return 0; }
                // Integer division truncates. 5700 K gives 1000000 / 5700 = 175, and 2700 K gives
                // 370.
                return (1000000 / cctk);
            }
            if (kstr.EndsWith("M"))
            {
                Int32 cctm = 0;
                // A mirek value is returned as parsed, with no range check, so "0M" and negative
                // values come back unchanged.
                if (!Int32.TryParse(kstr.Substring(0, kstr.Length - 1), out cctm))
                {
                    return 0;
                }
                return cctm;
            }
            Int32 cct = 0;
            if (!Int32.TryParse(kstr, out cct))
            {
                return 0;
            }
            // Exactly 1000 is kept as mirek, while 1001 is taken as kelvin and becomes 1000000 /
            // 1001 = 999.
            if (cct > 1000)
            {
                return (1000000 / cct);
            }
            return cct;
        }


        public bool step3GenerateRegionAndInputVariables()
        {
            // Step 6 calls this method again, so every table it builds is cleared and rebuilt, and
            // the method can run more than once per run.
            if (gateway == null) { return false; }
            for (int iChnl = 0; iChnl < gateway.Channels.Length; iChnl++)
            {
                // Inputs are put into quiescent mode again here, and the results are ignored.
                gateway.Channels[iChnl].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            }
            //region grouping algoritms.
            List<Int32> reservedChannelAndGroup = new List<int>();
            // TempGroupList is reused for each region and each candidate group to hold the keys
            // that region would claim.
            List<Int32> TempGroupList = new List<int>();
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                // A region that does not use DALI groups gets -1 in the else branch below. -1 then
                // means "no group" in the package builder and the luminaire update.
                if (tRgn.UseDALIGroup)
                {
                    TempGroupList.Clear();
                    // A group number outside 0..15 is treated as unset and goes to the search
                    // below.
                    if ((tRgn.DALIGroupNo >= 0) && (tRgn.DALIGroupNo < 16))
                    {
                        //calculate group on this region
                        for (int iUIs = 0; iUIs < tRgn.MemberUIs.Count; iUIs++)
                        {
                            // The key is channel * 256 + group, so the same group number on
                            // different channels stays distinct. Channel 1, group 3 gives 259.
                            Int32 tVal = (int)(tRgn.MemberUIs[iUIs].MemberGear.ChannelID * 256 + tRgn.DALIGroupNo);
                            // Several luminaires on one channel give the same key, so the region
                            // claims each channel/group pair only once.
                            if (!TempGroupList.Contains(tVal))
                            {
                                TempGroupList.Add(tVal);
                            }
                        }
                        //check if group number has been taken
                        for (int j = 0; j < TempGroupList.Count; j++)
                        {
                            // A channel/group pair already claimed by an earlier region forces
                            // this region into the search below and lists it in ReGrouped.
                            if (reservedChannelAndGroup.Contains(TempGroupList[j]))
                            {
                                //reallocate another group No.
                                ReGrouped.Add(tRgn);
                                tRgn.DALIGroupNo = -1;
                                break;
                            }
                        }
                        // The keys are claimed only when none clashed. A region with no member
                        // gear has no keys, so it keeps its number without claiming anything.
                        if (tRgn.DALIGroupNo != -1)
                        {
                            reservedChannelAndGroup.AddRange(TempGroupList);
                        }
                    }
                    else
                    {
                        tRgn.DALIGroupNo = -1;
                    }
                    // Two cases reach this search: a requested number outside 0..15, and a clash
                    // found just above.
                    if (tRgn.DALIGroupNo == -1)
                    {
                        TempGroupList.Clear();
                        // First fit: take the lowest group number that is free on every channel
                        // this region's gear sits on. If all 16 are taken, the number stays -1 and
                        // the region is reported in ErrorGrouped.
                        for (int iNewGroup = 0; iNewGroup < 16; iNewGroup++)
                        {
                            // The candidate is stored before the check, so a number still
                            // non-negative after the inner loop marks success and stops the
                            // search.
                            tRgn.DALIGroupNo = iNewGroup;
                            for (int iUIs = 0; iUIs < tRgn.MemberUIs.Count; iUIs++)
                            {
                                // For gear on channels 0 and 1 trying group 2, the keys are 2 and
                                // 258. If 258 is already reserved, the candidate is dropped and
                                // group 3 is tried next.
                                Int32 tVal = (int)(tRgn.MemberUIs[iUIs].MemberGear.ChannelID * 256 + iNewGroup);
                                if (!TempGroupList.Contains(tVal))
                                {
                                    TempGroupList.Add(tVal);
                                }
                            }
                            //check if group number has been taken
                            for (int j = 0; j < TempGroupList.Count; j++)
                            {
                                if (reservedChannelAndGroup.Contains(TempGroupList[j]))
                                {
                                    //reallocate another group No.
                                    tRgn.DALIGroupNo = -1;
                                    break;
                                }
                            }
                            if (tRgn.DALIGroupNo != -1)
                            {
                                break;
                            }
                            // The rejected candidate's keys are removed so they do not count as
                            // clashes when the next group number is tested.
                            TempGroupList.Clear();
                        }
                        // Only the group found by the search is recorded here. When the search
                        // fails, TempGroupList was cleared on the last pass, so nothing is added.
                        for (int j = 0; j < TempGroupList.Count; j++)
                        {
                            reservedChannelAndGroup.Add(TempGroupList[j]);
                        }
                        if (tRgn.DALIGroupNo == -1)
                        {
                            // The Contains guard matters because step 6 runs this method again
                            // without clearing ErrorGrouped, so a region that fails twice is
                            // listed once.
                            if (!ErrorGrouped.Contains(tRgn)) ErrorGrouped.Add(tRgn);
                        }
                        else
                        {
                            // A region reaches this list only through the search, not when its
                            // requested group was free.
                            AssignedGrouped.Add(tRgn);
                        }
                    }
                }
                else
                {
                    // Any stored group number is wiped, so later code addresses this region's
                    // luminaires one by one instead of by group.
                    tRgn.DALIGroupNo = -1;
                }
            }
           
            //generate dimmer commands.
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                // This second pass rebuilds each dimmer's step commands and, when colour
                // temperature is on, one colour state per step.
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tCtrl = tRgn.UserInputControls[iCtrl];
                    // initData runs for every control, not only dimmers, before any command lists
                    // are read below.
                    tCtrl.initData(); //data, internal use!
                    if (tCtrl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // The list is reset first, so repeated runs leave exactly one 0 entry and
                        // never grow it.
                        tCtrl.ReservedAdditionVars.Clear();
                        // The extra variable list always gets one 0 entry, even when the dimmer
                        // lacks the nine parameters.
                        tCtrl.ReservedAdditionVars.Add(0);
                        // Parameters are a layout name, "USECCT", start level, CCT start and end
                        // levels, end level, two colour temperatures and a step count. With fewer
                        // than nine, the commands are left as they are.
                        if (tCtrl.ControlAdditionParameters.Count >= 9)
                        {
                            // These starting values are mostly overwritten. A failed TryParse sets
                            // its out variable to 0 and skips the branch. cctLow and cctHigh keep
                            // 2700 and 5700 only when colour temperature is off, and then they are
                            // not used.
                            int startDimmer = 94;
                            int cctStartDimmer = 94;
                            int cctEndDimmer = 94;
                            int endDimmer = 254;
                            int stepDD = 10;
                            Int32 cctLow = 2700;
                            Int32 cctHigh = 5700;
                            // The comparison is exact and case-sensitive, so "usecct" turns colour
                            // temperature off.
                            bool bUseCCTWhenDimming = tCtrl.ControlAdditionParameters[1] == "USECCT";
                            if (Int32.TryParse(tCtrl.ControlAdditionParameters[2], out startDimmer))
                            {
                                if (bUseCCTWhenDimming)
                                {
                                    if (!Int32.TryParse(tCtrl.ControlAdditionParameters[3], out cctStartDimmer)
                                        || !Int32.TryParse(tCtrl.ControlAdditionParameters[4], out cctEndDimmer))
                                    {
                                        // With CCT requested but unreadable limits, the dimmer
                                        // keeps its old commands.
                                        continue;
                                    }
                                    // getCCTinM accepts both "2700K" and a bare mirek value such
                                    // as "370". An unparsable value gives 0.
                                    cctLow = getCCTinM(tCtrl.ControlAdditionParameters[6]);
                                    cctHigh = getCCTinM(tCtrl.ControlAdditionParameters[7]);
                                }
                                if (Int32.TryParse(tCtrl.ControlAdditionParameters[5], out endDimmer)
                                    && Int32.TryParse(tCtrl.ControlAdditionParameters[8], out stepDD))
                                {
                                    // A step count of zero or less would divide by zero below, so
                                    // it falls back to 10.
                                    if (stepDD <= 0) { stepDD = 10; }
                                    // The old list is cleared only after start, end and step count
                                    // have all parsed, so a dimmer with a bad value keeps its
                                    // previous commands.
                                    tCtrl.ControlCommand.Clear();
                                    // Index 0 is always the off step. Step 6 treats state number
                                    // [0] as off and [1] as the dimmest lit step.
                                    tCtrl.ControlCommand.Add("D0");
                                    tCtrl.ControlCommand.Add("D" + startDimmer.ToString());
                                    // The list ends with stepDD + 2 commands: D0, start, stepDD -
                                    // 1 inner steps and end. A step count of 1 gives just D0,
                                    // start and end.
                                    for (int iStep = 1; iStep < stepDD; iStep++)
                                    {
                                        // This spreads the inner steps evenly with integer
                                        // division. With start 94, end 254 and 10 steps, the steps
                                        // are 110, 126, ... 238, so the list runs D0, D94, nine
                                        // inner steps, D254: 12 commands.
                                        Int32 nxtDimmer = startDimmer + ((endDimmer - startDimmer) * iStep) / stepDD;
                                        // Levels are not range-checked. With an end below the
                                        // start, the steps simply descend, for example 200, 190,
                                        // 180 for start 200 and end 100.
                                        tCtrl.ControlCommand.Add("D" + nxtDimmer.ToString());
                                    }
                                    tCtrl.ControlCommand.Add("D" + endDimmer.ToString());

                                    // The colour list is cleared even without colour temperature,
                                    // so such a dimmer ends up with no colour states at all.
                                    tCtrl.OutputColor.Clear();
                                    if (bUseCCTWhenDimming)
                                    {
                                        for (int iCLR = 0; iCLR < tCtrl.ControlCommand.Count; iCLR++)
                                        {
                                            Int32 dim = 0;
                                            if (!Int32.TryParse(tCtrl.ControlCommand[iCLR].Substring(1), out dim))
                                            {
                                                // The "D0" step and anything unparsable get a
                                                // default colour state, so OutputColor stays
                                                // index-aligned with ControlCommand.
                                                tCtrl.OutputColor.Add(new DALI209ColorOutputState());
                                            }
                                            else
                                            {
                                                // "D0" parses as level 0, so every generated step
                                                // reaches this branch. Level 0 is at or below a
                                                // non-negative start limit and so takes cctLow.
                                                DALI209ColorOutputState cc = new DALI209ColorOutputState();
                                                cc.OutputColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
                                                // The colour changes only between the two limits.
                                                // When the start limit is not below the end limit,
                                                // the middle branch can never be reached and each
                                                // step takes cctLow or cctHigh.
                                                if (dim <= cctStartDimmer)
                                                {
                                                    cc.ColorTemperature = cctLow;
                                                }
                                                else if (dim >= cctEndDimmer)
                                                {
                                                    cc.ColorTemperature = cctHigh;
                                                }
                                                else
                                                {
                                                    if (cctHigh > cctLow)
                                                    {
                                                        // This branch is only reached when cctStartDimmer <
                                                        // dim < cctEndDimmer, so the divisor is positive. It
                                                        // interpolates linearly. For example, with 175..370
                                                        // over 94..254, level 174 gives 195 * 80 / 160 + 175
                                                        // = 272.
                                                        cc.ColorTemperature = (((cctHigh - cctLow) * (dim - cctStartDimmer)) / (cctEndDimmer - cctStartDimmer)) + cctLow;
                                                    }
                                                    else
                                                    {
                                                        // This is the mirror of the branch above for when
                                                        // the high value is the smaller one. It still lands
                                                        // on cctLow at the start level and on cctHigh at the
                                                        // end level.
                                                        cc.ColorTemperature = ((cctLow - cctHigh) * (cctEndDimmer - dim)) / (cctEndDimmer - cctStartDimmer) + cctHigh;
                                                    }
                                                }
                                                tCtrl.OutputColor.Add(cc);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //extract controls
            inputs.Clear();
            this.usrCtrls.Clear();
            this.tgRegns.Clear();
            bool isOK = true;
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                // The tables are cleared per region, so state numbers are unique only inside a
                // region, and two regions can both use state 0.
                tRgn.ReservedCommandCodes.Clear();
                tRgn.ReservedCommandStates.Clear();
                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tCtrl = tRgn.UserInputControls[iCtrl];
                    // Each control gets one state number per command code, in the same order as
                    // getCommandCode(j).
                    int comadCnt = tCtrl.getCommandStateCount();
                    tCtrl.ControlCommandStateNumber.Clear();
                    for (int j = 0; j < comadCnt; j++)
                    {
                        String tCmd = tCtrl.getCommandCode(j);
                        // Controls in one region that send the same command code share one state
                        // number. Each new code gets the next number, so a region's states run 0,
                        // 1, 2, ... in order of first use.
                        int cs = tRgn.ReservedCommandCodes.IndexOf(tCmd);
                        if (cs < 0)
                        {
                            cs = tRgn.ReservedCommandCodes.Count;
                            tRgn.ReservedCommandCodes.Add(tCmd);
                            // ReservedCommandStates[i] always equals i here. If a region's
                            // controls use codes A, B, A in turn, the table becomes [A, B] with
                            // states [0, 1], and the third use gets state 0.
                            tRgn.ReservedCommandStates.Add(tRgn.ReservedCommandStates.Count);
                        }
                        tCtrl.ControlCommandStateNumber.Add(cs);
                    }

                    //extract input.
                    for (int iInst = 0; iInst < tCtrl.InputInstance.Count; iInst++)
                    {
                        // Null slots are skipped, so a control may have unbound input positions
                        // and still be listed.
                        if (tCtrl.InputInstance[iInst] != null)
                        {
                            // An input instance may drive only one control. A second use makes
                            // this method return false, but extraction goes on.
                            if (inputs.Contains(tCtrl.InputInstance[iInst]))
                            {
                                isOK = false;
                            }
                            else
                            {
                                inputs.Add(tCtrl.InputInstance[iInst]);
                            }
                        }
                    }
                    // Every control is listed, with or without inputs, region by region and
                    // control by control. Step 6's control numbers follow this order.
                    usrCtrls.Add(tCtrl);
                    tgRegns.Add(tRgn);
                }

            }
            return isOK;
        }

        /// <summary>
        /// Removes every group from input devices used by controls. With ClearUpInputDevice set, it
        /// also strips groups, instance groups and feedback from all replying input devices and
        /// instances no control uses.
        /// </summary>
        public bool step4ClearnupInputInstances(ref bool cancel)
        {
            // lspDone holds owner devices already stripped and is cleared for each region.
            // lspInstUsed gathers instances across all regions.
            List<DALI103Inputs> lspDone = new List<DALI103Inputs>();
            List<DALI103InputInstance> lspInstUsed = new List<DALI103InputInstance>();
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                // Because the list restarts per region, a device used in two regions is sent the
                // group removal once for each region. After the loop the list holds only the last
                // region's devices.
                lspDone.Clear();
                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tCtrl = tRgn.UserInputControls[iCtrl];
                    // Every control gets this back-reference here, including controls with no
                    // input instances.
                    tCtrl.ControlRegion = tRgn;
                    uint chnlId = 0;
                    DALIAddress devShortAddr;
                    for (int iInst = 0; iInst < tCtrl.InputInstance.Count; iInst++)
                    {
                        if (tCtrl.InputInstance[iInst] != null)
                        {
                            // The channel ID indexes gateway.Channels directly, so a device's
                            // ChannelID must equal its channel's position in that array.
                            chnlId = tCtrl.InputInstance[iInst].OwnerDevice.ChannelID;
                            devShortAddr = tCtrl.InputInstance[iInst].OwnerDevice.ShortAddress;
                            if (!lspDone.Contains(tCtrl.InputInstance[iInst].OwnerDevice))
                            {
                                lspDone.Add(tCtrl.InputInstance[iInst].OwnerDevice);
                                // The all-ones mask removes the device from every group; each
                                // owner device is handled once per region.
                                gateway.Channels[chnlId].CtrlInput.removeFromGroups(devShortAddr, 0xFFFFFFFF);
                            }
                            if (!lspInstUsed.Contains(tCtrl.InputInstance[iInst]))
                            {
                                lspInstUsed.Add(tCtrl.InputInstance[iInst]);
                            }
                        }
                    }
                }
            }
            if (this.ClearUpInputDevice)
            {
                for (int iChnl = 0; iChnl < gateway.Channels.Length; iChnl++)
                {
                    DALIChannelControl ctl = gateway.Channels[iChnl];
                    for (int iIput = 0; iIput < ctl.Cache.Inputs.Length; iIput++)
                    {
                        DALI103Inputs i103 = ctl.Cache.Inputs[iIput];
                        // Devices whose status shows no reply are left alone, so only responding
                        // input devices are reset.
                        if (!i103.Status.NoReply)
                        {
                            if (!lspDone.Contains(i103))
                            {
                                // copyGroups(0) clears the cached group bits, and the same removal
                                // is then sent to the device so cache and device agree.
                                i103.copyGroups(0); //clear groups.
                                gateway.Channels[i103.ChannelID].CtrlInput.removeFromGroups(i103.ShortAddress, 0xFFFFFFFF);
                            }
                            for (int uInst = 0; uInst < i103.Instances.Count; uInst++)
                            {
                                // An unused instance is reset in the cached object first and then
                                // on the device, one setting per call.
                                if (!lspInstUsed.Contains(i103.Instances[uInst]))
                                {
                                    // 0xFF is the DALI mask value, which leaves the instance with
                                    // no primary or extra group.
                                    i103.Instances[uInst].PrimaryGroup = 0xFF;
                                    i103.Instances[uInst].Group1 = 0xFF;
                                    i103.Instances[uInst].Group2 = 0xFF;
                                    i103.Instances[uInst].Feedback.InactiveBrightness = 0x00;
                                    gateway.Channels[i103.ChannelID].CtrlInstance.setInstancePrimaryGroup(i103.ShortAddress, uInst, 0xFF);
                                    gateway.Channels[i103.ChannelID].CtrlInstance.setInstanceGroup1(i103.ShortAddress, uInst, 0xFF);
                                    gateway.Channels[i103.ChannelID].CtrlInstance.setInstanceGroup2(i103.ShortAddress, uInst, 0xFF);
                                    // Feedback settings are only sent to instances that report
                                    // feature 32.
                                    if (i103.Instances[uInst].hasFeature(DALI103Features.FEEDBACK_TYPE))
                                    {
                                        gateway.Channels[i103.ChannelID].CtrlFeature.setFeabackActivateness(i103.ShortAddress, uInst, false);
                                        gateway.Channels[i103.ChannelID].CtrlFeature.setFeedbackInactiveBrightness(i103.ShortAddress, uInst, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Configures every control's input instances, then enables the application controller on
        /// devices used by app-controller controls and disables it on the rest. Instances left
        /// unused on those devices are switched off.
        /// </summary>
        public bool step5SetupInputInstances(ref bool cancel)
        {
            bool isOK = true;
            // In the first pass lspDone is handed to modifyInputInstanceParameters and cleared per
            // region. It is cleared again afterwards and reused to collect devices handled by the
            // script.
            List<DALI103Inputs> lspDone = new List<DALI103Inputs>();
            List<DALI103InputInstance> lspInstUsedInGenerateCommands = new List<DALI103InputInstance>();

            // appCtrlDone and lspInstUsedInWork collect application-controller devices and
            // instances. lspDone and lspInstUsedInGenerateCommands collect those the generated
            // script handles.
            List<DALI103Inputs> appCtrlDone = new List<DALI103Inputs>();
            List<DALI103InputInstance> lspInstUsedInWork = new List<DALI103InputInstance>();
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                lspDone.Clear();

                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    // A failed configAppCtrl aborts the whole step at once. The result of
                    // modifyInputInstanceParameters is not checked.
                    if (tRgn.UserInputControls[iCtrl].UseApplicationController)
                    {
                        if (!InputDeviceEventConfiguratorV4.configAppCtrl(tRgn.UserInputControls[iCtrl], ref cancel))
                        {
                            return false;
                        }

                    }
                    else
                    {
                        InputDeviceEventConfiguratorV4.modifyInputInstanceParameters(tRgn.UserInputControls[iCtrl],
                            lspDone, ref cancel);
                    }
                }
            }
            lspDone.Clear();
            //generate commands
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                // Cancelling stops the collection, but the checks and disable passes below still
                // run over whatever was collected so far.
                if(cancel)
                {
                    break;
                }
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    if (cancel)
                    {
                        break;
                    }
                    UICnfRegionUserInputControl tCtrl = tRgn.UserInputControls[iCtrl];
                    if (tCtrl.UseApplicationController)
                    {
                        // Each application-controller control uploads once, before its instances
                        // are recorded below, and a failed upload ends the step.
                        if (!InputDeviceEventConfiguratorV4.uploadAppCtrl(tCtrl, ref cancel))
                        {
                            return false;
                        }
                    }
                    for (int iInst = 0; iInst < tCtrl.InputInstance.Count; iInst++)
                    {
                        DALI103InputInstance inst = tCtrl.InputInstance[iInst];
                        if (inst != null)
                        {
                            DALI103Inputs owner = inst.OwnerDevice;
                            if (tCtrl.UseApplicationController)
                            {
                                if (!lspInstUsedInWork.Contains(inst))
                                {
                                    lspInstUsedInWork.Add(inst);
                                }
                                if (!appCtrlDone.Contains(owner))
                                {
                                    appCtrlDone.Add(owner);
                                    // The lists make sure enableAppController and
                                    // disableAppController are sent at most once per owner device.
                                    owner.OwnerChannel.CtrlInput.enableAppController(owner.ShortAddress);
                                }
                            }
                            else
                            {
                                if (!lspInstUsedInGenerateCommands.Contains(inst))
                                {
                                    lspInstUsedInGenerateCommands.Add(inst);
                                }
                                if (!lspDone.Contains(owner))
                                {
                                    lspDone.Add(owner);
                                    owner.OwnerChannel.CtrlInput.disableAppController(owner.ShortAddress);
                                }
                            }
                        }
                    }
                }
            }

            // A device cannot be both under the application controller and handled by the
            // generated script. Mixing them on one device fails the whole step.
            for(int j=0; j < lspDone.Count; j++)
            {
                if (appCtrlDone.Contains(lspDone[j]))
                {
                    return false;
                }
            }
            for (int j = 0; j < lspDone.Count; j++)
            {
                // Instances on script-handled devices that no script control uses are passed to
                // disableInstanceParameter one at a time, and a failure stops the step.
                DALI103Inputs owner = lspDone[j];
                if (cancel)
                {
                    break;
                }
                for (int uInst = 0; uInst < owner.Instances.Count; uInst++)
                {
                    DALI103InputInstance inst = owner.Instances[uInst];
                    if (!lspInstUsedInGenerateCommands.Contains(inst))
                    {
                        if (!InputDeviceEventConfiguratorV4.disableInstanceParameter(inst, ref cancel))
                        {
                            return false;
                        }
                        // isOK is never cleared before this point, so this check does not end the
                        // loop.
                        if (!isOK)
                        {
                            return false;
                        }
                    }
                }
            }

            for (int j = 0; j < appCtrlDone.Count; j++)
            {
                DALI103Inputs owner = appCtrlDone[j];
                DALIChannelControl ctrl = owner.OwnerChannel;
                DALIAddress devShortAddr = owner.ShortAddress;
                if (cancel)
                {
                    break;
                }
                for (int uInst = 0; uInst < owner.Instances.Count; uInst++)
                {
                    DALI103InputInstance inst = owner.Instances[uInst];
                    if (!lspInstUsedInWork.Contains(inst))
                    {
                        // The cached instance is marked disabled, with feedback brightness 0,
                        // before the device is told.
                        inst.setEnabled(false);
                        inst.Feedback.InactiveBrightness = 0;
                        if (cancel)
                        {
                            break;
                        }
                        // Failures here build up in isOK and stop the loop after the configurator
                        // call for the same instance.
                        isOK &= ctrl.CtrlInstance.setInstanceEnableness(devShortAddr, inst.InstanceSequence, false);
                        if (!InputDeviceEventConfiguratorV4.configAppCtrlDisableInstance(inst, ref cancel))
                        {
                            return false;
                        }
                        if (!isOK)
                        {
                            return false;
                        }
                    }
                }
            }
            return isOK;
        }

        public bool step6GenerateCodes(ref bool cancel)
        {
            if (cancel) { return false; }
            if (gateway == null) { return false; }
            // Step 5 may have reconfigured controls, so the region, command and input tables are
            // rebuilt here before any code is emitted.
            if (!step3GenerateRegionAndInputVariables()) { return false; }
            // The region count is fixed here, and both loops below use it for the state-variable
            // numbering.
            int tRegions = gateway.UIConfig.Regions.Count;
            //first allocate indexes.
            int mGV = 0;
            for (int iRegion = 0; iRegion < tRegions; iRegion++)
            {
                UICnfRegion regn = gateway.UIConfig.Regions[iRegion];
                // Every generated line that reads or writes this region's state uses this number
                // as GVn or NVMn.
                regn.ReservedRegionStateVar = mGV;
                // Two 16-bit region states share one word. Region 3, for example, lands in word 3
                // / 2 = 1, half 3 % 2 = 1. The key built below records that word, half, index and
                // name.
                Int32 restoreV1 = mGV / 2;
                Int32 restoreV2 = mGV % 2;
                Codes.AppendLine("# Region-" + regn.Name + " >> GV#" + regn.ReservedRegionStateVar);
                String tKey = restoreV1 + ".Short." + restoreV2 + "." + mGV + "." + regn.Name;
                if (!RAMUsed.Contains(tKey))
                {
                    RAMUsed.Add(tKey);
                }
                if (!NVMUsed.Contains(tKey))
                {
                    NVMUsed.Add(tKey);
                }
                mGV++;
            }
            // This turns the count of 16-bit region variables into the count of 32-bit words. For
            // example, 5 regions need (5 + 1) >> 1 = 3 words.
            mGV = (mGV + 1) >> 1;
            Codes.AppendLine("# End of pre-defined variables #");
            // Labels in the generated text begin with "#", and Jump lines name them. The blocks
            // below fall through to the next line whenever a test does not jump.
            Codes.AppendLine("#RootStartPoint");
            //load regions variables from NVM when power up.
            for (int iRegion = 0; iRegion < tRegions; iRegion++)
            {
                // A region with state variable 2 emits "GV2 = NVM2".
                UICnfRegion regn = gateway.UIConfig.Regions[iRegion];
                // Region states come back from NVM before any replay, so the replay below sees the
                // last saved values.
                Codes.AppendLine("GV" + regn.ReservedRegionStateVar.ToString() + " = NVM" + regn.ReservedRegionStateVar.ToString());
            }

            Codes.AppendLine("##Restore-State##");
            // This pause before replaying saved states gives devices time after power-up.
            Codes.AppendLine("Wait 1S");
            for (int iRegion = 0; iRegion < tRegions; iRegion++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegion];
                // Each region's restore block opens with its own label and copies the saved state
                // into LV8, which every test below compares against.
                Codes.AppendLine("#RootStartPoint_OneTwo_" + iRegion);
                Codes.AppendLine("LV8 = GV" + tRgn.ReservedRegionStateVar.ToString());
                for (int iCtrl = 0; iCtrl < tRgn.UserInputControls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tMem = tRgn.UserInputControls[iCtrl];

                    // A one-state control gets one block per bound instance. Each failed test
                    // jumps to the label that opens the next instance's block.
                    if (tMem.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                    {

                        for (int iInst = 0; iInst < tMem.InputInstance.Count; iInst++)
                        {
                            DALI103InputInstance ppInst = tMem.InputInstance[iInst];
                            if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null))
                            {
                                // The instance position selects its command code, so instance 1
                                // replays command 1 when the saved state is that command's state.
                                String tCurrentComand = tMem.getCommandCode(iInst);
                                int comandIndex = tMem.ControlRegion.ReservedCommandCodes.IndexOf(tCurrentComand);
                                // If the code is missing from the region table, the test compares
                                // LV8 with -1.
                                int comandState = -1;
                                if ((comandIndex >= 0) && (comandIndex < tMem.ControlRegion.ReservedCommandStates.Count))
                                {
                                    comandState = tMem.ControlRegion.ReservedCommandStates[comandIndex];
                                }

                                Codes.AppendLine("#RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_" + iInst);
                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, iInst, Codes);
                                // At power-up only the instance whose command matches the saved
                                // state replays its DALI output; every instance has its feedback
                                // turned off first.
                                Codes.AppendLine("if (LV8 != " + comandState + ") Jump #RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_" + (iInst + 1).ToString());
                                LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, iInst, Codes);
                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodes(tMem, iInst, Codes);
                            }
                        }
                        // This closing label is where the last instance's failed test lands.
                        Codes.AppendLine("#RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_" + tMem.InputInstance.Count);
                    }

                    // A two-state control restores from its first two command codes only, whatever
                    // number of instances it has.
                    if (tMem.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        String cmd1 = tMem.getCommandCode(0);
                        String cmd2 = tMem.getCommandCode(1);
                        Int32 ld = tMem.getFeedbackCounter(); //1-1 2-group
                        int comandIndex1 = tMem.ControlRegion.ReservedCommandCodes.IndexOf(cmd1);
                        int comandIndex2 = tMem.ControlRegion.ReservedCommandCodes.IndexOf(cmd2);
                        if ((comandIndex1 >= 0) && (comandIndex1 < tMem.ControlRegion.ReservedCommandStates.Count))
                        {
                            comandIndex1 = tMem.ControlRegion.ReservedCommandStates[comandIndex1];
                        }
                        else
                        {
                            // A code missing from the table falls back to state 0 for the first
                            // command and 1 for the second.
                            comandIndex1 = 0;
                        }
                        if ((comandIndex2 >= 0) && (comandIndex2 < tMem.ControlRegion.ReservedCommandStates.Count))
                        {
                            comandIndex2 = tMem.ControlRegion.ReservedCommandStates[comandIndex2];
                        }
                        else
                        {
                            comandIndex2 = 1;
                        }
                        // When neither saved state matches, both commands are skipped and nothing
                        // is sent at power-up.
                        Codes.AppendLine("if (LV8 != " + comandIndex1 + ") Jump #RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_T1");
                        // The first command is paired with group feedback off and the second with
                        // group feedback on. The event handlers below use the same pairing.
                        LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 0, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodesByGroup(tMem, Codes);
                        Codes.AppendLine("Jump #RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_T2");
                        Codes.AppendLine("#RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_T1");
                        Codes.AppendLine("if (LV8 != " + comandIndex2 + ") Jump #RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_T2");
                        LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 1, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodesByGroup(tMem, Codes);
                        Codes.AppendLine("#RootStartPoint_OneTwoNext_" + iRegion + "_" + iCtrl + "_T2");
                    }
                }
                // After the last region's end label, execution falls straight into the event loop
                // below.
                Codes.AppendLine("#RootStartPoint_PEnd_" + iRegion);
            }
            //idle main loop
            Codes.AppendLine();
            Codes.AppendLine("##Start of input event handler codes##");
            // This label is the loop head, and every handler jumps back to it when done.
            Codes.AppendLine("#DALIEventCheckPoint");
            // LV0 counts loop passes, but GetTime below overwrites LV0 to LV3, so the count only
            // lasts until the next time read.
            Codes.AppendLine("LV0 = LV0 + 1");
            // The tests below read LV11 for availability and frame size, LV12 for the source, LV13
            // for the frame data and LV14 for the direction.
            Codes.AppendLine("Trace.GetData LV11, LV12, LV13, LV14 ");
            if (gateway.UIConfig.AdvCrossChnl.Enabled)
            {
                // With cross-channel enabled, raw events go first through the cross-channel code
                // generated below, which is given #NewDALIEvents_Handler as its target label.
                Codes.AppendLine("If (LV11 IsDALI.Available[ANY, NEW]) Jump #CROCONV_START"); //raw data
            }
            else
            {
                Codes.AppendLine("If (LV11 IsDALI.Available[ANY, NEW]) Jump #NewDALIEvents_Handler"); //raw data
            }
            // LV21 counts down seconds since the last input event. At 0 the region states are
            // written to NVM, so saving happens about 360 s after activity stops, not on every
            // press, and once until the next event.
            Codes.AppendLine("If (LV21 == 0) Jump #SaveGlobalVarToNVMs"); //check if saving data to NVm is required..
            // GetTime fills LV0 to LV3, and LV2 is then used as the current second. LV22 keeps the
            // second at which LV21 was last decremented.
            Codes.AppendLine("GetTime LV0, LV1, LV2, LV3"); //get the current second
            // LV21 is only decremented when the second value changes, so the loop can spin many
            // times per second without shortening the delay.
            Codes.AppendLine("If (LV2 == LV22) Jump #DALIEventCheckPoint"); //check if same second..
            Codes.AppendLine("LV22 = LV2");
            // At 0, LV21 is caught by the test at the top of the next pass, before the time is
            // read, so the save runs before any further decrement.
            Codes.AppendLine("LV21 = LV21 - 1");
            // After a normal decrement LV21 is below 360 and the loop goes on. A larger value
            // means the states are saved: LV21 is held at 361, so the countdown waits for the
            // next event.
            Codes.AppendLine("If (LV21 < 360) Jump #DALIEventCheckPoint");
            Codes.AppendLine("LV21 = 361");
            Codes.AppendLine("Jump #DALIEventCheckPoint");

            Codes.AppendLine("#NewDALIEvents_Handler");
            // Any new event restarts the 360-second save delay.
            Codes.AppendLine("LV21 = 360");
            Codes.AppendLine("Trace.Clear"); //clear event queue.
            // Only received or passed-through frames go on to matching. Any other direction
            // returns to the loop.
            Codes.AppendLine("If (LV14 IsNotDali.Direction[Receive, Pass]) Jump #DALIEventCheckPoint");
            Codes.AppendLine("If (LV11 IsDali.Available[3B, NEW]) Jump #NewDALI_3BEvents"); //raw data
            Codes.AppendLine("If (LV11 IsDali.Available[2B, NEW]) Jump #NewDALI_2BEvents"); //raw data
            // LV1 counts events of other frame sizes, and it is overwritten by the next time read.
            Codes.AppendLine("LV1 = LV1 + 1");
            Codes.AppendLine("Jump #DALIEventCheckPoint");


            Codes.AppendLine("#NewDALI_3BEvents");
            Codes.AppendLine("LV2 = LV2 + 1");
            // Only the low 24 bits of a 3-byte frame are compared with the packed source and event
            // values generated further down.
            Codes.AppendLine("LV15 = LV13 & 0x00FFFFFF");
            // Local sources 0 to 3 select channel blocks A to D. A frame from any other source
            // returns to the loop without action.
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 0]) Jump #EventChannel_3eA");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 1]) Jump #EventChannel_3eB");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 2]) Jump #EventChannel_3eC");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 3]) Jump #EventChannel_3eD");
            Codes.AppendLine("Jump #DALIEventCheckPoint");

            Codes.AppendLine("#NewDALI_2BEvents");
            // Two-byte frames are masked to 16 bits, but all four of their channel labels fall
            // through to a jump back to the loop, so no control reacts to them here.
            Codes.AppendLine("LV15 = LV13 & 0x00FFFF");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 0]) Jump #EventChannel_2cA");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 1]) Jump #EventChannel_2cB");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 2]) Jump #EventChannel_2cC");
            Codes.AppendLine("If (LV12 isDALI.Source[Local, 3]) Jump #EventChannel_2cD");
            Codes.AppendLine("Jump #DALIEventCheckPoint");

            Codes.AppendLine("#EventChannel_2cA");
            Codes.AppendLine("#EventChannel_2cB");
            Codes.AppendLine("#EventChannel_2cC");
            Codes.AppendLine("#EventChannel_2cD");
            Codes.AppendLine("Jump #DALIEventCheckPoint");
            // One block per local channel 0..3, labelled A..D to match the jumps above. Only
            // controls whose first (or each) instance sits on that channel get match lines here.
            for (int k = 0; k < 4; k++)
            {
                // (char)(65 + k) turns k into 'A' to 'D', so channel 0's block is
                // #EventChannel_3eA.
                Codes.AppendLine("#EventChannel_3e" + ((char)(65 + k)));
                // Controls are numbered by their usrCtrls position. The number appears twice in
                // each label, and the handlers emitted later use the same numbering, so the jumps
                // and labels match.
                for (int iCtrl = 0; iCtrl < usrCtrls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tMem = usrCtrls[iCtrl];
                    if (tMem.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // hasJump starts true, so a dimmer with fewer than nine parameters is
                        // matched with the one-button lines.
                        bool hasJump = true;
                        bool isThreeButton = false;
                        if(tMem.ControlAdditionParameters.Count >= 9)
                        {
                            // Without the nine extra parameters, a dimmer defaults to the
                            // one-button layout.
                            hasJump = (tMem.ControlAdditionParameters[0]=="ONE"&& tMem.InputInstance.Count>=1&&tMem.InputInstance[0]!=null);
                            // A layout other than "ONE" or "THREE", or one with too few bound
                            // instances, leaves both flags false, and the dimmer then gets no
                            // match lines.
                            isThreeButton = (tMem.ControlAdditionParameters[0] == "THREE" && tMem.InputInstance.Count >= 3 && tMem.InputInstance[0] != null && tMem.InputInstance[1] != null && tMem.InputInstance[2] != null);
                        }
                        if (hasJump)
                        {
                            // Only the first instance's channel decides whether this dimmer's
                            // three lines go into this channel's block.
                            DALI103InputInstance ppInst = usrCtrls[iCtrl].InputInstance[0];
                            if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                                && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                            {
                                // This packs the event source for the instance. The instance
                                // number (5 bits) goes in bits 10..14 with bit 15 set, and the
                                // short address (6 bits) goes in bits 1..6. Instance 2 at address
                                // 5 gives 0x88 << 8 | 0x0A = 0x880A.
                                Int32 srcData = ((ppInst.InstanceSequence & 0x1F) << 2) | 0x80;
                                srcData = (srcData << 8) | ((ppInst.OwnerDevice.ShortAddress.Address & 0x3F) << 1);                                
                                // Shift binds tighter than '|', so this adds the event code in
                                // bits 16..23. Code 2 on 0x880A gives 0x02880A, which matches the
                                // masked event in LV15.
                                Codes.AppendLine("If (LV15 == 0x" + (srcData | 2 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_OO");
                                // Event code 2 leads to the _OO handler, 9 to _LS and 11 to _LR.
                                // The handlers behind these labels are emitted later in this
                                // method.
                                Codes.AppendLine("If (LV15 == 0x" + (srcData | 9 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_LS");
                                Codes.AppendLine("If (LV15 == 0x" + (srcData | 11 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_LR");
                            }
                        }
                        else if(isThreeButton)
                        {
                            // The first instance's code 2 goes to the toggle handler _0. Lines for
                            // the second instance are emitted only when the first is on this
                            // channel, and lines for the third only when the second is as well.
                            DALI103InputInstance ppInst = usrCtrls[iCtrl].InputInstance[0];
                            if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                                && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                            {
                                Int32 srcData = ((ppInst.InstanceSequence & 0x1F) << 2) | 0x80;
                                srcData = (srcData << 8) | ((ppInst.OwnerDevice.ShortAddress.Address & 0x3F) << 1);
                                Codes.AppendLine("If (LV15 == 0x" + (srcData | 2 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_0");

                                ppInst = usrCtrls[iCtrl].InputInstance[1];
                                if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                                    && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                                {
                                    srcData = ((ppInst.InstanceSequence & 0x1F) << 2) | 0x80;
                                    srcData = (srcData << 8) | ((ppInst.OwnerDevice.ShortAddress.Address & 0x3F) << 1);
                                    // 0 << 16 is 0, so event code 0 matches the bare packed source
                                    // value.
                                    Codes.AppendLine("If (LV15 == 0x" + (srcData | 0 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_UP1");
                                    Codes.AppendLine("If (LV15 == 0x" + (srcData | 1 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DW1");
                                    Codes.AppendLine("If (LV15 == 0x" + (srcData | 11 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_1");

                                    ppInst = usrCtrls[iCtrl].InputInstance[2];
                                    if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                                        && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                                    {
                                        srcData = ((ppInst.InstanceSequence & 0x1F) << 2) | 0x80;
                                        srcData = (srcData << 8) | ((ppInst.OwnerDevice.ShortAddress.Address & 0x3F) << 1);
                                        Codes.AppendLine("If (LV15 == 0x" + (srcData | 0 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_UP2");
                                        Codes.AppendLine("If (LV15 == 0x" + (srcData | 1 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DW2");
                                        Codes.AppendLine("If (LV15 == 0x" + (srcData | 11 << 16).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_2");
                                    }
                                }
                            }

                        }
                        // Every dimmer skips the generic per-instance matching below, whatever its
                        // layout.
                        continue;
                    }
                    for (int iInst = 0; iInst < usrCtrls[iCtrl].InputInstance.Count; iInst++)
                    {
                        DALI103InputInstance ppInst = usrCtrls[iCtrl].InputInstance[iInst];
                        if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                            && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                        {
                            Int32 srcData = ((ppInst.InstanceSequence & 0x1F) << 2) | 0x80;
                            srcData = (srcData << 8) | ((ppInst.OwnerDevice.ShortAddress.Address & 0x3F) << 1);
                            // InputBehaviour picks the event code in bits 16 to 23: PressDown 1,
                            // PressRelease 0, ShortClick 2, DoubleClick 5, LongStart 9, LongPress
                            // 11. A short click on instance 2 at address 5 therefore matches
                            // 0x02880A.
                            if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.PressDown)
                            {
                                srcData |= (1 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.PressRelease)
                            {
                                // A behaviour not listed here keeps event code 0.
                                srcData |= (0 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.ShortClick)
                            {
                                srcData |= (2 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick)
                            {
                                srcData |= (5 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.LongStart)
                            {
                                srcData |= (9 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress)
                            {
                                srcData |= (11 << 16);
                            }
                            else if (usrCtrls[iCtrl].InputBehaviour == UICnfUserInputControls.InputBehaviours.Paddles)
                            {
                                //add check jump
                                srcData |= (0 << 16);
                                // A single-instance paddle uses the press code for one command
                                // (label _PD2X) and the release code for the other, so one rocker
                                // gives two commands.
                                if (usrCtrls[iCtrl].InputInstance.Count == 1) //2 point
                                {
                                    Codes.AppendLine("If (LV15 == 0x" + (srcData | 0).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_PD2X" + iInst);
                                }
                                else 
                                {
                                    Codes.AppendLine("If (LV15 == 0x" + (srcData | 0).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_" + iInst);
                                }
                                // For paddles on several instances, both press and release of an
                                // instance jump to the same handler.
                                srcData |= (1 << 16);

                            }

                            // Every non-dimmer instance on this channel gets this line. The
                            // handler loop below must therefore emit the label _iCtrl_iCtrl_iInst
                            // for each of them.
                            Codes.AppendLine("If (LV15 == 0x" + (srcData).ToString("X6") + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_" + iInst);
                        }
                    }
                }
                // A 3-byte event that matched nothing in this channel's block returns to the loop.
                Codes.AppendLine("Jump #DALIEventCheckPoint");
            }
            // Handlers are emitted only for dimmers with at least two commands, because state
            // numbers [1] and [Count - 1] are read below.
            for (int iCtrl = 0; iCtrl < usrCtrls.Count; iCtrl++)
            {
                UICnfRegionUserInputControl tMem = usrCtrls[iCtrl];
                if ((tMem.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                     && (tMem.ControlCommand.Count >= 2))
                {
                    //continues dimmer..
                    bool hasJump = true;
                    bool isThreeButton = false;
                    Int32 stepDD = 10;
                    Int32 startDimmer = 80;
                    Int32 endDimmer = 100;
                    Int32 dimCCTMin = 254;
                    Int32 dimCCTMax = 230;
                    Int32 cctLow = 175;
                    Int32 cctHigh = 500;
                    if (tMem.ControlAdditionParameters.Count >= 9)
                    {
                        // The two flags are set the same way as in the matching block above, so
                        // each dimmer gets handlers for exactly the labels its match lines jump
                        // to.
                        hasJump = tMem.ControlAdditionParameters[0] == "ONE" && tMem.InputInstance.Count >= 1 && tMem.InputInstance[0] != null;
                        isThreeButton = tMem.ControlAdditionParameters[0] == "THREE" && tMem.InputInstance.Count >= 3 && tMem.InputInstance[0] != null && tMem.InputInstance[1] != null && tMem.InputInstance[2] != null;
                        bool useCCT = tMem.ControlAdditionParameters[1] == "USECCT";

                        // Parse failures leave these values at 0. The defaults above only hold
                        // when fewer than nine parameters exist.
                        Int32.TryParse(tMem.ControlAdditionParameters[2], out startDimmer);
                        Int32.TryParse(tMem.ControlAdditionParameters[3], out endDimmer);
                        Int32.TryParse(tMem.ControlAdditionParameters[4], out dimCCTMax);
                        Int32.TryParse(tMem.ControlAdditionParameters[5], out dimCCTMin);
                        if (tMem.ControlAdditionParameters[6].EndsWith("K") || tMem.ControlAdditionParameters[6].EndsWith("k")||
                        tMem.ControlAdditionParameters[6].EndsWith("M") || tMem.ControlAdditionParameters[6].EndsWith("m"))
                        {
                            Int32.TryParse(tMem.ControlAdditionParameters[6].Substring(0, tMem.ControlAdditionParameters[6].Length - 1), out cctLow);
                            // Only kelvin values are converted. A zero kelvin falls back to 175
                            // for cctLow, and to 500 below for cctHigh, instead of dividing by
                            // zero.
                            if (tMem.ControlAdditionParameters[6].EndsWith("K")|| tMem.ControlAdditionParameters[6].EndsWith("k"))
                                cctLow = cctLow == 0 ? 175 : (1000000 / cctLow);
                        }
                        else
                        {
                            Int32.TryParse(tMem.ControlAdditionParameters[6], out cctLow);
                        }
                        if (tMem.ControlAdditionParameters[7].EndsWith("K") || tMem.ControlAdditionParameters[7].EndsWith("k") ||
                        tMem.ControlAdditionParameters[7].EndsWith("M") || tMem.ControlAdditionParameters[7].EndsWith("m"))
                        {
                            Int32.TryParse(tMem.ControlAdditionParameters[7].Substring(0, tMem.ControlAdditionParameters[7].Length - 1), out cctHigh);
                            if (tMem.ControlAdditionParameters[7].EndsWith("K") || tMem.ControlAdditionParameters[7].EndsWith("k"))
                                cctHigh = cctHigh == 0 ? 500 : (1000000 / cctHigh);
                        }
                        else
                        {
                            Int32.TryParse(tMem.ControlAdditionParameters[7], out cctHigh);
                        }
                        Int32.TryParse(tMem.ControlAdditionParameters[8], out stepDD);
                    }
                    if (hasJump)
                    {
                        //1TOUCH==
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_OO"); //Press Only ON/OFF OFF
                        // The region variable of a dimmer holds the step index in the low byte and
                        // a mode in the high byte. 0x0000 means off, and 0x0100 and 0x0200 mark
                        // the on state with the next long press dimming up or down.
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        // A short press while the dimmer is on, with any non-zero mode, goes to
                        // the off path.
                        Codes.AppendLine("If (LV9 != 0x0000) Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoOff");
                        // ControlCommandStateNumber[Count - 1] is the state of the brightest step
                        // and [1] the dimmest lit step; [0] is off. A short press when already at
                        // the top switches to the dim-down mode.
                        Codes.AppendLine("If (LV8 >= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoDimDown");
                        // From off, the mode becomes 0x0100 and a stored step above off is kept.
                        // With states 0..11, a stored 0 becomes 1 and a stored 5 stays 5.
                        Codes.AppendLine("LV9 = 0x0100");
                        Codes.AppendLine("If (LV8 > " + tMem.ControlCommandStateNumber[0] + ") Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[1]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoDimDown"); //Press Only ON/OFF OFF
                        // At the top step, a short press only sets the down mode and outputs the
                        // same step again.
                        Codes.AppendLine("LV9 = 0x0200");
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoOff"); //Press Only ON/OFF OFF
                        // The off path keeps the step byte, so the next switch-on restores the
                        // last lit level.
                        Codes.AppendLine("LV9 = 0");
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        //===
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_LS"); //Long Start Dimming
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        // At a long-press start, the direction is flipped at either end so the
                        // hold moves away from the limit.
                        Codes.AppendLine("If (LV8 <= " + tMem.ControlCommandStateNumber[1] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_MinusDownREV");
                        Codes.AppendLine("If (LV8 >= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUpREV");
                        // Between the two limits, a long-press start changes nothing.
                        Codes.AppendLine("Jump #DALIEventCheckPoint");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_MinusDownREV");
                        Codes.AppendLine("LV9 = 0x0100");
                        // At a limit only the mode byte is stored. Nothing is sent until
                        // long-release events move the step.
                        Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + " = LV8 | LV9");
                        Codes.AppendLine("Jump #DALIEventCheckPoint");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUpREV");
                        Codes.AppendLine("LV9 = 0x0200");
                        Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + " = LV8 | LV9");
                        Codes.AppendLine("Jump #DALIEventCheckPoint");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_LR"); //Long Release Dimming
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        // An off dimmer ignores long-release events.
                        Codes.AppendLine("If (LV9 == 0x0000) Jump #DALIEventCheckPoint");
                        // Mode 0x0100 steps up, and any other non-zero mode steps down.
                        Codes.AppendLine("If (LV9 == 0x0100) Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUp");
                        Codes.AppendLine("If (LV8 <= " + tMem.ControlCommandStateNumber[1] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_MinusDown");
                        // Each long-release event moves one step. It is stopped at the lowest lit
                        // step going down and at the highest step going up.
                        Codes.AppendLine("LV8 = LV8 - 1");
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_MinusDown");
                        // The down path stops here, so the level never drops below the dimmest lit
                        // step by holding.
                        Codes.AppendLine("Jump #DALIEventCheckPoint");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUp"); //Long Release Dimming
                        Codes.AppendLine("If (LV8 >= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUp2");
                        Codes.AppendLine("LV8 = LV8 + 1");
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");

                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_AddUp2");
                        Codes.AppendLine("Jump #DALIEventCheckPoint");
                    }
                    else if (isThreeButton)
                    {
                        //3TOUCH
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_0"); //Press Only ON/OFF Trigger
                        // The state is split the same way as in the one-button handlers. Instances
                        // 1 and 2 have their feedback turned off whichever way the toggle goes.
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        // Button 0 of the three-button layout toggles. From off it restores the
                        // stored step, raised to the first lit step if it was at or below off.
                        Codes.AppendLine("if (LV9 == 0x0000) Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TurnOnLv");
                        Codes.AppendLine("LV9 = 0");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 2, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 1, Codes);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TurnOnLv");
                        Codes.AppendLine("LV9 = 0x0100");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 2, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 1, Codes);
                        // When the stored step is at or above the top, it is clamped to the top
                        // state before output.
                        Codes.AppendLine("if (LV8 >= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TurnOnMax");
                        Codes.AppendLine("if (LV8 > " + tMem.ControlCommandStateNumber[(0)] + ") Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[1]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TurnOnMax");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count-1)]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        
                        // The second instance's code 1 and code 11 events both land here, and each
                        // raises the step by one while the dimmer is on.
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DW1");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_1"); //Press Only ON/OFF Trigger
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        // A press while the dimmer is off leaves it off.
                        Codes.AppendLine("If (LV9 == 0x0000) Jump #DALIEventCheckPoint");
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodes(tMem, 1, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 2, Codes);
                        Codes.AppendLine("If (LV9 == 0x0000) Jump #DALIEventCheckPoint");
                        Codes.AppendLine("if (LV8 >= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoMaxDW1");
                        // At step 4 the next output is step 5. At the top step the step is held
                        // there.
                        Codes.AppendLine("LV8 = LV8 + 1");
                        // Stepping from an off state lands on the first lit step, not on off.
                        Codes.AppendLine("if (LV8 >= " + tMem.ControlCommandStateNumber[1] + ") Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[1]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoMaxDW1");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");

                        // The third instance's code 1 and code 11 events land here, and each
                        // lowers the step by one while the dimmer is on.
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DW2");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_2"); //Press Only ON/OFF Trigger
                        Codes.AppendLine("LV9 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0xFF00");
                        Codes.AppendLine("If (LV9 == 0x0000) Jump #DALIEventCheckPoint");
                        Codes.AppendLine("LV8 = GV" + tMem.ControlRegion.ReservedRegionStateVar + " & 0x00FF");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodes(tMem, 2, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 1, Codes);
                        Codes.AppendLine("If (LV9 == 0x0000) Jump #DALIEventCheckPoint");
                        // At or below the dimmest lit step, the step stays there instead of
                        // reaching off.
                        Codes.AppendLine("if (LV8 <= " + tMem.ControlCommandStateNumber[1] + ") Jump #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoMinUP1");
                        Codes.AppendLine("LV8 = LV8 - 1");
                        // The bound here is the highest step state, so a step below it passes
                        // straight to output.
                        Codes.AppendLine("if (LV8 <= " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count - 1)] + ") Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[(tMem.ControlCommandStateNumber.Count-1)]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_DoMinUP1");
                        Codes.AppendLine("LV8 = " + tMem.ControlCommandStateNumber[1]);
                        Codes.AppendLine("Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                        // Code 0 on the second or third instance only turns that instance's
                        // feedback off and sends no DALI output.
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_UP1");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 1, Codes);
                        Codes.AppendLine("Jump #DALIEventCheckPoint");
                        Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_UP2");
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 2, Codes);
                        Codes.AppendLine("Jump #DALIEventCheckPoint");

                    }

                    // The combined value is stored first, so the NVM save and the power-up restore
                    // see the level just output.
                    Codes.AppendLine("#DimmerCMDS_" + iCtrl + "_" + iCtrl + "_START");
                    Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + " = LV8 | LV9");

                    // The high byte is compared with the off mode 0x0000 here; an off mode sends command 0 and
                    // turns its feedback off.
                    Codes.AppendLine("If (LV9 != 0x0000) Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_ST0");
                    // The off branch sends command 0, the D0 step, and turns off feedback for
                    // instance 0.
                    LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 0, Codes);
                    LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, 0, Codes);
                    Codes.AppendLine("Jump #DALIEventCheckPoint");
                    Codes.AppendLine("#DimmerCMDS_" + iCtrl + "_" + iCtrl + "_ST0");
                    // One test is emitted per step index from 1 upward. If LV8 is 5, the chain
                    // skips to step 5's block, sends command 5 and turns feedback for instance 0
                    // on.
                    for (int cmd = 1; cmd < tMem.ControlCommand.Count; cmd++)
                    {
                        // This selects the output for the current step. A step state that matches
                        // none falls through to the loop with no DALI output.
                        Codes.AppendLine("If (LV8 != " + tMem.ControlCommandStateNumber[cmd] + ") Jump #DimmerCMDS_" + iCtrl + "_" + iCtrl + "_ST" + cmd);
                        LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, cmd, Codes);
                        LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodes(tMem, 0, Codes);
                        Codes.AppendLine("Jump #DALIEventCheckPoint");
                        Codes.AppendLine("#DimmerCMDS_" + iCtrl + "_" + iCtrl + "_ST" + cmd);
                    }
                    Codes.AppendLine("Jump #DALIEventCheckPoint");
                }
            }
            //generate sensor', switch detect codes for inputs
            for (int k = 0; k < 4; k++)
            {
                for (int iCtrl = 0; iCtrl < usrCtrls.Count; iCtrl++)
                {
                    UICnfRegionUserInputControl tMem = usrCtrls[iCtrl];
                    if (tMem.ControlType != UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        for (int iInst = 0; iInst < usrCtrls[iCtrl].InputInstance.Count; iInst++)
                        {
                            DALI103InputInstance ppInst = usrCtrls[iCtrl].InputInstance[iInst];
                            if ((ppInst != null) && (ppInst.OwnerDevice != null) && (ppInst.OwnerDevice.OwnerChannel != null)
                                && (ppInst.OwnerDevice.OwnerChannel.ChannelID == k))
                            {
                                // This label must equal the jump target written in the channel
                                // block, _iCtrl_iCtrl_iInst.
                                Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_" + iInst);
                                if (tMem.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                                {
                                    String tCurrentComand = tMem.getCommandCode(iInst);
                                    // The DALI output for this instance's command goes out before
                                    // any feedback or state change.
                                    LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, iInst, Codes);
                                    int comandIndex = tMem.ControlRegion.ReservedCommandCodes.IndexOf(tCurrentComand);
                                    int comandState = -1;
                                    if ((comandIndex >= 0) && (comandIndex < tMem.ControlRegion.ReservedCommandStates.Count))
                                    {
                                        comandState = tMem.ControlRegion.ReservedCommandStates[comandIndex];
                                    }
                                    for (int ipj = 0; ipj < usrCtrls[iCtrl].InputInstance.Count; ipj++)
                                    {
                                        // Feedback is turned off first on instances with other
                                        // commands, then on for those sharing this command, so
                                        // shared commands light every matching button.
                                        if (tMem.getCommandCode(ipj) != tCurrentComand)
                                        {
                                            LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodes(tMem, ipj, Codes);
                                        }
                                    }
                                    for (int ipj = 0; ipj < usrCtrls[iCtrl].InputInstance.Count; ipj++)
                                    {
                                        if (tMem.getCommandCode(ipj) == tCurrentComand)
                                        {
                                            LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodes(tMem, ipj, Codes);
                                        }
                                    }
                                    // The region state is set to the recalled command's state, so
                                    // the power-up restore replays it. -1 is stored if the code
                                    // was not found.
                                    Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + "=" + (comandState));
                                }
                                else if (tMem.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                                {
                                    String cmd1 = tMem.getCommandCode(0);
                                    String cmd2 = tMem.getCommandCode(1);
                                    // Group feedback is changed only when the feedback counter is
                                    // 2.
                                    Int32 ld = tMem.getFeedbackCounter(); //1-1 2-group
                                    int comandIndex1 = tMem.ControlRegion.ReservedCommandCodes.IndexOf(cmd1);
                                    int comandIndex2 = tMem.ControlRegion.ReservedCommandCodes.IndexOf(cmd2);
                                    if ((comandIndex1 >= 0) && (comandIndex1 < tMem.ControlRegion.ReservedCommandStates.Count))
                                    {
                                        comandIndex1 = tMem.ControlRegion.ReservedCommandStates[comandIndex1];
                                    }
                                    else
                                    {
                                        comandIndex1 = 0;
                                    }
                                    if ((comandIndex2 >= 0) && (comandIndex2 < tMem.ControlRegion.ReservedCommandStates.Count))
                                    {
                                        comandIndex2 = tMem.ControlRegion.ReservedCommandStates[comandIndex2];
                                    }
                                    else
                                    {
                                        comandIndex2 = 1;
                                    }
                                    if (tMem.InputBehaviour == UICnfUserInputControls.InputBehaviours.Paddles)
                                    {
                                        // For a single-instance paddle, this label is reached by
                                        // the release code and sends command 1. The _PD2X label
                                        // below is reached by the press code and sends command 0.
                                        // Neither path writes the region state.
                                        if (tMem.InputInstance.Count == 1)//2
                                        {
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 1, Codes);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodesByGroup(tMem, Codes);
                                            }
                                            Codes.AppendLine("Jump #DALIEventCheckPoint");
                                            Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_PD2X" + iInst);
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 0, Codes);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodesByGroup(tMem, Codes);
                                            }

                                        }
                                        else if (tMem.ControlRegion.ReservedCommandStates.Count >= 2)//3
                                        {
                                            // A two-state control toggles: if the region is
                                            // already in the first state it runs the second
                                            // command, otherwise the first.
                                            Codes.AppendLine("if (GV" + tMem.ControlRegion.ReservedRegionStateVar + "==" + comandIndex1 + ") JUMP #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TW1" + iInst);
                                            // With states 0 and 1, a region at 0 jumps to _TW1,
                                            // sends command 1 and stores 1. Any other value sends
                                            // command 0 and stores 0.
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 0, Codes);
                                            Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + "=" + comandIndex1);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodesByGroup(tMem, Codes);
                                            }
                                            Codes.AppendLine("Jump #DALIEventCheckPoint");

                                            Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TW1" + iInst);
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 1, Codes);
                                            Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + "=" + comandIndex2);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodesByGroup(tMem, Codes);
                                            }
                                            Codes.AppendLine("Jump #DALIEventCheckPoint");

                                        }
                                    }
                                    else
                                    {
                                        // A non-paddle two-state control toggles the same way.
                                        // With fewer than two states in the region, its label
                                        // leads only to the closing jump.
                                        if (tMem.ControlRegion.ReservedCommandStates.Count >= 2)
                                        {
                                            Codes.AppendLine("if (GV" + tMem.ControlRegion.ReservedRegionStateVar + "==" + comandIndex1 + ") JUMP #InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TW1" + iInst);
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 0, Codes);
                                            Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + "=" + comandIndex1);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackDeactivateCodesByGroup(tMem, Codes);
                                            }
                                            Codes.AppendLine("Jump #DALIEventCheckPoint");

                                            Codes.AppendLine("#InstEventCommandPoint_" + iCtrl + "_" + iCtrl + "_TW1" + iInst);
                                            LORBETOR3InputDeviceDimmingGenerator.appendDALICodes(tMem, 1, Codes);
                                            Codes.AppendLine("GV" + tMem.ControlRegion.ReservedRegionStateVar + "=" + comandIndex2);
                                            if (ld == 2)
                                            {
                                                LORBETOR3InputDeviceDimmingGenerator.generateFeedbackActivateCodesByGroup(tMem, Codes);
                                            }
                                            Codes.AppendLine("Jump #DALIEventCheckPoint");

                                        }
                                    }
                                }

                                // Every handler ends with this jump, even one that already has its
                                // own, so execution never runs into the next label.
                                Codes.AppendLine("Jump #DALIEventCheckPoint");
                            }
                        }
                    }
                }
            }
            // The loop jumps here when LV21 reaches 0.
            Codes.AppendLine("#SaveGlobalVarToNVMs");
            for (int iCtrl = 0; iCtrl < usrCtrls.Count; iCtrl++)
            {
                UICnfRegionUserInputControl tMem = usrCtrls[iCtrl];
                // This writes one line per control, so a region with several controls is saved
                // more than once. The same GV-to-NVM copy repeats harmlessly.
                Codes.AppendLine("NVM" + tMem.ControlRegion.ReservedRegionStateVar + " = GV" + tMem.ControlRegion.ReservedRegionStateVar);
            }
            // LV21 is set above the countdown so the save does not run again until an event
            // restarts it.
            Codes.AppendLine("LV21 = 361");//avoid repeating...
            Codes.AppendLine("Jump #DALIEventCheckPoint");

            Codes.AppendLine("##End of input event handler codes##");


            // The same flag decided whether the loop's raw-event test jumps to #CROCONV_START, so
            // this code is appended only in that case.
            if (gateway.UIConfig.AdvCrossChnl.Enabled)
            {
                List<String> lspCRCodes = new List<string>();
                //generate cross channel code...
                UIV1AdvCrossChannels_CrossChannel.generateCrossChannelProgram2(gateway.UIConfig.AdvCrossChnl, lspCRCodes, "#NewDALIEvents_Handler", cnfFile, gateway);
                foreach (String s in lspCRCodes)
                {
                    Codes.AppendLine(s);
                }
            }
            Codes.AppendLine();
            // Once step 3 has succeeded, this method always returns true.
            return true;
        }

        public int step7CompileCodes(bool updateEngine, ref bool cancel)
        {
            if (cancel) { return -1; }
            if (gateway == null) { return -1; }
            MacroCompiler mc = new MacroCompiler();
            StringReader tlReader = new StringReader(Codes.ToString());
            List<List<String>> lspLines = new List<List<String>>();
            List<Int32> lspLineNo = new List<Int32>();
            int lineNumber = 0;
            // lineNumber counts every source line, blank ones included.
            while (true)
            {
                String vString = tlReader.ReadLine();
                if (vString == null) { break; }
                lineNumber++;
                List<String> tLine = MacroCode_Syntex.tokenParser(vString);
                if (tLine != null)
                {
                    // Lines that give no tokens, or an empty first token, are dropped, so blank
                    // lines never reach the compiler.
                    if (tLine.Count == 0) continue;
                    if (tLine[0].Length == 0) continue;
                    // "#DEF_LOCAL id = value" lines set the script's start value for a local
                    // variable and are not compiled. Ids outside the array are ignored.
                    if ((tLine[0] == "#DEF_LOCAL") && (tLine.Count == 4))
                    {
                        if (tLine[2] == "=")
                        {
                            uint id = 0;
                            uint stv = 0;
                            if (uint.TryParse(tLine[1], out id))
                            {
                                if ((uint.TryParse(tLine[3], out stv)))
                                {
                                    if (id >= 0)
                                    {
                                        if (id < this.sce.DefaultLocalVariables.Length)
                                        {
                                            this.sce.DefaultLocalVariables[id] = stv;
                                        }
                                    }
                                }
                            }
                        }
                        continue;
                    }
                    // Every other token line is passed on in order, labels included.
                    lspLines.Add(tLine);
                    lspLineNo.Add(lineNumber);
                }
            }
            List<String> varMacro = new List<string>();
            List<String> varMacroVal = new List<string>();
            // The compiler writes the byte code into anyCode. varMacro and varMacroVal start
            // empty.
            List<byte> anyCode = new List<byte>();
            // The compiler returns the index of the first failing token line; success is signalled
            // by reaching lspLines.Count. The caller gets -1 on success, otherwise that index,
            // which counts token lines, not source lines.
            int tErrLine = mc.compileMacro(lspLines, anyCode, varMacro, varMacroVal);
            if (lspLines.Count != tErrLine)
            {
                return tErrLine;
            }
            // The scene gets new bytes only on full success, so a failed compile leaves its
            // previous code in place.
            this.sce.Codes = anyCode.ToArray();
            return -1;
        }
        /// <summary>
        /// zipstream1 and zipstream2 must already hold the step 8 packages, and EditableText the
        /// texts referred to as "#n" in them.
        /// </summary>
        public bool stepSaveCodeToGateway(ref bool cancel, Boolean testRun, ref String errMsg)
        {
            // Each upload must report the full stream length, otherwise the step stops with an
            // error message.
            if (lorbetor3Imp.lorbetor3Imp.FileStorage.writeConfigurationWholeFile(this.zipstream1, null) != zipstream1.Length)
            {
                errMsg = "Write Configuration File failed";
                return false;
            }
            // Generic file slot 0 receives the full configuration archive built in step 8.
            if (lorbetor3Imp.lorbetor3Imp.FileStorage.writeGenericWholeFile(0, this.zipstream2, null) != zipstream2.Length)
            {
                errMsg = "Write Configuration File failed";
                return false;
            }

            // Parameter slot t must match the "#t" written in the package, so texts are stored in
            // list order.
            for (int t = 0; t < this.EditableText.Count; t++)
            {
                if (!lorbetor3Imp.lorbetor3Imp.FileStorage.setParameterData(t, this.EditableText[t]))
                {
                    errMsg = "Set Parameter data failed";
                    return false;
                }
            }
            // These are the cached lists step 2 rebuilt around the system trigger and script,
            // together with any entries added to them since.
            List<LORBETOR3Trigger> tGeneratedTriggers = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartTriggers;
            List<LORBETOR3SmartScene> tGeneratedScenes = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes;
            //allocate trigger
            if ((uint)tGeneratedTriggers.Count != lorbetor3Imp.lorbetor3Imp.SmartTrigger.reallocatMaxTriggerSize((uint)tGeneratedTriggers.Count))
            {
                errMsg = "Re-allocate Trigger Failed";
                return false;
            }
            // Trigger i goes into slot i, so cached list order becomes the gateway's slot order.
            for (uint i = 0; i < tGeneratedTriggers.Count; i++)
            {
                if (lorbetor3Imp.lorbetor3Imp.SmartTrigger.setTrigger(i, tGeneratedTriggers[(int)i]) == null)
                {
                    errMsg = "Set Trigger failed";
                    return false;
                }
            }
            //allocate Scene
            if ((uint)tGeneratedScenes.Count != lorbetor3Imp.lorbetor3Imp.SmartScene.reallocatMaxSmartSceneSize((uint)tGeneratedScenes.Count))
            {
                errMsg = "Re-allocate Smart scene failed";
                return false;
            }
            // Running scripts are stopped before their code and variables are replaced.
            if (!lorbetor3Imp.lorbetor3Imp.SmartScene.stopAllDynamicScene())
            {
                errMsg = "Stop all smart scenes failed";
                return false;
            }
            for (int i = 0; i < tGeneratedScenes.Count; i++)
            {
                if (!lorbetor3Imp.lorbetor3Imp.SmartScene.setConfiguration((uint)i, tGeneratedScenes[i]))
                {
                    errMsg = "Set smart scene configuration failed";
                    return false;
                }
                // A scene without its own start values takes the gateway's current defaults, so
                // the write below never sends an empty set.
                if ((tGeneratedScenes[i].DefaultLocalVariables == null) || (tGeneratedScenes[i].DefaultLocalVariables.Length == 0))
                {
                    // The fetched defaults are stored back into the cached scene as well.
                    tGeneratedScenes[i].DefaultLocalVariables = lorbetor3Imp.lorbetor3Imp.SmartScene.getDefaultLocalVariable((uint)i);
                }
                // Codes must not be null here, because a MemoryStream over a null array throws
                // ArgumentNullException. Step 7 must therefore have compiled successfully first.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(tGeneratedScenes[i].Codes);
                if ((uint)ms.Length != lorbetor3Imp.lorbetor3Imp.SmartScene.writeWholeStreamToContent((uint)i, ms))
                {
                    errMsg = "Upload smart scene script failed";
                    return false;
                }
                if (!lorbetor3Imp.lorbetor3Imp.SmartScene.setDefaultLocalVariable((uint)i, tGeneratedScenes[i].DefaultLocalVariables))

                {
                    errMsg = "Update smart scene default variables failed";
                    return false;
                }
            }
            // Triggers are reloaded last, so they point to scripts that are already uploaded.
            if (!lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers())
            {
                errMsg = "Reload trigger failed";
                return false;
            }
            errMsg = "Passed";
            return true;
        }

        /// <summary>
        /// Integer values are written bare; anything else is quoted with backslash, quote and tab
        /// escaped.
        /// </summary>
        private static void saveToStringBuilder(StringBuilder otBuf, String name, String value, Boolean addCommon = true)
        {
            // The output has the form name:value, with an optional comma. ("id", "42") gives
            // id:42, and ("n", "a\"b") gives n:"a\"b", with a trailing comma.
            otBuf.Append(name + ":");
            Int64 vv = 0;
            // Int64 parsing decides whether the value is written bare. "007" passes and is written
            // bare as 007, while CR and LF in quoted text are not escaped.
            if (Int64.TryParse(value, out vv))
            {
                otBuf.Append(value);
            }
            else
            {
                // Backslashes are escaped first, so the backslashes added for quotes and tabs are
                // not doubled again.
                value = value.Replace("\\", "\\\\");
                value = value.Replace("\"", "\\\"");
                value = value.Replace("\t", "\\t");
                otBuf.Append("\"");
                otBuf.Append(value);
                otBuf.Append("\"");
            }
            if (addCommon) { otBuf.Append(","); }
        }

        private static void saveToStringBuilder(StringBuilder otBuf, String name, String[] value, Boolean addCommon = true)
        {
            // Every array element is quoted, numbers too, so ("v", {"1", "x"}) gives v:["1","x"],
            // and an empty array gives v:[].
            otBuf.Append(name + ":[");
            for (int i = 0; i < value.Length; i++)
            {
                if (i > 0)
                {
                    otBuf.Append(",");
                }
                String s = value[i];
                s = s.Replace("\\", "\\\\");
                s = s.Replace("\"", "\\\"");
                s = s.Replace("\t", "\\t");
                otBuf.Append("\"");
                otBuf.Append(s);
                otBuf.Append("\"");
            }
            otBuf.Append("]");
            if (addCommon) { otBuf.Append(","); }
        }

        /// <summary>
        /// Builds the phone app package: a UTF-8, CRLF "Key = value" file in zip1 and, if zip2 is
        /// given, the full configuration in zip2. Editable names go into EditableText and are
        /// referred to as "#index".
        /// </summary>
        public static bool step_GenerateSmartPhoneUIDescription(MivanorConfiguration cnfFile, MivanorGateway gateway,
            List<String> EditableText, Stream zip1, Stream zip2, ref bool cancel,
            Boolean RegionEditable, Boolean SceneEditable, Boolean LampEditable)
        {
            // All lines are collected first and written into the zip entry at the end.
            List<string> allLines = new List<string>();
            allLines.Add("<!-- Mivanor Green UI Display Configuration V1.0 -->");
            allLines.Add("ConfigurationNo = 0");
            allLines.Add("Security.DisableSignIn = 0");
            allLines.Add("Security.DisableEncryption = 0");
            allLines.Add("Region.Size = " + gateway.UIConfig.Regions.Count);
            List<UInt32> lspChnlReserved = new List<uint>();
            StringBuilder tbu = new StringBuilder();
            for (int iRegion = 0; iRegion < gateway.UIConfig.Regions.Count; iRegion++)
            {
                UICnfRegion rgn = gateway.UIConfig.Regions[iRegion];
                // Hidden regions are skipped but keep their index, so region numbers can have gaps
                // while Region.Size counts every region.
                if (!rgn.SimpleUI.UserVisilbe) { continue; }
                // The group number is used as it stands, so it reflects the group step 3 assigned
                // only if step 3 ran before this.
                Boolean tdoGrouping = rgn.UseDALIGroup && (rgn.DALIGroupNo >= 0) && (rgn.DALIGroupNo < 16);
                String Line = "Region." + iRegion + ".";
                if (RegionEditable)
                {
                    // With two names already taken, this region's name becomes "#2" and
                    // EditableText[2]. The Parameter line repeats the name in quotes, unescaped.
                    int tpParaNo = EditableText.Count;
                    EditableText.Add(rgn.Name);
                    allLines.Add(Line + "Name = #" + tpParaNo);
                    allLines.Add("Parameter." + tpParaNo + " = \"" + rgn.Name + "\"");
                }
                else
                {
                    allLines.Add(Line + "Name = " + rgn.Name);
                }
                allLines.Add(Line + "Order = " + iRegion);
                allLines.Add(Line + "Visible = 1");
                allLines.Add(Line + "Icon = 0");
                allLines.Add(Line + "UseDALIGroup = " + (tdoGrouping ? "1" : "0"));
                allLines.Add(Line + "FadingSpeed = 1");
                allLines.Add(Line + "LPSID = ");
                tbu.Clear();
                lspChnlReserved.Clear();
                // Members lists each luminaire as DG.0.channel.address. lspChnlReserved collects
                // the distinct channels in first-seen order for the group targets.
                for (int iMems = 0; iMems < rgn.MemberUIs.Count; iMems++)
                {
                    DALI102Gear gear = rgn.MemberUIs[iMems].MemberGear;
                    if (lspChnlReserved.IndexOf(gear.ChannelID) < 0) { lspChnlReserved.Add(gear.ChannelID); }
                    if (iMems > 0)
                    {
                        tbu.Append(",");
                    }
                    tbu.Append("DG.0." + gear.ChannelID + "." + gear.ShortAddress.Address);
                }
                allLines.Add(Line + "Members = " + tbu.ToString());
                // Without a DALI group, tbu still holds the member list, so Target and DALITarget
                // then name the single luminaires.
                if (tdoGrouping)
                {
                    tbu.Clear();
                    for (int i = 0; i < lspChnlReserved.Count; i++)
                    {
                        if (i > 0)
                        {
                            tbu.Append(",");
                        }
                        // A grouped region sends one group address per channel its gear uses, such
                        // as DR.0.1.3 for group 3 on channel 1.
                        tbu.Append("DR.0." + lspChnlReserved[i] + "." + rgn.DALIGroupNo);
                    }
                }
                allLines.Add(Line + "Target = " + tbu.ToString());
                allLines.Add(Line + "DALITarget = " + tbu.ToString());
                // This is the group number, so regions without a group write -1.
                allLines.Add(Line + "DefaultDALITarget = " + rgn.DALIGroupNo);

                // Only scenes with both a name and an id are listed; the shorter list decides the
                // count.
                int sceSize = rgn.SceneName.Count;
                if (sceSize > rgn.ScenesID.Count)
                {
                    sceSize = rgn.ScenesID.Count;
                }
                allLines.Add(Line + "Scene.Size = " + sceSize);
                for (int iSc = 0; iSc < sceSize; iSc++)
                {
                    String ScLine = Line + "Scene." + iSc + ".";
                    if (SceneEditable)
                    {
                        int tpParaNo = EditableText.Count;
                        EditableText.Add(rgn.SceneName[iSc]);
                        allLines.Add(ScLine + "Name = #" + tpParaNo);
                        allLines.Add("Parameter." + tpParaNo + " = \"" + rgn.SceneName[iSc] + "\"");
                    }
                    else
                    {
                        allLines.Add(ScLine + "Name = " + rgn.SceneName[iSc]);
                    }
                    allLines.Add(ScLine + "Order = " + iSc);
                    allLines.Add(ScLine + "Icon = ");
                    allLines.Add(ScLine + "CommandNo = " + rgn.ScenesID[iSc]);
                }
            }
            // Gear lines are written for every region, hidden ones included.
            foreach (UICnfRegion rgn in gateway.UIConfig.Regions)
            {
                foreach (UICnfDeviceAccessParameter smpUI in rgn.MemberUIs)
                {
                    DALI102Gear gear = smpUI.MemberGear;
                    String Line = "DALIGear." + "0." +
                        gear.ChannelID + "." + gear.ShortAddress.Address;

                    if (LampEditable)
                    {
                        int tpParaNo = EditableText.Count;
                        EditableText.Add(gear.DisplayName);
                        allLines.Add(Line + ".Name = #" + tpParaNo);
                        allLines.Add("Parameter." + tpParaNo + " = \"" + gear.DisplayName + "\"");

                    }
                    else
                    {
                        allLines.Add(Line + ".Name = " + gear.DisplayName);
                    }
                    tbu.Clear();
                    for (int i = 0; i < smpUI.UIControlOptions.Count; i++)
                    {
                        String ptp = "";
                        // Each UI option maps to at most one token, unmapped options are skipped,
                        // and the tokens are joined with commas. DIMMER plus COLOR_TEMPERATURE
                        // gives "LAMP_GENERIC,LAMP_CT".
                        if (smpUI.UIControlOptions[i] == UICnfDeviceAccessParameter.UIControlOption.DIMMER)
                        {
                            ptp = TYPE_LAMP;
                        }
                        if (smpUI.UIControlOptions[i] == UICnfDeviceAccessParameter.UIControlOption.ON_OFF_STOP)
                        {
                            ptp = TYPE_DRY_SWITCH;
                        }
                        if (smpUI.UIControlOptions[i] == UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE)
                        {
                            ptp = TYPE_COLORTEMPERATURE;
                        }
                        if (smpUI.UIControlOptions[i] == UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR)
                        {
                            // Exactly red, green and blue is reported as RGB; any other mix as
                            // multi-colour.
                            if (smpUI.UIFullColorRed && smpUI.UIFullColorGreen && smpUI.UIFullColorBlue
                                 && (!smpUI.UIFullColorWhite) && (!smpUI.UIFullColorAmber) && (!smpUI.UIFullColorFree))
                            {
                                ptp = TYPE_RGB;
                            }
                            else
                            {
                                ptp = TYPE_MULTICOLOR;
                            }
                        }
                        if (ptp == "") continue;
                        if (tbu.Length > 0) { tbu.Append(","); }
                        tbu.Append(ptp);
                    }
                    String ct = tbu.ToString();
                    allLines.Add(Line + ".AType = " + ct);
                    if (ct.IndexOf(TYPE_COLORTEMPERATURE) >= 0)
                    {
                        // The range is written warmest first, then coolest, from the gear's DT8
                        // colour data.
                        allLines.Add(Line + ".CTRANGE = " + gear.DT8Color.CurrentWarmestColorTemperature
                            + "," + gear.DT8Color.CurrentCoolestTemperature);
                    }
                    if (ct.IndexOf(TYPE_MULTICOLOR) >= 0)
                    {
                        tbu.Clear();
                        if (smpUI.UIFullColorRed) { tbu.Append(MULTI_COLOR_RED + ","); }
                        if (smpUI.UIFullColorGreen) { tbu.Append(MULTI_COLOR_GREEN + ","); }
                        if (smpUI.UIFullColorBlue) { tbu.Append(MULTI_COLOR_BLUE + ","); }
                        if (smpUI.UIFullColorWhite) { tbu.Append(MULTI_COLOR_WHITE + ","); }
                        if (smpUI.UIFullColorAmber) { tbu.Append(MULTI_COLOR_AMBER + ","); }
                        if (smpUI.UIFullColorFree) { tbu.Append(MULTI_COLOR_OTHER + ","); }
                        // The trailing comma is removed, so red and blue give "RED,BLUE".
                        if (tbu.Length > 0) { tbu.Remove(tbu.Length - 1, 1); }
                        allLines.Add(Line + ".MultiColorList = " + tbu.ToString());
                    }
                    tbu.Clear();
                    for (int i = 0; i < gear.DeviceTypes.Length; i++)
                    {
                        if (i > 0)
                        {
                            tbu.Append(",");
                        }
                        tbu.Append(gear.DeviceTypes[i]);
                    }
                    allLines.Add(Line + ".DType = " + tbu.ToString());
                    allLines.Add(Line + ".Icon = 0");
                    allLines.Add(Line + ".Addtions = 0,0,0");
                    allLines.Add(Line + ".ModelCode = ");
                    allLines.Add(Line + ".AGGrouping = ");
                    allLines.Add(Line + ".GTIN = ");
                    allLines.Add(Line + ".OEMGTIN = ");
                    allLines.Add(Line + ".ArcMin = " + gear.MinLevel);
                    allLines.Add(Line + ".ArcMax = " + gear.MaxLevel);
                    tbu.Clear();
                    // gear.Groups holds one flag per group, and only the indices of set flags are
                    // listed. Groups 0 and 3 give "0,3".
                    for (int i = 0; i < gear.Groups.Length; i++)
                    {
                        if (!gear.Groups[i]) continue;
                        if (tbu.Length > 0) tbu.Append(",");
                        tbu.Append(i);
                    }
                    allLines.Add(Line + ".DALIGroups = " + tbu.ToString());

                }
            }
            allLines.Add("SmartScene.Size = 0");
            allLines.Add("SmartIndicator.Enable = 0");
            allLines.Add("WallSwitch.Size = 0");
            allLines.Add("Server.Size = 1");
            // The server lines are copied from the extended device information in the gateway
            // cache.
            allLines.Add("Server.0 = TCP#:" + gateway.Cache.DeviceInformation.LORBETOR3Extend.TCPPort);
            allLines.Add("Server.0.Name = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName);
            allLines.Add("Server.0.ServiceInstanceName = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName);
            allLines.Add("Server.0.ServiceHostName = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName);
            allLines.Add("Server.0.Model = Mivanor SmartLink DALI Server3");
            // The first four key bytes are written as two-digit hex joined by dots.
            allLines.Add("Server.0.CloudServiceID = " +
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[0].ToString("X2") + "." +
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[1].ToString("X2") + "." +
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[2].ToString("X2") + "." +
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[3].ToString("X2"));
            allLines.Add("Server.0.UserSmartSceneSize = 0");
            allLines.Add("Server.0.UserSmartSceneIndex = ");
            allLines.Add("Server.0.UserSmartTriggerIndex = ");
            allLines.Add("Server.0.DALIChannelSize = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount);
            allLines.Add("Server.0.UUID = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.UUID);
            allLines.Add("Server.0.NAT_EXTIP = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.NAT_ExtIP);
            allLines.Add("Server.0.NAT_EXTPORT = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.NAT_ExtPort);
            allLines.Add("CloudServer.Active = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerType);
            allLines.Add("CloudServer.IP = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerIP);
            allLines.Add("CloudServer.Port = " + gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerPort);
            allLines.Add("CloudServer.NAT_Active = 0");

            // leaveOpen is true, so the caller's stream stays usable for the later upload.
            // Disposing the archive writes the zip directory.
            ZipArchive cArch = new ZipArchive(zip1, ZipArchiveMode.Create, true);
            // loadStreamFile looks up this entry name, so the two must match.
            Stream str = cArch.CreateEntry("UIV1Cnf.ini").Open();
            // Each line is followed by CRLF. The bytes are written directly, so no byte order mark
            // is added.
            byte[] cr = System.Text.Encoding.UTF8.GetBytes("\r\n");
            for (int i = 0; i < allLines.Count; i++)
            {
                byte[] tb = System.Text.Encoding.UTF8.GetBytes(allLines[i]);
                str.Write(tb, 0, tb.Length);
                str.Write(cr, 0, cr.Length);
            }
            // The entry stream is closed before the archive is disposed.
            str.Close();
            cArch.Dispose();
            if (zip2 != null)
            {
                cArch = new ZipArchive(zip2, ZipArchiveMode.Create, true);
                str = cArch.CreateEntry("FullConfig2.txt").Open();
                StreamWriter sw = new StreamWriter(str, System.Text.Encoding.UTF8);
                cnfFile.saveToStream(sw);
                // Closing the writer flushes the configuration text into the entry before the
                // archive is disposed.
                sw.Close();
                str.Close();
                cArch.Dispose();
            }

            // The result is always true, and cancel is not read.
            return true;
        }



        public bool step8GenerateSimpleUIDescriptor(ref bool cancel,
            Boolean RegionEditable, Boolean SceneEditable, Boolean LampEditable)
        {
            // The package goes into this instance's streams and EditableText, which the save step
            // uploads. The return value is not checked.
            step_GenerateSmartPhoneUIDescription(this.cnfFile, this.gateway, this.EditableText, this.zipstream1, this.zipstream2, ref cancel,
                RegionEditable, SceneEditable, LampEditable);
            // The cloud service ID and server are sent to the configurator right away, not during
            // the save step.
            lorbetor3Imp.lorbetor3Imp.Configurator.setCloudServiceID(gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys);
            lorbetor3Imp.lorbetor3Imp.Configurator.setCloudServer(gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer);
            return true;
        }

        private String genSimpleUIString(UICnfDeviceAccessParameter smpUI)
        {
            // The result is a semicolon-separated list: control method strings, dim range,
            // colour-temperature range, colour mask and four energy values. Without dimmer, CT,
            // colour or energy data the tail is ";1;254;0;0;0;;;;".
            StringBuilder tb = new StringBuilder();
            foreach (UICnfDeviceAccessParameter.UIControlOption u in smpUI.UIControlOptions)
            {
                tb.Append(UICnfDeviceAccessParameter.convertControlMethodToString(u));
            }
            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DIMMER))
            {
                // Without a dimmer option the full range 1..254 is sent; without colour
                // temperature 0;0 is sent.
                tb.Append(";1;254");
            }
            else
            {
                tb.Append(";" + smpUI.UIDimLevelMin + ";" + smpUI.UIDimLevelMax);
            }
            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE))
            {
                tb.Append(";0;0");
            }
            else
            {
                tb.Append(";" + smpUI.UICTLevelCoolerMirek + ";" + smpUI.UICTLevelWarmerMirek);
            }
            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR))
            {
                tb.Append(";0");
            }
            else
            {
                // Bit mask of channels: red 1, green 2, blue 4, white 8, amber 16, other 32. RGB
                // with white gives 15.
                int cc = 0;
                cc += (smpUI.UIFullColorRed ? 1 : 0);
                cc += (smpUI.UIFullColorGreen ? 2 : 0);
                cc += (smpUI.UIFullColorBlue ? 4 : 0);
                cc += (smpUI.UIFullColorWhite ? 8 : 0);
                cc += (smpUI.UIFullColorAmber ? 16 : 0);
                cc += (smpUI.UIFullColorFree ? 32 : 0);
                tb.Append(";" + cc);
            }
            if ((smpUI.MemberGear != null) && (smpUI.MemberGear.EMSData != null))
            {
                // Powers and lumen are sent in hundredths, so 12.5 W becomes 1250. Without energy
                // data the four fields stay empty.
                Int64 maxDrv = (Int64)(smpUI.MemberGear.EMSData.DriverMaxInputPower * 100); //driver max watt
                Int64 inPLevel = (Int64)(smpUI.MemberGear.EMSData.InputPowerAtMax * 100); //input power at max level
                Int64 Pmax = (Int64)(smpUI.MemberGear.EMSData.OutputPowerAtMax * 100);  //output power at max level
                Int64 lum = (Int64)(smpUI.MemberGear.EMSData.OutputLumenAtMax * 100); //lumen at max level
                tb.Append(";" + maxDrv);
                tb.Append(";" + inPLevel);
                tb.Append(";" + Pmax);
                tb.Append(";" + lum);
            }
            else
            {
                tb.Append(";;;;");
            }
            return tb.ToString();
        }

        /// <summary>
        /// The fade time is always copied into the cached gear; it is only sent when updateFadeTime
        /// is set. Group flags in the cache follow the region even when AddGroup or RemoveGroup is
        /// off.
        /// </summary>
        public bool stepUpdateLuminaires(ref bool cancel, bool ResetAll, bool AddGroup, bool RemoveGroup, bool updateSceneVl, bool updateFadeTime, ref String errMsg)
        {
            if (cancel) { errMsg = "By Cancel"; return false; }
            if (gateway == null) { errMsg = "Invalid Gateway"; return false; }
            // Each channel must connect and enter quiescent mode, and with ResetAll also reset all
            // gear. The first failure stops the method with a message.
            for (int iChnl = 0; iChnl < gateway.Channels.Length; iChnl++)
            {
                if (!gateway.Channels[iChnl].tryTestAndConnect()) { errMsg = "Gateway connection closed"; return false; }
                if (!gateway.Channels[iChnl].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress()))  { errMsg = "Start Quiescent failed"; return false; }
                if (ResetAll)
                {
                    if (!gateway.Channels[iChnl].CtrlGear.resetDevice(DALIAddress.fromAllShortAddress()))
                    {
                        errMsg = "Reset luminaire failed";
                        return false;
                    }
                }
            }
            for (int iRegions = 0; iRegions < gateway.UIConfig.Regions.Count; iRegions++)
            {
                UICnfRegion tRgn = gateway.UIConfig.Regions[iRegions];
                // Luminaires in hidden regions are not touched.
                if (!tRgn.SimpleUI.UserVisilbe)
                {
                    continue;
                }
                for (int iCtrl = 0; iCtrl < tRgn.MemberUIs.Count; iCtrl++)
                {
                    UICnfDeviceAccessParameter tMem = tRgn.MemberUIs[iCtrl];
                    DALIChannelControl tCtrl = tMem.MemberGear.OwnerChannel;
                    if (!tCtrl.tryTestAndConnect()) { errMsg = "Gateway connection closed"; return false; }
                    tMem.MemberGear.FadeTime = (short)tRgn.FadingSpeed;
                    if (updateFadeTime)
                    {
                        if (!tCtrl.CtrlGear.setFadeTime(tMem.MemberGear.ShortAddress, tRgn.FadingSpeed))
                        {
                            errMsg = "Set fade time failed";
                            return false;
                        }
                    }
                    // The real group bits are read first, so only groups the luminaire is actually
                    // in are left. After a reset there is nothing to leave.
                    if (RemoveGroup && (!ResetAll))
                    {
                        Int32 refGrp = tCtrl.CtrlGear.getDeviceGroups(tMem.MemberGear.ShortAddress);
                        tMem.MemberGear.copyGroups(refGrp);
                    }
                    // This loop leaves each luminaire in at most the region's own group. That
                    // group is joined when AddGroup is set, and the others are left only where the
                    // cached bits show membership.
                    for (int iGrp = 0; iGrp < 16; iGrp++)
                    {

                        if (tRgn.UseDALIGroup && (tRgn.DALIGroupNo == iGrp))
                        {
                            if (AddGroup && !tCtrl.CtrlGear.joinDeviceGroup(tMem.MemberGear.ShortAddress, iGrp))
                            {
                                errMsg = "Luminaire join group failed";
                                return false;
                            }
                            tMem.MemberGear.Groups[iGrp] = true;
                        }
                        else
                        {
                            if (RemoveGroup && (!ResetAll) && tMem.MemberGear.Groups[iGrp] && !tCtrl.CtrlGear.leaveDeviceGroup(tMem.MemberGear.ShortAddress, iGrp))
                            {
                                errMsg = "Luminaire leave group failed";
                                return false;
                            }
                            tMem.MemberGear.Groups[iGrp] = false;
                        }
                    }
                }
                //update scene if required
                if (updateSceneVl)
                {
                    // With a valid group, scene levels go once per channel to the group address
                    // instead of to each luminaire.
                    if (tRgn.UseDALIGroup && (tRgn.DALIGroupNo >= 0) && (tRgn.DALIGroupNo < 16))
                    {
                        // One group address covers all member luminaires on a channel, and chTemp
                        // makes sure each channel is sent the scenes once.
                        DALIAddress grAddr = DALIAddress.fromGroupShortAddress(tRgn.DALIGroupNo);
                        List<DALIChannelControl> chTemp = new List<DALIChannelControl>();
                        for (int iCtrl = 0; iCtrl < tRgn.MemberUIs.Count; iCtrl++)
                        {
                            DALIChannelControl tCtrl = tRgn.MemberUIs[iCtrl].MemberGear.OwnerChannel;
                            if (!tCtrl.tryTestAndConnect()) { errMsg = "Gateway connection closed"; return false; }
                            if (!chTemp.Contains(tCtrl))
                            {
                                chTemp.Add(tCtrl);
                                // ScenesDefault is read at the same index as ScenesID.
                                for (int cmdId = 0; cmdId < tRgn.ScenesID.Count; cmdId++)
                                {
                                    // ScenesDefault must have at least as many entries as
                                    // ScenesID.
                                    if (!tCtrl.CtrlGear.setDeviceSceneLevel(grAddr, tRgn.ScenesID[cmdId], tRgn.ScenesDefault[cmdId]))
                                    {
                                        errMsg = "Set luminaire scene level failed";
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int iCtrl = 0; iCtrl < tRgn.MemberUIs.Count; iCtrl++)
                        {
                            UICnfDeviceAccessParameter tMem = tRgn.MemberUIs[iCtrl];
                            DALIChannelControl tCtrl = tMem.MemberGear.OwnerChannel;
                            if (!tCtrl.tryTestAndConnect()) { errMsg = "Gateway connection closed"; return false; }
                            for (int cmdId = 0; cmdId < tRgn.ScenesID.Count; cmdId++)
                            {
                                if (!tCtrl.CtrlGear.setDeviceSceneLevel(tMem.MemberGear.ShortAddress, tRgn.ScenesID[cmdId], tRgn.ScenesDefault[cmdId]))
                                {
                                    errMsg = "Set luminaire scen level failed";
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            errMsg = "Passed";
            return true;
        }


        public bool stepLastRestartEngine(ref bool cancel, Boolean unmute)
        {
            if (cancel) { return false; }
            if (gateway == null) { return false; }
            // Internet access is opened while unencrypted commands stay refused. A new
            // configuration number lets clients notice the change.
            LORBETOR3SecurityControlStatus sv = lorbetor3Imp.lorbetor3Imp.Configurator.getSecurityControl();
            // The security settings are read from the gateway, changed and written back as one
            // object.
            sv.AllowInternetUser = true;
            sv.AllowInternetRootUser = true;
            sv.AllowInternetUpdate = true;
            sv.AllowInternetSensitiveData = true;
            sv.AllowUnencryptedCommands = false;
            sv.DisableSecurity = false;
            lorbetor3Imp.lorbetor3Imp.Configurator.setSecurityControl(sv);
            lorbetor3Imp.lorbetor3Imp.Configurator.renewConfigurationNo();
            // Input devices stay quiescent unless unmute is set, so events stay off until the
            // caller wants them.
            if (unmute)
            {
                for (int iChnl = 0; iChnl < gateway.Channels.Length; iChnl++)
                {
                    gateway.Channels[iChnl].CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                }
            }
            return true;
        }

        private static void readFully(Stream st, byte[] buf)
        {
            int off = 0;
            // Stream.Read may return fewer bytes than asked, so the loop keeps reading. At end of
            // stream it stops, and the rest of buf stays zero.
            while (off < buf.Length)
            {
                int n = st.Read(buf, off, buf.Length - off);
                if (n <= 0) { break; }
                off += n;
            }
        }

        /// <summary>
        /// Reads back a package from step_GenerateSmartPhoneUIDescription, whose two entries come
        /// each in its own archive: uims holds UIV1Cnf.ini and ms FullConfig2.txt. Both entries
        /// must exist; the full configuration is loaded first, then the "#n" names are filled in
        /// from the gateway's parameter slots.
        /// </summary>
        public static bool loadStreamFile(MemoryStream uims, MemoryStream ms, MivanorConfiguration cnfF)
        {
            // Both archives leave the caller's streams open, so disposing them here does not close
            // those streams.
            ZipArchive uiarc = new ZipArchive(uims, ZipArchiveMode.Read, leaveOpen: true);
            ZipArchive ziparc = new ZipArchive(ms, ZipArchiveMode.Read, leaveOpen: true);
            if (uiarc.Entries.Count < 1 || ziparc.Entries.Count < 1)
            {
                return false;
            }
            ZipArchiveEntry ent = uiarc.GetEntry("UIV1Cnf.ini");
            if (ent == null)
            {
                return false;
            }
            Stream st = ent.Open();
            // The entry's Length is its uncompressed size, so the buffer holds the whole entry.
            byte[] readStrData = new byte[ent.Length];
            readFully(st, readStrData);
            st.Close();
            uiarc.Dispose();
            ent = ziparc.GetEntry("FullConfig2.txt");
            if (ent == null)
            {
                return false;
            }
            st = ent.Open();
            byte[] readFulData = new byte[ent.Length];
            readFully(st, readFulData);
            st.Close();
            ziparc.Dispose();


            Boolean isOK = true;
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(new MemoryStream(readFulData));
                // Gateways are taken offline and their notifiers stopped before loading replaces
                // the configuration. The notifiers are restarted at the end even if loading
                // failed.
                foreach (MivanorGateway g in cnfF.Gateways)
                {
                    g.closeConnection();
                    g.setOffline();
                    g.stopDaemonNotifier();
                }
                // Any exception from loading is caught and turns the result false, but the name
                // restore below still runs.
                cnfF.loadFromStream(sr);
            }
            catch (Exception)
            {
                isOK = false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
            try
            {
                sr = new StreamReader(new MemoryStream(readStrData));
                Dictionary<String, String> dicItms = new Dictionary<string, string>();
                // Only lines containing '=' after their first character become entries. Other
                // lines, such as the header comment, are skipped.
                while (!sr.EndOfStream)
                {
                    String lReadLine = sr.ReadLine();
                    Int32 loc = lReadLine.IndexOf('=');
                    if (loc > 0)
                    {
                        // Each written line has the form "Key = value", so the key stops one
                        // character before '=' to drop the space. A line whose key repeats makes
                        // Add throw; the catch below turns that into a false result.
                        String k = lReadLine.Substring(0, loc - 1).Trim();
                        String v = lReadLine.Substring(loc + 1).Trim();
                        dicItms.Add(k, v);
                    }
                }
                // Regions in the loaded configuration are matched to package keys by their list
                // index.
                UIConfiguration uie = cnfF.mainUIFile();
                // Names are resolved through the first gateway only.
                MivanorGateway ag = cnfF.Gateways[0];
                MivanorV3AccessImp adImp = (MivanorV3AccessImp)ag.AccessLayer;
                // The first gateway is set online before its parameter slots are read.
                ag.setOnline();

                for (int iRegions = 0; iRegions < uie.Regions.Count; iRegions++)
                {
                    String nKey = "Region." + iRegions + ".Name";
                    if (dicItms.ContainsKey(nKey))
                    {
                        String v = dicItms[nKey];
                        // Only "#n" references are resolved here, because plain names already came
                        // in with the full configuration.
                        if (v.StartsWith("#"))
                        {
                            v = v.Substring(1);
                            Int32 indx = 0;
                            if (Int32.TryParse(v, out indx))
                            {
                                Byte[] tbu = adImp.lorbetor3Imp.FileStorage.getParameterData(indx);
                                // Stored parameter text can carry padding, so NUL, space, tab, CR
                                // and LF are trimmed.
                                uie.Regions[iRegions].Name = System.Text.Encoding.UTF8.GetString(tbu).Trim(TRIMS);
                            }
                        }
                    }
                    nKey = "Region." + iRegions + ".Scene.Size";
                    if (dicItms.ContainsKey(nKey))
                    {
                        String v = dicItms[nKey];
                        int sceSize = 0;
                        if (!int.TryParse(v, out sceSize))
                        {
                            // An unparsable scene count skips only this region's scene names,
                            // since it is the last part of the loop body.
                            continue;
                        }
                        // Scene names are only updated for scenes the loaded region already has.
                        for (int iSce = 0; (iSce < sceSize) && (iSce < uie.Regions[iRegions].SceneName.Count); iSce++)
                        {
                            String scKey = "Region." + iRegions + ".Scene." + iSce + ".Name";
                            if (dicItms.ContainsKey(scKey))
                            {
                                String vss = dicItms[scKey];
                                if (vss.StartsWith("#"))
                                {
                                    vss = vss.Substring(1);
                                    Int32 indx = 0;
                                    if (Int32.TryParse(vss, out indx))
                                    {
                                        Byte[] tbu = adImp.lorbetor3Imp.FileStorage.getParameterData(indx);
                                        uie.Regions[iRegions].SceneName[iSce] = System.Text.Encoding.UTF8.GetString(tbu).Trim(TRIMS);
                                    }
                                }
                            }
                        }
                    }
                }
                //lamp instance.
                for (int iChannels = 0; iChannels < ag.Channels.Length; iChannels++)
                {
                    // Every cached gear on every channel of the first gateway is checked for a
                    // matching name key.
                    for (int iGears = 0; iGears < ag.Channels[iChannels].Cache.Gears.Length; iGears++)
                    {
                        // Gear names are looked up by channel and gear index, which must equal the
                        // short address used when the package was written.
                        String nKey = "DALIGear.0" + "." + iChannels + "." + iGears + ".Name";
                        if (dicItms.ContainsKey(nKey))
                        {
                            String v = dicItms[nKey];
                            if (v.StartsWith("#"))
                            {
                                v = v.Substring(1);
                                Int32 indx = 0;
                                if (Int32.TryParse(v, out indx))
                                {
                                    Byte[] tbu = adImp.lorbetor3Imp.FileStorage.getParameterData(indx);
                                    ag.Channels[iChannels].Cache.Gears[iGears].DisplayName = System.Text.Encoding.UTF8.GetString(tbu).Trim(TRIMS);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                isOK = false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
            // The notifiers are started again for every gateway, whether loading succeeded or not.
            foreach (MivanorGateway ag in cnfF.Gateways)
            {
                ag.startDaemonNotifier();
            }
            return isOK;
        }
    }
}
