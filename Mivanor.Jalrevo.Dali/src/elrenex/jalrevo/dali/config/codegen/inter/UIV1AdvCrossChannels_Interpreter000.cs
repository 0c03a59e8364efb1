/*
 * Emits program lines for interpreter instances. These are a cache-scan state machine that reports
 * a derived state as a 3-byte frame, a condition filter over incoming 2-byte frames, an execute
 * block that resends the frame to targets and repeat channels, and a single scene or arc line for
 * a dimming target. The condition and execute blocks are chained by the index cx: the condition
 * either jumps to #INT_START_cx or skips to #INT_PRELOOP_(cx+1), and execute ends with that same
 * PRELOOP jump. The first three methods check the instance's Type and layout, and return false
 * without writing anything when it does not apply.
 */
using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;

namespace elrenex.jalrevo.dali.config.codegen.inter
{
    /// <summary>
    /// Static generators only; each call appends to the list it is given and keeps no state of its
    /// own.
    /// </summary>
    public class UIV1AdvCrossChannels_Interpreter000
    {
        //Generates a part of the main executable DALI program
        //bd must be a instance in a cache scan type
        public static bool generateInterpreterScanCacheProgram(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx)
        {
            // Only instances flagged for cache scanning, with Type 100 and a five-part SourceData,
            // are handled.
            if(!bd.ScaneCache)
            {
                return false;
            }

            string[] targets = bd.Target.Split(new char[] { ',' });
            string[] sourceconds = bd.SourceData.Split(new char[] { '.' });
            string[] values = bd.Variable.Split(new char[] { '.' });

            if (bd.Type != 100 || sourceconds.Length != 5)
            {
                return false;
            }

            //Find condition bits
            int cnd = 0;
            int maxlen = 0;
            int ll = 0;
            // Parts 2 and 3 feed the frame code, and part 4 is the number of states. Unparsable
            // parts become 0, and a state count of 0 emits only the unknown-state block.
            int.TryParse(sourceconds[2], out cnd);
            int.TryParse(sourceconds[3], out ll);
            int.TryParse(sourceconds[4], out maxlen);

            //condition
            int repcnd = ((cnd << 1) & 0x7e);
            // cnd 5 and ll 2 give 0x0A | 0x800 | 0x8000 = 0x880A.
            repcnd |= ((ll << 10) & 0x7C00) | 0x8000;

            string varNoText = values[0].Substring(1);
            int reg;
            int regp2 = 0;

            //find target
            int.TryParse(varNoText, out reg);
            // values[0] names the byte holding the last state sent. Its number, divided by 4,
            // picks register LV(12 + reg), and the remainder picks the byte, so V6 means byte 2 of
            // LV13.
            regp2 = reg % 4;
            reg = reg / 4;

            //with arcs
            for (int i = 0; i < maxlen; i++)
            {
                // Each state's _S label is where the previous state's failed checks land; the _S2
                // label is only defined.
                str.Add("#INT_CACHELOOP_" + cx + "_" + i + "_S");

                str.Add("#INT_CACHELOOP_" + cx + "_" + i + "_S2");
                bool any = false;
                for (int j = 0; j < targets.Length; j++)
                {
                    string[] pp = targets[j].Split(new char[] { '.' });

                    if (pp.Length == 3)
                    {
                        if (pp[2].StartsWith("E"))
                        {
                            string cs = pp[2].Substring(1);
                            // After values[0], values holds one entry per target for each state,
                            // so with two targets, state 1 target 0 reads values[3]. Entries
                            // starting with S are compared as scenes, and others as arc levels.
                            string cv = values[(1 + (i * targets.Length) + j)].Substring(1);

                            any = true;

                            if (values[(1 + (i * targets.Length) + j)].StartsWith("S"))
                            {
                                // Any mismatching cache skips to the next state, so state i is
                                // chosen only when every E target matches. The last state's
                                // failures land on the unknown block.
                                str.Add("If (IsNotCache.DALIScene[" + pp[1] + ", " + cs + "] == " + cv + ") Jump #INT_CACHELOOP_" + cx + "_" + (i + 1) + "_S");
                            }
                            else
                            {
                                str.Add("If (IsNotCache.DALIArc[" + pp[1] + ", " + cs + "] == " + cv + ") Jump #INT_CACHELOOP_" + cx + "_" + (i + 1) + "_S");
                            }
                        }
                    }
                }

                // A state with no E target emits no checks and no send, so control falls through
                // to the next state's labels.
                if (any)
                {
                    //match
                    int statusFrame = repcnd | ((i << 16) & 0xFF0000);

                    // The state index occupies bits 16-23, so state 2 with 0x880A gives 0x02880A.
                    // The stored byte is checked first, so a frame is sent on channel
                    // sourceconds[1] only when the state changes.
                    str.Add("LV0 = GetByte(LV" + (12 + reg) + ", " + regp2 + ")");
                    str.Add("IF (LV0 == " + i + ") Jump #INT_CACHELOOP_END_" + cx);
                    str.Add("LV0 = " + i);
                    str.Add("LV" + (12 + reg) + " = SetByte(LV0, " + regp2 + ")");
                    str.Add("LV0 = " + statusFrame);
                    str.Add("DALI.Direct L[" + sourceconds[1] + "], 3, LV0");
                    str.Add("Jump #INT_CACHELOOP_END_" + cx);
                }
            }

            //default to unknow
            str.Add("#INT_CACHELOOP_" + cx + "_" + maxlen + "_S");
            // The unknown state is 7, sent as repcnd | 0x070000 with the same change check.
            int unknownStatusFrame = repcnd | 0x070000;
            str.Add("LV0 = GetByte(LV" + (12 + reg) + ", " + regp2 + ")");
            str.Add("IF (LV0 == " + 7 + ") Jump #INT_CACHELOOP_END_" + cx);
            str.Add("LV0 = " + 7);
            str.Add("LV" + (12 + reg) + " = SetByte(LV0, " + regp2 + ")");
            str.Add("LV0 = " + unknownStatusFrame);
            str.Add("DALI.Direct L[" + sourceconds[1] + "], 3, LV0");
            str.Add("Jump #INT_CACHELOOP_END_" + cx);

            str.Add("#INT_CACHELOOP_END_" + cx);

            return true;
        }

