/*
 * Builds cross-channel control script as text lines appended to a list. generateInterpreterProgram
 * emits a dispatch header and a condition block for each interpreter owned by the given gateway.
 * When at least one interpreter matched, it also emits an execute block for each interpreter. Each
 * block comes from generators tried in the order 003, 004, 100, with 101 as the fallback.
 * generateSmartEngineOperators emits the trace-reading prologue and hands the cross-channel
 * feature to another generator.
 */
using mivanor.jalrevo.dali.config;
using System;
using System.Collections.Generic;
using System.Linq;
using elrenex.jalrevo.dali.config.codegen.inter;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.dali.config.codegen
{
    public class LORBETOR3CrossChannelCodeGen
    {
        public List<UIV1AdvInterpreterInstance> Interpreters = new List<UIV1AdvInterpreterInstance>();

        /// <summary>
        /// Lines are appended to str and never removed, so a false return still leaves the header
        /// and the loop labels in str.
        /// </summary>
        public bool generateInterpreterProgram(MivanorConfiguration cnfs,             List<string> str, MivanorGateway server)
        {
            str.Add("#NEXTFUN1");
            // A collision in either direction, or LV3 equal to LV6, goes to the B branch, which
            // runs SetByte(100, 1) and leaves for #NEXTFUN2; everything else goes to the A branch.
            str.Add("If (LV7 IsDali.Direction[Receive, COLLISION]) Jump #NEXTFUN_ExtB_1");
            str.Add("If (LV7 IsDali.Direction[Send, COLLISION]) Jump #NEXTFUN_ExtB_1");
            str.Add("If (LV3 == LV6) Jump #NEXTFUN_ExtB_1");

            str.Add("Jump #NEXTFUN_ExtA_1");

            str.Add("#NEXTFUN_ExtB_1");
            str.Add("LV11 = SetByte(100, 1)");
            str.Add("Jump #NEXTFUN2");
            str.Add("#NEXTFUN_ExtA_1");

            // In the A branch, only a received pass goes on to the interpreter conditions.
            str.Add("If (LV7 IsNotDali.Direction[Receive, Pass]) Jump #NEXTFUN2");

            bool ifoundAsserted = false;
            for (int i = 0; i < Interpreters.Count; i++)
            {
                UIV1AdvInterpreterInstance te = Interpreters[i];
                if (te == null)
                    continue;
                // Interpreters whose owner is a different object from server are skipped in this
                // pass.
                if (!object.ReferenceEquals(te.OwnerServer, server))
                    continue;
                ifoundAsserted = true;
                string[] sstrs = te.SourceData.Split('.');
                str.Add("#INT_PRELOOP_" + i);

                // The first generator that returns true produces the block; 101 runs when none of
                // 003, 004 or 100 accepts.
                if (UIV1AdvCrossChannels_Interpreter003.generateInterpreterProgram_condition(cnfs, str, te, i,  sstrs))
                {

                }
                else if (UIV1AdvCrossChannels_Interpreter004.generateInterpreterProgram_condition(cnfs, str, te, i, sstrs))
                {

                }
                else if (UIV1AdvCrossChannels_Interpreter100.generateInterpreterProgram_condition(cnfs, str, te, i, sstrs))
                {

                }
                else
                {
                    UIV1AdvCrossChannels_Interpreter101.generateInterpreterProgram_condition(cnfs, str, te, i, sstrs);
                }
            }
            // Defines the label for index Count, one past the last interpreter index.
            str.Add("#INT_PRELOOP_" + ( Interpreters.Count));
            str.Add("Jump #NEXTFUN2");

            if (!ifoundAsserted)
            {
                return false;
            }

            // This pass covers every non-null interpreter, without the owner filter used in the
            // first pass.
            for (int i = 0; i < Interpreters.Count; i++)
            {
                UIV1AdvInterpreterInstance te = Interpreters[i];
                if (te == null)
                    continue;
                string[] sstrs = te.SourceData.Split('.');
                str.Add("#INT_START_" + i);

                string[] tgsp = te.Target.Split(',');
                if (UIV1AdvCrossChannels_Interpreter003.generateInterpreterProgram_execute(cnfs, str, te, i, sstrs, tgsp))
                {

                }
                else if (UIV1AdvCrossChannels_Interpreter004.generateInterpreterProgram_execute(cnfs, str, te, i, sstrs, tgsp))
                {

                }
                else if (UIV1AdvCrossChannels_Interpreter100.generateInterpreterProgram_execute(cnfs, str, te, i, sstrs, tgsp))
                {

                }
                else
                {
                    UIV1AdvCrossChannels_Interpreter101.generateInterpreterProgram_execute(cnfs, str, te, i, sstrs, tgsp);
                }
            }
            str.Add("Jump #NEXTFUN2");
            return true;
        }

        /// <summary>
        /// Uses the first gateway, so cnfFile.Gateways must not be empty; returns null when the
        /// cross-channel generator reports nothing.
        /// </summary>
        List<List<string>>   generateSmartEngineOperators(MivanorConfiguration cnfFile, List<string> strs2)
        {
            List<string> strs = new List<string>();
            bool found = false;

            strs.Add("#NEXTFUN2");
            strs.Add("#OldEnd");
             strs.Add("Trace.GetData LV4, LV5, LV6, LV7");

            // Trace.GetData fills LV4 to LV7. A new arrival clears the trace and generates
            // cross-channel code; otherwise LV3 is reset to 0 and control jumps to #OldCheck.
            strs.Add("If (LV4 IsDali.Available[ANY, NEW]) Jump #NewArrival");
            strs.Add("LV3 = 0");
            strs.Add("Jump #OldCheck");

            strs.Add("#NewArrival");
            strs.Add("Trace.Clear");
            // #NEXTFUN1 is passed as the label name, matching the header that
            // generateInterpreterProgram emits.
            found |= UIV1AdvCrossChannels_CrossChannel.generateCrossChannelProgram2(cnfFile.mainUIFile().AdvCrossChnl, strs, "#NEXTFUN1", cnfFile, cnfFile.Gateways[0]);
            if (!found)
                return null;

            string scriptText = "";
            foreach (string sb in strs)
            {
                scriptText += sb;
                scriptText += "\r\n";
            }
          
            return new List<List<string>>();
        }

    }
}
