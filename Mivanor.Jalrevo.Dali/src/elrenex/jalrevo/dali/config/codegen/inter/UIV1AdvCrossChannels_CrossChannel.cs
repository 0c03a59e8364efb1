/*
 * Generates the text lines of a DALI gateway program that relays frames between the gateway's own
 * channels according to cross-channel converter rules. Each rule string has the form
 * target->source,source, and each address in it has the form UUID.channel-letter.address, such as
 * 1A:03.B.LE5. The entry method first probes for rules whose target is on a local channel with a
 * 2-byte (.L) or 3-byte (.C) address. It then emits a dispatcher and calls the 3-byte and 2-byte
 * generators in that order. Each generator makes three passes over the channels: a source test on
 * LV12, a per-channel frame filter that jumps to per-converter labels, and the per-converter
 * bodies that rewrite the frame and send it to source channels. All output goes to the shared str
 * list, and every dead end jumps to the nextPro label.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using System;
using System.Collections.Generic;

namespace elrenex.jalrevo.dali.config.codegen.inter
{
    /// <summary>
    /// Holds only static generators, which keep no state between calls, so all context travels
    /// through the parameters and the shared str list.
    /// </summary>
    public class UIV1AdvCrossChannels_CrossChannel
    {
        //Optional
        //
        //If the channel has not target, jump to Next Program
        //If cross channel is 2-Byte Cross converter, calls generateCrossChannelProgram2(). Note that particular generaters named *_IsAny2Bytes, *_IsAny3Bytes, *_2bytes, and *_3bytes can be called seperately in order to add customized program logics
        //
        //The instrcutions in this file are for enforcement of the cross channel converter ONLY. DO NOT add other user logic here.        
        public static bool generateCrossChannelProgram2(UICnfAdvCtrl_CrossChannel adv, List<string> str, string nextPro, MivanorConfiguration cnfFile, MivanorGateway server)
        {
            // Output opens with a blank line and a header marker; on the false path, only these
            // and a single jump are written.
            str.Add("");
            str.Add("##Start of Cross Channel Converter Codes##");
            // The same list is passed to every helper, and the index k of an entry in it forms the
            // labels #CROCONV2_START_i_k and #CROCONV3_START_i_k, which the filters jump to and
            // the bodies define.
            List<string> lsts = adv.regroupConverters();

            // Both probes run before anything else is emitted, because their results decide which
            // availability checks and which generator blocks are written.
            bool hasany2 = generateCrossChannelProgram2_IsAny2Bytes(adv, str, nextPro, cnfFile, server, lsts);
            bool hasany3 = generateCrossChannelProgram2_IsAny3Bytes(adv, str, nextPro, cnfFile, server, lsts);

            // An empty list, or one whose targets all name another device or an unknown channel
            // letter, ends with a single jump to nextPro and a false result.
            if (lsts.Count == 0 || (!hasany2 && !hasany3))
            {
                str.Add("Jump " + nextPro);
                //not target, no converter
                return false;
            }

            str.Add("#CROCONV_START");
            // A frame that fails the receive/pass direction test skips the converter entirely.
            str.Add("If (LV14 IsNotDali.Direction[Receive, Pass]) Jump " + nextPro);

            if (hasany2)
            {
                // The availability checks jump to the PRE labels below, and a frame matching
                // neither falls to the jump to nextPro.
                str.Add("If (LV11 IsDali.Available[2B, NEW]) Jump #CROCONV_2BCHNL_PRE");
            }

            if (hasany3)
            {
                str.Add("If (LV11 IsDali.Available[3B, NEW]) Jump #CROCONV_3BCHNL_PRE");
            }

            str.Add("Jump " + nextPro);

            // The 3-byte block is laid out before the 2-byte block. Each block is entered only by
            // a jump and ends with a jump to nextPro, so neither runs into the other.
            if (hasany3)
            {
                str.Add("#CROCONV_3BCHNL_PRE");
                generateCrossChannelProgram2_3bytes(adv, str, nextPro, cnfFile, server, lsts);
            }

            if (hasany2)
            {
                str.Add("#CROCONV_2BCHNL_PRE");
                generateCrossChannelProgram2_2bytes(adv, str, nextPro, cnfFile, server, lsts);
            }

            str.Add("##End of Converter Codes##");
            return true;
        }

        //Optional
        //See: generateCrossChannelProgram2_IsAny3Bytes
        //Check the converters to see if any 2-Byte cross channels is required
        public static bool generateCrossChannelProgram2_IsAny2Bytes(UICnfAdvCtrl_CrossChannel adv, List<string> str, string nextPro, MivanorConfiguration cnfFile, MivanorGateway server, List<string> lsts)
        {
            // The local address is the two UUID bytes in upper-case hex of at least two digits, so
            // 0x1A and 0x3 give 1A:03; rules that name any other device never match.
            string address = server.Cache.DeviceInformation.DeviceUUID1.ToString("X2") + ":" + server.Cache.DeviceInformation.DeviceUUID2.ToString("X2");

            for (int i = 0; i < server.Channels.Length; i++)
            {
                // Channel index i maps to a letter counted from 'A', so with three channels the
                // prefixes tried are 1A:03.A.L, 1A:03.B.L and 1A:03.C.L. Only the start of each
                // string, the target, is tested, and letters beyond Channels.Length are never
                // tried.
                string ff = address + "." + (char)(((int)'A') + i) + ".L";

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //Optional
        //See: generateCrossChannelProgram2_IsAny2Bytes
        //Check the converters to see if any 3-Byte cross channels is required
        public static bool generateCrossChannelProgram2_IsAny3Bytes(UICnfAdvCtrl_CrossChannel adv, List<string> str, string nextPro, MivanorConfiguration cnfFile, MivanorGateway server, List<string> lsts)
        {
            string address = server.Cache.DeviceInformation.DeviceUUID1.ToString("X2") + ":" + server.Cache.DeviceInformation.DeviceUUID2.ToString("X2");

            for (int i = 0; i < server.Channels.Length; i++)
            {
                // Same scan as the 2-byte probe, but the prefix ends in .C, which selects 3-byte
                // targets such as CE, CG, CI or CA.
                string ff = address + "." + (char)(((int)'A') + i) + ".C";

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        //Optional
        //Only called when 3-bytes cross channel is required
        //if channel lsts/target is null, try to move to nextpro ASAP and save the code
        //
        //The instrcutions in this file are for enforcement of the cross channel converter ONLY. DO NOT add other user logic here.
        public static bool generateCrossChannelProgram2_3bytes(UICnfAdvCtrl_CrossChannel adv, List<string> str, string nextPro, MivanorConfiguration cnfFile, MivanorGateway server, List<string> lsts)
        {
            //Determin which channel is which
            string address = server.Cache.DeviceInformation.DeviceUUID1.ToString("X2") + ":" + server.Cache.DeviceInformation.DeviceUUID2.ToString("X2");

            // First pass: one source test per channel that owns a 3-byte target, jumping to that
            // channel's filter label. A frame from any other channel drops to the jump to nextPro.
            for (int i = 0; i < server.Channels.Length; i++)
            {
                string ff = address + "." + (char)(((int)'A') + i) + ".C";
                bool any = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        break;
                    }
                }

                if (any)
                {
                    string targetLabel = "#CROCONV3_CHNL_" + i;
                    str.Add("If (LV12 isDALI.Source[Local," + i + "]) Jump " + targetLabel);
                }
            }

            str.Add("Jump " + nextPro);

            //        0x0001	Forward
            //        0x8080	Device Cache Response & Priority Override
            //        0xC0B8	AdvCtrl & InType has weight over DT & SetID
            //        0xFEFE	DT	 DT(Short Addr)		 InType			 21:17
            //        0x2708	Bits Scene Command	 WX Scene(26:24)	 Group(17:24)
            //        0x2710	Bits Scene Command	 WX Scene(26:24)	 Device(24:17)

            //Now goes the real converters
            for (int i = 0; i < server.Channels.Length; i++)
            {
                // Second pass repeats the same channel test and emits, per channel, a filter that
                // classifies the frame held in LV13.
                string ff = address + "." + (char)(((int)'A') + i) + ".C";
                bool any = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        break;
                    }
                }

                if (any)
                {
                    str.Add("#CROCONV3_CHNL_" + i);
                    // Bit 0 of LV13 splits the two 3-byte branches: clear goes to the PRECHNLC
                    // filter, and set continues to the command checks below.
                    str.Add("LV9 = LV13 & 0x000001");

                    str.Add("if (LV9 == 0x000000) JUMP #CROCONV3_PRECHNLC_" + i);
                    str.Add("LV9 = LV13 & 0xFFFF01"); //DT
                    // LV10 is set to 1001, 1002 or 1003 on the way through these filters. Its
                    // value is left for the generated program and is not read in this file.
                    str.Add("LV10 = 1001");

                    str.Add("if (LV9 == 0x16FE01) JUMP #CROCONV3_PRECHNLA_" + i); //Arc Power
                    str.Add("if (LV9 == 0x17FE01) JUMP #CROCONV3_PRECHNLA_" + i);//Arc Power Fade
                    str.Add("if (LV9 == 0x1DFE01) JUMP #CROCONV3_PRECHNLA_" + i);//Off
                    str.Add("if (LV9 == 0x1EFE01) JUMP #CROCONV3_PRECHNLA_" + i);//On
                    // The second mask keeps bit 0 and bits 13-23, so the Arc Level and Scene Level
                    // checks ignore bits 1-12.
                    str.Add("LV9 = LV13 & 0xFFE001"); //DT
                    str.Add("if (LV9 == 0x620001) JUMP #CROCONV3_PRECHNLA_" + i);//Arc Level
                    str.Add("if (LV9 == 0x630001) JUMP #CROCONV3_PRECHNLA_" + i);//Scene Level
                    str.Add("LV10 = 1002"); //Startup
                    str.Add("Jump " + nextPro);

                    str.Add("#CROCONV3_PRECHNLA_" + i);
                    str.Add("LV10 = 1003"); //Stop
                    // LV9 now holds the low 16 bits of the frame, which are compared with each
                    // target's address code.
                    str.Add("LV9 = LV13 & 0x00FFFF"); //Level you are looking for

                    for (int k = 0; k < lsts.Count; k++)
                    {
                        string line = "#CROCONV3_START_" + i + "_" + k;
                        // Every entry must contain '->'. Otherwise IndexOf returns -1 and
                        // Substring throws ArgumentOutOfRangeException during generation.
                        int x = lsts[k].IndexOf("->");
                        string[] ps = lsts[k].Substring(0, x).Split(new char[] { '.' });

                        // Only rules whose target letter equals this channel's letter get a test.
                        // k keeps its index in the full list, so labels stay unique across
                        // channels.
                        if (ps[1] == ("" + ((char)(((int)'A') + i))))
                        {
                            if (ps[2].StartsWith("CE"))
                            {
                                int ccx = 0;
                                // TryParse leaves ccx at 0 when the digits after the two-letter
                                // prefix are absent or invalid.
                                int.TryParse(ps[2].Substring(2), out ccx);
                                // CE5 gives 0xFE01 + (10 & 0x7F) = 0xFE0B, which is written into
                                // the If in decimal as 65035.
                                ccx = 0xFE01 + ((ccx << 1) & 0x7F);
                                str.Add("If (LV9 == " + ccx + ") Jump " + line);
                            }
                            if (ps[2].StartsWith("CG"))
                            {
                                int ccx = 0;
                                int.TryParse(ps[2].Substring(2), out ccx);
                                // CG3 gives 0xFE81 + (6 & 0x3E) = 0xFE87; only group numbers 0-31
                                // produce distinct codes.
                                ccx = 0xFE81 + ((ccx << 1) & 0x3E);
                                str.Add("If (LV9 == " + ccx + ") Jump " + line);

                            }
                            if (ps[2].StartsWith("CI"))
                            {
                                int ccx = 0;
                                int ins = 0;
                                int.TryParse(ps[2].Substring(2), out ccx);
                                int.TryParse(ps[3], out ins);
                                // The instance number comes from the fourth dot part, so CI4.2
                                // gives 0x01 + 8 + 0x200 = 0x209, written as 521.
                                ccx = 0x01 + ((ccx << 1) & 0x7F) + ((ins << 8) & 0x1F00);
                                str.Add("If (LV9 == " + ccx + ") Jump " + line);
                            }
                            if (ps[2].StartsWith("CA"))
                            {
                                // A CA target compares with the fixed value 0xFEFF (65279),
                                // whatever digits follow CA.
                                int ccx = 0xFEFF; //broadcast
                                str.Add("If (LV9 == " + ccx + ") Jump " + line);
                            }
                        }
                    }

                    // A frame whose address matches no target leaves here.
                    str.Add("Jump " + nextPro);
                    // Each test below reloads LV9 with its own mask, because CE and CI codes
                    // occupy different bit ranges. Only CE and CI targets are tested on this
                    // bit-0-clear branch.
                    str.Add("#CROCONV3_PRECHNLC_" + i);

                    for (int k = 0; k < lsts.Count; k++)
                    {
                        string line = "#CROCONV3_STARTC_" + i + "_" + k;
                        int x = lsts[k].IndexOf("->");
                        string[] ps = lsts[k].Substring(0, x).Split(new char[] { '.' });

                        if (ps[1] == ("" + ((char)(((int)'A') + i))))
                        {
                            if (ps[2].StartsWith("CE"))
                            {
                                int ccx = 0;
                                int.TryParse(ps[2].Substring(2), out ccx);
                                // CE5 gives 0x8000 + 10 = 0x800A, compared after masking LV13 with
                                // 0x0080FF.
                                ccx = 0x8000 + ((ccx << 1) & 0x7E);
                                str.Add("LV9 = LV13 & 0x0080FF");

                                str.Add("If (LV9 == " + ccx + ") Jump " + line);
                            }
                            if (ps[2].StartsWith("CI"))
                            {
                                int ccx = 0;
                                int ins = 0;
                                int.TryParse(ps[2].Substring(2), out ccx);
                                int.TryParse(ps[3], out ins);
                                // CI4.2 gives 0x8000 + 8 + 0x800 = 0x8808 (34824), compared after
                                // a mask that also keeps bits 10-15.
                                ccx = 0x8000 + ((ccx << 1) & 0x7F) + ((ins << 10) & 0x7C00);
                                str.Add("LV9 = LV13 & 0x00FCFF");
                                str.Add("If (LV9 == " + ccx + ") Jump " + line);
                            }
                        }
                    }

                    str.Add("Jump " + nextPro);
                }
            }

            // Third pass emits the converter bodies. Each START_i_k and STARTC_i_k label defined
            // here is the jump target of the filters above for the same i and k.
            for (int i = 0; i < server.Channels.Length; i++)
            {
                string ff = address + "." + (char)(((int)'A') + i) + ".C";
                bool any = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        break;
                    }
                }

                if (any)
                {
                    for (int k = 0; k < lsts.Count; k++)
                    {
                        int x = lsts[k].IndexOf("->");
                        string target = lsts[k].Substring(0, x);
                        string[] ppx = target.Split(new char[] { '.' });

                        // Subtracting 65 turns the channel letter back into its index, so 'C'
                        // becomes 2.
                        if ((ppx[1][0] - 65) != i)
                        {
                            continue;
                        }

                        string sources = lsts[k].Substring(x + 2);
                        string[] sources2 = sources.Split(new char[] { ',' });

                        string line = "#CROCONV3_START_" + i + "_" + k;
                        str.Add(line);

                        for (int j = 0; j < sources2.Length; j++)
                        {
                            // The target itself is skipped by exact string comparison, so the
                            // frame is not re-sent to the address it was matched on.
                            if (sources2[j] == target)
                            {
                                continue;
                            }

                            string[] src = sources2[j].Split(new string[] { "." }, StringSplitOptions.None);
                            int chn = (int)src[1][0] - 65;

                            int cmd = 0;
                            // cmd starts as the number after the two-letter prefix, or 0 if there
                            // is none, and is reshaped below according to the source type.
                            int.TryParse(src[2].Substring(2), out cmd);

                            if (src[2].StartsWith("CA") && src[2] != "CA")
                            {
                                int t = 0;
                                int.TryParse(src[3], out t);

                                // Addition binds tighter than |, so CA3.2 gives (6 + 0x200) | 0x80
                                // = 0x286. The mask 0xFF0001 keeps only the top byte and bit 0 of
                                // LV13, and cmd supplies the rest.
                                cmd = ((cmd << 1) & 0x7E) + ((t << 8) & 0x1F00) | 0x80;
                                str.Add("LV9 = LV13 & 0xFF0001");
                                str.Add("LV9 = LV9 | " + cmd);
                            }
                            else if (src[2].StartsWith("CB"))
                            {
                                int t = 0;
                                int.TryParse(src[3], out t);

                                // CB sources use the same layout but set 0x8080, so CB3.2 gives
                                // 0x8286.
                                cmd = ((cmd << 1) & 0x7E) + ((t << 8) & 0x1F00) | 0x8080;
                                str.Add("LV9 = LV13 & 0xFF0001");
                                str.Add("LV9 = LV9 | " + cmd);
                            }
                            else if (src[2].StartsWith("CI"))
                            {
                                int t = 0;
                                int.TryParse(src[3], out t);

                                // CI sources set neither flag, so CI3.2 gives 0x206.
                                cmd = ((cmd << 1) & 0x7E) + ((t << 8) & 0x1F00);
                                str.Add("LV9 = LV13 & 0xFF0001");
                                str.Add("LV9 = LV9 | " + cmd);
                            }
                            else
                            {
                                // These sources keep the frame's middle byte and replace only bits
                                // 1-7: CE5 gives 0x0A, CG3 gives 0x86, and a plain CA gives 0xFE.
                                // An unrecognised prefix keeps the parsed number unchanged.
                                if (src[2].StartsWith("CE"))
                                {
                                    cmd = ((cmd << 1) & 0x7E);
                                }
                                else if (src[2].StartsWith("CG"))
                                {
                                    cmd = ((cmd << 1) & 0x3E) + 0x80;
                                }
                                else if (src[2] == "CA")
                                {
                                    cmd = 0xFE;
                                }

                                str.Add("LV9 = LV13 & 0xFFFF01");
                                str.Add("LV9 = LV9 | " + cmd);
                            }

                            // Only sources on this gateway are sent to. A source on another device
                            // still gets its LV9 lines but no send.
                            if (src[0] == address)
                            {
                                // With more than one source, the same 3-byte frame is sent twice
                                // to this channel.
                                if (sources2.Length > 1)
                                {
                                    str.Add("DALI.Direct L[" + chn + "], 3, LV9"); //to fix device drop out
                                }

                                str.Add("DALI.Direct L[" + chn + "], 3, LV9");
                            }
                        }

                        // Each body ends with its own jump, so one converter block never runs into
                        // the next label.
                        str.Add("Jump " + nextPro);

                        line = "#CROCONV3_STARTC_" + i + "_" + k;

                        str.Add(line);

                        for (int j = 0; j < sources2.Length; j++)
                        {
                            if (sources2[j] == target)
                            {
                                continue;
                            }

                            string[] src = sources2[j].Split(new string[] { "." }, StringSplitOptions.None);
                            int chn = (int)src[1][0] - 65;

                            int cmd = 0;
                            int.TryParse(src[2].Substring(2), out cmd);

                            // An L source takes the 2-byte path: shifting right by 8 and masking
                            // with 0x00FF01 moves the frame's top byte to bits 8-15 and its bit 8
                            // to bit 0. The source address is then ORed in, and the result is sent
                            // as a 2-byte frame.
                            if (src[2].StartsWith("L"))
                            {
                                if (src[2].StartsWith("LE"))
                                {
                                    cmd = ((cmd << 1) & 0x7E);
                                }
                                else if (src[2].StartsWith("LG"))
                                {
                                    cmd = ((cmd << 1) & 0x3E) + 0x80;
                                }
                                else if (src[2] == "LA")
                                {
                                    cmd = 0xFE;
                                }

                                str.Add("LV9 = LV13 >> 8");
                                str.Add("LV9 = LV9 & 0x00FF01");
                                str.Add("LV9 = LV9 | " + cmd);

                                if (src[0] == address)
                                {
                                    str.Add("DALI.Direct L[" + chn + "], 2, LV9");
                                }
                            }
                            else
                            {
                                if (src[2].StartsWith("CI"))
                                {
                                    int t = 0;
                                    int.TryParse(src[3], out t);

                                    // On this branch, the CI instance number is shifted by 10, so
                                    // CI3.2 gives 6 + 0x800 = 0x806, ORed over LV13 masked with
                                    // 0xFF8301.
                                    cmd = ((cmd << 1) & 0x7E) + ((t << 10) & 0x7C00);
                                    str.Add("LV9 = LV13 & 0xFF8301");
                                    str.Add("LV9 = LV9 | " + cmd);
                                }
                                else
                                {
                                    if (src[2].StartsWith("CE"))
                                    {
                                        cmd = ((cmd << 1) & 0x7E);
                                    }
                                    else if (src[2].StartsWith("CG"))
                                    {
                                        cmd = ((cmd << 1) & 0x3E) + 0x80;
                                    }
                                    else if (src[2] == "CA")
                                    {
                                        cmd = 0xFE;
                                    }

                                    str.Add("LV9 = LV13 & 0xFFFF01");
                                    str.Add("LV9 = LV9 | " + cmd);
                                }

                                if (src[0] == address)
                                {
                                    str.Add("DALI.Direct L[" + chn + "], 3, LV9");
                                }
                            }
                        }

                        str.Add("Jump " + nextPro);
                    }
                }
            }

            // The method reports true whatever was written.
            str.Add("Jump " + nextPro);

            return true;
        }

        //Optional
        //Only called when 2-bytes cross channel is required
        //if channel lsts/target is null, try to move to nextpro ASAP and save the code
        //
        //The instrcutions in this file are for enforcement of the cross channel converter ONLY. DO NOT add other user logic here.
        public static bool generateCrossChannelProgram2_2bytes(UICnfAdvCtrl_CrossChannel adv, List<string> str, string nextPro, MivanorConfiguration cnfFile, MivanorGateway server, List<string> lsts)
        {
            //Determin which channel is which
            string address = server.Cache.DeviceInformation.DeviceUUID1.ToString("X2") + ":" + server.Cache.DeviceInformation.DeviceUUID2.ToString("X2");
            int i;

            // First pass: one source test per channel that owns a 2-byte (.L) target. Other
            // channels fall to the jump to nextPro.
            for (i = 0; i < server.Channels.Length; i++)
            {
                string ff = address + "." + (char)(((int)'A') + i) + ".L";
                bool any = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        break;
                    }
                }

                if (any)
                {
                    string targetLabel = "#CROCONV2_CHNL_" + i;
                    str.Add("If (LV12 isDALI.Source[Local," + i + "]) Jump " + targetLabel);
                }
            }
            str.Add("Jump " + nextPro);

            //Now goes the 2bytes converters
            for (i = 0; i < server.Channels.Length; i++)
            {
                string ff = address + "." + (char)(((int)'A') + i) + ".L";
                bool any = false;
                bool notarget = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        // notarget depends only on the first rule that starts with this channel's
                        // prefix. It is true when that string has no comma, that is, one source
                        // after '->'.
                        if (str2.Contains(","))
                        {
                            break;
                        }
                        notarget = true;
                        break;
                    }
                }

                if (any)
                {
                    str.Add("#CROCONV2_CHNL_" + i);
                    str.Add("LV9 = GetByte(LV13, 0)"); //CMD
                    string toNext = "#CROCONV2_START_" + i + "_NOTARGET";

                    // Byte 0 is the command byte. The four colour codes branch to the NOTARGET
                    // relay only when colour commands are enabled and notarget holds.
                    if (adv.EnableColorCommand && notarget)
                    {
                        str.Add("If (LV9 == 0xA3) Jump " + toNext);
                        str.Add("If (LV9 == 0xC1) Jump " + toNext);
                        str.Add("If (LV9 == 0xC3) Jump " + toNext);
                        str.Add("If (LV9 == 0xC5) Jump " + toNext);
                    }

                    // Any other command byte of 0xA1 or above leaves the converter.
                    str.Add("If (LV9 >= 0xA1) Jump " + nextPro);

                    // A clear bit 0 goes straight to the address filter; otherwise, a byte 1 below
                    // 0x20 also goes there.
                    str.Add("LV9 = LV13 & 0x0001");
                    str.Add("If (LV9 == 0x00) Jump #CROCONV2_CHNLA_" + i);

                    str.Add("LV9 = GetByte(LV13, 1)"); //level
                    str.Add("If (LV9 < 0x20) Jump #CROCONV2_CHNLA_" + i);

                    // With colour enabled and notarget, byte 1 values 0xE0-0xED continue only when
                    // Trace.GetCache for this channel and index 32 leaves 8 in LV9.
                    if (adv.EnableColorCommand && notarget)
                    {
                        str.Add("If (LV9 < 0xe0) Jump " + nextPro);
                        str.Add("If (LV9 >= 0xee) Jump " + nextPro);
                        str.Add("Trace.GetCache " + i + ", 32, LV9");
                        str.Add("If (LV9 != 8) Jump " + nextPro);
                    }
                    else
                    {
                        str.Add("Jump " + nextPro);
                    }

                    str.Add("#CROCONV2_CHNLA_" + i);

                    //Dataptr stuff
                    str.Add("LV9 = GetByte(LV13, 0)"); //CMD

                    // Address filter: each rule targeting this channel adds a test that jumps to
                    // its START_i_k label. Tests run in list order, and the first match wins.
                    for (int k = 0; k < lsts.Count; k++)
                    {
                        string line = "#CROCONV2_START_" + i + "_" + k;

                        int x = lsts[k].IndexOf("->");
                        string target = lsts[k].Substring(0, x);
                        string[] ppx = target.Split(new char[] { '.' });

                        if ((ppx[1][0] - 65) != i)
                        {
                            continue;
                        }

                        if (ppx[2].StartsWith("LE"))
                        {
                            // The number after LE or LG is copied into the test text as written,
                            // without parsing.
                            str.Add("If (LV13 isDALI.2BADDR[DEVICE," + ppx[2].Substring(2) + "]) Jump " + line);
                        }

                        if (ppx[2].StartsWith("LG"))
                        {
                            str.Add("If (LV13 isDALI.2BADDR[GROUP," + ppx[2].Substring(2) + "]) Jump " + line);
                        }

                        if (ppx[2].StartsWith("LA"))
                        {
                            // LA targets match when byte 0 is 0xFE or 0xFF.
                            str.Add("If (LV9 == 0xFE) Jump " + line);
                            str.Add("If (LV9 == 0xFF) Jump " + line);
                        }
                    }

                    //nothing matched
                    str.Add("Jump " + nextPro);
                }
            }

            // Third pass emits the NOTARGET relay and the per-converter rewrite blocks for the
            // same channels.
            for (i = 0; i < server.Channels.Length; i++)
            {
                string ff = address + "." + (char)(((int)'A') + i) + ".L";
                bool any = false;
                bool notarget = false;

                foreach (string str2 in lsts)
                {
                    if (str2.StartsWith(ff))
                    {
                        any = true;
                        if (str2.Contains(","))
                        {
                            break;
                        }
                        notarget = true;
                        break;
                    }
                }

                if (any)
                {
                    if (adv.EnableColorCommand && notarget)
                    {
                        string toNext = "#CROCONV2_START_" + i + "_NOTARGET";

                        str.Add(toNext);

                        // tt collects UUID.channel pairs across all rules of this channel, so each
                        // other local channel gets the unchanged 2-byte frame once. For example,
                        // sources 1A:03.B.LE1 and 1A:03.B.LG2 yield one send to L[1].
                        List<string> tt = new List<string>();
                        for (int k = 0; k < lsts.Count; k++)
                        {
                            int x = lsts[k].IndexOf("->");
                            string target = lsts[k].Substring(0, x);
                            string[] ppx = target.Split(new char[] { '.' });

                            if ((ppx[1][0] - 65) != i)
                            {
                                continue;
                            }

                            string sources = lsts[k].Substring(x + 2);
                            string[] sources2 = sources.Split(new char[] { ',' });
                            foreach (string ss in sources2)
                            {
                                string[] sourceParts = ss.Split(new char[] { '.' });
                                string nm = sourceParts[0] + "." + sourceParts[1];
                                if (!tt.Contains(nm))
                                {
                                    tt.Add(nm);
                                    // Pairs on the target's own channel letter are recorded but
                                    // never sent to.
                                    if (sourceParts[1] != ("" + ((char)(((int)'A') + i))))
                                    {
                                        int pp = (int)sourceParts[1][0] - 65;
                                        if (sourceParts[0] == address)
                                        {
                                            str.Add("DALI.Direct L[" + pp + "], 2, LV13");
                                        }
                                    }
                                }
                            }
                        }

                        str.Add("Jump " + nextPro);
                    }

                    for (int k = 0; k < lsts.Count; k++)
                    {
                        int x = lsts[k].IndexOf("->");
                        string target = lsts[k].Substring(0, x);
                        string[] ppx = target.Split(new char[] { '.' });

                        if ((ppx[1][0] - 65) != i)
                        {
                            continue;
                        }

                        string sources = lsts[k].Substring(x + 2);
                        string[] sources2 = sources.Split(new char[] { ',' });

                        //Gen
                        string line = "#CROCONV2_START_" + i + "_" + k;
                        str.Add(line);

                        //Real converter
                        for (int j = 0; j < sources2.Length; j++)
                        {
                            if (sources2[j] == target)
                            {
                                continue;
                            }

                            string[] src = sources2[j].Split(new string[] { "." }, StringSplitOptions.None);
                            int chn = (int)src[1][0] - 65;

                            int cmd = 0;
                            int.TryParse(src[2].Substring(2), out cmd);

                            // LE5 gives 0x0A, LG3 gives (6 & 0x1E) | 0x80 = 0x86, and LA gives
                            // 0xFE. Group numbers wrap every 16, so LG17 also gives 0x82.
                            if (src[2].StartsWith("LE"))
                            {
                                cmd = (cmd << 1) & 0x7E;
                            }
                            else if (src[2].StartsWith("LG"))
                            {
                                cmd = ((cmd << 1) & 0x1E) | 0x80;
                            }
                            else if (src[2] == "LA")
                            {
                                cmd = 0xFE;
                            }

                            // This rewrites LV13 itself. The mask clears bits 1-7 each time, so
                            // each later source gets only its own address, while bits 0 and 8-23
                            // carry over.
                            str.Add("LV13 = LV13 & 0xFFFF01");
                            str.Add("LV13 = LV13 | " + cmd);


                            // Sources on another device get the LV13 rewrite but no send.
                            if (src[0] == address)
                            {
                                str.Add("DALI.Direct L[" + chn + "], 2, LV13");
                            }
                        }

                        //nothing matched
                        str.Add("Jump " + nextPro);
                    }
                }
            }

            str.Add("Jump " + nextPro);

            return true;
        }
    }
}