        //Other programs
        //Interpreter program
        public static bool generateInterpreterProgram_condition(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] nodes)
        {
            if (bd.Type != 0 || nodes.Length != 3)
            {
                return false;
            }

            //nodes[0] = source address
            string nextLine = "#INT_PRELOOP_" + (cx + 1);

            // Frames that are not new 2-byte frames from local channel nodes[1] skip to the next
            // instance.
            str.Add("If (LV4 IsNotDali.Available[2B, NEW]) Jump " + nextLine);
            str.Add("If (LV5 isNotDALI.Source[Local," + nodes[1] + "]) Jump " + nextLine);
            str.Add("LV0 = LV6 & 0x00FE");

            // A nodes[2] starting with neither G nor E adds no address filter.
            if (nodes[2].StartsWith("G")) //Group
            {
                str.Add("If (LV6 isNotDALI.2BADDR[GROUP," + nodes[2].Substring(1) + "]) Jump " + nextLine);
            }
            else if (nodes[2].StartsWith("E")) //Device
            {
                str.Add("If (LV6 isNotDALI.2BADDR[DEVICE," + nodes[2].Substring(1) + "]) Jump " + nextLine);
            }

            //Detrmin broadcast
            str.Add("LV0 = LV6 & 0x0001");
            str.Add("If (LV0 == 0x00) Jump #INT_START_" + cx); //DAPC check

            //IF the command lies outside scene range, pass, jump to nextline
            str.Add("LV0 = LV6 >> 8");
            // A byte 1 below 0x20 or within 0xE0-0xED reaches #INT_START_cx. So LV6 0x1005 passes,
            // while 0x2005 skips.
            str.Add("If (LV0 < 0x20) Jump #INT_START_" + cx);
            str.Add("If (LV0 < 0xe0) Jump " + nextLine);
            str.Add("If (LV0 >= 0xee) Jump " + nextLine);
            str.Add("Jump #INT_START_" + cx);

            return true;
        }

