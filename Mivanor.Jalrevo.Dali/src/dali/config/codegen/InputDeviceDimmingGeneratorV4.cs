/*
 * Turns one configured user input control into script text appended to a caller's StringBuilder:
 * register assignments, DALI.SEND frames and feedback code. Each of the three internal entry
 * points checks the control type (and, where needed, list sizes) first and returns false without
 * writing anything when a check fails. updateRegisterValue writes the state register,
 * appendDALICodes turns one command string plus optional colour data into 16-bit group-addressed
 * frames, and the feedback lines come from InputDeviceFeedbackGeneratorV4. The dimmer path emits
 * labelled blocks joined by GOTO, all ending at @TraceEndlessCheck.
 */
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.dali.config.codegen
{
    /// <summary>
    /// Every member is static and all output goes to the StringBuilder passed in, so calls on
    /// different builders do not interact.
    /// </summary>
    internal class InputDeviceDimmingGeneratorV4
    {
        #region Other methods

        /// <summary>
        /// Writes the volatile #RGVAR_n line and, only when NVRSaveDelayTime is 0, also #RGNVR_n
        /// with the same value; any other delay leaves the non-volatile register untouched here.
        /// </summary>
        static private void updateRegisterValue(System.Text.StringBuilder sbder, int vrno, int val,  int NVRSaveDelayTime)
        {
            sbder.AppendLine("#RGVAR_" + vrno.ToString() + " = " + val.ToString());

            if (NVRSaveDelayTime == 0)
            {
                sbder.AppendLine("#RGNVR_" + vrno.ToString() + " = " + val.ToString());
            }
        }

        /// <summary>
        /// Emits the DALI frames for command inx. A command starting with D sends a direct level to
        /// the region's group, preceded by colour setup when OutputColor has an entry at inx with a
        /// nonzero type. A command starting with S recalls a scene, and any other command emits
        /// nothing. inx must be a valid index into ControlCommand.
        /// </summary>
        static private void appendDALICodes(UICnfRegionUserInputControl usrCtrl, int inx, System.Text.StringBuilder sbder)
        {
            System.String cmds = usrCtrl.ControlCommand[inx];
            if (cmds.StartsWith("D"))
            {
                int dOut = 0;

                // Only the low four bits of the group number are used, so groups run 0–15; the
                // same mask is reapplied wherever the group is shifted into a frame.
                int dGrp = usrCtrl.ControlRegion.DALIGroupNo & 0x0F;
                if (inx < usrCtrl.OutputColor.Count)
                {
                    if (usrCtrl.OutputColor[inx].OutputColorType != 0)
                    {
                        if (usrCtrl.OutputColor[inx].OutputColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                        {
                            // The colour temperature is split over two data registers, low byte to
                            // DTR0 and high byte to DTR1: 370 (0x0172) gives DTR0 = 0x72 and DTR1
                            // = 0x01.
                            dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR0 << 8) | (usrCtrl.OutputColor[inx].ColorTemperature & 0xFF);
                            sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                            dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR1 << 8) | ((usrCtrl.OutputColor[inx].ColorTemperature >> 8) & 0xFF);
                            sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");

                            // Data byte 8 enables device type 8 for the following command. That
                            // command is then group-addressed with bit 8 set (0x8100 plus group <<
                            // 9), which marks it as a command rather than a level.
                            dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_EnableDeviceX << 8) | 0x08;
                            sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                            dOut = mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_SetTempColorTemperature | ((dGrp & 0x0F) << 9) | 0x8100;
                            sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                        }
                        else if (usrCtrl.OutputColor[inx].OutputColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_RGBWAF)
                        {
                            // Bytes 0–2 of RGBWAF feed DTR0–DTR2 for the RGB command; when all
                            // three bytes are 0xFF the whole RGB block is skipped.
                            if ((usrCtrl.OutputColor[inx].RGBWAF & 0x00FFFFFF) != 0x00FFFFFF)
                            {
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR0 << 8) | ((int)(usrCtrl.OutputColor[inx].RGBWAF & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR1 << 8) | ((int)((usrCtrl.OutputColor[inx].RGBWAF >> 8) & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR2 << 8) | ((int)((usrCtrl.OutputColor[inx].RGBWAF >> 16) & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");

                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_EnableDeviceX << 8) | 0x08;
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_SetTempRGB | ((dGrp & 0x0F) << 9) | 0x8100;
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                            }
                            // Bytes 3–5 are sent the same way before the WAF command; this block
                            // is skipped only when RGBWAF shifted right by 24 equals 0x00FFFFFF
                            // exactly.
                            if ((usrCtrl.OutputColor[inx].RGBWAF >> 24) != 0x00FFFFFF)
                            {
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR0 << 8) | ((int)((usrCtrl.OutputColor[inx].RGBWAF >> 24) & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR1 << 8) | ((int)((usrCtrl.OutputColor[inx].RGBWAF >> 32) & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_SetDTR2 << 8) | ((int)((usrCtrl.OutputColor[inx].RGBWAF >> 40) & 0xFF));
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");

                                dOut = (mivanor.jalrevo.dali.util.DALIOpCodes.DALI102Special_EnableDeviceX << 8) | 0x08;
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                                dOut = mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_SetTempWAF | ((dGrp & 0x0F) << 9) | 0x8100;
                                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");
                            }
                        }
                    }
                }

                // TryParse sets dOut to 0 when the text after the prefix is not a number, so such
                // a command sends level 0. The parsed value is ORed in unmasked, so it must stay
                // within 0–255 to keep clear of the address bits.
                int.TryParse(cmds.Substring(1), out dOut);
                // Group address with bit 8 clear, which is a direct level frame: "D5" on group 3
                // gives (3 << 9) | 0x8000 | 5 = 0x8605 = 34309.
                dOut = ((dGrp & 0x0F) << 9) | 0x8000 | dOut;
                sbder.AppendLine("DALI.SEND(0, 16, " + dOut.ToString() + ")");

                return;
            }

            if (cmds.StartsWith("S"))
            {
                int scnNo = 0;
                int.TryParse(cmds.Substring(1), out scnNo);
                // The scene number is clipped to 0–15, so "S20" recalls scene 4.
                scnNo = scnNo & 0x0F;
                // 0x8110 sets the group flag, the command bit and the command base 0x10, and the
                // scene is added to that base: "S3" on group 2 gives 0x400 | 0x8110 | 3 = 0x8513 =
                // 34067.
                scnNo = ((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) << 9) | 0x8110 | scnNo;
                sbder.AppendLine("DALI.SEND(0, 16, " + scnNo.ToString() + ")");
                return;
            }
        }
        #endregion Other methods

        #region Main

        /// <summary>
        /// Compile the One State, One Color user input control commands and feedback codes.
        /// </summary>
        static internal bool generateOneStateDALICommandsAndFeedback(UICnfRegionUserInputControl usrCtrl, int instaceIndex, System.Text.StringBuilder sbder, int NVRSaveDelayTime)
        {
            if (usrCtrl.ControlType != UICnfUserInputControls.ControlTypes.OneState)
            {
                return false;
            }

            // The same index picks the state number here and the command (and optional colour) in
            // appendDALICodes, so those lists must be aligned and long enough; no bound check is
            // made.
            int newVal = usrCtrl.ControlCommandStateNumber[instaceIndex];

            // The register is written before the frames and feedback, with no comparison against
            // the old state, so each run of this script sets the state unconditionally.
            updateRegisterValue(sbder, usrCtrl.ControlRegion.ReservedRegionStateVar, newVal, NVRSaveDelayTime);
            appendDALICodes(usrCtrl, instaceIndex, sbder);
            InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(usrCtrl.ControlRegion, newVal, sbder);

            return true;
        }

        /// <summary>
        /// Compile the Two State, One Color user input control commands and feedback codes.
        /// </summary>
        static internal bool generateTwoStateDALICommandsAndFeedback(UICnfRegionUserInputControl usrCtrl, System.Text.StringBuilder sbder, int NVRSaveDelayTime)
        {
            if (usrCtrl.ControlType != UICnfUserInputControls.ControlTypes.TwoState)
            {
                return false;
            }

            // Both lists need entries 0 and 1; with fewer the method returns false and writes
            // nothing.
            if (usrCtrl.ControlCommand.Count < 2)
            {
                return false;
            }

            if (usrCtrl.ControlCommandStateNumber.Count < 2)
            {
                return false;
            }

            // The emitted script toggles. If the register is not state 1 it moves to state 1,
            // otherwise it moves to state 0. With states [0, 254], 0 goes to 254, 254 goes to 0,
            // and any other value also goes to 254.
            sbder.AppendLine("if (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " != " + usrCtrl.ControlCommandStateNumber[1].ToString() + ") {");

            // In both branches the frames come before the register update, the reverse of the
            // one-state order.
            appendDALICodes(usrCtrl, 1, sbder);
            updateRegisterValue(sbder, usrCtrl.ControlRegion.ReservedRegionStateVar, usrCtrl.ControlCommandStateNumber[1], NVRSaveDelayTime);
            InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(usrCtrl.ControlRegion, usrCtrl.ControlCommandStateNumber[1], sbder);

            sbder.AppendLine("} else {");

            appendDALICodes(usrCtrl, 0, sbder);
            updateRegisterValue(sbder, usrCtrl.ControlRegion.ReservedRegionStateVar, usrCtrl.ControlCommandStateNumber[0], NVRSaveDelayTime);
            InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(usrCtrl.ControlRegion, usrCtrl.ControlCommandStateNumber[0], sbder);

            sbder.AppendLine("}");

            return true;
        }

        /// <summary>
        /// Compile the Dimming, One Color user input control commands and feedback codes.
        /// </summary>
        static internal bool generateDimmingStateDALICommandsAndFeedback(UICnfRegionUserInputControl usrCtrl, System.Text.StringBuilder sbder, int cx, int cy, int NVRSaveDelayTime)
        {
            if (usrCtrl.ControlType != UICnfUserInputControls.ControlTypes.Dimmer)
            {
                return false;
            }

            // Fewer than nine additional parameters reject the control; only element 0, the mode
            // string, is read here.
            if (usrCtrl.ControlAdditionParameters.Count < 9)
            {
                return false;
            }

            // vrSv is the register that holds the state saved when DIMSC switches to state 0, so
            // the next DIMSC run can restore it.
            int vrSv = usrCtrl.ReservedAdditionVars[0];

            // Code Generation Mode: ONE 
            if (usrCtrl.ControlAdditionParameters[0] == "ONE")
            {
                // cx and cy are written into every label, so controls generated with different cx,
                // cy pairs get distinct labels in one script.
                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSC: ");
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " != " + usrCtrl.ControlCommandStateNumber[0].ToString() + ") {");
                sbder.AppendLine("#RGVAR_" + vrSv.ToString() + " = #RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " ");
                updateRegisterValue(sbder, usrCtrl.ControlRegion.ReservedRegionStateVar, usrCtrl.ControlCommandStateNumber[0], NVRSaveDelayTime);
                sbder.AppendLine("} ELSE { ");
                sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = #RGVAR_" + vrSv.ToString() + " ");
                // In ONE mode a restored 0 is replaced by 254, so the restore never leaves the
                // register at 0.
                sbder.AppendLine("  if (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == 0) ");
                sbder.AppendLine("  { ");
                sbder.AppendLine("    #RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = 254 ");
                sbder.AppendLine("  } ");
                sbder.AppendLine("} ");

                sbder.AppendLine("GOTO @FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV");

                // This method emits no jump to DIMSC, DIMLP or the slope labels; they are entry
                // points reached from outside the blocks written here.
                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMLP: ");
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[0].ToString() + ") ");
                sbder.AppendLine("GOTO @TraceEndlessCheck");

                // Builds an IF/ELSE IF chain that moves state i-1 to state i, with a final ELSE
                // that wraps to state 1. For [0, 50, 100, 200], 50 goes to 100, 100 to 200, and
                // 200 or any unlisted value to 50. State 0 is already caught by the GOTO above.
                // The steps write only #RGVAR_, never #RGNVR_, whatever NVRSaveDelayTime is.
                for (int i = 2; i < usrCtrl.ControlCommandStateNumber.Count; i++)
                {
                    if (i != 2)
                    {
                        sbder.Append("ELSE ");
                    }
                    sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[i - 1].ToString() + ") {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[i].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                if (usrCtrl.ControlCommandStateNumber.Count > 2)
                {
                    sbder.AppendLine("ELSE {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[1].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                else
                {
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[1].ToString() + " ");
                }

                sbder.AppendLine("GOTO @FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV");
            }
            else if (usrCtrl.ControlAdditionParameters[0] == "THREE")
            {
                // In THREE mode DIMSC works as in ONE but restores the saved value without the 254
                // fallback. DIMLP does nothing, and separate up and down labels step one state at
                // a time, clamping at the ends instead of wrapping.
                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSC: ");
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " != " + usrCtrl.ControlCommandStateNumber[0].ToString() + ") {");
                sbder.AppendLine("#RGVAR_" + vrSv.ToString() + " = #RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " ");
                updateRegisterValue(sbder, usrCtrl.ControlRegion.ReservedRegionStateVar, usrCtrl.ControlCommandStateNumber[0], NVRSaveDelayTime);
                sbder.AppendLine("} ELSE { ");
                sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = #RGVAR_" + vrSv.ToString() + " ");
                sbder.AppendLine("} ");
                sbder.AppendLine("GOTO @FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV");

                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMLP: ");
                sbder.AppendLine("GOTO @TraceEndlessCheck");

                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSLPUP: ");
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[0].ToString() + ") ");
                sbder.AppendLine("GOTO @TraceEndlessCheck");

                // Feedback element 1 is activated while stepping up and deactivated at DIMSLPUP2;
                // element 2 is used the same way for the down direction.
                InputDeviceFeedbackGeneratorV4.generateFeedbackActivateCodes(usrCtrl, 1, sbder);

                for (int i = 2; i < usrCtrl.ControlCommandStateNumber.Count; i++)
                {
                    if (i != 2)
                    {
                        sbder.Append("ELSE ");
                    }
                    sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[i - 1].ToString() + ") {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[i].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                // Unlike ONE, the fallback is the last state, so stepping up stops at the top:
                // with [0, 50, 100, 200], 200 stays at 200.
                if (usrCtrl.ControlCommandStateNumber.Count > 2)
                {
                    sbder.AppendLine("ELSE {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[usrCtrl.ControlCommandStateNumber.Count - 1].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                else
                {
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[1].ToString() + " ");
                }
                sbder.AppendLine("GOTO @FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV");

                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSLPUP2: ");

                InputDeviceFeedbackGeneratorV4.generateFeedbackDeactivateCodes(usrCtrl, 1, sbder);
                sbder.AppendLine("GOTO @TraceEndlessCheck");

                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSLPDW: ");
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[0].ToString() + ") ");
                sbder.AppendLine("GOTO @TraceEndlessCheck");

                InputDeviceFeedbackGeneratorV4.generateFeedbackActivateCodes(usrCtrl, 2, sbder);

                // The down chain compares with state i and moves to state i-1, starting at i = 3
                // so state 1 is never left downward. With [0, 50, 100, 200], 200 goes to 100, 100
                // to 50, and 50 or any unlisted value to 50.
                for (int i = 3; i < usrCtrl.ControlCommandStateNumber.Count; i++)
                {
                    if (i != 3)
                    {
                        sbder.Append("ELSE ");
                    }
                    sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[i].ToString() + ") {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[i - 1].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                if (usrCtrl.ControlCommandStateNumber.Count > 3)
                {
                    sbder.AppendLine("ELSE {");
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[1].ToString() + " ");
                    sbder.AppendLine("} ");
                }
                else
                {
                    // With three or fewer states every down step lands on state 1.
                    sbder.AppendLine("#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " = " + usrCtrl.ControlCommandStateNumber[1].ToString() + " ");
                }
                sbder.AppendLine("GOTO @FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV");

                sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DIMSLPDW2: ");
                InputDeviceFeedbackGeneratorV4.generateFeedbackDeactivateCodes(usrCtrl, 2, sbder);
                sbder.AppendLine("GOTO @TraceEndlessCheck");
            }

            // DODIMLV is emitted in every mode. An unrecognised mode string gets only this block,
            // which sends the frames and feedback for whichever state the register now holds.
            sbder.AppendLine("@FUN_TRACE_" + cx.ToString() + "_" + cy.ToString() + "_DODIMLV: ");
            for (int i = 0; i < usrCtrl.ControlCommandStateNumber.Count; i++)
            {
                if (i != 0)
                {
                    sbder.Append("ELSE ");
                }
                sbder.AppendLine("IF (#RGVAR_" + usrCtrl.ControlRegion.ReservedRegionStateVar.ToString() + " == " + usrCtrl.ControlCommandStateNumber[i].ToString() + ") {");

                appendDALICodes(usrCtrl, i, sbder);
                InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(usrCtrl.ControlRegion, usrCtrl.ControlCommandStateNumber[i], sbder);

                sbder.AppendLine("} ");
            }
            // The trailing ELSE treats any unlisted register value as the last state; with one or
            // no state numbers there is no ELSE, and an unlisted value sends nothing.
            if (usrCtrl.ControlCommandStateNumber.Count > 1)
            {
                sbder.AppendLine("ELSE {");

                appendDALICodes(usrCtrl, usrCtrl.ControlCommandStateNumber.Count - 1, sbder);
                InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(usrCtrl.ControlRegion, usrCtrl.ControlCommandStateNumber[usrCtrl.ControlCommandStateNumber.Count - 1], sbder);

                sbder.AppendLine("} ");
            }

            sbder.AppendLine("GOTO @TraceEndlessCheck");

            // True is returned once the type and parameter count checks pass, whatever the mode
            // string.
            return true;
        }

        #endregion Main

    }
}
