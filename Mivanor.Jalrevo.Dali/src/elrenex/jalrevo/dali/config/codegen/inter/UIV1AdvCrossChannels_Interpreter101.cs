/*
 * Builds text lines of an interpreter script for advanced UI entries of type 101 and appends them
 * to the caller's list. The condition part tests a bus event. If the test passes, it jumps to this
 * entry's start label; otherwise it falls through to the next entry's preloop label. The execute
 * part keeps a step counter in one byte of a local variable and branches on its value. It then
 * emits each step's colour commands and dimming commands. Labels are keyed on cx: the start label
 * is #INT_START_cx, and every failed test or finished step jumps to #INT_PRELOOP_(cx + 1). This
 * class writes neither of those two labels.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;

namespace elrenex.jalrevo.dali.config.codegen.inter {
    public class UIV1AdvCrossChannels_Interpreter101 {
        /// <summary>
        /// Writes nothing and reports success for every input.
        /// </summary>
        public static bool generateInterpreterScanCacheProgram(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx) {
            return true;
        }

        public static bool generateInterpreterProgram_condition(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] nodes) {
            // Any other type returns false with nothing written.
            if (bd.Type != 101) return false;
            //  3B_event  srcnode targets color
            string endlabel = "#INT_PRELOOP_" + (cx + 1);
            // Each test below jumps to endlabel when it fails. Control reaches the jump to
            // #INT_START_cx only when all four tests pass.
            str.Add("If (LV4 IsNotDali.Available[3B, NEW]) Jump " + endlabel);

            //Device is local device
            str.Add("If (LV5 isNotDALI.Source[Local," + nodes[1] + "]) Jump " + endlabel);
            //2 & 3 are 3BEvent;
            str.Add("If (LV6 isNotDALI.3BEVENT2[" + nodes[2] + "," + nodes[3] + "]) Jump " + endlabel);
            // The value read from the matched event goes into LV3. It must equal nodes[4],
            // inserted as written text, for the entry to fire.
            str.Add("LV3 = GETDALI.3EVALUE[LV6]");
            str.Add("If (LV3 != " + nodes[4] + ") Jump " + endlabel);
            //Scan acions;
            str.Add("Jump #INT_START_" + cx);

            return true;
        }

        public static bool generateInterpreterProgram_execute(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] srcnodes, string[] targets) {
            if (bd.Type != 101) return false;
            int ent = 0;
            //dim_up:1(0490.A.G8, 0490.A.G7)
            string[] vrss = bd.Variable.Split('.');
            //orang,blue,yellow,....
            string[] clrs = bd.Color.Split(',');
            // The first character of vrss[0] is dropped and the rest picks the counter byte. For
            // "W6": 6 / 4 = 1 and 6 % 4 = 2, so the counter is byte 2 of LV13, since slot 0 is
            // LV12. Unparseable text leaves 0, which selects byte 0 of LV12.
            string vr = vrss[0].Substring(1);
            //WORD0, LV0 for countting
            int bytes = 0;
            int place = 0;
            int.TryParse(vr, out bytes);
            place = bytes % 4;
            bytes /= 4;
            str.Add("LV0 = GetByte(LV" + (12 + bytes) + ", " + place + ")");
            // The increment comes before the branch, so a counter starting at 0 first runs step 1.
            // With srcnodes[5] = 3 it then cycles 1, 2, 0, 1 and so on.
            str.Add("LV0 = LV0 + 1");
            str.Add("LV0 = LV0 % " + srcnodes[5]);
            str.Add("LV" + (12 + bytes) + " = SetByte(LV0, " + place + ")");
            //Parse the number
            int.TryParse(srcnodes[5], out ent);
            for (int i = 0; i < ent; i++) {
                str.Add("If (LV0 == " + i + ") Jump #INT_START_CNDFIR_" + cx + "_" + i);
            }
            //GOTO DONE
            str.Add("Jump #INT_PRELOOP_" + (cx + 1));
            //Exec Actions;
            for (int i = 0; i < ent; i++) {
                str.Add("#INT_START_CNDFIR_" + cx + "_" + i);
                uint id = 0;
                uint dly = 0;
                // A step sends colour only when it has a non-empty colour entry and both
                // srcnodes[2] (id) and srcnodes[3] (delay) parse.
                if (clrs.Length > i && clrs[i].Length > 0 && uint.TryParse(srcnodes[2], out id) && uint.TryParse(srcnodes[3], out dly)) {
                    int clr = 0;
                    if (int.TryParse(clrs[i], out clr)) {
                        // Each input bit becomes a two-bit field. Bit 0x04 sets bits 0-1, 0x02
                        // sets bits 2-3 and 0x01 sets bits 4-5. For example, 5 gives 3 | 48 = 51.
                        clr = ((clr & 0x04) == 0 ? 0 : 3) | ((clr & 0x02) == 0 ? 0 : 3 << 2) | ((clr & 0x01) == 0 ? 0 : 3 << 4);
                        //Set Colour
                        uint evt;
                        if (clr == 0) {
                            // The value packs id shifted left one with bit 0 set, bit 13 set, the
                            // delay from bit 8 and a code from bit 16. With id 5 and delay 0 this
                            // is 11 + 8192 + 0x11 << 16 = 1122315.
                            evt = (id << 1) | 1 | 1 << 13 | dly << 8 | 0x11 << 16;
                            str.Add("LV1 = " + evt);
                            str.Add("DALI.Direct L[" + srcnodes[1] + "], 3, LV1");
                        }
                        else {
                            // A fixed low part is combined with the converted colour from bit 16.
                            // It is followed by the 0x14 event sent twice and then the 0x10 event.
                            evt = (uint)(0b11000011000001 | (clr << 16));
                            str.Add("LV1 = " + evt);
                            str.Add("DALI.Direct L[" + srcnodes[1] + "], 3, LV1");
                            evt = (id << 1) | 1 | 1 << 13 | dly << 8 | 0x14 << 16;
                            str.Add("LV1 = " + evt);
                            str.Add("DALI.Direct L[" + srcnodes[1] + "], 3, LV1");
                            str.Add("DALI.Direct L[" + srcnodes[1] + "], 3, LV1");
                            evt = (id << 1) | 1 | 1 << 13 | dly << 8 | 0x10 << 16;
                            str.Add("LV1 = " + evt);
                            str.Add("DALI.Direct L[" + srcnodes[1] + "], 3, LV1");
                        }
                    }
                }
                for (int j = 0; j < targets.Length; j++) {
                    // Commands are stored step by step after the counter slot. With 2 targets,
                    // step 1 and target 0 read vrss[1 + 2 + 0] = vrss[3].
                    generateDimminTarget(cnfs, str, bd, cx, srcnodes, targets[j], vrss[1 + i * targets.Length + j]);
                }
                // Every step ends by leaving for the next entry's preloop label.
                str.Add("Jump #INT_PRELOOP_" + (cx + 1));
            }
            str.Add("Jump #INT_PRELOOP_" + (cx + 1));
            return true;
        }

        /// <summary>
        /// The second and third dot parts of target are used: "0490.A.G8" gives L[A], G[8], and an
        /// E prefix gives E[...]. A cmd of "S3" recalls scene 3. Any other cmd, such as "A120",
        /// sets arc level 120, because the first character is always dropped.
        /// </summary>
        public static bool generateDimminTarget(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] srcnodes, string target, string cmd) {
            string[] targetrs = target.Split('.');
            //S, G0, 
            string var = cmd.Substring(1);
            string arc = "DALI.Arc ";
            string scene = "DALI.Scene ";
            if (cmd.StartsWith("S")) {
                // Recall Scene (Individual)
                if (targetrs[2].StartsWith("E")) {
                    str.Add(scene + "L[" + targetrs[1] + "], E[" + targetrs[2].Substring(1) + "], " + var);
                }
                else {
                    // Recall Scene (group)
                    str.Add(scene + "L[" + targetrs[1] + "], G[" + targetrs[2].Substring(1) + "], " + var);
                }
            }
            else {
                //Set wanted dimm.
                if (targetrs[2].StartsWith("E")) {
                    str.Add(arc + "L[" + targetrs[1] + "], E[" + targetrs[2].Substring(1) + "], " + var);
                }
                else {
                    str.Add(arc + "L[" + targetrs[1] + "], G[" + targetrs[2].Substring(1) + "], " + var);
                }
            }
            // generateInterpreterProgram_execute ignores this value.
            return false;
        }
    }
}
