/*
 * Turns the gateway's UI configuration of regions, member gear and user input controls into a
 * script for the gateway's engine, then writes that script, a UI descriptor and gear settings to
 * the device. The step methods share instance state. step3 assigns DALI groups, dimmer stairs and
 * per-region command-state numbers, and step6 reads them while appending declarations, event
 * dispatch and subroutines to Codes. step7 compiles Codes into codeBlock and the gateway's thread
 * cache, which stepSaveCodeToGateway writes to flash or, in a test run, loads into RAM. step2
 * silences every channel's inputs and stops the engine threads before erasing thread 0's code
 * area, and stepLastRestartEngine ends quiescence and restarts the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.smartengine;
using mivanor.jalrevo.util;
using System.IO;
using mivanor.jalrevo.dali.util;
using System.Threading;

namespace mivanor.jalrevo.dali.config.codegen
{
    /// <summary>
    /// One instance carries the results of each step into the next: group lists, input lists, the
    /// generated script text and the compiled block. A run therefore uses a single instance from
    /// step1 through the save and restart steps.
    /// </summary>
    public class SimpleUIScriptGeneratorV4
    {
        /// <summary>
        /// Every step reads the configuration, channels, cache and engine through this gateway.
        /// step2, step6, step7 and the update and restart steps return failure when it is null,
        /// while the other steps dereference it directly.
        /// </summary>
        public MivanorGateway gateway;
        /// <summary>
        /// Holds regions whose preset DALI group was already taken on one of their channels by an
        /// earlier region; such regions are then searched again for a free group. It is emptied
        /// only by step1, not by step3.
        /// </summary>
        public List<UICnfRegion> ReGrouped = new List<UICnfRegion>();
        /// <summary>
        /// Holds regions for which no group 0 to 15 was free on all of their member channels; their
        /// DALIGroupNo stays -1. The Contains check stops a region from being listed twice when
        /// step3 runs again.
        /// </summary>
        public List<UICnfRegion> ErrorGrouped = new List<UICnfRegion>();
        /// <summary>
        /// Holds regions that got a group through the free-group search in step3; regions that keep
        /// a free preset group are not added here.
        /// </summary>
        public List<UICnfRegion> AssignedGrouped = new List<UICnfRegion>();
        /// <summary>
        /// Every non-null input instance referenced by any control, rebuilt on each step3 call;
        /// finding one already present makes step3 report failure.
        /// </summary>
        private List<DALI103InputInstance> inputs = new List<DALI103InputInstance>();
        /// <summary>
        /// usrCtrls and tgRegns are filled together in step3, so the control at index i in one list
        /// belongs to the region at index i in the other.
        /// </summary>
        private List<UICnfRegionUserInputControl> usrCtrls = new List<UICnfRegionUserInputControl>();
        private List<UICnfRegion> tgRegns = new List<UICnfRegion>();
        List<UICnfRegionUserInputControl> egCtrls = new List<UICnfRegionUserInputControl>();
        /// <summary>
        /// Entries have the form offset.Short.pos.var.regionName for region and addition state
        /// variables, for example 1.Short.1.3.Hall for variable 3, and word.Int.regionName for
        /// temporary words. Duplicates are skipped.
        /// </summary>
        List<string> RAMUsed = new List<string>();
        List<string> NVMUsed = new List<string>();
        /// <summary>
        /// step6 appends the script text here, and step7 compiles Codes.ToString() as a whole.
        /// </summary>
        public StringBuilder Codes = new StringBuilder();
        /// <summary>
        /// Set to null by step1 and assigned by step7 after a compile; the test-run path of
        /// stepSaveCodeToGateway converts it to integers, so step7 has to have run successfully
        /// first.
        /// </summary>
        private ScriptTokenBlock codeBlock;

        /// <summary>
        /// Filled by the smartphone descriptor generator; step8GenerateSimpleUIDescriptorSmartPhone
        /// stores each entry as the flash parameter with the same index.
        /// </summary>
        public List<string> EditableText = new List<string>();
        /// <summary>
        /// Read only by step4: when true, input devices and instances that no control uses also get
        /// their groups and feedback cleared.
        /// </summary>
        public bool ClearUpInputDevice = false;
        /// <summary>
        /// Seconds written into the script's Timer.Create calls. A value of 0 or less leaves out
        /// the timer and the copy of RAM state into NVM state, and the value is also passed to the
        /// per-control code generators.
        /// </summary>
        public int NVRSaveDelayTime = 15;

        public SimpleUIScriptGeneratorV4(MivanorGateway ag)
        {
            gateway = ag;
        }

        // Start from here for entire process.
        public bool startGenerateCodes(ref bool cancel)
        {
            bool ret = true;
            // Each step is combined with &= rather than &&, so every later step still runs after
            // an earlier one fails or is cancelled, and only the combined result reports the
            // failure. For example, if step2 returns false on cancel, step3, step5 and step6 are
            // still called.
            ret &= step1Initialize();
            ret &= step2ClearResource(ref cancel);
            // step6GenerateCodes runs this again, and both results count.
            ret &= step3GenerateRegionAndInputVariables();
            ret &= step5SetupInputInstances(ref cancel);
            ret &= step6GenerateCodes(ref cancel);
            return ret;
        }

        /// <summary>
        /// Initialize all variables.
        /// </summary>
        public bool step1Initialize()
        {
            // Resets the usage lists, the compiled block and the three group-report lists so that
            // results from an earlier run are not mixed into this one.
            RAMUsed.Clear();
            NVMUsed.Clear();
            codeBlock = null;
            ReGrouped.Clear();
            ErrorGrouped.Clear();
            AssignedGrouped.Clear();
            return true;
        }

        /// <summary>
        /// Disable all input events from DALI bus, and clear all resources from gateway engine.
        /// </summary>
        public bool step2ClearResource(ref bool cancel)
        {
            // The order matters. Inputs are silenced first, then the engine is suspended and its
            // threads are stopped, and only then is thread 0's code area erased, so nothing runs from
            // flash while it is being erased.
            if (cancel) return false;
            if (gateway == null) return false;
            // Setup All DALI Input to Quiescent, and wait for interface notified.
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                // Puts every short address on each channel into quiescent mode, so the input
                // devices stop sending events while the engine and its flash are changed.
                gateway.Channels[i].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            }
            // get current status of Smart Engine threads.
            ThreadControlInformation maxThread = null;
            MivanorSmartEngine engine = gateway.SmartEngineV4;
            maxThread = engine.getSmartEngineInformation();
            // A failed thread query returns before the engine is suspended, so in that case the
            // running script is left untouched.
            if (maxThread == null) return false;
            if (cancel) return false;
            // The cached thread information is what step7 falls back to when its own query of the
            // engine returns null.
            gateway.Cache.DeviceInformation.ThreadInfo = maxThread;
            // check all thread needs to stop for update codes.
            engine.suspendSmartEngine();
            engine.stopAllThread();
            if (cancel) return false;
            // step7 and the test-run save reuse this cached storage information and query the
            // engine again only when it is missing or reports a flash size of zero.
            gateway.Cache.DeviceInformation.StorageInfo = engine.getStoragetInformation();
            if (gateway.Cache.DeviceInformation.StorageInfo == null) return false;

            if (cancel) return false;
            // This erases only thread 0's code area, so the other threads' code stays in flash.
            var thread0 = engine.getThreadConfigs(0);
            if (thread0 == null) return false;
            // Only the range from thread 0's start address over its configured code size is
            // erased; step7 later rewrites that range together with the other threads' saved code.
            engine.eraseFlashMemory(thread0.CodeStartAddress, thread0.CodeSize);
            return true;
        }

        /// <summary>
        /// Converts a colour-temperature text into the number used for interpolation. A trailing K
        /// means kelvin, converted as 1000000 / value, so "2700K" gives 370. A trailing M is taken
        /// as already converted, so "250M" gives 250. A bare number above 1000 is treated as
        /// kelvin, so "4000" gives 250, and a bare number of 1000 or less is kept as it is. Text
        /// that does not parse gives 0. Upper-casing first lets a lower-case k or m match too.
        /// </summary>
        static int getCCTinM(string kstr)
        {
            kstr = kstr.ToUpper();
            if (kstr.EndsWith("K"))
            {
                int kv = 0;
                if (!int.TryParse(kstr.Substring(0, kstr.Length - 1), out kv)) return 0;
                // Zero or negative kelvin values return 0 here, which also keeps the division
                // below from dividing by zero.
                if (kv <= 0) return 0;
                return 1000000 / kv;
            }
            if (kstr.EndsWith("M"))
            {
                int kv = 0;
                if (!int.TryParse(kstr.Substring(0, kstr.Length - 1), out kv)) return 0;
                return kv;
            }

            else
            {
                int kv = 0;
                if (!int.TryParse(kstr, out kv)) return 0;
                // The 1000 threshold separates the two meanings of a bare number: "1000" stays
                // 1000, while "1001" becomes 1000000 / 1001 = 999.
                if (kv > 1000) return 1000000 / kv;
                return kv;
            }
        }

        /// <summary>
        /// Generate instance informations and variable information for the script code.
        /// </summary>
        public bool step3GenerateRegionAndInputVariables()
        {
            // Inputs are silenced again here, because step6 calls this method directly as well as
            // through startGenerateCodes.
            for (int ch = 0; ch < gateway.Channels.Length; ch++)
            {
                gateway.Channels[ch].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            }
            // Group keys are channelID * 256 + group number, so the same group number can be
            // reused on different channels. For example, channel 1 group 3 is key 259 and channel
            // 0 group 3 is key 3. The list is local, so allocation starts fresh on each call and
            // follows region order, with earlier regions winning.
            List<int> allocatedGroups = new List<int>();
            List<int> regionGroups = new List<int>();
            for (int i = 0; i < gateway.UIConfig.Regions.Count; i++)
            {
                UICnfRegion reg = gateway.UIConfig.Regions[i];
                // Regions that do not use a DALI group get -1 and take no part in allocation or in
                // any of the report lists.
                if (!reg.UseDALIGroup) { reg.DALIGroupNo = -1; continue; }
                regionGroups.Clear();
                // A preset group in the range 0 to 15 is kept when none of its per-channel keys is
                // already taken; a value outside that range is treated as unset and goes straight
                // to the search below.
                if (reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16)
                {
                    // check group number first.
                    for (int devInx = 0; devInx < reg.MemberUIs.Count; devInx++)
                    {
                        // set DALIGroup when DALI Group is in regions.
                        int regGr = ((int)reg.MemberUIs[devInx].MemberGear.ChannelID) * 256 + reg.DALIGroupNo;
                        // Only one key is added per distinct channel, so a region with ten members
                        // on two channels produces two keys.
                        if (!regionGroups.Contains(regGr)) regionGroups.Add(regGr);
                    }
                    for (int gridx = 0; gridx < regionGroups.Count; gridx++)
                    {
                        // group is already assigned
                        if (allocatedGroups.Contains(regionGroups[gridx]))
                        {
                            // A single clash on any channel moves the whole region into the search
                            // path below, on all of its channels.
                            ReGrouped.Add(reg);
                            reg.DALIGroupNo = -1;
                            break;
                        }
                    }
                    // A preset group that does not clash reserves its keys, so later regions
                    // cannot take the same group on those channels.
                    if (reg.DALIGroupNo != -1) allocatedGroups.AddRange(regionGroups);
                }
                else
                    reg.DALIGroupNo = -1;
                if (reg.DALIGroupNo == -1)
                {
                    regionGroups.Clear();
                    // Tries groups 0 to 15 in order and takes the first one that is free on every
                    // member channel. A region without members produces no keys and therefore gets
                    // group 0.
                    for (int gid = 0; gid < 16; gid++)
                    {
                        reg.DALIGroupNo = gid;
                        for (int devInx = 0; devInx < reg.MemberUIs.Count; devInx++)
                        {
                            // set DALIGroup when DALI Group is in regions.
                            int regGr = ((int)reg.MemberUIs[devInx].MemberGear.ChannelID) * 256 + gid;
                            if (!regionGroups.Contains(regGr)) regionGroups.Add(regGr);
                        }
                        for (int gridx = 0; gridx < regionGroups.Count; gridx++)
                        {
                            // group is already assigned
                            if (allocatedGroups.Contains(regionGroups[gridx]))
                            {
                                reg.DALIGroupNo = -1;
                                break;
                            }
                        }
                        if (reg.DALIGroupNo != -1) break;
                        // The keys of a rejected candidate are discarded, so only the winning
                        // group's keys are reserved below. If group 15 also fails, the list is
                        // empty and nothing is reserved.
                        regionGroups.Clear();
                    }
                    for (int gridx = 0; gridx < regionGroups.Count; gridx++)
                    {
                            allocatedGroups.Add(regionGroups[gridx]);
                    }
                    // Display information?
                    if (reg.DALIGroupNo == -1)
                    {
                        // Could not find available groups.
                        // notify user.
                        if (!ErrorGrouped.Contains(reg)) ErrorGrouped.Add(reg);
                    }
                    else
                    {
                        // report assigned group to user.
                        AssignedGrouped.Add(reg);
                    }
                }
            }

            for (int r = 0; r < gateway.UIConfig.Regions.Count; r++)
            {
                UICnfRegion region = gateway.UIConfig.Regions[r];
                for (int jj = 0; jj < region.UserInputControls.Count; jj++)
                {
                    UICnfRegionUserInputControl usrCtrl = region.UserInputControls[jj];
                    // Each control's derived data is initialised before any of its dimmer or
                    // command-state values are rebuilt.
                    usrCtrl.initData();

                    if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // Each dimmer control reserves exactly one extra state variable. The 0
                        // here is a placeholder that step6 replaces with the variable number it
                        // allocates.
                        usrCtrl.ReservedAdditionVars.Clear();
                        usrCtrl.ReservedAdditionVars.Add(0);
                        // Dimmer parameters are read by position: 1 is the USECCT flag, 2 the
                        // lowest step level, 3 and 4 the levels that bound colour-temperature
                        // interpolation, 5 the highest level, 6 and 7 the colour-temperature
                        // texts, and 8 the step count. With fewer than 9 entries the command list
                        // is left unchanged.
                        if (usrCtrl.ControlAdditionParameters.Count >=9)
                        {
                            int mind = 94;
                            int mind2 = 94;
                            int maxd = 254;
                            int step = 10;
                            int cctLow = 2700;
                            int cctHigh = 5700;
                            int maxp = 94;
                            bool useCCT = usrCtrl.ControlAdditionParameters[1] == "USECCT";
                            if (int.TryParse(usrCtrl.ControlAdditionParameters[2], out mind))
                            {
                                if(useCCT)
                                {
                                    if ((!int.TryParse(usrCtrl.ControlAdditionParameters[3], out mind2)) ||
                                        (!int.TryParse(usrCtrl.ControlAdditionParameters[4], out maxp)))
                                        continue;

                                    cctLow = getCCTinM(usrCtrl.ControlAdditionParameters[6]);
                                    cctHigh = getCCTinM(usrCtrl.ControlAdditionParameters[7]);
                                }
                                if (int.TryParse(usrCtrl.ControlAdditionParameters[5], out maxd) && int.TryParse(usrCtrl.ControlAdditionParameters[8], out step))
                                {
                                    // A step count of 0 or less falls back to 10, which also keeps
                                    // the division in the stair below from being by zero.
                                    if (step <= 0) step = 10;
                                    usrCtrl.ControlCommand.Clear();
                                    usrCtrl.ControlCommand.Add("D0");
                                    usrCtrl.ControlCommand.Add("D"+mind.ToString());
                                    // Builds step+2 commands: off, the lowest level, the
                                    // intermediate levels and the highest level. For example, with
                                    // lowest 94, highest 254 and 4 steps, the loop adds
                                    // 94+160*1/4=134, 174 and 214, so the list is D0, D94, D134,
                                    // D174, D214, D254. Integer division rounds each level down.
                                    for(int ss = 1; ss < step; ss++)
                                    {
                                        int vs = mind + (maxd - mind) * ss / step;
                                        usrCtrl.ControlCommand.Add("D" +vs.ToString());
                                    }
                                    usrCtrl.ControlCommand.Add("D" + maxd.ToString());
                                    // generate color output control if color temp was used.
                                    usrCtrl.OutputColor.Clear();
                                    if (useCCT) // use CCT
                                    {
                                        // One colour state is produced for each command, in the
                                        // same order, so OutputColor[k] pairs with
                                        // ControlCommand[k]. The number after the D is the level
                                        // compared with the bounds; D0 parses as 0 and therefore
                                        // falls at or below the start level.
                                        for (int ss = 0; ss < usrCtrl.ControlCommand.Count; ss++)
                                        {
                                            int bri = 0;
                                            if (!int.TryParse(usrCtrl.ControlCommand[ss].Substring(1), out bri))
                                                usrCtrl.OutputColor.Add(new DALI209ColorOutputState());
                                            else
                                            {
                                                DALI209ColorOutputState clp = new DALI209ColorOutputState();
                                                clp.OutputColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
                                                // At or below the CCT start level the light is
                                                // cctLow, at or above the end level it is cctHigh, and
                                                // between the two it is linear. For example, with
                                                // start 94, end 254, 2700 and 5700, level 174 gives
                                                // 4200. The middle branch is only reached when start
                                                // < end, so its divisor is never zero.
                                                if (bri <= mind2) clp.ColorTemperature = cctLow;
                                                else if (bri >= maxp) clp.ColorTemperature = cctHigh;
                                                else
                                                {
                                                    if (cctHigh > cctLow) clp.ColorTemperature = ((cctHigh - cctLow) * (bri - mind2) / (maxp - mind2))+cctLow;
                                                    else clp.ColorTemperature = ((cctLow - cctHigh) * (maxp - bri) / (maxp - mind2)) + cctHigh;
                                                }
                                                usrCtrl.OutputColor.Add(clp);
                                            }
                                        }
                                    }
                                } // input dimming stair definition
                            } //input dimming stair definition
                        } // check dimmer definitions
                    } // only for dimmer control
                } // generate output color constants in input controllers.
            } // output color initialization done!

            // The instance and control lists are rebuilt from scratch, so repeated calls do not
            // accumulate entries.
            inputs.Clear();
            usrCtrls.Clear();
            tgRegns.Clear();
            bool ret = true;
            for (int r = 0; r < gateway.UIConfig.Regions.Count; r++)
            {
                UICnfRegion region = gateway.UIConfig.Regions[r];
                // Each region's command-code table is rebuilt, and ReservedCommandStates always
                // holds 0 up to count-1, in step with the codes.
                region.ReservedCommandCodes.Clear();
                region.ReservedCommandStates.Clear();
                for (int jj = 0; jj < region.UserInputControls.Count; jj++)
                {
                    UICnfRegionUserInputControl usrCtrl = region.UserInputControls[jj];
                    // Command codes are shared within a region. For example, if control A has
                    // codes a and b and control B has b and c, the region table becomes a, b, c,
                    // A's state numbers become 0 and 1, and B's become 1 and 2. step6 emits one
                    // feedback branch per table entry.
                    int cstCount = usrCtrl.getCommandStateCount();
                    usrCtrl.ControlCommandStateNumber.Clear();
                    for (int cst = 0; cst < cstCount; cst++)
                    {
                        string ckey = usrCtrl.getCommandCode(cst);
                        int inx = region.ReservedCommandCodes.IndexOf(ckey);
                        if (inx < 0)
                        {
                            inx = region.ReservedCommandCodes.Count;
                            region.ReservedCommandCodes.Add(ckey);
                            region.ReservedCommandStates.Add(region.ReservedCommandStates.Count);
                        }
                        usrCtrl.ControlCommandStateNumber.Add(inx);
                    }

                    for (int inx = 0; inx < usrCtrl.InputInstance.Count; inx++)
                    {
                        if (usrCtrl.InputInstance[inx] == null) continue;
                        // check duplicate input instance
                        if (inputs.Contains(usrCtrl.InputInstance[inx])) ret = false;
                        else inputs.Add(usrCtrl.InputInstance[inx]);
                    }
                    usrCtrls.Add(usrCtrl);
                    tgRegns.Add(region);
                }
            }

            return ret;
        }


        /// <summary>
        /// Clear up all inputs and reset input instance to stop reporting.
        /// </summary>
        public bool step4ClearnupInputInstances(ref bool cancel)
        {
            // Removes every input device used by the controls from all of its groups and records
            // which instances the controls use; with ClearUpInputDevice set, it also resets unused
            // devices and instances found in the channel caches. The first list is cleared per
            // region, while the instance list grows across all regions.
            List<DALI103Inputs> resetedInput = new List<DALI103Inputs>();
            List<DALI103InputInstance> resetedInstances = new List<DALI103InputInstance>();
            for (int i = 0; i < gateway.UIConfig.Regions.Count; i++)
            {
                UICnfRegion region = gateway.UIConfig.Regions[i];
                resetedInput.Clear();
                for (int ii = 0; ii < region.UserInputControls.Count; ii++)
                {
                    UICnfRegionUserInputControl usrCtrl = region.UserInputControls[ii];
                    // Links each control back to its region before its instances are processed.
                    usrCtrl.ControlRegion = region;
                    uint chid = 0;
                    DALIAddress addr;
                    for (int j = 0; j < usrCtrl.InputInstance.Count; j++)
                    {
                        if (usrCtrl.InputInstance[j] == null) continue;
                        chid = usrCtrl.InputInstance[j].OwnerDevice.ChannelID;
                        addr = usrCtrl.InputInstance[j].OwnerDevice.ShortAddress;
                        int inx = usrCtrl.InputInstance[j].InstanceSequence;
                        // Each owner device gets one removeFromGroups call per region, with a mask
                        // that has all 32 bits set.
                        if (!resetedInput.Contains(usrCtrl.InputInstance[j].OwnerDevice))
                        {
                            resetedInput.Add(usrCtrl.InputInstance[j].OwnerDevice);
                            gateway.Channels[chid].CtrlInput.removeFromGroups(addr, 0xffffffffL);
                        }
                        if (!resetedInstances.Contains(usrCtrl.InputInstance[j]))
                            resetedInstances.Add(usrCtrl.InputInstance[j]);
                    }
                }
            }
            // This pass walks every cached input device on every channel, not only the ones used
            // by the controls.
            if (ClearUpInputDevice)
            {
                for (int chx = 0; chx < gateway.Channels.Length; chx++)
                {
                    DALIChannelControl ch = gateway.Channels[chx];
                    for (int ix = 0; ix < ch.Cache.Inputs.Length; ix++)
                    {
                        DALI103Inputs inp = ch.Cache.Inputs[ix];
                        // Devices that did not reply are skipped entirely, so no commands are sent
                        // to them.
                        if (inp.Status.NoReply) continue;
                        if (!resetedInput.Contains(inp))
                        {
                            inp.copyGroups(0L);
                            gateway.Channels[inp.ChannelID].CtrlInput.removeFromGroups(inp.ShortAddress, 0xffffffffL);
                        }
                        for (int iy = 0; iy < inp.Instances.Count; iy++)
                        {
                            // An instance not used by any control gets 255 for its primary group
                            // and both other groups, in the cache and on the bus. Feedback is
                            // switched off only when the instance reports the feedback feature.
                            if (!resetedInstances.Contains(inp.Instances[iy]))
                            {
                                inp.Instances[iy].PrimaryGroup = 255;
                                inp.Instances[iy].Group1 = 255;
                                inp.Instances[iy].Group2 = 255;
                                inp.Instances[iy].Feedback.InactiveBrightness = 0;
                                gateway.Channels[inp.ChannelID].CtrlInstance.setInstancePrimaryGroup(inp.ShortAddress, iy, 255);
                                gateway.Channels[inp.ChannelID].CtrlInstance.setInstanceGroup1(inp.ShortAddress, iy, 255);
                                gateway.Channels[inp.ChannelID].CtrlInstance.setInstanceGroup2(inp.ShortAddress, iy, 255);
                                if (inp.Instances[iy].hasFeature(DALI103Features.FEEDBACK_TYPE))
                                {
                                    gateway.Channels[inp.ChannelID].CtrlFeature.setFeabackActivateness(inp.ShortAddress, iy, false);
                                    gateway.Channels[inp.ChannelID].CtrlFeature.setFeedbackInactiveBrightness(inp.ShortAddress, iy, 0);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the two event codes of a paddle instance, with low bits 1 and 0. When the
        /// control has no instance list or is not a paddle, it returns two uint.MaxValue entries.
        /// </summary>
        private uint[] getPaddleEventCodes(UICnfRegionUserInputControl usrCtrl, int inx)
        {
            if ((usrCtrl.InputInstance == null) || (usrCtrl.InputBehaviour != UICnfUserInputControls.InputBehaviours.Paddles))
            {
                return new uint[] { 0xffffffff, 0xffffffff };
            }
            else
            {
                DALIAddress addr = usrCtrl.InputInstance[inx].OwnerDevice.ShortAddress;
                int sq = usrCtrl.InputInstance[inx].InstanceSequence;
                // Packs the 6-bit short address at bit 17, the 5-bit instance sequence at bit 10
                // and the constant 0x08 at bit 12, with the low bits left free for the event kind.
                // For address 5 and sequence 2 this gives 0xA0000 | 0x800 | 0x8000 = 0xA8800.
                uint ret = (uint)(((addr.Address & 0x3F) << 17) | ((sq & 0x1F) << 10) | (0x08 << 12));
                return new uint[] { ret | 1u, ret | 0u };
            }
        }

        /// <summary>
        /// Returns the 32-bit event value that the script compares with LV#15 for one instance of a
        /// control, or uint.MaxValue when the index is out of range or the instance is null.
        /// </summary>
        private uint getInputEventCode(UICnfRegionUserInputControl usrCtrl, int inx)
        {
            if (usrCtrl.InputInstance.Count <= inx) return uint.MaxValue;
            if (usrCtrl.InputInstance[inx] == null) return uint.MaxValue;
            DALIAddress addr = usrCtrl.InputInstance[inx].OwnerDevice.ShortAddress;
            int sq = usrCtrl.InputInstance[inx].InstanceSequence;
            // Uses the same packing as the paddle codes, so address 5 and sequence 2 again give
            // 0xA8800.
            uint ret = (uint)(((addr.Address & 0x3F) << 17) | ((sq & 0x1F) << 10) | (0x08 << 12));
            // The low bits select the event kind: PressDown 1, PressRelease 0, ShortClick 2,
            // DoubleClick 5, LongPress 11 and LongStart 9. Any other behaviour uses 0, so with the
            // example above PressDown yields 0xA8801.
            if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressDown) return ret | 1u;
            else if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressRelease) return ret | 0u;
            else if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.ShortClick) return ret | 2u;
            else if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick) return ret | 5u;
            else if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress) return ret | 11u;
            else if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongStart) return ret | 9u;
            else return ret | 0u;

        }

        /// <summary>
        /// Update all input instance control parameters.
        /// </summary>
        public bool step5SetupInputInstances(ref bool cancel)
        {
            // Configures the input instances in two passes. The first sets application-controller
            // or per-instance parameters for every control. The second uploads
            // application-controller data, switches each device's controller mode once, and then
            // disables the instances on those devices that no control uses.
            bool ret = true;

            // disable unprocessed events.
            List<DALI103Inputs> disabledListeners = new List<DALI103Inputs>();
            List<DALI103InputInstance> disabledInstances = new List<DALI103InputInstance>();
            List<DALI103Inputs> appListeners = new List<DALI103Inputs>();
            List<DALI103InputInstance> appInstances = new List<DALI103InputInstance>();

            for (int i = 0; i < gateway.UIConfig.Regions.Count; i++)
            {
                UICnfRegion region = gateway.UIConfig.Regions[i];
                disabledListeners.Clear();
                for (int ii = 0; ii < region.UserInputControls.Count; ii++)
                {
                    // A failure while configuring an application controller aborts the whole step
                    // at once, whereas the non-application branch ignores its result and
                    // continues.
                    if (region.UserInputControls[ii].UseApplicationController)
                    {
                        if (!InputDeviceEventConfiguratorV4.configAppCtrl(region.UserInputControls[ii], ref cancel)) return false;
                    }
                    else
                    {
                        InputDeviceEventConfiguratorV4.modifyInputInstanceParameters(region.UserInputControls[ii], disabledListeners, ref cancel);
                    }
                }
            }
            // The list is reused from here on to gather every device that runs without an
            // application controller, across all regions.
            disabledListeners.Clear();
            // Setup least input instance to register client.
            for (int i = 0; i < gateway.UIConfig.Regions.Count; i++)
            {
                if (cancel) break;
                UICnfRegion region = gateway.UIConfig.Regions[i];
                for (int ii = 0; ii < region.UserInputControls.Count; ii++)
                {
                    if (cancel) break;
                    UICnfRegionUserInputControl usrCtrl = region.UserInputControls[ii];
                    if (usrCtrl.UseApplicationController)
                    {
                        if (!InputDeviceEventConfiguratorV4.uploadAppCtrl(usrCtrl, ref cancel)) return false;
                    }
                    for (int j = 0; j < usrCtrl.InputInstance.Count; j++)
                    {
                        DALI103InputInstance inp = usrCtrl.InputInstance[j];
                        if (inp == null) continue;
                        DALI103Inputs inpDev = inp.OwnerDevice;
                        if (usrCtrl.UseApplicationController)
                        {
                            // Devices are switched to application-controller mode once, on the
                            // first instance that needs it; later instances of the same device
                            // only add themselves to the list.
                            if (!appInstances.Contains(inp)) appInstances.Add(inp);
                            if (!appListeners.Contains(inpDev))
                            {
                                appListeners.Add(inpDev);
                                inpDev.OwnerChannel.CtrlInput.enableAppController(inpDev.ShortAddress);
                            }
                        }
                        else
                        {
                            // Devices used without an application controller are switched out of
                            // that mode once and are remembered for the cleanup of unused
                            // instances below.
                            if (!disabledInstances.Contains(inp))
                                disabledInstances.Add(inp);
                            if (!disabledListeners.Contains(inpDev))
                            {
                                disabledListeners.Add(inpDev);
                                inpDev.OwnerChannel.CtrlInput.disableAppController(inpDev.ShortAddress);
                            }
                        }
                    }
                }
            }
            // A device needed both with and without an application controller makes the step fail,
            // because it cannot be put in both modes.
            for (int ix = 0; ix < disabledListeners.Count; ix++)
            {
                if (appListeners.Contains(disabledListeners[ix])) return false;
            }

            // remove members that was not included in the script.
            for (int ix = 0; ix < disabledListeners.Count; ix++)
            {
                DALI103Inputs dev = disabledListeners[ix];
                DALIChannelControl ch = dev.OwnerChannel;
                DALIAddress addr = dev.ShortAddress;
                if (cancel) break;
                for (int iy = 0; iy < dev.Instances.Count; iy++)
                {
                    DALI103InputInstance ins = dev.Instances[iy];
                    if (!disabledInstances.Contains(ins))
                    {
                        if (!InputDeviceEventConfiguratorV4.disableInstanceParameter(ins, ref cancel)) return false;
                        if (!ret) return false;
                    }
                }
            }
            // Disable all instances of application controllers that are not used by the script.
            for (int ix = 0; ix < appListeners.Count; ix++)
            {
                // On application-controller devices, unused instances are disabled in the cache
                // and on the bus, and their inactive feedback brightness is set to 0 in the cache.
                DALI103Inputs dev = appListeners[ix];
                if (cancel) break;
                for (int iy = 0; iy < dev.Instances.Count; iy++)
                {
                    DALI103InputInstance ins = dev.Instances[iy];
                    if (!appInstances.Contains(ins))
                    {
                        ins.setEnabled(false);
                        ins.Feedback.InactiveBrightness = 0;
                        if (cancel) break;
                        ret &= dev.OwnerChannel.CtrlInstance.setInstanceEnableness(dev.ShortAddress, ins.InstanceSequence, false);
                        if (!InputDeviceEventConfiguratorV4.configAppCtrlDisableInstance(ins, ref cancel)) return false;
                        if (!ret) return false;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Generate Smart Engine codes from compile.
        /// </summary>
        public bool step6GenerateCodes(ref bool cancel)
        {
            // Writes the whole script into Codes in a fixed order: declarations, start-up restore,
            // the event loop, the event dispatch chain, the subroutines for two-state and dimmer
            // controls, and the feedback sub-function. Variable numbers are assigned as they are
            // declared and stored back on the regions and controls for the code generators to use.
            if (cancel) return false;
            if (gateway == null) return false;
            // Runs step3 again so that groups, command states and dimmer placeholders match the
            // current configuration, and refuses to generate code when it reports duplicate
            // instances.
            if (!step3GenerateRegionAndInputVariables()) return false;
            int regions = gateway.UIConfig.Regions.Count;
            Codes.AppendLine("#@DECLARATION");
            int reserved_variable_count = 0;
            // Region state variables take numbers 0 to regions-1, and each is declared twice, as a
            // RAM copy and an NVM copy at the same place. Two SHORT values share a word, so
            // variable 3 lands at word 1, position 1.
            for (int r = 0; r < regions; r++)
            {
                gateway.UIConfig.Regions[r].ReservedRegionStateVar = reserved_variable_count;
                int offset = reserved_variable_count / 2;
                int pos = reserved_variable_count % 2;
                Codes.AppendLine("SHORT #RGVAR_" + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString() + " @RAM[" + offset.ToString() + "," + pos.ToString() + "]");
                Codes.AppendLine("SHORT #RGNVR_" + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString() + " @NVM[" + offset.ToString() + "," + pos.ToString() + "]");
                string u1 = offset.ToString() + ".Short." + pos.ToString() + "." + reserved_variable_count.ToString() + "." + gateway.UIConfig.Regions[r].Name;
                if (!RAMUsed.Contains(u1)) RAMUsed.Add(u1);
                if (!NVMUsed.Contains(u1)) NVMUsed.Add(u1);
                reserved_variable_count++;
            }
            for (int r = 0; r < regions; r++)
            {
                gateway.UIConfig.Regions[r].ReservedAdditionStateVar.Clear();
                for (int c = 0; c < gateway.UIConfig.Regions[r].UserInputControls.Count; c++)
                {
                    UICnfRegionUserInputControl ctrl = gateway.UIConfig.Regions[r].UserInputControls[c];
                    // Addition variables are numbered after all region variables, region by
                    // region. For example, with 3 regions and one dimmer in region 0, that
                    // dimmer's placeholder becomes variable 3, and the region also records 3 in
                    // ReservedAdditionStateVar.
                    for (int v = 0; v < ctrl.ReservedAdditionVars.Count; v++)
                    {
                        ctrl.ReservedAdditionVars[v] = reserved_variable_count;
                        gateway.UIConfig.Regions[r].ReservedAdditionStateVar.Add(reserved_variable_count);
                        reserved_variable_count++;
                    }
                }
                for (int v = 0; v < gateway.UIConfig.Regions[r].ReservedAdditionStateVar.Count; v++)
                {
                    int z = gateway.UIConfig.Regions[r].ReservedAdditionStateVar[v];
                    int offset = z / 2;
                    int pos = z % 2;
                    Codes.AppendLine("SHORT #RGVAR_"
                        + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[v].ToString()
                          + " @RAM[" + offset.ToString() + "," + pos.ToString() + "]");
                    Codes.AppendLine("SHORT #RGNVR_"
                        + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[v].ToString()
                          + " @NVM[" + offset.ToString() + "," + pos.ToString() + "]");
                    string u1 = offset.ToString() + ".Short." + pos.ToString()
                        + "." + z.ToString() + "." + gateway.UIConfig.Regions[r].Name;
                    if (!RAMUsed.Contains(u1)) RAMUsed.Add(u1);
                    if (!NVMUsed.Contains(u1)) NVMUsed.Add(u1);
                }
            }

            // Temporary variables use whole RAM words that start after the last half-filled word.
            // With 5 variables so far, temp_word = (5+1)/2 = 3. They have no NVM copy, and each
            // one still takes the next variable number.
            int temp_word = (reserved_variable_count + 1) / 2;
            for (int r = 0; r < regions; r++)
            {
                for (int v = 0; v < gateway.UIConfig.Regions[r].ReservedAdditionTempVar.Count; v++)
                {
                    gateway.UIConfig.Regions[r].ReservedAdditionTempVar[v] = reserved_variable_count;
                    Codes.AppendLine("SHORT #RGVAR_"
                        + gateway.UIConfig.Regions[r].ReservedAdditionTempVar[v].ToString()
                    + " @RAM[" + temp_word.ToString() + "]");
                    string u1 = temp_word.ToString() + ".Int." + gateway.UIConfig.Regions[r].Name;
                    if (!RAMUsed.Contains(u1)) RAMUsed.Add(u1);
                    reserved_variable_count++;
                    temp_word++;
                }
            }

            Codes.AppendLine("#@END");
            Codes.AppendLine("");

            // In the generated start-up code, addition variables are loaded from their NVM copies
            // before the Wait (2S) line, and region states afterwards.
            for (int r = 0; r < regions; r++)
            {
                for (int c = 0; c < gateway.UIConfig.Regions[r].ReservedAdditionStateVar.Count; c++)
                {
                    Codes.AppendLine("#RGVAR_"
                        + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[c].ToString()
                        + " = #RGNVR_" + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[c].ToString());
                }
            }
            Codes.AppendLine("Wait (2S)");
            for (int r = 0; r < regions; r++)
            {
                Codes.AppendLine("#RGVAR_"
                    + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString()
                    + " = #RGNVR_" + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString());
                UICnfRegion reg = gateway.UIConfig.Regions[r];
                // For each command state of the region, one branch is emitted that compares the
                // region's state variable with the state number and emits that state's feedback
                // code, so the restored state is applied to the hardware.
                for (int z = 0, rz = reg.ReservedCommandCodes.Count; z < rz; z++)
                {
                    // set state to actual hardware.
                    Codes.AppendLine("if (#RGVAR_"
                    + reg.ReservedRegionStateVar.ToString()
                    + " == " + z.ToString() + ") { ");
                    InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(reg, z, Codes);
                    Codes.AppendLine("} ");
                }
            }

            // controlling and feedback codes start from here.

            Codes.AppendLine("TRACE.CLEARALL()");
            // The loop label is the target of every GOTO @TraceEndlessCheck below. After
            // TRACE.ISMORE, a non-zero LV#12 jumps to the event check.
            Codes.AppendLine("@TraceEndlessCheck:");
            Codes.AppendLine("TRACE.ISMORE()");
            Codes.AppendLine("IF (LV#12 != 0) GOTO @CheckDALIEvents");

            // With a delay set, the loop reads timer 0 and keeps looping while LV#12 is non-zero;
            // otherwise it copies every region and addition variable from RAM to its NVM copy and
            // creates the timer again.
            if (NVRSaveDelayTime > 0)
            {
                Codes.AppendLine("Timer.GetCounter (0) ");
                Codes.AppendLine("If (LV#12 != 0) ");
                Codes.AppendLine("GOTO @TraceEndlessCheck");
                for (int r = 0; r < regions; r++)
                {
                    Codes.AppendLine("#RGNVR_"
                        + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString()
                       + " = #RGVAR_" + gateway.UIConfig.Regions[r].ReservedRegionStateVar.ToString());
                    for (int c = 0; c < gateway.UIConfig.Regions[r].ReservedAdditionStateVar.Count; c++)
                    {
                        Codes.AppendLine("#RGNVR_"
                            + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[c].ToString()
                         + " = #RGVAR_" + gateway.UIConfig.Regions[r].ReservedAdditionStateVar[c].ToString());
                    }
                }
                Codes.AppendLine("Timer.Create ( 0 , "+NVRSaveDelayTime.ToString()+"s) ");
            }
                // This GOTO is emitted whether or not the save block is present, so the loop
                // closes either way.
                Codes.AppendLine("GOTO @TraceEndlessCheck");
            // Test if DALI Input controls are being performed.
            Codes.AppendLine("@CheckDALIEvents:");
            // Only entries with LV#14 equal to 0x0018 go on to the 3-byte handler; all others
            // return to the loop. The @TRACE_2B_INCOME label only loops back.
            Codes.AppendLine("TRACE.GETNEXT()");
            // 0x00180040 is Status code of DALI 2.03 Input Device
            Codes.AppendLine("if (LV#14 == 0x0018) GOTO @TRACE_3B_INCOME");
            // 0x00180048 = > 3 byte income evnt
            Codes.AppendLine("GOTO @TraceEndlessCheck");
            Codes.AppendLine("@TRACE_2B_INCOME:");
            Codes.AppendLine("GOTO @TraceEndlessCheck");
            Codes.AppendLine("@TRACE_3B_INCOME:");
            Codes.AppendLine("LV#0 = LV#15 & 0x010000"); // is this an event?
            // Entries with the tested LV#15 bit set are not dispatched and go back to the loop.
            Codes.AppendLine("IF (LV#0 != 0) GOTO @TraceEndlessCheck ");

            // Each dispatched entry creates timer 0 again with the delay, so the NVM copy above
            // happens only after the delay has passed without a new entry.
            if (NVRSaveDelayTime > 0)
            {
                Codes.AppendLine("Timer.Create ( 0 , " + NVRSaveDelayTime.ToString() + "s) ");
            }
            // The dispatch is a single IF / ELSE IF chain across all regions. bActivated turns
            // true after the first IF, and from then on every new IF is prefixed with ELSE, so at
            // most one branch runs per event.
            bool bActivated = false;
            for (int r = 0; r < regions; r++)
            {
                UICnfRegion reg = gateway.UIConfig.Regions[r];
                for (int ii = 0; ii < reg.UserInputControls.Count; ii++)
                {
                    UICnfRegionUserInputControl usrCtrl = reg.UserInputControls[ii];
                    // One-state controls get their commands inline, one branch per instance and
                    // matched on that instance's exact event code. A null instance yields a branch
                    // that compares with 0xFFFFFFFF.
                    if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                    {
                        for (int inx = 0; inx < usrCtrl.InputInstance.Count; inx++)
                        {
                            uint code0 = getInputEventCode(usrCtrl, inx);
                            if (bActivated) Codes.Append("ELSE ");
                            Codes.AppendLine("IF (LV#15 == 0x" + code0.ToString("X2") + ") {");
                            InputDeviceDimmingGeneratorV4.generateOneStateDALICommandsAndFeedback(usrCtrl, inx, Codes, NVRSaveDelayTime);
                            Codes.AppendLine("} ");
                            bActivated = true;
                        }
                    }
                    else if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        // A single paddle instance gets two inline branches, for codes ending in 1
                        // and 0, generated with indexes 0 and 1. Several paddle instances all jump
                        // to one shared subroutine label, for example @FUN_TRACE_2_1_PDL for
                        // region 2, control 1.
                        if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.Paddles)
                        {
                            if (usrCtrl.InputInstance.Count == 1)
                            {
                                uint[] cs = getPaddleEventCodes(usrCtrl, 0);
                                if (bActivated) Codes.Append("ELSE ");
                                Codes.AppendLine("IF (LV#15 == 0x" + cs[0].ToString("X2") + ") {");
                                InputDeviceDimmingGeneratorV4.generateOneStateDALICommandsAndFeedback(usrCtrl, 0, Codes, NVRSaveDelayTime);
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + cs[1].ToString("X2") + ") {");
                                InputDeviceDimmingGeneratorV4.generateOneStateDALICommandsAndFeedback(usrCtrl, 1, Codes, NVRSaveDelayTime);
                                Codes.AppendLine("} ");
                                bActivated = true;
                            }
                            else
                            {
                                for (int inx = 0; inx < usrCtrl.InputInstance.Count; inx++)
                                {
                                    uint[] cs = getPaddleEventCodes(usrCtrl, inx);
                                    if (bActivated) Codes.Append("ELSE ");
                                    Codes.AppendLine("IF ((LV#15 == 0x" + cs[0].ToString("X2") + ") || (LV#15 == 0x" + cs[1].ToString("X2") + ")) {");
                                    Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_PDL ");
                                    Codes.AppendLine("} ");
                                    bActivated = true;
                                }
                            }
                        }
                        else
                        {
                            // Non-paddle two-state controls jump to a shared subroutine labelled
                            // with the region and control index and the suffix _TWO.
                            for (int inx = 0; inx < usrCtrl.InputInstance.Count; inx++)
                            {
                                uint code0 = getInputEventCode(usrCtrl, inx);
                                if (bActivated) Codes.Append("ELSE ");
                                Codes.AppendLine("IF (LV#15 == 0x" + code0.ToString("X2") + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_TWO ");
                                Codes.AppendLine("} ");
                                bActivated = true;
                            }
                        }
                    }
                    else if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // Dimmers without the full set of 9 parameters get no dispatch branch.
                        if (usrCtrl.ControlAdditionParameters.Count<9) continue;
                        if (usrCtrl.ControlAdditionParameters[0] == "ONE")
                        {
                            // start dim, stop dim, or single click.
                            if ((usrCtrl.InputInstance.Count >= 1) &&
                                (usrCtrl.InputInstance[0] != null))
                            {
                                // Masking with 0xFFFC00 clears the low 10 bits, so the configured
                                // input behaviour is replaced by fixed kinds: 2 goes to the _DIMSC
                                // label and 9 and 11 go to _DIMLP. For 0xA8801 the masked code is
                                // 0xA8800 and the branches test 0xA8802, 0xA8809 and 0xA880B.
                                uint code0 = getInputEventCode(usrCtrl, 0) & 0xFFFC00;
                                if (bActivated) Codes.Append("ELSE ");
                                Codes.AppendLine("IF (LV#15 == 0x" + ((code0 | 2u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSC ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((code0 | 9u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMLP ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((code0 | 11u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMLP ");
                                Codes.AppendLine("} ");
                                bActivated = true;
                            }
                        }
                        else if (usrCtrl.ControlAdditionParameters[0] == "THREE" && usrCtrl.InputInstance.Count >= 3
                            && usrCtrl.InputInstance[0] != null
                            && usrCtrl.InputInstance[1] != null
                            && usrCtrl.InputInstance[2] != null)
                        {
                            {
                                // up and down device:
                                if (bActivated) Codes.Append("ELSE ");
                                // For a three-instance dimmer, instance 0 gets the same three
                                // branches as a one-instance dimmer. Instances 1 and 2 map kinds 1
                                // and 11 to the _DIMSLPUP and _DIMSLPDW labels and kind 0 to the
                                // labels ending in 2.
                                uint code0 = getInputEventCode(usrCtrl, 0);
                                uint cod1 = code0 & 0xFFFC00;
                                Codes.AppendLine("IF (LV#15 == 0x" + ((cod1 | 2u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSC ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 9u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMLP ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 11u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMLP ");
                                Codes.AppendLine("} ");
                                uint code1 = getInputEventCode(usrCtrl, 1);
                                cod1 = code1 & 0xFFFC00;
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 1u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPUP ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 11u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPUP ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 0u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPUP2 ");
                                Codes.AppendLine("} ");
                                uint code2 = getInputEventCode(usrCtrl, 2);
                                cod1 = code2 & 0xFFFC00;
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 1u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPDW ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 11u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPDW ");
                                Codes.AppendLine("} ");
                                Codes.AppendLine("ELSE IF (LV#15 == 0x" + ((cod1 | 0u).ToString("X2")) + ") {");
                                Codes.AppendLine("GOTO @FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_DIMSLPDW2 ");
                                Codes.AppendLine("} ");
                                bActivated = true;
                            }
                        }
                    }
                }
            }
            // When no event matched, the chain falls through to this GOTO and returns to the loop.
            Codes.AppendLine("GOTO @TraceEndlessCheck");
            // generate TWO state control subroutines.
            for (int r = 0; r < regions; r++)
            {
                UICnfRegion reg = gateway.UIConfig.Regions[r];
                for (int ii = 0; ii < reg.UserInputControls.Count; ii++)
                {
                    UICnfRegionUserInputControl usrCtrl = reg.UserInputControls[ii];
                    if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        if (usrCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.Paddles)
                        {
                            if (usrCtrl.InputInstance.Count > 1)
                            {
                                Codes.AppendLine("@FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_PDL: ");
                                InputDeviceDimmingGeneratorV4.generateTwoStateDALICommandsAndFeedback(usrCtrl, Codes, NVRSaveDelayTime);
                                Codes.AppendLine("GOTO @TraceEndlessCheck");
                            }
                        }
                        else
                        {
                            Codes.AppendLine("@FUN_TRACE_" + r.ToString() + "_" + ii.ToString() + "_TWO: ");
                            InputDeviceDimmingGeneratorV4.generateTwoStateDALICommandsAndFeedback(usrCtrl, Codes, NVRSaveDelayTime);
                            Codes.AppendLine("GOTO @TraceEndlessCheck");
                        }
                    }
                    else if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // Dimmer subroutines are produced by the dimming generator, which receives
                        // r and ii, the same pair the dispatcher builds its labels from.
                        InputDeviceDimmingGeneratorV4.generateDimmingStateDALICommandsAndFeedback(usrCtrl, Codes, r, ii, NVRSaveDelayTime);
                        // no GOTO required. dimming function will loop till up and down keys are loose.
                        continue;
                    }
                }
            }
            // end of controlling codes.

            Codes.AppendLine("TERMINATE()");

            // generate feedback update function:
            InputDeviceFeedbackGeneratorV4.generateFeedbackSubFunction(gateway.UIConfig, Codes);
            // The feedback sub-function follows the first TERMINATE, so it is reached only by
            // jumping to it, never by falling through the control code.
            Codes.AppendLine("TERMINATE()");
            return true;
        }

        /// <summary>
        /// Compile Smart Engine Codes and update codes to gateway memory.
        /// </summary>
        /// <returns>When successed return -1. Otherwise return error line number.</returns>
        public int step7CompileCodes(bool updateEngine, ref bool cancel)
        {
            // Returns -1 on success, -2 on cancel or missing gateway or engine data, and otherwise
            // the first line the compiler reports as an error.
            if (cancel) return -2;
            if (gateway == null) return -2;
            SerialSmartEngineCompiler seCompiler = new SerialSmartEngineCompiler();
            codeBlock = seCompiler.compileCodes(Codes.ToString());
            if (seCompiler.CompileErrorLines.Count > 0) return seCompiler.CompileErrorLines[0];
            ThreadControlInformation maxThread = null;
            MivanorSmartEngine engine = gateway.SmartEngineV4;
            // The cached storage information is re-queried only when it is missing or reports a
            // flash size of zero, and the step gives up if it is still unusable.
            if (gateway.Cache.DeviceInformation.StorageInfo == null ||
                gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize == 0)
                gateway.Cache.DeviceInformation.StorageInfo = engine.getStoragetInformation();
            if (gateway.Cache.DeviceInformation.StorageInfo == null ||
                gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize == 0) return -2;
            if (cancel) return -2;
            // A fresh thread query replaces the cache when it succeeds; otherwise the value cached
            // by step2 is used.
            maxThread = engine.getSmartEngineInformation();
            if (maxThread != null)
                gateway.Cache.DeviceInformation.ThreadInfo = maxThread;
            else
                maxThread = gateway.Cache.DeviceInformation.ThreadInfo;
            if (maxThread == null) return -2;
            // backup other thread codes.
            if (cancel) return -2;
            // The thread cache is rebuilt for every thread. The code of every thread except 0 is
            // read from flash into the flash cache at its own address, so the full rewrite below
            // puts it back unchanged.
            gateway.Cache.Threads.Clear();
            if (maxThread != null)
            {
                for (int th = 0; th < maxThread.MaxThread; th++)
                {
                    gateway.Cache.Threads.Add(engine.getThreadConfigs(th));
                    if (cancel) return -2;
                    if (th != 0)
                    {
                        engine.readFlashStorage(gateway.Cache.Threads[th].CodeStartAddress, gateway.Cache.Threads[th].CodeSize,
                            gateway.Cache.Flash, gateway.Cache.Threads[th].CodeStartAddress);
                        if (cancel) return -2;
                    }
                }
            }

            // update unsynchronized structures:
            gateway.Cache.Threads[0].CodeSize = codeBlock.Codes.Count;
            // Thread 0's code size is rounded up to whole 128-unit pages. For example, 300 codes
            // give (300+127)/128 = 3 pages, which is 384, and the loop below fills positions 300
            // to 383 with zeros.
            gateway.Cache.Threads[0].CodeSize = (gateway.Cache.Threads[0].CodeSize + 127) / 128;
            gateway.Cache.Threads[0].CodeSize = gateway.Cache.Threads[0].CodeSize * 128;
            gateway.Cache.Threads[0].ExtendRAMCount = seCompiler.getExtendVariableSize();
            gateway.Cache.Threads[0].AutoStart = true;
            gateway.Cache.Threads[0].codes.Clear();
            gateway.Cache.Threads[0].codes.AddRange(codeBlock.Codes);
            while (gateway.Cache.Threads[0].codes.Count < gateway.Cache.Threads[0].CodeSize)
                gateway.Cache.Threads[0].codes.Add(0);
            gateway.Cache.reorderCodes();
            // update flash cache
            int siz = gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize;
            // The flash cache is grown to the full storage size first, so the copies below can
            // index any thread's address range.
            if (gateway.Cache.Flash.Count < siz)
                gateway.Cache.Flash.AddRange(new byte[siz - gateway.Cache.Flash.Count]);
            if (updateEngine)
            {
                for (int i = 0; i < gateway.Cache.Threads.Count; i++)
                {
                    for (int k = 0; k < gateway.Cache.Threads[i].codes.Count; k++)
                    {
                        // Each thread's code is first placed in the flash cache at its start
                        // address, then its range is erased and written back from the cache one
                        // 128-unit page at a time.
                        gateway.Cache.Flash[k + gateway.Cache.Threads[i].CodeStartAddress] = gateway.Cache.Threads[i].codes[k];
                    }
                    engine.eraseFlashMemory(gateway.Cache.Threads[i].CodeStartAddress, gateway.Cache.Threads[i].CodeSize);
                    if (cancel) return -2;
                    for (int k = 0; k < gateway.Cache.Threads[i].CodeSize; k += 128)
                    {
                        engine.writeFlashPage(gateway.Cache.Threads[i].CodeStartAddress + k, gateway.Cache.Flash, gateway.Cache.Threads[i].CodeStartAddress + k, 128);
                        if (cancel) return -2;
                    }
                }
                // Thread configurations are written only after every thread's code is in flash.
                for (int i = 0; i < gateway.Cache.Threads.Count; i++)
                {
                    engine.setThreadConfigs(i, gateway.Cache.Threads[i]);
                    if (cancel) return -2;
                }
            }
            return -1;
        }

        /// <summary>
        /// Save codes to gateway memory.
        /// </summary>
        public bool stepSaveCodeToGateway(ref bool cancel, bool testRun)
        {
            // With testRun set, the compiled code runs from RAM in thread 3 without touching
            // flash; otherwise the cached threads are written to flash as in step7. Both paths
            // depend on step7 having filled codeBlock and the cache.
            uint RAMS = 512;
            uint STACKS = 16;
            if (testRun)
            {
                // Append codes to main thread.
                List<uint> codesList = codeBlock.converCodesToInts();
                // Append codes to last of RAM
                int siz = codesList.Count + 1;
                if (gateway.Cache.DeviceInformation.StorageInfo == null ||
                    gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize == 0)
                    gateway.Cache.DeviceInformation.StorageInfo = gateway.SmartEngineV4.getStoragetInformation();
                if (gateway.Cache.DeviceInformation.StorageInfo == null) return false;
                // The code plus one entry and a 16-entry stack must fit below the RAM variable
                // count. For example, with 1024 variables and 200 codes, siz is 201, RAMS is 823,
                // and the stack starts at 807.
                if (siz + STACKS >= gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount) return false;
                RAMS = (uint)(gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount - siz);
                gateway.SmartEngineV4.changeRAMVariables((int)RAMS, codesList);
                // The code address sets the top bit and adds RAMS*4; for RAMS 823 that gives
                // 0x80000CDC. The length passed is codesList.Count*4.
                uint codeAddr = 0x80000000 | ((RAMS) * 4);
                gateway.SmartEngineV4.startThread(3, (int)codeAddr, siz * 4 - 4, (int)(RAMS - STACKS), (int)STACKS);
            }
            else
            {
                // This path writes the flash cache prepared by step7; it does not recompile or
                // re-query the engine.
                MivanorSmartEngine engine = gateway.SmartEngineV4;
                for (int i = 0; i < gateway.Cache.Threads.Count; i++)
                {
                    for (int k = 0; k < gateway.Cache.Threads[i].codes.Count; k++)
                    {
                        gateway.Cache.Flash[k + gateway.Cache.Threads[i].CodeStartAddress] = gateway.Cache.Threads[i].codes[k];
                    }
                    engine.eraseFlashMemory(gateway.Cache.Threads[i].CodeStartAddress, gateway.Cache.Threads[i].CodeSize);
                    if (cancel) return false;
                    for (int k = 0; k < gateway.Cache.Threads[i].CodeSize; k += 128)
                    {
                        engine.writeFlashPage(gateway.Cache.Threads[i].CodeStartAddress + k, gateway.Cache.Flash, gateway.Cache.Threads[i].CodeStartAddress + k, 128);
                        if (cancel) return false;
                    }
                }
                for (int i = 0; i < gateway.Cache.Threads.Count; i++)
                {
                    engine.setThreadConfigs(i, gateway.Cache.Threads[i]);
                    if (cancel) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Appends name:value, with the value unquoted when it parses as a long and wrapped in
        /// double quotes otherwise, plus a trailing comma unless addCommon is false.
        /// </summary>
        private static void saveToStringBuilder(StringBuilder otBuf, string name, string value, bool addCommon = true)
        {
            otBuf.Append(name + ":");
            long ln = 0;
            if (long.TryParse(value, out ln))
            {
                otBuf.Append(value);
            }
            else
            {
                StringBuilder gbf = new StringBuilder();
                char[] chv = value.ToCharArray();
                for (int ws = 0; ws < chv.Length; ws++)
                {
                    if ((chv[ws] == '\\') && ((ws + 1) < chv.Length))
                    {
                        if (chv[ws + 1] == '\\')
                        {
                            gbf.Append('\\');
                            gbf.Append('\\');
                            ws++;
                            continue;
                        }
                        if (chv[ws + 1] == '"')
                        {
                            gbf.Append('\\');
                            gbf.Append('"');
                            ws++;
                            continue;
                        }
                        if (chv[ws + 1] == '\t')
                        {
                            gbf.Append('\\');
                            gbf.Append('\t');
                            ws++;
                            continue;
                        }

                    }
                    gbf.Append(chv[ws]);
                }
                otBuf.Append("\"");
                otBuf.Append(value);
                otBuf.Append("\"");
            }
            if (addCommon)
                otBuf.Append(",");
        }
        /// <summary>
        /// Appends name:[...] with each string quoted. Backslashes are doubled before quotes and
        /// tabs are escaped, so the backslashes added for those are not doubled again; for example
        /// a"b becomes "a\"b".
        /// </summary>
        private static void saveToStringBuilder(StringBuilder otBuf, string name, string[] value, bool addCommon = true)
        {
            otBuf.Append(name + ":[");
            for (int i = 0; i < value.Length; i++)
            {
                if (i > 0) otBuf.Append(",");
                string v = value[i];
                v = v.Replace("\\", "\\\\");
                v = v.Replace("\"", "\\\"");
                v = v.Replace("\t", "\\t");
                otBuf.Append("\"");
                otBuf.Append(v);
                otBuf.Append("\"");
            }
            otBuf.Append("]");
            if (addCommon)
                otBuf.Append(",");
        }
        /// <summary>
        /// Builds the smartphone UI description and the editable texts with the description
        /// generator, then stores the compressed configuration, the description and one parameter
        /// per editable text in external flash. Only the generator's result is returned.
        /// </summary>
        public bool step8GenerateSimpleUIDescriptorSmartPhone(MivanorConfiguration cnfFile, ref bool cancel, ProcessStatusControl pm)
        {
            EditableText.Clear();
            MemoryStream uiDesc = new MemoryStream();
            bool ret = LORBETOR3UIScriptGeneratorV3.step_GenerateSmartPhoneUIDescription(cnfFile, gateway, EditableText, uiDesc, null, ref cancel, true, true, true);
            LORBETOR4SimpleIPAccessImp agacc = (LORBETOR4SimpleIPAccessImp)gateway.AccessLayer;
            MemoryStream cnfData = cnfFile.compressContent();
            gateway.SmartEngineV4.Flash.initExtFlash(false);
            // GetBuffer can be longer than the stream, so the stream's Length is passed to limit
            // what is written.
            gateway.SmartEngineV4.Flash.writeConfigureFile((int)(cnfData.Length), cnfData.GetBuffer(), pm);
            gateway.SmartEngineV4.Flash.writeSmartPhoneUIFile((int)uiDesc.Length, uiDesc.GetBuffer(), pm);
            gateway.SmartEngineV4.Flash.initParameters(false, null);
            for (int i = 0; i < EditableText.Count; i++)
            {
                gateway.SmartEngineV4.Flash.setParameter(i, EditableText[i]);
            }
            gateway.SmartEngineV4.Flash.saveParameters();
            return ret;
        }

            /// <summary>
            /// Generate User Interface descriptors into flash.
            /// </summary>
            public bool step8GenerateSimpleUIDescriptor(ref bool cancel)
        {
            // Builds a text descriptor of the visible regions and writes it, behind a 4-byte
            // header, from flash address 0. It fails when the packet would reach the lowest thread
            // code address.
            List<string> Members = new List<string>();
            StringBuilder uiDesc = new StringBuilder();
            uiDesc.Append("{T:1,");
            for (int r = 0; r < gateway.UIConfig.Regions.Count; r++)
            {
                UICnfRegion reg = gateway.UIConfig.Regions[r];
                if (!reg.SimpleUI.UserVisilbe) continue;
                // Regions after the first are separated by a comma, detected by the previous
                // region's closing brace; the first region follows the header directly.
                if (uiDesc[uiDesc.Length - 1] == '}') uiDesc.Append(",");
                Members.Clear();
                foreach (UICnfDeviceAccessParameter dev in reg.MemberUIs)
                {
                    DALI102Gear ggr = dev.MemberGear;
                    // Member names join a channel letter (channel 0 is A, 1 is B), the short
                    // address and the display name, so channel 1, address 12 and name Spot give
                    // B12.Spot. Identical names are listed once.
                    string grname = (char)(ggr.ChannelID + 65) + ggr.ShortAddress.Address.ToString() + "." + ggr.DisplayName;
                    if (!Members.Contains(grname))
                        Members.Add(grname);
                }
                uiDesc.Append("R" + r.ToString() + ":{");
                saveToStringBuilder(uiDesc, "N", reg.Name, true);
                // add manufacture and device name:
                saveToStringBuilder(uiDesc, "M", Members.ToArray(), true);
                // add dali group id
                if (reg.UseDALIGroup)
                    saveToStringBuilder(uiDesc, "G", reg.DALIGroupNo.ToString());
                // The G field is present only for regions that use a DALI group, and F always
                // follows with the fading speed.
                saveToStringBuilder(uiDesc, "F", reg.FadingSpeed.ToString());
                string regn = genSimpleUIString(reg.SimpleUI);
                Members.Clear();
                // The C list starts with the region's own UI string under G, followed by
                // index;string for each visible member, where the index is the member's position
                // among all members.
                Members.Add("G;" + regn);
                for (int c = 0; c < reg.MemberUIs.Count; c++)
                {
                    if (!reg.MemberUIs[c].UserVisilbe) continue;
                    string grname = c.ToString() + ";" + genSimpleUIString(reg.MemberUIs[c]);
                    Members.Add(grname);
                }
                saveToStringBuilder(uiDesc, "C", Members.ToArray());
                // for scene ID and scene names
                Members.Clear();
                // Scene entries are id:name pairs; index cx is read from both lists, so SceneName
                // needs at least as many entries as ScenesID.
                for (int cx = 0; cx < reg.ScenesID.Count; cx++)
                {
                    Members.Add(reg.ScenesID[cx].ToString() + ":" + reg.SceneName[cx]);
                }
                saveToStringBuilder(uiDesc, "S", Members.ToArray(), false);
                uiDesc.Append("}");
            }

            // Write register data to string packet
            byte[] bd = Encoding.UTF8.GetBytes(uiDesc.ToString());
            SerializeDecoder.parseStreamFile(new StreamReader(new MemoryStream(bd), Encoding.UTF8));
            List<byte> packet = new List<byte>();
            // The header is a version byte followed by the length in 3 bytes, most significant
            // first. A length of 1000 (0x0003E8) gives 0x00, 0x03, 0xE8.
            packet.Add(1); // version 1
            packet.Add((byte)((bd.Length >> 16) & 0xFF));
            packet.Add((byte)((bd.Length >> 8) & 0xFF));
            packet.Add((byte)(bd.Length & 0xFF));
            packet.AddRange(bd);
            int siz = packet.Count;
            // With no cached threads the limit stays int.MaxValue, so any size passes the check.
            int threadAddr = int.MaxValue;
            DALIChannelControl ch = gateway.Channels[0];
            // Find start address of threads.
            for (int i = 0; i < gateway.Cache.Threads.Count; i++)
            {
                if (threadAddr > gateway.Cache.Threads[i].CodeStartAddress)
                    threadAddr = gateway.Cache.Threads[i].CodeStartAddress;
            }
            if (siz > threadAddr)
            {
                // Size of script is too large. stop writing.
                return false;
            }
            else
            {
                // write ui descriptor earse size:
                siz = (siz + 0x7F) / 0x80;
                // The write size is rounded up to whole 128-byte pages and zero-padded; a
                // 1004-byte packet becomes 1024 bytes, written as 8 pages after the erase.
                siz = siz * 128;
                while (packet.Count < siz) packet.Add(0);
                if (cancel) return false;
                MivanorSmartEngine engine = gateway.SmartEngineV4;
                // Write command codes to flash 
                engine.eraseFlashMemory(0, siz);
                for (int i = 0; i < siz; i += 128)
                {
                    if (cancel) return false;
                    engine.writeFlashPage(i, packet, i, 128);
                }
            }
            return true;
        }
        /// <summary>
        /// Builds one semicolon-separated UI entry: the control options, then dim min and max
        /// (default 1;254), colour temperature bounds (default 0;0), a full-colour flag value
        /// (default 0), and four energy fields that are empty when no data is present.
        /// </summary>
        private string genSimpleUIString(UICnfDeviceAccessParameter smpUI)
        {
            StringBuilder regBuff = new StringBuilder();
            foreach (UICnfDeviceAccessParameter.UIControlOption op in smpUI.UIControlOptions)
            {
                regBuff.Append(UICnfDeviceAccessParameter.convertControlMethodToString(op));
            }
            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DIMMER))
                regBuff.Append(";1;254");
            else
                regBuff.Append(";" + smpUI.UIDimLevelMin.ToString() + ";" + smpUI.UIDimLevelMax.ToString());

            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE))
                regBuff.Append(";0;0");
            else
                regBuff.Append(";" + smpUI.UICTLevelCoolerMirek.ToString() + ";" + smpUI.UICTLevelWarmerMirek.ToString());

            if (!smpUI.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR))
                regBuff.Append(";0");
            else
            {
                // Each enabled channel adds its bit value: red 1, green 2, blue 4, white 8, amber
                // 16, free 32. For example, red, blue and white give 13.
                int rgbFlags = 0;
                rgbFlags += smpUI.UIFullColorRed ? 1 : 0;
                rgbFlags += smpUI.UIFullColorGreen ? 2 : 0;
                rgbFlags += smpUI.UIFullColorBlue ? 4 : 0;
                rgbFlags += smpUI.UIFullColorWhite ? 8 : 0;
                rgbFlags += smpUI.UIFullColorAmber ? 16 : 0;
                rgbFlags += smpUI.UIFullColorFree ? 32 : 0;

                regBuff.Append(";" + rgbFlags.ToString());
            }

            if (smpUI.MemberGear != null && smpUI.MemberGear.EMSData != null)
            {
                // Energy values are multiplied by 100 and truncated, so 35.57 becomes 3557.
                long v0 = (long)(smpUI.MemberGear.EMSData.DriverMaxInputPower * 100);
                long v11 = (long)(smpUI.MemberGear.EMSData.InputPowerAtMax * 100);
                long v1 = (long)(smpUI.MemberGear.EMSData.OutputPowerAtMax * 100);
                long v2 = (long)(smpUI.MemberGear.EMSData.OutputLumenAtMax * 100);
                regBuff.Append(";" + v0.ToString());
                regBuff.Append(";" + v11.ToString());
                regBuff.Append(";" + v1.ToString());
                regBuff.Append(";" + v2.ToString());
            }
            else
            {
                regBuff.Append(";;;;");
            }
            return regBuff.ToString();
        }

        /// <summary>
        /// Update Luminaires to data defined by gateway UI configurator. It also updates Fade times and DALI Groups.
        /// </summary>
        public bool stepUpdateLuminaires(ref bool cancel, bool ResetAll, bool AddGroup, bool RemoveGroup, bool updateSceneVl, bool updateFadeTime)
        {
            // Pushes fade times, group membership and scene levels from the visible regions to
            // their gear, keeping each gear's cached groups in step with what was sent. The
            // boolean flags choose which parts reach the bus.
            if (cancel) return false;
            if (gateway == null) return false;
            for (int c = 0; c < gateway.Channels.Length; c++)
            {
                gateway.Channels[c].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
                // ResetAll resets every gear on each channel; it also turns off leaving groups
                // below, since the reset is relied on to clear them.
                if (ResetAll) gateway.Channels[c].CtrlGear.resetDevice(DALIAddress.fromAllShortAddress());
            }
            for (int r = 0; r < gateway.UIConfig.Regions.Count; r++)
            {
                UICnfRegion reg = gateway.UIConfig.Regions[r];
                // Only regions whose SimpleUI is visible are touched.
                if (!reg.SimpleUI.UserVisilbe) continue;
                for (int i = 0; i < reg.MemberUIs.Count; i++)
                {
                    UICnfDeviceAccessParameter uigr = reg.MemberUIs[i];
                    DALIChannelControl ch = uigr.MemberGear.OwnerChannel;
                    // The cached fade time is always updated, while the bus command is sent only
                    // when updateFadeTime is set.
                    uigr.MemberGear.FadeTime = (short)reg.FadingSpeed;
                    if (updateFadeTime)
                        ch.CtrlGear.setFadeTime(uigr.MemberGear.ShortAddress, reg.FadingSpeed);
                    // The cached groups are first loaded from the device, so the leave commands
                    // below go only to groups the gear currently reports.
                    uigr.MemberGear.copyGroups(ch.CtrlGear.getDeviceGroups(uigr.MemberGear.ShortAddress));
                    if (RemoveGroup && !ResetAll)
                    {
                        int gal = ch.CtrlGear.getDeviceGroups(uigr.MemberGear.ShortAddress);
                        uigr.MemberGear.copyGroups(gal);
                    }
                    // After this loop the cached groups hold only the region's own group, or none,
                    // whether or not any join or leave commands were sent.
                    for (int gx = 0; gx < 16; gx++)
                    {
                        if (reg.UseDALIGroup && reg.DALIGroupNo == gx)
                        {
                            if (AddGroup)
                                ch.CtrlGear.joinDeviceGroup(uigr.MemberGear.ShortAddress, gx);
                            uigr.MemberGear.Groups[gx] = true;
                        }
                        else
                        {
                            if (RemoveGroup && !ResetAll && uigr.MemberGear.Groups[gx])
                                ch.CtrlGear.leaveDeviceGroup(uigr.MemberGear.ShortAddress, gx);
                            uigr.MemberGear.Groups[gx] = false;
                        }
                    }
                }
                // update scene values:
                if (updateSceneVl)
                {
                    // With a valid group, scene levels are sent once per channel to the group
                    // address instead of to each gear; otherwise each member gets its own
                    // commands.
                    if (reg.UseDALIGroup && reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16)
                    {
                        // update scene in groups.
                        DALIAddress gad = DALIAddress.fromGroupShortAddress(reg.DALIGroupNo);
                        List<DALIChannelControl> devs = new List<DALIChannelControl>();
                        for (int i = 0; i < reg.MemberUIs.Count; i++)
                        {
                            DALIChannelControl ch = reg.MemberUIs[i].MemberGear.OwnerChannel;
                            // A disconnected channel stops the whole update at once, so regions
                            // already processed keep their changes and later regions are skipped.
                            if (!ch.isConnected()) return false;
                            if (!devs.Contains(ch))
                            {
                                devs.Add(ch);
                                for (int s = 0; s < reg.ScenesID.Count; s++)
                                {
                                    ch.CtrlGear.setDeviceSceneLevel(gad, reg.ScenesID[s], reg.ScenesDefault[s]);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int gr = 0; gr < reg.MemberUIs.Count; gr++)
                        {
                            UICnfDeviceAccessParameter uigr = reg.MemberUIs[gr];
                            DALIChannelControl ch = uigr.MemberGear.OwnerChannel;
                            if (!ch.isConnected()) return false;
                            for (int s = 0; s < reg.ScenesID.Count; s++)
                            {
                                ch.CtrlGear.setDeviceSceneLevel(uigr.MemberGear.ShortAddress, reg.ScenesID[s], reg.ScenesDefault[s]);
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Ends the quiescent mode started in step2 on every channel when stopQuise is set, then
        /// restarts the engine so the newly written code runs.
        /// </summary>
        public bool stepLastRestartEngine(bool stopQuise, ref bool cancel)
        {
            if (cancel) return false;
            if (gateway == null) return false;
            if (stopQuise)
                for (int c = 0; c < gateway.Channels.Length; c++)
                {
                    gateway.Channels[c].CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                }

            // restart smart engine.
            gateway.SmartEngineV4.restartSmartEngine();
            return true;
        }
    }
}
