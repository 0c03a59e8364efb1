/*
 * Turns the settings of one user input control (timing string, behaviour, feedback strings,
 * command codes and dimmer parameters) into settings for the input instances of push-button
 * devices, and sends them over the bus. modifyInputInstanceParameters fills each instance's
 * filter, timers, groups and feedback in the model, then passes it to uploadInstanceParameter.
 * configAppCtrl fills the in-memory control bank of advanced touch switches, and uploadAppCtrl
 * writes fixed byte ranges of it. The two disable methods reset an instance the same two ways.
 * State passes between calls only through the model objects: the bank Memory arrays and the
 * ApplicationActive flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.dali.config.codegen
{
    /// <summary>
    /// Has no fields. Every method is static and keeps its state in the control, instance, device
    /// and bank objects it is given, so calls for different controls affect each other only through
    /// devices they share.
    /// </summary>
    class InputDeviceEventConfiguratorV4
    {

        /// <summary>
        /// Converts a time string to milliseconds. "MS" is tested before "S" because "350MS" also
        /// ends in "S". For example, "350ms" gives 350, "2s" gives 2000, and "350" gives 350 *
        /// defunit. Any text that doesn't parse as an integer returns defVal.
        /// </summary>
        private static int parseTimeString(string ss, int defunit, int defVal = -1)
        {
            // Upper-casing lets "ms", "Ms" and "s" match the same suffix tests.
            ss = ss.ToUpper();
            if (ss.EndsWith("MS"))
            {
                // Removing the two suffix characters turns "350MS" into "350". A bare "MS" leaves
                // an empty string, which fails to parse and gives defVal.
                ss = ss.Substring(0, ss.Length - 2);
                // Int32.TryParse accepts a leading sign and surrounding spaces, so " 400 MS"
                // parses as 400 and "-5S" gives -5 * 1000 = -5000. Only whole numbers parse, so
                // "2.5s" returns defVal.
                if (Int32.TryParse(ss, out int v))
                {
                    return v;
                }
                else
                {
                    return defVal;
                }
            }
            else if (ss.EndsWith("S"))
            {
                // A lone "S" leaves an empty string and returns defVal. Text such as "XS" also
                // fails here and does not fall through to the plain-number case.
                ss = ss.Substring(0, ss.Length - 1);
                if (Int32.TryParse(ss, out int v))
                {
                    return v * 1000;
                }
                else
                {
                    return defVal;
                }
            }
            else
            {
                // With no suffix the number is scaled by defunit. Every call in this class passes
                // 1, so "400" means 400 ms.
                if (Int32.TryParse(ss, out int v))
                {
                    return v * defunit;
                }
                else
                {
                    return defVal;
                }
            }
        }

        /// <summary>
        /// Works out event filters, timers, groups and indicator colours for each input instance of
        /// one control, then writes them to the bus. Dimmer controls need
        /// ControlAdditionParameters[0] to be "ONE" or "THREE" and at least 9 parameters, or the
        /// method returns false. For other control types, each new owner device is added to
        /// InpDevs. This means the bus group membership is sent only once per device, even when
        /// several of its buttons belong to the same control.
        /// </summary>
        public static bool modifyInputInstanceParameters(UICnfRegionUserInputControl uctl, List<DALI103Inputs> InpDevs, ref bool cancel)
        {
            // ctlRgn is read only in the switch branch, where it supplies the bus group number for
            // the group write and for the primary group.
            var ctlRgn = uctl.ControlRegion;
            // Only the first ';' group is read. It takes effect only if it starts with "BTN:", as
            // in "BTN:400ms,400ms,1s,30s" (short, double, repeat, hold). Missing or unparsable
            // fields keep the defaults.
            var TimingGroups = uctl.InputTiming.Split(';');
            // The defaults in milliseconds are short 400, double 400, repeat 1000 and hold 30000.
            // Each one stays whenever the timing string omits its field or the field does not
            // parse.
            int shortTime = 400;
            int dblTime = 400;
            int reptTime = 1000;
            int holdTime = 30000;
            // The prefix test is case-sensitive, so "btn:400ms" is ignored as a whole, even though
            // the time fields after a correct prefix accept any case.
            if (TimingGroups[0].StartsWith("BTN:"))
            {
                // Removing the four prefix characters and splitting on commas gives the fields in
                // order. For example, "BTN:300ms,,2s" yields short 300 and repeat 2000, while
                // double stays at 400 because the empty field fails to parse.
                TimingGroups = TimingGroups[0].Substring(4).Split(',');
                if (TimingGroups.Length >= 1)
                {
                    // defunit 1 means a bare number is taken as milliseconds.
                    shortTime = parseTimeString(TimingGroups[0], 1, shortTime);
                }
                if (TimingGroups.Length >= 2)
                {
                    dblTime = parseTimeString(TimingGroups[1], 1, dblTime);
                }
                if (TimingGroups.Length >= 3)
                {
                    reptTime = parseTimeString(TimingGroups[2], 1, reptTime);
                }
                if (TimingGroups.Length >= 4)
                {
                    holdTime = parseTimeString(TimingGroups[3], 1, holdTime);
                }
            }
            // Short, double and repeat timers are stored in 20 ms steps, and the stuck timer in
            // whole seconds. With the defaults, 400 ms becomes 20, 1000 ms becomes 50 and 30000 ms
            // becomes 30. Integer division drops remainders, so 410 ms also gives 20.
            shortTime /= 20;
            // Example: a double time of 250 ms becomes 12 steps, which is 240 ms when multiplied
            // back.
            dblTime /= 20;
            reptTime /= 20;
            // A hold under one second, such as 500 ms, becomes 0. Unlike the short and double
            // timers, the repeat and stuck timers get no minimum check further down.
            holdTime /= 1000;

            // The dimmer branch returns the result of its uploads directly. The switch branch ends
            // with true whatever its uploads return.
            if (uctl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
            {
                // The count is checked before the layout. A dimmer with fewer than nine parameters
                // therefore fails here, although this method reads only parameters 0 and 1.
                if (uctl.ControlAdditionParameters.Count < 9) return false;
                // With one button, the dimmer uses a single instance for all gestures. 52 = 4 | 16
                // | 32, which is short click, long start and long press, using the same bit values
                // as the per-behaviour mapping further down.
                if (uctl.ControlAdditionParameters[0] == "ONE")
                {
                    // A missing or null first instance fails the call before any model field is
                    // changed.
                    if (uctl.InputInstance.Count < 1 || uctl.InputInstance[0] == null) return false;
                    var inpInst = uctl.InputInstance[0];
                    // The behaviour is reset to Unknown because the fixed filter here replaces
                    // whatever the user picked.
                    uctl.InputBehaviour = UICnfUserInputControls.InputBehaviours.Unknown;
                    {
                        inpInst.EventFilter = 52;
                        // Every instance this method configures, in all three branches, gets
                        // EventScheme 2.
                        inpInst.EventScheme = 2;
                        // Feedbacks[0] is the inactive indicator setting and Feedbacks[1] is the
                        // active one. Both must exist, because they are indexed without a count
                        // check.
                        parseFeedbackString(uctl.Feedbacks[0], inpInst, false);
                        parseFeedbackString(uctl.Feedbacks[1], inpInst, true);
                        // uploadInstanceParameter sends isEnabled(), so the instance must be
                        // enabled in the model first. Otherwise it would be written to the device
                        // as disabled.
                        inpInst.setEnabled(true);
                        // A requested time below the instance's minimum is raised to that minimum,
                        // so a device never receives a short or double timer shorter than it
                        // reports it can handle.
                        if (shortTime < inpInst.PushButtonMinShortTimer)
                        {
                            // Example: a requested 15 ms gives 0 steps. If the instance reports a
                            // minimum of 5, the stored short timer becomes 5.
                            inpInst.PushButtonShortTimer = inpInst.PushButtonMinShortTimer;
                        }
                        else
                        {
                            inpInst.PushButtonShortTimer = (ushort)shortTime;
                        }
                        if (dblTime < inpInst.PushButtonMinDoubleTimer)
                        {
                            inpInst.PushButtonDoubleTimer = inpInst.PushButtonMinDoubleTimer;
                        }
                        else
                        {
                            inpInst.PushButtonDoubleTimer = (ushort)dblTime;
                        }
                        inpInst.PushButtonRepeatTimer = (ushort)reptTime;
                        inpInst.PushButtonStuckTimer = (ushort)holdTime;
                        // Only the owner of this one instance is marked, because the single-button
                        // layout touches no other device.
                        var ownerDevice = inpInst.OwnerDevice;
                        // Clearing ApplicationActive marks the device as not running the
                        // touch-switch application. uploadAppCtrl sets it back to true when it
                        // writes the bank memory.
                        if (ownerDevice.Status.ApplicationActive)
                        {
                            var addr = ownerDevice.ShortAddress;
                            var channel = ownerDevice.OwnerChannel;
                            ownerDevice.Status.ApplicationActive = false;
                        }
                        // 255 in the primary group and both extra groups means the instance is
                        // tied to no group.
                        inpInst.PrimaryGroup = 255;
                        inpInst.Group1 = 255;
                        inpInst.Group2 = 255;
                    }

                    // The result is that of uploadInstanceParameter. It is false if any bus write
                    // failed or if cancel was set at one of its checks.
                    return uploadInstanceParameter(uctl, inpInst, ref cancel);

                }
                else if (uctl.ControlAdditionParameters[0] == "THREE")
                {
                    // With three buttons, instance 0 is the main button and instances 1 and 2 are
                    // the two step buttons. All three must be present.
                    if (uctl.InputInstance.Count < 3 || uctl.InputInstance[0] == null ||
                        uctl.InputInstance[1] == null || uctl.InputInstance[2] == null) return false;
                    // Parameter 1 can be read without another check, because the count of at least
                    // nine was verified above.
                    if (uctl.ControlAdditionParameters[1] == "USECCT")
                    {
                        // With colour temperature in use, the main button also needs a second
                        // gesture: 12 = 4 | 8 (short plus double click) or 20 = 4 | 16 (short
                        // click plus long start). Otherwise it reports short clicks only.
                        if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick)
                        {
                            uctl.InputInstance[0].EventFilter = 12;
                        }
                        else if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress)
                        {
                            uctl.InputInstance[0].EventFilter = 20;
                        }
                        else
                        {
                            uctl.InputInstance[0].EventFilter = 4;
                        }
                    }
                    else
                    {
                        // Without "USECCT" the chosen behaviour is ignored, and the main button
                        // gets only the short-click bit 4.
                        uctl.InputInstance[0].EventFilter = 4;
                    }
                    // 35 = 32 | 2 | 1 (long press, press only, press/release) for both step
                    // buttons.
                    uctl.InputInstance[1].EventFilter = 35;
                    uctl.InputInstance[2].EventFilter = 35;
                    uctl.InputInstance[1].Feedback.InactiveBrightness = 0;
                    uctl.InputInstance[2].Feedback.InactiveBrightness = 0;
                    // As in the one-button layout, each instance is enabled in the model before
                    // upload, since the enable state sent comes from isEnabled().
                    uctl.InputInstance[0].setEnabled(true);
                    uctl.InputInstance[1].setEnabled(true);
                    uctl.InputInstance[2].setEnabled(true);
                    // Each instance is compared with its own reported minimum. The three buttons
                    // can therefore end up with different short and double timers from the same
                    // request.
                    for (int i = 0; i < 3; i++)
                    {
                        uctl.InputInstance[i].EventScheme = 2;
                        if (shortTime < uctl.InputInstance[i].PushButtonMinShortTimer)
                        {
                            uctl.InputInstance[i].PushButtonShortTimer = uctl.InputInstance[i].PushButtonMinShortTimer;
                        }
                        else
                        {
                            uctl.InputInstance[i].PushButtonShortTimer = (ushort)shortTime;
                        }
                        if (dblTime < uctl.InputInstance[i].PushButtonMinDoubleTimer)
                        {
                            uctl.InputInstance[i].PushButtonDoubleTimer = uctl.InputInstance[i].PushButtonMinDoubleTimer;
                        }
                        else
                        {
                            uctl.InputInstance[i].PushButtonDoubleTimer = (ushort)dblTime;
                        }
                        uctl.InputInstance[i].PushButtonRepeatTimer = (ushort)reptTime;
                        uctl.InputInstance[i].PushButtonStuckTimer = (ushort)holdTime;
                        // All three buttons are left with no group binding, the same as in the
                        // one-button layout.
                        uctl.InputInstance[i].PrimaryGroup = 255;
                        uctl.InputInstance[i].Group1 = 255;
                        uctl.InputInstance[i].Group2 = 255;
                    }

                    // The order matters. Instance 0 gets both inactive and active values from the
                    // user, while instances 1 and 2 take only the active value and then have their
                    // inactive value forced to zero.
                    parseFeedbackString(uctl.Feedbacks[0], uctl.InputInstance[0], false);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[0], true);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[1], true);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[2], true);
                    parseFeedbackString("0.0.0.0", uctl.InputInstance[1], false);
                    parseFeedbackString("0.0.0.0", uctl.InputInstance[2], false);

                    {
                        // Each instance's owner is checked separately, because the three buttons
                        // may sit on different devices. When they share one device, the later
                        // checks find the flag already false.
                        var ownerDevice = uctl.InputInstance[0].OwnerDevice;
                        if (ownerDevice.Status.ApplicationActive)
                        {
                            var addr = ownerDevice.ShortAddress;
                            var channel = ownerDevice.OwnerChannel;
                            ownerDevice.Status.ApplicationActive = false;
                        }
                    }
                    {
                        var ownerDevice = uctl.InputInstance[1].OwnerDevice;
                        if (ownerDevice.Status.ApplicationActive)
                        {
                            var addr = ownerDevice.ShortAddress;
                            var channel = ownerDevice.OwnerChannel;
                            ownerDevice.Status.ApplicationActive = false;
                        }
                    }
                    {
                        var ownerDevice = uctl.InputInstance[2].OwnerDevice;
                        if (ownerDevice.Status.ApplicationActive)
                        {
                            var addr = ownerDevice.ShortAddress;
                            var channel = ownerDevice.OwnerChannel;
                            ownerDevice.Status.ApplicationActive = false;
                        }
                    }
                    // The && chain stops at the first instance whose upload returns false, so
                    // later instances are then not written.
                    return uploadInstanceParameter(uctl, uctl.InputInstance[0], ref cancel) &&
                           uploadInstanceParameter(uctl, uctl.InputInstance[1], ref cancel) &&
                           uploadInstanceParameter(uctl, uctl.InputInstance[2], ref cancel);                    
                    
                }
                else return false;
            }
            else
            {
                // Used for OneState, TwoState and any other non-dimmer type. Null entries in
                // InputInstance are skipped.
                for (int idx = 0; idx < uctl.InputInstance.Count; idx++)
                {
                    var inpInst = uctl.InputInstance[idx];
                    if (inpInst != null)
                    {
                        var channelId = inpInst.OwnerDevice.ChannelID;
                        var busAddress = inpInst.OwnerDevice.ShortAddress;
                        var sequence = inpInst.InstanceSequence;
                        // channel is used only for the bus group write below. The bus address
                        // comes from the owner device.
                        var channel = inpInst.OwnerDevice.OwnerChannel;

                        // InpDevs belongs to the caller. A device already in it before this call
                        // gets no group write here, and every device added stays in the list after
                        // the method returns.
                        if (!InpDevs.Contains(inpInst.OwnerDevice))
                        {
                            InpDevs.Add(inpInst.OwnerDevice);
                            // Only groups 0 to 15 are valid bus groups. The device is added to the
                            // group as a bit mask; for example, group 3 sends 1 << 3 = 8. The
                            // local Groups flag is kept in step with what was sent.
                            if (ctlRgn.DALIGroupNo >= 0 && ctlRgn.DALIGroupNo < 16)
                            {
                                // The group write goes out at once, outside
                                // uploadInstanceParameter. It is not stopped by cancel and is sent
                                // before any instance settings.
                                channel.CtrlInput.addToGroups(busAddress, 1 << ctlRgn.DALIGroupNo);
                                inpInst.OwnerDevice.Groups[ctlRgn.DALIGroupNo]=true;
                            }
                        }
                        
                        // This runs for every non-null instance before any of the continue
                        // statements below. Even an instance that is skipped without an upload
                        // leaves its device marked inactive.
                        if (inpInst.OwnerDevice.Status.ApplicationActive)
                        {
                            inpInst.OwnerDevice.Status.ApplicationActive = false;
                        }

                        // Timers and the event filter are set only for OneState and TwoState.
                        // Other types keep whatever filter they already had. Each behaviour
                        // selects one bit: 1 press/release, 2 press only, 3 paddles, 4 short
                        // click, 8 double click, 16 long start, 32 long press.
                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState ||
                            uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                        {
                            // These tests are separate ifs. InputBehaviour holds one value, so at
                            // most one matches, and a behaviour not listed leaves the filter the
                            // instance already had.
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.Paddles)
                            {
                                inpInst.EventFilter = 3;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressRelease)
                            {
                                inpInst.EventFilter = 1;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressDown)
                            {
                                inpInst.EventFilter = 2;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.ShortClick)
                            {
                                inpInst.EventFilter = 4;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick)
                            {
                                inpInst.EventFilter = 8;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongStart)
                            {
                                inpInst.EventFilter = 16;
                            }
                            if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress)
                            {
                                inpInst.EventFilter = 32;
                            }
                            // uctl.InputInstance[idx] is the same object as inpInst. These lines
                            // apply the same timer rules as the dimmer path: short and double are
                            // raised to the minimum, repeat and stuck are copied.
                            if (shortTime < uctl.InputInstance[idx].PushButtonMinShortTimer)
                            {
                                uctl.InputInstance[idx].PushButtonShortTimer = uctl.InputInstance[idx].PushButtonMinShortTimer;
                            }
                            else
                            {
                                uctl.InputInstance[idx].PushButtonShortTimer = (ushort)shortTime;
                            }
                            if (dblTime < uctl.InputInstance[idx].PushButtonMinDoubleTimer)
                            {
                                uctl.InputInstance[idx].PushButtonDoubleTimer = uctl.InputInstance[idx].PushButtonMinDoubleTimer;
                            }
                            else
                            {
                                uctl.InputInstance[idx].PushButtonDoubleTimer = (ushort)dblTime;
                            }
                            uctl.InputInstance[idx].PushButtonRepeatTimer = (ushort)reptTime;
                            uctl.InputInstance[idx].PushButtonStuckTimer = (ushort)holdTime;
                        }
                        // Scheme and enable are set for every control type, including types whose
                        // filter and timers were left unchanged above.
                        inpInst.EventScheme = 2;
                        inpInst.setEnabled(true);

                        // Only a TwoState button is bound to the region's group as its primary
                        // group. Every other type uses 255 (no group).
                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                        {
                            inpInst.PrimaryGroup = 255;
                        }
                        else if (uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                        {
                            // Example: region group 3 gives primary group 3 on the button's
                            // instance.
                            inpInst.PrimaryGroup = (ushort)ctlRgn.DALIGroupNo;
                        }
                        else
                        {
                            inpInst.PrimaryGroup = 255;
                        }
                        inpInst.Group1 = 255;
                        inpInst.Group2 = 255;


                        // Nothing is uploaded for an instance without at least one feedback
                        // string.
                        if (uctl.Feedbacks != null)
                        {
                            // An empty list also skips the upload, although the model changes made
                            // above remain.
                            if (uctl.Feedbacks.Count >= 1)
                            {
                                // A first feedback string with fewer than four dot-separated parts
                                // leaves the inactive values unchanged, because
                                // parseFeedbackString returns before it writes anything.
                                parseFeedbackString(uctl.Feedbacks[0], inpInst, false);

                                // When the control has one command state, or its feedback has only
                                // two states, an active feedback is required. With fewer than two
                                // feedback strings the instance is skipped without uploading.
                                if (uctl.getCommandStateCount() == 1 || uctl.isFeedbackOnlyTwoStates())
                                {
                                    if (uctl.Feedbacks != null)
                                    {
                                        if (uctl.Feedbacks.Count >= 2)
                                        {
                                            // The active string comes from getActiveFeedback
                                            // rather than from Feedbacks[1] directly.
                                            parseFeedbackString(uctl.getActiveFeedback(), inpInst, true);
                                        }
                                        else
                                        {
                                            // continue skips only this instance. Later instances
                                            // are still processed and uploaded.
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }

                                // Once cancel is set, every later upload returns at its first
                                // check. The loop still updates the model for the remaining
                                // instances but sends nothing more. The upload result is not used
                                // in this branch.
                                uploadInstanceParameter(uctl, inpInst, ref cancel);

                            }

                        }
                    }

                }
            }
            return true;

        }

        private static bool parseFeedbackString(string fbcd, DALI103InputInstance inpInst, bool ToAct)
        {
            var fgv = fbcd.Split('.');
            if (fgv.Length < 4) return false;
            var mmv = new int[4];
            for (int i = 0; i < mmv.Length; i++)
            {
                if (!Int32.TryParse(fgv[i], out mmv[i]))
                {
                    mmv[i] = 0;
                }
            }

            // Only the low two bits of each colour field are kept, so 5 is stored as 1.
            mmv[1] = (mmv[1] & 0b11) | ((mmv[2] & 0b11) << 2) | ((mmv[3] & 0b11) << 4);

            if (ToAct)
            {
                // The colour written is the packed value, not c1 alone, because mmv[1] was
                // overwritten by the packing step above.
                inpInst.Feedback.ActiveBrightness = (ushort)mmv[0];
                inpInst.Feedback.ActiveColor = (ushort)mmv[1];
            }
            else
            {
                inpInst.Feedback.InactiveBrightness = (ushort)mmv[0];
                inpInst.Feedback.InactiveColor = (ushort)mmv[1];
            }

            return true;
        }

        /// <summary>
        /// Writes every instance and feedback setting of one instance to its device. cancel is
        /// checked before each write, so a cancel request stops the sequence at the next step.
        /// </summary>
        private static bool uploadInstanceParameter(UICnfRegionUserInputControl uctl, DALI103InputInstance inpInst, ref bool cancel)
        {
            // &= on bool does not short-circuit, so every write still runs after one has failed.
            // cResult ends false if any write returned false.
            bool cResult = true;
            var ctlRgn = uctl.ControlRegion;
            // uctl is read before this check, so it must not be null even when inpInst is null.
            if (inpInst == null) return false;
            var channelId = inpInst.OwnerDevice.ChannelID;
            var busAddress = inpInst.OwnerDevice.ShortAddress;
            var sequence = inpInst.InstanceSequence;
            var channel = inpInst.OwnerDevice.OwnerChannel;
            // A cancel seen at any check stops the sequence. Writes already sent are not undone on
            // the device.
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceEnableness(busAddress, sequence, inpInst.isEnabled());
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceEventFilterByte(busAddress, sequence, inpInst.EventFilter);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceEventScheme(busAddress, sequence, inpInst.EventScheme);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceEnableness(busAddress, sequence, inpInst.isEnabled());
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstancePrimaryGroup(busAddress, sequence, inpInst.PrimaryGroup);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceGroup1(busAddress, sequence, inpInst.Group1);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceGroup2(busAddress, sequence, inpInst.Group2);
            if (cancel) return false;
            // The timers go out in the order double, repeat, short, stuck. They use the 20 ms step
            // and whole-second units computed by modifyInputInstanceParameters.
            cResult &= channel.CtrlInstance.setPushButtonDoubleTimer(busAddress, sequence, inpInst.PushButtonDoubleTimer);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setPushButtonRepeatTimer(busAddress, sequence, inpInst.PushButtonRepeatTimer);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setPushButtonShortTimer(busAddress, sequence, inpInst.PushButtonShortTimer);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setPushButtonStuckTimer(busAddress, sequence, inpInst.PushButtonStuckTimer);
            if (cancel) return false;

            // Feedback activeness is written as false before brightness and colour are written.
            cResult &= channel.CtrlFeature.setFeabackActivateness(busAddress, sequence, false);
            if (cancel) return false;

            // The colour values sent here are the packed two-bit fields built by
            // parseFeedbackString.
            cResult &= channel.CtrlFeature.setFeedbackInactiveBrightness(busAddress, sequence, inpInst.Feedback.InactiveBrightness);
            if (cancel) return false;
            cResult &= channel.CtrlFeature.setFeedbackInactiveColor(busAddress, sequence, inpInst.Feedback.InactiveColor);
            if (cancel) return false;
            cResult &= channel.CtrlFeature.setFeedbackActiveBrightness(busAddress, sequence, inpInst.Feedback.ActiveBrightness);
            if (cancel) return false;
            cResult &= channel.CtrlFeature.setFeedbackActiveColor(busAddress, sequence, inpInst.Feedback.ActiveColor);
            if (cancel) return false;
            
            // A cancel seen after the last write still returns false, even though every write was
            // sent.
            return cResult;
            
 
        }

        /// <summary>
        /// Turns one instance off. It disables the instance, zeroes both indicator brightnesses and
        /// removes all group ties, first in the local model and then on the bus. cancel is checked
        /// between writes in the same way as in uploadInstanceParameter.
        /// </summary>
        public static bool disableInstanceParameter(DALI103InputInstance inpInst, ref bool cancel)
        {
            bool cResult = true;
            if (inpInst == null) return false;
            var channelId = inpInst.OwnerDevice.ChannelID;
            var busAddress = inpInst.OwnerDevice.ShortAddress;
            var sequence = inpInst.InstanceSequence;
            var channel = inpInst.OwnerDevice.OwnerChannel;

            // The model is changed before any bus write. It stays changed if cancel stops the
            // writes part way.
            inpInst.setEnabled(false);

            inpInst.Feedback.InactiveBrightness = 0;
            inpInst.Feedback.ActiveBrightness = 0;
            // 255 matches the no-group value used by the configure paths.
            inpInst.PrimaryGroup = 255;
            inpInst.Group1 = 255;
            inpInst.Group2 = 255;

            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceEnableness(busAddress, inpInst.InstanceSequence, false);
            if (cancel) return false;

            cResult &= channel.CtrlFeature.setFeedbackInactiveBrightness(busAddress, inpInst.InstanceSequence, 0);
            if (cancel) return false;
            cResult &= channel.CtrlFeature.setFeedbackActiveBrightness(busAddress, inpInst.InstanceSequence, 0);
            
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstancePrimaryGroup(busAddress, inpInst.InstanceSequence, 255);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceGroup1(busAddress, inpInst.InstanceSequence, 255);
            if (cancel) return false;
            cResult &= channel.CtrlInstance.setInstanceGroup2(busAddress, inpInst.InstanceSequence, 255);
            if (cancel) return false;


            // Feedback activeness is switched off last, after brightness and groups.
            // uploadInstanceParameter switches it off before writing the feedback values.
            cResult &= channel.CtrlFeature.setFeabackActivateness(busAddress, inpInst.InstanceSequence, false);
           

            return true;
        }

        /// <summary>
        /// Turns a colour temperature string into mired. A trailing "M" or "m" means the value is
        /// already in mired. Any other last character is dropped and the rest is read as kelvin.
        /// For example, "4000K" gives 1000000 / 4000 = 250, and "250M" gives 250. A zero kelvin
        /// value is passed through as 0. If the number can't be parsed, lv is set to 100 and the
        /// method returns false.
        /// </summary>
        private static bool parseCCTLv(string ckvl, out int lv)
        {
            int cctv;
            string unt = "M";
            // The last character is always removed, so a string with no unit loses its last digit.
            // For example, "4000" is read as 400 K.
            if (ckvl.EndsWith("M") || ckvl.EndsWith("m"))
            {
                unt = "M";
                // Example: "250m" becomes "250" and is returned as 250 mired.
                ckvl = ckvl.Substring(0, ckvl.Length - 1);
            }
            else
            {
                unt = "K";
                // Example: "4000K" becomes "4000" and "6500k" becomes "6500". Both are then read
                // as kelvin.
                ckvl = ckvl.Substring(0, ckvl.Length - 1);
            }

            if (!Int32.TryParse(ckvl, out cctv))
            {
                lv = 100;
                return false;
            }

            if (unt == "K" && cctv > 0)
            {
                // Integer division truncates: 6500 K gives 153 mired and 3000 K gives 333.
                lv = 1000000 / cctv;
            }
            else
            {
                // Mired input, 0 K and negative numbers all pass through unchanged, since only a
                // positive kelvin value is converted.
                lv = cctv;
            }

            return true;

        }

        /// <summary>
        /// Fills the control bank memory of advanced touch switches for this control. This changes
        /// only the in-memory bank copy; uploadAppCtrl sends it to the device. The bank used is
        /// INP_CTRL_BANK + InstanceSequence. It must exist and hold at least ExpectBankSize bytes,
        /// or the method returns false.
        /// </summary>
        public static bool configAppCtrl(UICnfRegionUserInputControl uctl, ref bool cancel)
        {
            // inpInstIdx is reassigned from each instance's InstanceSequence before it is used to
            // pick a bank.
            int inpInstIdx = 0;
            var ctlRgn = uctl.ControlRegion;
            if (uctl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
            {
                // This is the same nine-parameter requirement as in modifyInputInstanceParameters,
                // checked before the layout.
                if (uctl.ControlAdditionParameters.Count < 9) return false;
                if (uctl.ControlAdditionParameters[0] == "ONE")
                {
                    if (uctl.InputInstance.Count < 1 || uctl.InputInstance[0] == null) return false;
                    // These starting values never reach the bank. Each parse below overwrites its
                    // value, and a failed parse returns false.
                    int dimus = 1;
                    int dimds = 1;
                    int dimbu = 254;
                    int dimbd = 254;

                    int cctLow = 200;
                    int cctHigh = 400;

                    int inpds = 10;
                    bool useCCT = uctl.ControlAdditionParameters[1] == "USECCT";
                    // All nine parameters must parse. In order they are the layout, "USECCT", four
                    // dimming values, the two colour temperature limits and the value for byte 32.
                    // Any failure returns false before any bank is touched.
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[2], out dimus)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[3], out dimds)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[4], out dimbu)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[5], out dimbd)) return false;
                    if (!parseCCTLv(uctl.ControlAdditionParameters[6], out cctLow)) return false;
                    if (!parseCCTLv(uctl.ControlAdditionParameters[7], out cctHigh)) return false;
                    // Parameter 8 must be a plain integer. No unit suffix is read for it, unlike
                    // the timing string.
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[8], out inpds)) return false;

                    // Three feedback strings are required here, although only the first two are
                    // read.
                    if (uctl.Feedbacks.Count < 3) return false;
                    // Feedbacks[0] supplies the inactive brightness and the inactive colour flags.
                    // Feedbacks[1] supplies the active ones.
                    var actp = uctl.Feedbacks[0].Split('.');
                    int pwm1 = 255;
                    int cc1 = 0;
                    int cc2 = 0;
                    int cc3 = 0;
                    // If a feedback string has fewer than four parts, brightness stays 255 and the
                    // colour fields stay 0.
                    if (actp.Length >= 4)
                    {
                        // A field that fails to parse becomes 0, not the 255 start value, because
                        // TryParse outputs 0 on failure. For example, "x.3.0.0" gives brightness 0
                        // and cc1 3.
                        Int32.TryParse(actp[0], out pwm1);
                        Int32.TryParse(actp[1], out cc1);
                        Int32.TryParse(actp[2], out cc2);
                        Int32.TryParse(actp[3], out cc3);
                    }
                    actp = uctl.Feedbacks[1].Split('.');
                    int pwm2 = 255;
                    int cc21 = 0;
                    int cc22 = 0;
                    int cc23 = 0;
                    if (actp.Length >= 4)
                    {
                        Int32.TryParse(actp[0], out pwm2);
                        Int32.TryParse(actp[1], out cc21);
                        Int32.TryParse(actp[2], out cc22);
                        Int32.TryParse(actp[3], out cc23);
                    }

                    var inpInst = uctl.InputInstance[0];                    
                    if (inpInst == null) return false;
                    var inpDev = inpInst.OwnerDevice;
                    if (inpDev == null) return false;
                    int bnkCnt = inpDev.Banks.Count;
                    ulong bnk0p = 0;
                    // A device with no banks gets GTIN 0 and is tested against the list with that
                    // value.
                    if (bnkCnt >= 1)
                    {
                        bnk0p = inpDev.Banks[0].getASGTIN();
                    }
                    // The device is recognised by the GTIN read from bank 0. In the dimmer branch,
                    // a device that is not in the advanced touch switch list fails the whole call.
                    if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) return false;
                    var channelId = inpInst.OwnerDevice.ChannelID;
                    var busAddress = inpInst.OwnerDevice.ShortAddress;
                    // InstanceSequence chooses the bank, so instance sequence 2 uses bank
                    // INP_CTRL_BANK + 2.
                    inpInstIdx = inpInst.InstanceSequence;
                    var channel = inpInst.OwnerDevice.OwnerChannel;


                    // These model changes happen before the bank checks. They stay if the checks
                    // below fail.
                    inpInst.setEnabled(true);
                    inpInst.Feedback.ActiveBrightness = (ushort)pwm2;
                    inpInst.Feedback.InactiveBrightness = (ushort)pwm1;
                    // The bank index must be below the bank count. When it equals the count, the
                    // bank does not exist.
                    if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                    if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                        CodeGenProductGTINList.ExpectBankSize) return false;
                    
                    var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];
                    {
                        // The low nibble of byte 3 is kept, the high nibble is cleared, and bit 4
                        // is set for dimmer use. The switch branches clear the high nibble and
                        // leave bit 4 clear.
                        bnk.Memory[3] = (byte)((bnk.Memory[3] & 0xf) | 0x10);
                        // Parameters 2 to 5 are not stored in order: parameter 2 goes to byte 34,
                        // 3 to byte 36, 4 to byte 35 and 5 to byte 33.
                        bnk.Memory[32] = (byte)inpds;
                        bnk.Memory[33] = (byte)dimbd;
                        bnk.Memory[34] = (byte)dimus;
                        bnk.Memory[35] = (byte)dimbu;
                        bnk.Memory[36] = (byte)dimds;
                        // Bytes 37 and 38 hold the colour temperature limit, low byte first. For
                        // example, 400 mired is stored as 0x90, 0x01.
                        bnk.Memory[37] = (byte)cctHigh;
                        bnk.Memory[38] = (byte)(cctHigh >> 8);
                        // The lower limit from parameter 6 uses the same low-byte-first order.
                        // "4000K" becomes 250 mired and is stored as 0xFA, 0x00.
                        bnk.Memory[39] = (byte)cctLow;
                        bnk.Memory[40] = (byte)(cctLow >> 8);
                        bnk.Memory[44] = (byte)0x30;
                        bnk.Memory[45] = (byte)0x01;
                        // Bytes 48 to 58 are zeroed before byte 50 is set, so byte 50 must stay
                        // after this loop.
                        for (int i = 48; i < 59; i++)
                        {
                            bnk.Memory[i] = (byte)0x00;
                        }
                        bnk.Memory[50] = (byte)0x40;
                        // Bytes 41 and 42 are cleared. Byte 43 keeps its previous value in the
                        // dimmer layouts, while the switch layouts clear it.
                        bnk.Memory[41] = (byte)0x00;
                        bnk.Memory[42] = (byte)0x00;
                        // Bytes 18, 19, 20 and 63 are first set to 0xff and some are overwritten
                        // further down. The last write in this block is the value that gets
                        // uploaded.
                        bnk.Memory[18] = (byte)0xff;
                        bnk.Memory[19] = (byte)0xff;
                        bnk.Memory[20] = (byte)0xff;
                        bnk.Memory[63] = (byte)0xff;
                        bnk.Memory[31] = (byte)0x00;
                        bnk.Memory[24] = (byte)0x00;
                        bnk.Memory[25] = (byte)0x00;
                        bnk.Memory[26] = (byte)0x00;
                        // In bytes 24, 25 and 26, bit 1 flags a colour channel of the active
                        // feedback and bit 0 flags one of the inactive feedback. A channel counts
                        // only when its value is above 1.
                        if (cc21 > 1) bnk.Memory[24] |= (byte)(2);
                        if (cc22 > 1) bnk.Memory[25] |= (byte)(2);
                        if (cc23 > 1) bnk.Memory[26] |= (byte)(2);
                        if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                        if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                        if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                        // Byte 21 is 8 for the single dimmer button, the same as for the main
                        // button of the three-button layout.
                        bnk.Memory[21] = (byte)(8);
                        // Byte 18 keeps the 0xff set above. Bytes 19, 20 and 63 take their final
                        // values here.
                        bnk.Memory[19] = (byte)(0xf7);
                        bnk.Memory[63] = (byte)(0xfa);
                        bnk.Memory[20] = (byte)(0xfa);

                    }

                    // Only memory has changed so far. Nothing is sent to the device until
                    // uploadAppCtrl runs.
                    return true;

                }
                else if (uctl.ControlAdditionParameters[0] == "THREE")
                {
                    // Each of the three instances gets its own bank, chosen by its instance
                    // sequence. Byte 21 and the byte 18 and 20 codes tell the main button (index
                    // 0) apart from the two step buttons.
                    if (uctl.InputInstance.Count < 3 || uctl.InputInstance[0] == null ||
                        uctl.InputInstance[1] == null || uctl.InputInstance[2] == null) return false;
                    // Parameter parsing and feedback reading repeat the one-button branch step for
                    // step, so make any change in both branches.
                    int dimus = 1;
                    int dimds = 1;
                    int dimbu = 254;
                    int dimbd = 254;

                    int cctLow = 200;
                    int cctHigh = 400;

                    int inpds = 10;
                    bool useCCT = uctl.ControlAdditionParameters[1] == "USECCT";
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[2], out dimus)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[3], out dimds)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[4], out dimbu)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[5], out dimbd)) return false;
                    if (!parseCCTLv(uctl.ControlAdditionParameters[6], out cctLow)) return false;
                    if (!parseCCTLv(uctl.ControlAdditionParameters[7], out cctHigh)) return false;
                    if (!Int32.TryParse(uctl.ControlAdditionParameters[8], out inpds)) return false;

                    if (uctl.Feedbacks.Count < 3) return false;
                    var actp = uctl.Feedbacks[0].Split('.');
                    int pwm1 = 255;
                    int cc1 = 0;
                    int cc2 = 0;
                    int cc3 = 0;
                    if (actp.Length >= 4)
                    {
                        Int32.TryParse(actp[0], out pwm1);
                        Int32.TryParse(actp[1], out cc1);
                        Int32.TryParse(actp[2], out cc2);
                        Int32.TryParse(actp[3], out cc3);
                    }
                    actp = uctl.Feedbacks[1].Split('.');
                    int pwm2 = 255;
                    int cc21 = 0;
                    int cc22 = 0;
                    int cc23 = 0;
                    if (actp.Length >= 4)
                    {
                        Int32.TryParse(actp[0], out pwm2);
                        Int32.TryParse(actp[1], out cc21);
                        Int32.TryParse(actp[2], out cc22);
                        Int32.TryParse(actp[3], out cc23);
                    }


                    // Returning early leaves the banks of earlier instances already changed in
                    // memory.
                    for (int i = 0; i < 3; i++)
                    {
                        var inpInst = uctl.InputInstance[i];
                        if (inpInst == null) return false;

                        var inpDev = inpInst.OwnerDevice;
                        if (inpDev == null) return false;
                        int bnkCnt = inpDev.Banks.Count;
                        ulong bnk0p = 0;
                        if (bnkCnt >= 1)
                        {
                            bnk0p = inpDev.Banks[0].getASGTIN();
                        }
                        if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) return false;
                        var channelId = inpInst.OwnerDevice.ChannelID;
                        var busAddress = inpInst.OwnerDevice.ShortAddress;
                        // Each instance uses its own InstanceSequence, so two buttons on one
                        // device fill two different banks.
                        inpInstIdx = inpInst.InstanceSequence;
                        var channel = inpInst.OwnerDevice.OwnerChannel;


                        inpInst.setEnabled(true);
                        // If modifyInputInstanceParameters ran first, this replaces the zero
                        // inactive brightness it gave the step buttons. uploadAppCtrl sends
                        // whatever value the model then holds.
                        inpInst.Feedback.ActiveBrightness = (ushort)pwm2;
                        inpInst.Feedback.InactiveBrightness = (ushort)pwm1;
                        if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                        if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                            CodeGenProductGTINList.ExpectBankSize) return false;
                        var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];
                        {
                            bnk.Memory[3] = (byte)((bnk.Memory[3] & 0xf) | 0x10);
                            bnk.Memory[32] = (byte)inpds;
                            bnk.Memory[33] = (byte)dimbd;
                            bnk.Memory[34] = (byte)dimus;
                            bnk.Memory[35] = (byte)dimbu;
                            bnk.Memory[36] = (byte)dimds;
                            bnk.Memory[37] = (byte)cctHigh;
                            bnk.Memory[38] = (byte)(cctHigh >> 8);
                            bnk.Memory[39] = (byte)cctLow;
                            bnk.Memory[40] = (byte)(cctLow >> 8);
                            bnk.Memory[44] = (byte)0x30;
                            bnk.Memory[45] = (byte)0x01;
                            for (int i1 = 48; i1 < 59; i1++)
                            {
                                bnk.Memory[i1] = (byte)0x00;
                            }
                            bnk.Memory[50] = (byte)0x40;
                            bnk.Memory[41] = (byte)0x00;
                            bnk.Memory[42] = (byte)0x00;
                            bnk.Memory[18] = (byte)0xff;
                            bnk.Memory[19] = (byte)0xff;
                            bnk.Memory[20] = (byte)0xff;
                            // Unlike the one-button layout, bytes 19 and 63 keep 0xff here. Only
                            // bytes 18, 20 and 21 change per button below, and the main button
                            // also keeps 0xff in byte 20.
                            bnk.Memory[63] = (byte)0xff;
                            bnk.Memory[31] = (byte)0x00;
                            bnk.Memory[24] = (byte)0x00;
                            bnk.Memory[25] = (byte)0x00;
                            bnk.Memory[26] = (byte)0x00;
                            // All three buttons carry the active-colour flags from Feedbacks[1].
                            if (cc21 > 1) bnk.Memory[24] |= (byte)(2);
                            if (cc22 > 1) bnk.Memory[25] |= (byte)(2);
                            if (cc23 > 1) bnk.Memory[26] |= (byte)(2);
                            // Only the main button carries the inactive-colour flags, which
                            // matches the step buttons having their indicator off while inactive.
                            if (i == 0)
                            {
                                bnk.Memory[21] = (byte)(8);
                                bnk.Memory[18] = (byte)(0xf0);
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                            }
                            else if (i == 1)
                            {
                                bnk.Memory[21] = (byte)(10);
                                bnk.Memory[18] = (byte)(0xf8);
                                bnk.Memory[20] = (byte)(0xf8);
                            }
                            else if (i == 2)
                            {
                                bnk.Memory[21] = (byte)(10);
                                bnk.Memory[18] = (byte)(0xf9);
                                bnk.Memory[20] = (byte)(0xf9);
                            }
                        }
                    }
                    return true;
                }
                else return false;
            }
            else
            {
                // For switch types, devices that are not advanced touch switches are skipped, not
                // failed. Their brightness has still been set to 255 in the model by then.
                for (int idx = 0; idx < uctl.InputInstance.Count; idx++)
                {
                    var inpInst = uctl.InputInstance[idx];
                    if (inpInst != null)
                    {
                        var inpDev = inpInst.OwnerDevice;
                        // A missing owner device fails the whole call. A device of another kind is
                        // only skipped.
                        if (inpDev == null) return false;

                        var channelId = inpInst.OwnerDevice.ChannelID;
                        var busAddress = inpInst.OwnerDevice.ShortAddress;
                        inpInstIdx = inpInst.InstanceSequence;
                        var channel = inpInst.OwnerDevice.OwnerChannel;

                        inpInst.setEnabled(true);
                        inpInst.Feedback.ActiveBrightness = 255;
                        inpInst.Feedback.InactiveBrightness = 255;

                        int bnkCnt = inpDev.Banks.Count;
                        ulong bnk0p = 0;
                        if (bnkCnt >= 1)
                        {
                            bnk0p = inpDev.Banks[0].getASGTIN();
                        }
                        if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) continue;

                        // A control type other than OneState or TwoState reaches neither block
                        // below. For such a type, only the model's enable flag and brightness
                        // change.
                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                        {
                            if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                            if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                                CodeGenProductGTINList.ExpectBankSize) return false;
                            var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];


                            // Byte 27 holds the target group as 0x80 | group << 1. For example,
                            // group 5 gives 0x8A. Without a valid group in use, byte 27 keeps its
                            // previous value.
                            if (ctlRgn.UseDALIGroup && ctlRgn.DALIGroupNo >= 0 && ctlRgn.DALIGroupNo < 16)
                            {
                                // Group 0 gives 0x80 and group 15 gives 0x80 | 0x1E = 0x9E.
                                bnk.Memory[27] = (byte)(0x80 | (ctlRgn.DALIGroupNo << 1));
                            }

                            bnk.Memory[3] = (byte)((bnk.Memory[3] & 0xf));
                            bnk.Memory[31] = (byte)(0x00);
                            bnk.Memory[18] = (byte)(0xff);
                            bnk.Memory[19] = (byte)(0xff);
                            bnk.Memory[20] = (byte)(0x0f);
                            bnk.Memory[63] = (byte)(0xff);
                            // Byte 18 was just set to 0xff, so masking and or-ing 0 leaves 0xf0.
                            // The TwoState branch gets 0xf8 the same way.
                            bnk.Memory[18] = (byte)((bnk.Memory[18] & 0xf0) | 0);
                            bnk.Memory[30] = (byte)(1);
                            bnk.Memory[59] = (byte)(0xff);
                            bnk.Memory[21] = (byte)(8);

                            // A command code is "D" or "S" followed by a number. "D12" stores 12
                            // in byte 33 and 0xfe in byte 32, while "S3" stores 0x13 and 0xff.
                            // Digits that don't parse count as 0. Any other prefix fails the call.
                            var cmd = uctl.getCommandCode(idx);

                            if (cmd.StartsWith("D"))
                            {
                                int cmdi = 0;
                                // A bare "D" leaves an empty string, which fails to parse, so 0 is
                                // stored in byte 33.
                                Int32.TryParse(cmd.Substring(1), out cmdi);
                                // Bytes 33 to 40 are filled with 0xff so that command slots not
                                // used by this button are not left holding a value.
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33+ii] = (byte)(0xff);
                                }
                                bnk.Memory[33] = (byte)(cmdi);
                                bnk.Memory[32] = (byte)(0xfe);
                            }
                            else if (cmd.StartsWith("S"))
                            {
                                int cmdi = 0;
                                Int32.TryParse(cmd.Substring(1), out cmdi);
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33 + ii] = (byte)(0xff);
                                }
                                // The number is or-ed into 0x10, so a value of 16 or more shares
                                // that bit. For example, "S20" gives 0x10 | 0x14 = 0x14.
                                bnk.Memory[33] = (byte)(0x10 | cmdi);
                                bnk.Memory[32] = (byte)(0xff);
                            }
                            else
                            {
                                // Bytes already set in this bank stay changed in memory when the
                                // call fails here.
                                return false;
                            }

                            bnk.Memory[24] = (byte)(0x00);
                            bnk.Memory[25] = (byte)(0x00);
                            bnk.Memory[26] = (byte)(0x00);
                            // In this branch the flag bits are reversed compared with the dimmer:
                            // the inactive feedback sets bit 1 and the active feedback sets bit 0.
                            if (uctl.Feedbacks.Count < 2) return false;
                            // The inactive brightness is taken only when the string has four
                            // parts. Otherwise the 255 set above stays.
                            var actp = uctl.Feedbacks[0].Split('.');
                            int y1 = 0;
                            int cc1 = 0;
                            int cc2 = 0;
                            int cc3 = 0;
                            if (actp.Length >= 4)
                            {
                                Int32.TryParse(actp[0], out y1);
                                Int32.TryParse(actp[1], out cc1);
                                Int32.TryParse(actp[2], out cc2);
                                Int32.TryParse(actp[3], out cc3);
                                inpInst.Feedback.InactiveBrightness = (ushort)y1;
                            }
                            if (cc1 > 1) bnk.Memory[24] |= (byte)(2);
                            if (cc2 > 1) bnk.Memory[25] |= (byte)(2);
                            if (cc3 > 1) bnk.Memory[26] |= (byte)(2);
                            actp = uctl.Feedbacks[1].Split('.');
                            cc1 = 0;
                            cc2 = 0;
                            cc3 = 0;
                            if (actp.Length >= 4)
                            {
                                // y1 is reused for the active string. With fewer than four parts,
                                // the active brightness stays 255.
                                Int32.TryParse(actp[0], out y1);
                                Int32.TryParse(actp[1], out cc1);
                                Int32.TryParse(actp[2], out cc2);
                                Int32.TryParse(actp[3], out cc3);
                                inpInst.Feedback.ActiveBrightness = (ushort)y1;
                            }
                            if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                            if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                            if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                            bnk.Memory[44] = (byte)0x30;
                            bnk.Memory[45] = (byte)0x01;
                            for (int i = 48; i < 59; i++)
                            {
                                bnk.Memory[i] = (byte)0x00;
                            }
                            bnk.Memory[50] = (byte)0x40;
                            // Byte 43 is cleared in the switch layouts but keeps its previous
                            // value in the dimmer layouts.
                            bnk.Memory[43] = (byte)(0x00);
                            bnk.Memory[41] = (byte)0x00;
                            bnk.Memory[42] = (byte)0x00;
                            


                        }

                        // A TwoState button stores two commands. Command 0 goes in byte 33 and
                        // command 1 in byte 34. Bit 1 of byte 32 is cleared for a "D" second
                        // command and set for an "S" one.
                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                        {

                            if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                            if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                                CodeGenProductGTINList.ExpectBankSize) return false;
                            var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];
                            if (ctlRgn.UseDALIGroup && ctlRgn.DALIGroupNo >= 0 && ctlRgn.DALIGroupNo < 16)
                            {
                                bnk.Memory[27] = (byte)(0x80 | (ctlRgn.DALIGroupNo << 1));
                            }

                            bnk.Memory[3] = (byte)((bnk.Memory[3] & 0xf));
                            bnk.Memory[31] = (byte)(0x00);
                            bnk.Memory[18] = (byte)(0xff);
                            bnk.Memory[19] = (byte)(0xff);
                            bnk.Memory[20] = (byte)(0x0f);
                            bnk.Memory[63] = (byte)(0xff);
                            // Byte 18 low nibble is 8 here and 0 for a momentary button, and byte
                            // 30 holds 2 here against 1 there.
                            bnk.Memory[18] = (byte)((bnk.Memory[18] & 0xf0) | 8);
                            bnk.Memory[30] = (byte)(2);
                            bnk.Memory[59] = (byte)(0xff);
                            bnk.Memory[21] = (byte)(8);

                            {
                                // All eight command slots are cleared once, before both commands
                                // are placed in bytes 33 and 34.
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33 + ii] = (byte)(0xff);
                                }

                                // TwoState reads commands 0 and 1 whatever the button's position,
                                // so every button of the control stores the same pair.
                                var cmd = uctl.getCommandCode(0);
                                if (cmd.StartsWith("D"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[33] = (byte)(cmdi);
                                    bnk.Memory[32] = (byte)(0xfe);
                                }
                                else if (cmd.StartsWith("S"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[33] = (byte)(0x10 | cmdi);
                                    bnk.Memory[32] = (byte)(0xff);
                                }
                                else
                                {
                                    return false;
                                }

                                cmd = uctl.getCommandCode(1);

                                if (cmd.StartsWith("D"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[34] = (byte)(cmdi);
                                    // Byte 32 for the four command pairs: D then D gives 0xfc, D
                                    // then S gives 0xfe, S then D gives 0xfd, and S then S gives
                                    // 0xff.
                                    bnk.Memory[32] = (byte)(bnk.Memory[32] & 0xfd);
                                }
                                else if (cmd.StartsWith("S"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[34] = (byte)(0x10 | cmdi);
                                    bnk.Memory[32] = (byte)(bnk.Memory[32] | 0x02);
                                }
                                else
                                {
                                    return false;
                                }



                                bnk.Memory[24] = (byte)(0x00);
                                bnk.Memory[25] = (byte)(0x00);
                                bnk.Memory[26] = (byte)(0x00);
                                // TwoState uses three feedback strings, marked as bits 0, 1 and 2
                                // of bytes 24 to 26. Only the first two set brightness.
                                if (uctl.Feedbacks.Count < 3) return false;
                                var actp = uctl.Feedbacks[0].Split('.');
                                int y1 = 0;
                                int cc1 = 0;
                                int cc2 = 0;
                                int cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[0], out y1);
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                    inpInst.Feedback.InactiveBrightness = (ushort)y1;
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                                actp = uctl.Feedbacks[1].Split('.');
                                cc1 = 0;
                                cc2 = 0;
                                cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[0], out y1);
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                    inpInst.Feedback.ActiveBrightness = (ushort)y1;
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(2);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(2);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(2);
                                actp = uctl.Feedbacks[2].Split('.');
                                cc1 = 0;
                                cc2 = 0;
                                cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[0], out y1);
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(4);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(4);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(4);
                                bnk.Memory[44] = (byte)0x30;
                                // Byte 45 is 2 here, against 1 in the momentary and dimmer
                                // layouts.
                                bnk.Memory[45] = (byte)0x02;
                                for (int i = 48; i < 59; i++)
                                {
                                    bnk.Memory[i] = (byte)0x00;
                                }
                                bnk.Memory[50] = (byte)0x40;
                                bnk.Memory[43] = (byte)(0x00);
                                bnk.Memory[41] = (byte)0x00;
                                bnk.Memory[42] = (byte)0x00;
                               
                            }


                        }

                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Sends the bank memory prepared by configAppCtrl to each advanced touch switch, then the
        /// enable flag and the two brightnesses. Devices that are not advanced touch switches are
        /// skipped. Only the ranges written here reach the device: byte 2, byte 3, 18 to 27, 30 to
        /// 45, 48 to 59 and 63.
        /// </summary>
        public static bool uploadAppCtrl(UICnfRegionUserInputControl uctl, ref bool cancel)
        {
            int inpInstIdx = 0;
            var ctlRgn = uctl.ControlRegion;
            int inpCnt = uctl.InputInstance.Count;

            if (uctl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
            {
                // For any dimmer, ControlAdditionParameters[0] is read without a count check, so
                // the list must hold at least one entry.
                if (uctl.ControlAdditionParameters[0]=="ONE")
                {
                    inpCnt = inpCnt > 1 ? 1 : inpCnt;
                }
                if (uctl.ControlAdditionParameters[0] == "THREE")
                {
                    inpCnt = inpCnt > 3 ? 3 : inpCnt;
                }
            }

            // The loop covers every entry of InputInstance. Each non-null instance on an advanced
            // touch switch gets all of its ranges sent.
            for (int idx = 0; idx < uctl.InputInstance.Count; idx++)
            {
                var inpInst = uctl.InputInstance[idx];
                if (inpInst != null)
                {
                    var inpDev = inpInst.OwnerDevice;
                    if (inpDev == null) return false;
                    var channelId = inpInst.OwnerDevice.ChannelID;
                    var busAddress = inpInst.OwnerDevice.ShortAddress;
                    inpInstIdx = inpInst.InstanceSequence;
                    var channel = inpInst.OwnerDevice.OwnerChannel;
                    int bnkCnt = inpDev.Banks.Count;
                    ulong bnk0p = 0;
                    if (bnkCnt >= 1)
                    {
                        bnk0p = inpDev.Banks[0].getASGTIN();
                    }

                    if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) continue;

                    // Control types other than these three pass the device test but send nothing.
                    if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState || 
                        uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState ||
                        uctl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
                    {
                        // A missing or short bank fails the call. Devices earlier in the list have
                        // already been written by then.
                        if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                        if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                            CodeGenProductGTINList.ExpectBankSize) return false;
                        var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];

                        // The device is marked as running its application again once its bank is
                        // about to be written. modifyInputInstanceParameters clears this flag.
                        if (!inpDev.Status.ApplicationActive)
                        {
                            inpDev.Status.ApplicationActive = true;
                        }

                        // Byte 2 is written as 0x55 before any other byte of the bank is written.
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 2, 0x55);
                        // Byte 3 is sent on its own because bytes 4 to 17 are not sent.
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 3, (int)bnk.Memory[3]);
                        byte[] ddg = new byte[10];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 18];
                        }
                        // The 10 bytes starting at 18 cover the indicator and group bytes 18 to
                        // 27.
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 18, ddg);
                        ddg = new byte[16];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 30];
                        }
                        // The 16 bytes starting at 30 cover bytes 30 to 45, which include the
                        // commands and the dimming values.
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 30, ddg);

                        ddg = new byte[12];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 48];
                        }
                        // The 12 bytes starting at 48 include byte 59, which lies outside the
                        // zeroing loops.
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 48, ddg);

                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 63, (int)bnk.Memory[63]);

                        // The enable flag and both brightnesses are sent after the bank, using the
                        // model values set by configAppCtrl. Active brightness goes before
                        // inactive.
                        channel.CtrlInstance.setInstanceEnableness(busAddress, inpInstIdx, inpInst.isEnabled());

                        channel.CtrlFeature.setFeedbackActiveBrightness(busAddress, inpInstIdx, (int)inpInst.Feedback.ActiveBrightness);
                        channel.CtrlFeature.setFeedbackInactiveBrightness(busAddress, inpInstIdx, (int)inpInst.Feedback.InactiveBrightness);

                    }

                }


            }

            // Write results are not checked here and cancel is not read. False comes only from a
            // missing owner device or a missing or short bank.
            return true;
        }

        /// <summary>
        /// Disables one instance and blanks its bank: no commands, no colour flags, and 0xfe in
        /// byte 27. The bank is then written to the device straight away. For devices that are not
        /// advanced touch switches, only the model flag is cleared and the method returns true.
        /// </summary>
        public static bool configAppCtrlDisableInstance(DALI103InputInstance inpInst, ref bool cancel)
        {
            int inpInstIdx = 0;
            {
                // inpInst is used without a null check, so the caller must pass a real instance.
                var inpDev = inpInst.OwnerDevice;
                if (inpDev == null) return false;

                var channelId = inpInst.OwnerDevice.ChannelID;
                var busAddress = inpInst.OwnerDevice.ShortAddress;
                inpInstIdx = inpInst.InstanceSequence;
                var channel = inpInst.OwnerDevice.OwnerChannel;

                // The model is disabled before the device test, so even a device of another kind
                // ends up disabled in the model.
                inpInst.setEnabled(false);

                int bnkCnt = inpDev.Banks.Count;
                ulong bnk0p = 0;
                if (bnkCnt >= 1)
                {
                    bnk0p = inpDev.Banks[0].getASGTIN();
                }
                if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) return true ;

                {
                    if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                    if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count <
                        CodeGenProductGTINList.ExpectBankSize) return false;
                    var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];

                    bnk.Memory[3] = (byte)((bnk.Memory[3] & 0xf));
                    bnk.Memory[27] = (byte)(0xfe);
                    bnk.Memory[31] = (byte)(0x00);
                    bnk.Memory[18] = (byte)(0xff);
                    bnk.Memory[19] = (byte)(0xff);
                    bnk.Memory[20] = (byte)(0x0f);
                    bnk.Memory[63] = (byte)(0xff);
                    bnk.Memory[18] = (byte)((bnk.Memory[18] & 0xf0) | 0);
                    // The blanked bank keeps the momentary layout: byte 30 is 1, byte 21 is 8 and
                    // byte 18 ends as 0xf0.
                    bnk.Memory[30] = (byte)(1);
                    bnk.Memory[59] = (byte)(0xff);
                    bnk.Memory[21] = (byte)(8);
                    {
                        for (int ii = 0; ii < 8; ii++)
                        {
                            bnk.Memory[33 + ii] = (byte)(0xff);
                        }
                        // Byte 32 is 0xff and all command slots are 0xff, so no command is left in
                        // the bank.
                        bnk.Memory[32] = (byte)(0xff);

                        bnk.Memory[24] = (byte)(0x00);
                        bnk.Memory[25] = (byte)(0x00);
                        bnk.Memory[26] = (byte)(0x00);
                        // Bytes 44 and 45 are zeroed here. The configure paths set them to 0x30
                        // and then 0x01 or 0x02.
                        bnk.Memory[44] = (byte)0x00;
                        bnk.Memory[45] = (byte)0x00;
                        for (int i = 48; i < 59; i++)
                        {
                            bnk.Memory[i] = (byte)0x00;
                        }
                        // Byte 50 is zeroed instead of being set to 0x40. Byte 59 keeps the 0xff
                        // set above.
                        bnk.Memory[50] = (byte)0x00;
                        bnk.Memory[43] = (byte)(0x00);
                        bnk.Memory[41] = (byte)0x00;
                        bnk.Memory[42] = (byte)0x00;

                    }

                     // The enable flag is sent before the bank bytes, in the same byte order that
                     // uploadAppCtrl uses.
                     channel.CtrlInstance.setInstanceEnableness(busAddress, inpInstIdx, inpInst.isEnabled());
                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 2, 0x55);
                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 3, (int)bnk.Memory[3]);
                    byte[] ddg = new byte[10];
                    for (int i = 0; i < ddg.Length; i++)
                    {
                        ddg[i] = bnk.Memory[i + 18];
                    }
                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 18, ddg);
                    ddg = new byte[16];
                    for (int i = 0; i < ddg.Length; i++)
                    {
                        ddg[i] = bnk.Memory[i + 30];
                    }
                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 30, ddg);

                    ddg = new byte[12];
                    for (int i = 0; i < ddg.Length; i++)
                    {
                        ddg[i] = bnk.Memory[i + 48];
                    }
                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 48, ddg);

                    channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 63, (int)bnk.Memory[63]);

                }
            }


            return true;
        }


        /// <summary>
        /// Same dispatch as configAppCtrl, but the dimmer branch only sets event filters and
        /// feedback and uploads them. The switch branches here leave bytes 3 and 31 and the 48 to
        /// 58 block as they were, and read only the colour fields of the feedback strings, not the
        /// brightness.
        /// </summary>
        public static bool configAppCtrlOld(UICnfRegionUserInputControl uctl, ref bool cancel)
        {
            int inpInstIdx = 0;
            var ctlRgn = uctl.ControlRegion;
            if (uctl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
            {
                if (uctl.ControlAdditionParameters.Count < 9) return false;
                if (uctl.ControlAdditionParameters[0] == "ONE")
                {
                    if (uctl.InputInstance.Count < 1 || uctl.InputInstance[0] == null) return false;
                    var inpInst = uctl.InputInstance[0];
                    uctl.InputBehaviour = UICnfUserInputControls.InputBehaviours.Unknown;
                    {
                        // Only the filter and feedback change here. EventScheme, timers, enable
                        // and groups are uploaded as the model already holds them.
                        inpInst.EventFilter = 52;
                        parseFeedbackString(uctl.Feedbacks[0], inpInst, false);
                        parseFeedbackString(uctl.Feedbacks[1], inpInst, true);
                    }

                    return uploadInstanceParameter(uctl, inpInst, ref cancel);

                }
                else if (uctl.ControlAdditionParameters[0] == "THREE")
                {
                    // This sets the same filters and feedback as modifyInputInstanceParameters,
                    // without its timer, scheme, enable, group and ApplicationActive changes.
                    if (uctl.InputInstance.Count < 3 || uctl.InputInstance[0] == null ||
                        uctl.InputInstance[1] == null || uctl.InputInstance[2] == null) return false;
                    if (uctl.ControlAdditionParameters[1] == "USECCT")
                    {
                        if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick)
                        {
                            uctl.InputInstance[0].EventFilter = 12;
                        }
                        else if (uctl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress)
                        {
                            uctl.InputInstance[0].EventFilter = 20;
                        }
                        else
                        {
                            uctl.InputInstance[0].EventFilter = 4;
                        }
                    }
                    else
                    {
                        uctl.InputInstance[0].EventFilter = 4;
                    }
                    uctl.InputInstance[1].EventFilter = 35;
                    uctl.InputInstance[2].EventFilter = 35;
                    uctl.InputInstance[1].Feedback.InactiveBrightness = 0;
                    uctl.InputInstance[2].Feedback.InactiveBrightness = 0;
                    parseFeedbackString(uctl.Feedbacks[0], uctl.InputInstance[0], false);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[0], true);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[1], true);
                    parseFeedbackString(uctl.Feedbacks[1], uctl.InputInstance[2], true);
                    parseFeedbackString("0.0.0.0", uctl.InputInstance[1], false);
                    parseFeedbackString("0.0.0.0", uctl.InputInstance[2], false);

                    // The chain stops at the first upload that returns false, as in
                    // modifyInputInstanceParameters.
                    return uploadInstanceParameter(uctl, uctl.InputInstance[0], ref cancel) &&
                           uploadInstanceParameter(uctl, uctl.InputInstance[1], ref cancel) &&
                           uploadInstanceParameter(uctl, uctl.InputInstance[2], ref cancel);
                }
                else return false;
            }
            else
            {
                for (int idx = 0; idx < uctl.InputInstance.Count; idx++)
                {
                    var inpInst = uctl.InputInstance[idx];
                    if (inpInst != null)
                    {
                        // No enable or brightness change is made to the model in this branch.
                        var inpDev = inpInst.OwnerDevice;
                        if (inpDev == null) return false;

                        var channelId = inpInst.OwnerDevice.ChannelID;
                        var busAddress = inpInst.OwnerDevice.ShortAddress;
                        inpInstIdx = inpInst.InstanceSequence;
                        var channel = inpInst.OwnerDevice.OwnerChannel;



                        int bnkCnt = inpDev.Banks.Count;
                        ulong bnk0p = 0;
                        if (bnkCnt >= 1)
                        {
                            bnk0p = inpDev.Banks[0].getASGTIN();
                        }
                        // Devices of another kind are skipped, as in configAppCtrl.
                        if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) continue;

                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState)
                        {
                            if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                            if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count < CodeGenProductGTINList.ExpectBankSize) return false;
                            var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];


                            if (ctlRgn.UseDALIGroup && ctlRgn.DALIGroupNo >= 0 && ctlRgn.DALIGroupNo < 16)
                            {
                                bnk.Memory[27] = (byte)(0x80 | (ctlRgn.DALIGroupNo << 1));
                            }


                            bnk.Memory[18] = (byte)(0xff);
                            bnk.Memory[19] = (byte)(0xff);
                            bnk.Memory[20] = (byte)(0x0f);
                            bnk.Memory[63] = (byte)(0xff);
                            bnk.Memory[18] = (byte)((bnk.Memory[18] & 0xf0) | 0);
                            bnk.Memory[30] = (byte)(1);
                            bnk.Memory[59] = (byte)(0xff);
                            bnk.Memory[21] = (byte)(8);

                            var cmd = uctl.getCommandCode(idx);

                            if (cmd.StartsWith("D"))
                            {
                                int cmdi = 0;
                                Int32.TryParse(cmd.Substring(1), out cmdi);
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33 + ii] = (byte)(0xff);
                                }
                                bnk.Memory[33] = (byte)(cmdi);
                                bnk.Memory[32] = (byte)(0xfe);
                            }
                            else if (cmd.StartsWith("S"))
                            {
                                int cmdi = 0;
                                Int32.TryParse(cmd.Substring(1), out cmdi);
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33 + ii] = (byte)(0xff);
                                }
                                bnk.Memory[33] = (byte)(0x10 | cmdi);
                                bnk.Memory[32] = (byte)(0xff);
                            }
                            else
                            {
                                return false;
                            }

                            bnk.Memory[24] = (byte)(0x00);
                            bnk.Memory[25] = (byte)(0x00);
                            bnk.Memory[26] = (byte)(0x00);
                            // Fewer than two feedback strings fail the call after the bank's
                            // command bytes are already set.
                            if (uctl.Feedbacks.Count < 2) return false;
                            var actp = uctl.Feedbacks[0].Split('.');
                            int cc1 = 0;
                            int cc2 = 0;
                            int cc3 = 0;
                            if (actp.Length >= 4)
                            {
                                Int32.TryParse(actp[1], out cc1);
                                Int32.TryParse(actp[2], out cc2);
                                Int32.TryParse(actp[3], out cc3);
                            }
                            // Here the inactive feedback sets bit 0 and the active feedback sets
                            // bit 1, as in the dimmer layout.
                            if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                            if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                            if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                            actp = uctl.Feedbacks[1].Split('.');
                            cc1 = 0;
                            cc2 = 0;
                            cc3 = 0;
                            if (actp.Length >= 4)
                            {
                                Int32.TryParse(actp[1], out cc1);
                                Int32.TryParse(actp[2], out cc2);
                                Int32.TryParse(actp[3], out cc3);
                            }
                            if (cc1 > 1) bnk.Memory[24] |= (byte)(2);
                            if (cc2 > 1) bnk.Memory[25] |= (byte)(2);
                            if (cc3 > 1) bnk.Memory[26] |= (byte)(2);
                            // Within the block from byte 48 to byte 58, only byte 50 is written
                            // here.
                            bnk.Memory[44] = (byte)0x30;
                            bnk.Memory[45] = (byte)0x01;
                            bnk.Memory[50] = (byte)0x40;
                            bnk.Memory[43] = (byte)(0x00);
                            bnk.Memory[41] = (byte)0x00;
                            bnk.Memory[42] = (byte)0x00;



                        }

                        if (uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                        {

                            if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                            if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count < CodeGenProductGTINList.ExpectBankSize) return false;
                            var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];
                            if (ctlRgn.UseDALIGroup && ctlRgn.DALIGroupNo >= 0 && ctlRgn.DALIGroupNo < 16)
                            {
                                bnk.Memory[27] = (byte)(0x80 | (ctlRgn.DALIGroupNo << 1));
                            }

                            bnk.Memory[18] = (byte)(0xff);
                            bnk.Memory[19] = (byte)(0xff);
                            bnk.Memory[20] = (byte)(0x0f);
                            bnk.Memory[63] = (byte)(0xff);
                            // Byte 18 ends as 0xf8, as in the TwoState layout of configAppCtrl.
                            bnk.Memory[18] = (byte)((bnk.Memory[18] & 0xf0) | 8);
                            bnk.Memory[30] = (byte)(2);
                            bnk.Memory[59] = (byte)(0xff);
                            bnk.Memory[21] = (byte)(8);

                            {
                                for (int ii = 0; ii < 8; ii++)
                                {
                                    bnk.Memory[33 + ii] = (byte)(0xff);
                                }

                                var cmd = uctl.getCommandCode(0);
                                if (cmd.StartsWith("D"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[33] = (byte)(cmdi);
                                    bnk.Memory[32] = (byte)(0xfe);
                                }
                                else if (cmd.StartsWith("S"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[33] = (byte)(0x10 | cmdi);
                                    bnk.Memory[32] = (byte)(0xff);
                                }
                                else
                                {
                                    return false;
                                }

                                cmd = uctl.getCommandCode(1);

                                if (cmd.StartsWith("D"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[34] = (byte)(cmdi);
                                    bnk.Memory[32] = (byte)(bnk.Memory[32] & 0xfd);
                                }
                                else if (cmd.StartsWith("S"))
                                {
                                    int cmdi = 0;
                                    Int32.TryParse(cmd.Substring(1), out cmdi);
                                    bnk.Memory[34] = (byte)(0x10 | cmdi);
                                    bnk.Memory[32] = (byte)(bnk.Memory[32] | 0x02);
                                }
                                else
                                {
                                    return false;
                                }



                                bnk.Memory[24] = (byte)(0x00);
                                bnk.Memory[25] = (byte)(0x00);
                                bnk.Memory[26] = (byte)(0x00);
                                // Fewer than three feedback strings fail the call after both
                                // commands are already placed in the bank.
                                if (uctl.Feedbacks.Count < 3) return false;
                                var actp = uctl.Feedbacks[0].Split('.');
                                int cc1 = 0;
                                int cc2 = 0;
                                int cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(1);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(1);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(1);
                                actp = uctl.Feedbacks[1].Split('.');
                                cc1 = 0;
                                cc2 = 0;
                                cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(2);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(2);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(2);
                                actp = uctl.Feedbacks[2].Split('.');
                                cc1 = 0;
                                cc2 = 0;
                                cc3 = 0;
                                if (actp.Length >= 4)
                                {
                                    Int32.TryParse(actp[1], out cc1);
                                    Int32.TryParse(actp[2], out cc2);
                                    Int32.TryParse(actp[3], out cc3);
                                }
                                if (cc1 > 1) bnk.Memory[24] |= (byte)(4);
                                if (cc2 > 1) bnk.Memory[25] |= (byte)(4);
                                if (cc3 > 1) bnk.Memory[26] |= (byte)(4);
                                bnk.Memory[44] = (byte)0x30;
                                bnk.Memory[45] = (byte)0x02;
                                bnk.Memory[50] = (byte)0x40;
                                bnk.Memory[43] = (byte)(0x00);
                                bnk.Memory[41] = (byte)0x00;
                                bnk.Memory[42] = (byte)0x00;
                            }


                        }

                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Writes only bank ranges 18 to 27, 30 to 45, 48 to 59 and byte 63, and only for OneState
        /// and TwoState controls. Bytes 2 and 3, the enable flag and the brightnesses are not sent
        /// here.
        /// </summary>
        public static bool uploadAppCtrlOld(UICnfRegionUserInputControl uctl, ref bool cancel)
        {
            int inpInstIdx = 0;
            var ctlRgn = uctl.ControlRegion;

            for (int idx = 0; idx < uctl.InputInstance.Count; idx++)
            {
                var inpInst = uctl.InputInstance[idx];
                if (inpInst != null)
                {
                    var inpDev = inpInst.OwnerDevice;
                    if (inpDev == null) return false;
                    var channelId = inpInst.OwnerDevice.ChannelID;
                    var busAddress = inpInst.OwnerDevice.ShortAddress;
                    inpInstIdx = inpInst.InstanceSequence;
                    var channel = inpInst.OwnerDevice.OwnerChannel;
                    int bnkCnt = inpDev.Banks.Count;
                    ulong bnk0p = 0;
                    if (bnkCnt >= 1)
                    {
                        bnk0p = inpDev.Banks[0].getASGTIN();
                    }

                    if (!CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains(bnk0p)) continue;

                    if (uctl.ControlType == UICnfUserInputControls.ControlTypes.OneState || uctl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
                    {
                        if (bnkCnt <= CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx) return false;
                        if (inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx].Memory.Count < CodeGenProductGTINList.ExpectBankSize) return false;
                        var bnk = inpDev.Banks[CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx];

                        // This sends the same three block writes as uploadAppCtrl. It omits the
                        // byte 2 write, byte 3, the ApplicationActive flag and the instance writes
                        // that follow the bank.
                        byte[] ddg = new byte[10];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 18];
                        }
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 18, ddg);
                        ddg = new byte[16];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 30];
                        }
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 30, ddg);

                        ddg = new byte[12];
                        for (int i = 0; i < ddg.Length; i++)
                        {
                            ddg[i] = bnk.Memory[i + 48];
                        }
                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 48, ddg);

                        channel.CtrlInput.writeBankMemory(busAddress, CodeGenProductGTINList.INP_CTRL_BANK + inpInstIdx, 63, (int)bnk.Memory[63]);

                    }

                }

            }

            return true;
        }

    }
}