        //Interpreter program
        //Called once the conditional programs are generated and addrs are all satisfied
        public static bool generateInterpreterProgram_execute(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] srcnodes, string[] targets)
        {
            //targets[i] is guranteed to contain no broadcast address
            if (bd.Type == 0)
            {
                //Recall
                for (int i = 0; i < targets.Length; i++)
                {
                    string[] tgt = targets[i].Split(new char[] { '.' });
                    // Only targets with exactly three dot parts are sent, and tgt[1] is written as
                    // the channel number.
                    if (tgt.Length == 3)
                    {
                        // This LV0 value keeps the command bits, and the next lines OR the
                        // target address into LV0.
                        str.Add("LV0 = LV6 & 0xFF01");

                        // G3 ORs in 128 + 6 = 134, and E5 ORs in 10.
                        if (tgt[2].StartsWith("G"))
                        {
                            int root = 0;
                            int.TryParse(tgt[2].Substring(1), out root);
                            str.Add("LV0 = LV0 | " + (128 + (root * 2)));

                        }
                        else if (tgt[2].StartsWith("E"))
                        {
                            int root = 0;
                            int.TryParse(tgt[2].Substring(1), out root);
                            str.Add("LV0 = LV0 | " + (root * 2));
                        }

                        str.Add("DALI.Direct L[" + tgt[1] + "], 2, LV0");
                    }
                }

                //Repeat
                targets = bd.Repeat.Split(new char[] { ',' });
                // Repeat entries need four dot parts; since Type is 0 here, each gets LV6
                // unchanged as a 2-byte frame.
                for (int i = 0; i < targets.Length; i++)
                {
                    string[] tgt = targets[i].Split(new char[] { '.' });
                    if (tgt.Length == 4)
                    {
                        if (bd.Type == 0 || bd.Type == 1)
                        {
                            str.Add("DALI.Direct L[" + tgt[1] + "], 2, LV6");
                        }

                        if (bd.Type == 2)
                        {
                            str.Add("DALI.Direct L[" + tgt[1] + "], 3, LV6");
                        }
                    }
                }


                // Control continues at the next instance's PRELOOP label, the same label the
                // condition filter skips to.
                str.Add("Jump #INT_PRELOOP_" + (cx + 1));
                return true;
            }

            return false;
        }

        //Generate a drm target. 
        //first parameter: run time cache Dt and Neg setting(in button.dt1/button.neg1) or sn testing address
        //2nd parameter: targets part 1: drm address UUID.CHN.ADDR
        //3rd parameter: drm.value & drm.cmd[0], SnTest.drm.cmd[0]
        //Leave LV6 staying the same
        //Then use this function to add the actual target devices
        public static bool generateDimminTarget(MivanorConfiguration cnfs, List<string> str, UIV1AdvInterpreterInstance bd, int cx, string[] srcnodes, string target, string cmd)
        {
            // An address part that does not start with E is treated as a group.
            string[] ftarget = target.Split(new char[] { '.' });
            string cmd2 = cmd.Substring(1);

            // S writes a DALI.Scene line and any other first letter writes DALI.ArcWait, both
            // passing cmd without its first character. So S3 passes 3, and the method returns
            // false either way.
            if (cmd.StartsWith("S")) //0 or 1-15
            {
                if (ftarget[2].StartsWith("E"))
                {
                    str.Add("DALI.Scene L[" + ftarget[1] + "], E[" + ftarget[2].Substring(1) + "], " + cmd2);
                }
                else
                {
                    str.Add("DALI.Scene L[" + ftarget[1] + "], G[" + ftarget[2].Substring(1) + "], " + cmd2);
                }
            }
            else
            {
                if (ftarget[2].StartsWith("E"))
                {
                    str.Add("DALI.ArcWait L[" + ftarget[1] + "], E[" + ftarget[2].Substring(1) + "], " + cmd2);
                }
                else
                {
                    str.Add("DALI.ArcWait L[" + ftarget[1] + "], G[" + ftarget[2].Substring(1) + "], " + cmd2);
                }
            }
            
            //Up and Down is not possible in DIMMIN type
            
            return false;
        }
    }
}
