/*
 * Turns logged DALI bus frames into readable text, one frame per call to decodeMessage, which
 * picks a path by the frame's bit size: frames of up to 8 bits are read as replies, 16-bit frames
 * as control gear commands, 24-bit frames as control device commands and input events, and 32-bit
 * frames as firmware transfer commands. The instance keeps state between calls. The last 16- or
 * 24-bit frame decides how a following reply is labelled. Shadow copies of DTR0–DTR2, one set for
 * gear and one for control devices, plus the last enabled gear device type, fill in values that
 * later commands print. Frames must therefore go through one instance in bus order, because a
 * fresh instance or a different order gives different text.
 */
using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.others.dalidecode
{
  /// <summary>
  /// Every field below is read and written by decodeMessage across calls, so the text for one frame
  /// depends on the frames this same instance decoded before it; the fields are public and start at
  /// the values shown here.
  /// </summary>
  public class ChannelCommandCodeDecoder
    {
        /// <summary>
        /// Gear device type chosen by the last 16-bit 0xC1 frame, or -1 until one is seen. It stays
        /// in force until the next 0xC1 and picks which table names the extended opcodes 0xE0–0xFE
        /// and what the 0xFF query prints.
        /// </summary>
        public int GearDeviceType = -1;
        /// <summary>
        /// Tagged values of the most recent 16- and 24-bit frames, oldest first, in the same
        /// encoding as LastDALICode; each such frame appends one, and the oldest is dropped once
        /// the count passes eight.
        /// </summary>
        public List<ulong> GearCodes=new List<ulong>();
        /// <summary>
        /// Gear DTR0 as this decoder last saw it: set by a 16-bit 0xA3 frame and advanced by one
        /// after each gear memory read or write, stopping at 255. It starts at 0, so a value
        /// printed before any 0xA3 has been decoded does not reflect the device.
        /// </summary>
        public int GearDTR0 = 0;
        /// <summary>
        /// Gear DTR1 shadow, set by 0xC3; printed as the bank in memory read/write text, as the
        /// high byte of the colour temperature, and as the green and amber levels.
        /// </summary>
        public int GearDTR1 = 0;
        /// <summary>
        /// Gear DTR2 shadow, set by 0xC5; only the colour RGB and WAF level commands print it.
        /// </summary>
        public int GearDTR2 = 0;
        /// <summary>
        /// Control device DTR0 shadow for 24-bit frames, kept apart from the gear copies because
        /// the two command sets load their DTRs with different frames. Set by Set DTR0, by 0xC7 and
        /// by Direct Write Memory, and advanced after each control memory read or write up to 255.
        /// </summary>
        public int ControlDTR0 = 0;
        /// <summary>
        /// Control device DTR1 shadow: the bank for control memory access, the middle byte of alarm
        /// values and the low byte of group masks.
        /// </summary>
        public int ControlDTR1 = 0;
        /// <summary>
        /// Control device DTR2 shadow: the high byte of group masks, event filters and alarm
        /// values, whose top two bits are read as the alarm number.
        /// </summary>
        public int ControlDTR2 = 0;
        /// <summary>
        /// Last 16- or 24-bit frame in tagged form: bits 32 and up hold 0x10 for a 16-bit frame or
        /// 0x18 for a 24-bit frame, and the low bits hold the frame bytes; e.g. 16-bit A3 7F
        /// becomes 0x100000A37F. The start value's tag matches neither, so a reply seen before any
        /// forward frame prints as a plain message.
        /// </summary>
        ulong LastDALICode = 0xffffffffffffffff;
        /// <summary>
        /// Names the target of a 16-bit address byte, ignoring its low bit. Bit 7 clear is a short
        /// address in bits 1–6 (0x0B → "#5"); 10xxxxxx is a group from bits 1–4 (0x85 → "Group 2");
        /// 0xFE/0xFF is all and 0xFC/0xFD unaddressed; 0xC0–0xFB give "Unknown".
        /// </summary>
        public string getGear102Target(byte bt)
        {
            if ((bt & 0x80) == 0)
            {
                return "#" + (bt >> 1).ToString();
            }
            else if ((bt & 0xc0) == 0x80)
            {
                // Only four bits are kept for the group, so bytes 0xA0–0xBF map onto groups 0–15
                // again; e.g. 0xA2 → (0x51 & 0xF) = Group 1.
                return "Group " + ((bt >> 1) & 0xf).ToString();
            }
            else if ((bt & 0xfe) == 0xfe)
            {
                // Checked before the unaddressed pair; the two masks cannot both match, so the
                // order does not change the result.
                return "All";
            }
            else if ((bt & 0xfe) == 0xfc)
            {
                return "Unaddressed";
            }
            // Left for 0xC0–0xFB, which none of the masks above accept.
            return "Unknown";

        }
        /// <summary>
        /// Turns a direct level byte into a percent string to which the caller appends "%". Level 0
        /// is "0", 254 is "100" and 255 is "??"; levels 1–253 follow the logarithmic curve
        /// 10^((n−1)/(254/3) − 1), printed with three decimals, which gives 0.100 at 1 and about
        /// 3.162 at 128.
        /// </summary>
        public string getGear102DirectDimLevel(byte dt2)
        {
            if (dt2 == 0)
            {
                // Zero is returned as a fixed "0" because the curve below never reaches zero; its
                // lowest point is 0.1 at level 1.
                return "0";
            }
            else if (dt2 == 0xfe)
            {
                // 254 is the top level and is returned as "100" directly instead of through the
                // curve.
                return "100";
            }
            else if (dt2 == 0xff)
            {
                // The 16-bit path handles 255 as "stop" before calling here, so this branch is
                // only reached by other callers.
                return "??";
            }
            double dDouble = System.Convert.ToDouble(dt2);
            // Spreads levels 1–253 over three decades: (n−1)/84.667 runs from 0 at n=1 to about
            // 2.976 at n=253.
            dDouble = (dDouble - 1) / (254f / 3);
            // Shifting down one decade puts level 1 at 10^-1, i.e. 0.1 percent.
            dDouble--;
            // Example n=128: 127/84.667 − 1 = 0.5, and 10^0.5 ≈ 3.162.
            dDouble = Math.Pow(10, dDouble);
            // Formatting uses the current culture, so the decimal separator follows the machine's
            // settings.
            return dDouble.ToString("0.000");

        }

        /// <summary>
        /// Decodes one logged frame and returns its text. The path is chosen by DALIMessageSize: up
        /// to 8 bits, exactly 16, 24 or 32. Any other size, or a 16-, 24- or 32-bit frame that no
        /// branch names, ends in "Unknown". The 16- and 24-bit paths record the frame in
        /// LastDALICode and GearCodes before decoding and may update the DTR shadows, so each
        /// result depends on the calls before it.
        /// </summary>
        public string decodeMessage(AccessEventMesssage msg)
        {
            // Frame bytes are read right-aligned, with the last frame byte at index 3 in every
            // path: a reply at 3, a 16-bit frame at 2–3, a 24-bit frame at 1–3 and a 32-bit frame
            // at 0–3.
            byte[] caLog = msg.getEventLogData();
            // Replies never change LastDALICode, so several replies in a row are all judged
            // against the same earlier forward frame.
            if (msg.DALIMessageSize() <= 8)
            {
                // The value is taken from byte 3 for every size in this path, but it is printed
                // only when the size is exactly 8.
                byte btLog=caLog[3];
                string sRes="Unknown";
                // Sizes below 8 keep "Unknown" as the value text; a full reply of 0x2A reads
                // "42(0x2A)".
                if(msg.DALIMessageSize()>=8)
                {
                    sRes=btLog.ToString()+"(0x"+btLog.ToString("X2")+")";
                }
                // Previous forward frame was 16-bit gear traffic. Its address byte (bits 8–15 of
                // the tagged value) decides the label, and its data byte (bits 0–7) is kept for
                // the write check below.
                if ((LastDALICode >> 32) == 0x10)
                {
                    byte btLastCode = (byte)(LastDALICode >> 8);
                    byte btLastData = (byte)(LastDALICode );
                    // An even address byte was a direct level frame, so the reply gets only the
                    // plain reply label.
                    if((btLastCode&1)==0)
                    {
                        return "Reply: " + sRes;
                    }
                    // 0xA9 is the frame the 16-bit path names Compare; any reply after it gets the
                    // found-devices label.
                    if (btLastCode == 0xa9)
                    {
                        return "Reply: " + sRes+", found devices";
                    }
                    // 0xB9 is Verify Short Address; a reply after it is labelled as a match.
                    if (btLastCode == 0xb9)
                    {
                        return "Reply: " + sRes + ", Matched";
                    }
                    // After Query Short Address (0xBB) the reply carries the short address in bits
                    // 1–6, so 0x0B is shown as 5.
                    if (btLastCode == 0xbb)
                    {
                        return "Reply: " + sRes + ", Short Address: "+(btLog>>1).ToString();
                    }

                    // After 0xC7 (Write Memory) the reply is compared with the byte that was
                    // written: equal is Success, different is Error; e.g. writing 0x12 and reading
                    // 0x12 back is Success.
                    if (btLastCode == 0xc7)
                    {
                        if(btLog==btLastData)
                        {
                            return "Reply: " + sRes + ", Success";
                        }
                        return "Reply: " + sRes + ", Error";
                    }

                    // Other odd address bytes from 0xA1 up, including broadcast 0xFF and 0xFD, get
                    // the plain reply label. Replies after frames sent to a short address (bit 7
                    // clear) or a group (0x81–0x9F) fall through to the "Message" text below.
                    if ((btLastCode&0x80)!=0)
                    {
                        if ((btLastCode & 0xe0) != 0x80)
                        {
                            if ((btLastCode != 0xfe) && (btLastCode != 0xfc))
                            {
                                return "Reply: " + sRes;
                            }
                        }
                    }

                }
                // Previous forward frame was 24-bit; its address, middle and last bytes sit in
                // bits 16–23, 8–15 and 0–7 of the tagged value.
                if ((LastDALICode >> 32) == 0x18)
                {
                    byte btLastAddr = (byte)(LastDALICode >> 16);
                    byte btLastCode = (byte)(LastDALICode>>8);
                    byte btLastData = (byte)(LastDALICode);
                    // Only when that frame was sent to a device, a group, all or unaddressed, with
                    // 0xFE in the middle byte and 0x30 last (the frame the 24-bit path names Query
                    // Device Status) is the reply split into status bits; any other 24-bit frame
                    // leaves the reply as "Message".
                    if (((btLastAddr & 0x80) == 0) || ((btLastAddr & 0xc0) == 0x80) || (btLastAddr == 0xff) || (btLastAddr == 0xfd))
                    {
                        if((btLastCode==0xfe)&&(btLastData==0x30))
                        {
                            // Flags are appended in bit order, bits 0 to 6, each followed by ", ";
                            // bit 7 has no label and is ignored. Example 0x05 sets bits 0 and 2
                            // and reads "Device Error, No Addr".
                            string sStatus = "";
                            if ((btLog & 0x01) != 0)
                            {
                                sStatus += "Device Error, ";
                            }
                            if ((btLog & 0x02) != 0)
                            {
                                sStatus += "Mute On, ";
                            }
                            if ((btLog & 0x04) != 0)
                            {
                                sStatus += "No Addr, ";
                            }
                            if ((btLog & 0x08) != 0)
                            {
                                sStatus += "App Ctrl On, ";
                            }
                            if ((btLog & 0x10) != 0)
                            {
                                sStatus += "App Ctrl Error, ";
                            }
                            if ((btLog & 0x20) != 0)
                            {
                                sStatus += "RePowered, ";
                            }
                            if ((btLog & 0x40) != 0)
                            {
                                sStatus += "In Reset, ";
                            }
                            // With no flag set the status reads Okay; otherwise the ", " left
                            // after the last flag is cut off.
                            if (sStatus.Length == 0)
                            {
                                sStatus = "Okay";
                            }
                            else
                            {
                                // Drops the last two characters, e.g. "Mute On, " becomes "Mute
                                // On".
                                sStatus = sStatus.Substring(0, sStatus.Length - 2);
                            }
                            return "Reply: " + sRes+", "+sStatus;
                        }
                    }
                }
                // Reached for sizes below 8, for replies with no forward frame before them, and
                // for replies the rules above do not label.
                return "Message: " + sRes;
            }
            // 16-bit forward frame to control gear: the first byte is the address (or a special
            // command) and the second the opcode, level or parameter.
            if (msg.DALIMessageSize() == 16)
            {
                byte gearCode = 0xff;
                byte gearDTR = 0xff;
                // With log data of four bytes or fewer both bytes stay 0xFF, which decodes as the
                // "All" broadcast with opcode 0xFF.
                if (caLog.Length > 4)
                {
                    gearCode = caLog[2];
                    gearDTR = caLog[3];
                }

                // Tag 0x10 in bits 32 and up marks a 16-bit frame, e.g. FE 80 → 0x100000FE80; the
                // reply path tests this tag.
                ulong diCode = 0x1000000000 + (((ulong)gearCode) << 8) + gearDTR;

                GearCodes.Add(diCode);

                // Keeps the eight most recent frames; the ninth add drops the entry at index 0.
                if(GearCodes.Count>8)
                {
                    GearCodes.RemoveAt(0);
                }
            

                // Stored before decoding, so even a frame that ends in "Unknown" becomes the
                // reference for the next reply.
                LastDALICode = diCode;

                // Even address byte: a direct level frame whose second byte is the level. Example
                // FE 80 reads "Direct Dim All To 3.162% (128/254)".
                if ((gearCode&0x01)==0)
                {
                    // 255 is handled here as "stop", which is why getGear102DirectDimLevel never
                    // gets 255 from this path.
                    if (gearDTR == 0xff)
                    {
                        return "Direct Dim "+getGear102Target(gearCode)+" To Stop at current level";
                    }
                    // The percent text comes from the logarithmic curve, and the raw level is
                    // shown out of 254 beside it.
                    return "Direct Dim " + getGear102Target(gearCode) + " To " + getGear102DirectDimLevel(gearDTR)+"% ("+gearDTR.ToString()+"/254)";
                }

                // Odd first bytes from 0xA1 to 0xC9 are special commands: the whole byte is the
                // command and the second byte its parameter. They are matched before any address
                // decoding, so these bytes never reach the group or Unknown branches below.
                if (gearCode == 0xa1)
                {
                    return "Terminate";                
                }

                // Set DTR0 updates the shadow so that later set-value and memory commands can
                // print it.
                if (gearCode == 0xa3)
                {
                    GearDTR0 = gearDTR;
                    return "Set DTR0 = "+gearDTR.ToString()+", 0x"+gearDTR.ToString("X2");
                }

                // Initialise parameter: 0 is all, 255 unaddressed, and a byte with bit 7 clear and
                // bit 0 set is one short address in bits 1–6; any other value is shown raw in hex.
                if (gearCode == 0xa5)
                {
                    if (gearDTR == 0)
                    {
                        return "Initialise All";

                    }
                    if (gearDTR == 255)
                    {
                        return "Initialise Unaddressed gears";

                    }
                    if ((gearDTR&0x81)==1)
                    {
                        // Example 0x0B passes the 0x81 mask test (0x0B & 0x81 = 1) and reads
                        // "Initialise Gear #5".
                        return "Initialise Gear #" + (gearDTR>>1).ToString();
                    }
                    return "Initialise Unknown: 0x"+gearDTR.ToString("X2");

                }
                if (gearCode == 0xa7)
                {
                    return "Randomise";

                }

                if (gearCode == 0xa9)
                {
                    return "Compare";

                }

                if (gearCode == 0xab)
                {
                    return "Withdraw";

                }

                if (gearCode == 0xac)
                {
                    return "Ping";

                }


                if (gearCode == 0xb1)
                {
                    // The three search address bytes are shown in decimal and hex; no shadow state
                    // is changed by them.
                    return "Set Search Address H = "+gearDTR.ToString()+", 0x"+gearDTR.ToString("X2");

                }

                if (gearCode == 0xb3)
                {
                    return "Set Search Address M = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");

                }

                if (gearCode == 0xb5)
                {
                    return "Set Search Address L = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");

                }

                // The parameter carries the short address in bits 1–6, so 0x0B programs or
                // verifies address 5; the raw byte is also printed in hex.
                if (gearCode == 0xb7)
                {
                    return "Program Short Address = "+(gearDTR>>1).ToString()+", 0x" + gearDTR.ToString("X2");
                }

                if (gearCode == 0xb9)
                {
                    return "Verify Short Address = " + (gearDTR >> 1).ToString() + ", 0x" + gearDTR.ToString("X2");
                }

                if (gearCode == 0xbb)
                {
                    return "Query Short Address";
                }

                // 0xC1 selects the device type for the following extended commands; it stays in
                // GearDeviceType until the next 0xC1, so every later 0xE0–0xFE and 0xFF frame is
                // named for this type.
                if (gearCode == 0xc1)
                {
                    GearDeviceType = gearDTR;
                    return "Enable Device Type #" + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                }

                // The DTR1 and DTR2 shadows change only through their own Set frames; nothing else
                // in the 16-bit path resets them.
                if (gearCode == 0xc3)
                {
                    GearDTR1 = gearDTR;
                    return "Set DTR1 = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                }

                if (gearCode == 0xc5)
                {
                    GearDTR2 = gearDTR;
                    return "Set DTR2 = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                }

                // Write Memory prints the location [DTR1 bank, DTR0 offset] first and then
                // advances the DTR0 shadow, so repeated writes show consecutive offsets: with
                // DTR1=1 and DTR0=3, three writes show [1,3], [1,4] and [1,5]. The increment stops
                // at 255 so the shadow stays within a byte.
                if (gearCode == 0xc7)
                {
                    string sRes= "Write Memory, , Bank [" + GearDTR1.ToString()+","+GearDTR0.ToString() + "].Data = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                    if (GearDTR0 < 255)
                    {
                        GearDTR0++;
                }
                    return sRes;
                }

                // No-reply variant of the write above; the text is built before the shadow moves,
                // and DTR0 advances the same way.
                if (gearCode == 0xc9)
                {
                    string sRes = "Write Memory (No Reply), , Bank [" + GearDTR1.ToString() + "," + GearDTR0.ToString() + "].Data = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                    if (GearDTR0 < 255)
                    {
                        GearDTR0++;
                    }
                    return sRes;
                }

                if(gearCode==0xc8)
                {
                    string sRes = "Write Memory (No Reply), , Bank [" + GearDTR1.ToString() + "," + GearDTR0.ToString() + "].Data = " + gearDTR.ToString() + ", 0x" + gearDTR.ToString("X2");
                    if (GearDTR0 < 255)
                    {
                        GearDTR0++;
                    }
                    return sRes;
                }

                // Any other odd first byte is a standard command: the address chooses the target
                // text and the second byte the opcode.
                string sDest = "";
                // Bit 7 clear: short address 0–63 from bits 1–6, e.g. 0x0B → Gear #5.
                if ((gearCode & 0x80) == 0)
                {
                    sDest = "Gear #" + (gearCode >> 1).ToString();
                }
                else if ((gearCode & 0xe0) == 0x80)
                {
                    sDest = "Group #" + ((gearCode & 0x3f) >> 1).ToString();
                }
                else if (gearCode == 0xff)
                {
                    sDest = "All";
                }
                else if (gearCode == 0xfd)
                {
                    sDest = "Unaddressed Gears";
                }
                else
                {
                    return "Unknown: 0x" + gearCode.ToString("X2") + ", 0x" + gearDTR.ToString("X2");
                }
                // From here on the opcode byte alone picks the text; the address only forms the
                // prefix, e.g. "Gear #5, Turn Off".
                sDest += ",";
                if(gearDTR==0x00)
                {
                    return sDest + " Turn Off";
                }
                if (gearDTR == 0x01)
                {
                    return sDest + " Dim Up";
                }
                if (gearDTR == 0x02)
                {
                    return sDest + " Dim Down";
                }
                if (gearDTR == 0x03)
                {
                    return sDest + " Step Up";
                }
                if (gearDTR == 0x04)
                {
                    return sDest + " Step Down";
                }
                if (gearDTR == 0x05)
                {
                    return sDest + " Recall Max Level";
                }
                if (gearDTR == 0x06)
                {
                    return sDest + " Recall Min Level";
                }
                if (gearDTR == 0x07)
                {
                    return sDest + " Step Down and Off";
                }
                if (gearDTR == 0x08)
                {
                    return sDest + " On and Step Up";
                }
                if (gearDTR == 0x09)
                {
                    return sDest + " Enable DAPC Sequence";
                }
                if (gearDTR == 0x0a)
                {
                    return sDest + " Go to Last Active Level";
                }
                // Opcodes 0x10–0x1F carry the scene in the low nibble, e.g. 0x1C → Go to Scene
                // #12.
                if ((gearDTR & 0xf0) == 0x10)
                {
                    return sDest + " Go to Scene #" + (gearDTR & 0x0f).ToString();
                }
                // 0x20–0x25 are plain device commands; none of them reads or changes a shadow.
                if (gearDTR == 0x20)
                {
                    return sDest + " Reset";
                }
                if (gearDTR == 0x21)
                {
                    return sDest + " Store Actual Level in DTR0";
                }
                if (gearDTR == 0x22)
                {
                    return sDest + " Save Persistent Variables";
                }
                if (gearDTR == 0x23)
                {
                    return sDest + " Set Operation Mode";
                }
                if (gearDTR == 0x24)
                {
                    return sDest + " Reset Memory Bank";
                }
                if (gearDTR == 0x25)
                {
                    return sDest + " Identify Device";
                }
                // 0x2A–0x30 store DTR0 into a device setting. The value shown is this decoder's
                // DTR0 shadow, so it only matches the device if the Set DTR0 frame before it was
                // decoded by this instance.
                if (gearDTR == 0x2a)
                {
                    return sDest + " Set Max Level = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x2b)
                {
                    return sDest + " Set Min Level = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x2c)
                {
                    return sDest + " Set System Failure Level = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x2d)
                {
                    return sDest + " Set Power On Level = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x2e)
                {
                    return sDest + " Set Fade Time = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x2f)
                {
                    return sDest + " Set Fade Rate = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if (gearDTR == 0x30)
                {
                    return sDest + " Set Extended Fade Time = DTR0 (" + GearDTR0.ToString() + ")";
                }
                // 0x40–0x7F form four blocks of sixteen, one per high nibble (set scene level,
                // reset scene, add to group, remove from group), with the scene or group number in
                // the low nibble, e.g. 0x63 → Add to Group #3.
                if ((gearDTR & 0xf0) == 0x40)
                {
                    return sDest + " Set Scene #" + (gearDTR & 0x0f).ToString() + " Level = DTR0 (" + GearDTR0.ToString() + ")";
                }
                if ((gearDTR & 0xf0) == 0x50)
                {
                    return sDest + " Reset Scene #" + (gearDTR & 0x0f).ToString();
                }
                if ((gearDTR & 0xf0) == 0x60)
                {
                    return sDest + " Add to Group #" + (gearDTR & 0x0f).ToString();
                }
                if ((gearDTR & 0xf0) == 0x70)
                {
                    return sDest + " Remove from Group #" + (gearDTR & 0x0f).ToString();
                }
                // The DTR0 shadow is printed as the raw byte, without the shift used for short
                // address parameters elsewhere.
                if (gearDTR == 0x80)
                {
                    return sDest + " Set Short Address = DTR0 ("+GearDTR0.ToString()+")";
                }
                if (gearDTR == 0x81)
                {
                    return sDest + " Enable Write Memory";
                }
                // From 0x90 up the opcodes are queries. Except for Read Memory (0xC5), which
                // advances DTR0, they change no state and print only a name.
                if (gearDTR == 0x90)
                {
                    return sDest + " Query Status";
                }
                if (gearDTR == 0x91)
                {
                    return sDest + " Query Control Gear Present";
                }
                if (gearDTR == 0x92)
                {
                    return sDest + " Query Lamp Failure";
                }
                if (gearDTR == 0x93)
                {
                    return sDest + " Query Lamp Power On";
                }
                if (gearDTR == 0x94)
                {
                    return sDest + " Query Limit Error";
                }
                if (gearDTR == 0x95)
                {
                    return sDest + " Query Reset State";
                }
                if (gearDTR == 0x96)
                {
                    return sDest + " Query Missing Short Address";
                }
                if (gearDTR == 0x97)
                {
                    return sDest + " Query Version Number";
                }
                if (gearDTR == 0x98)
                {
                    return sDest + " Query DTR0";
                }
                if (gearDTR == 0x99)
                {
                    return sDest + " Query Device Type";
                }
                if (gearDTR == 0x9a)
                {
                    return sDest + " Query Physical Minimum Level";
                }
                if (gearDTR == 0x9b)
                {
                    return sDest + " Query Power Failure/Reset";
                }
                if (gearDTR == 0x9c)
                {
                    return sDest + " Query DTR1";
                }
                if (gearDTR == 0x9d)
                {
                    return sDest + " Query DTR2";
                }
                if (gearDTR == 0x9e)
                {
                    return sDest + " Query Operation Mode";
                }
                if (gearDTR == 0x9f)
                {
                    return sDest + " Query Light Source Type";
                }
                if (gearDTR == 0xa0)
                {
                    return sDest + " Query Actual Level";
                }
                if (gearDTR == 0xa1)
                {
                    return sDest + " Query Max Level";
                }
                if (gearDTR == 0xa2)
                {
                    return sDest + " Query Min Level";
                }
                if (gearDTR == 0xa3 )
                {
                    return sDest + " Query Power On Level";
                }
                if (gearDTR == 0xa4)
                {
                    return sDest + " Query System Failure Level";
                }
                if (gearDTR == 0xa5)
                {
                    return sDest + " Query Fade Time/ Fade Rate";
                }
                if (gearDTR == 0xa6)
                {
                    return sDest + " Query Manufacturere Specific Mode";
                }
                if (gearDTR == 0xa7)
                {
                    return sDest + " Query Next Device Type";
                }
                if (gearDTR == 0xa8)
                {
                    return sDest + " Query Extended Fade Time";
                }

                if (gearDTR == 0xaa)
                {
                    return sDest + " Query Control Gear Failure";
                }
                // 0xB0–0xBF query one scene level, with the scene in the low nibble, e.g. 0xB5 →
                // Query Scene Level #5.
                if ((gearDTR & 0xf0) == 0xb0)
                {

                    return sDest + " Query Scene Level #" + (gearDTR & 0x0f).ToString();
                }
                // 0xC0 and 0xC1 split the sixteen group memberships into two halves of eight.
                if (gearDTR == 0xc0)
                {
                    return sDest + " Query Group 0...7";
                }
                if (gearDTR == 0xc1)
                {
                    return sDest + " Query Group 8...15";
                }
                if (gearDTR == 0xc2)
                {
                    return sDest + " Query Random Address H";
                }
                if (gearDTR == 0xc3)
                {
                    return sDest + " Query Random Address M";
                }
                if (gearDTR == 0xc4)
                {
                    return sDest + " Query Random Address L";
                }
                // Read Memory prints the current [DTR1, DTR0] location and then advances the DTR0
                // shadow by one, capped at 255, the same as the gear writes above, so a run of
                // reads lists consecutive offsets.
                if (gearDTR == 0xc5)
                {
                    string sRes = sDest + " Read Memory Location Bank[" + GearDTR1.ToString() + "," + GearDTR0.ToString() + "]";
                    if (GearDTR0 < 255)
                    {
                        GearDTR0++;
                    }
                    return sRes;
                }
                // The device type number is always printed; known types also get a name.
                if (gearDTR == 0xff)
                {
                    // Starts as the bare number, e.g. "-1" when no 0xC1 frame has been decoded;
                    // the checks below replace it with a name for 5–8 and 0x31–0x34.
                    string sDevType=GearDeviceType.ToString();
                    if (GearDeviceType == 0x05)
                    {
                        sDevType = "Analog";
                    }
                    if (GearDeviceType == 0x06)
                    {
                        sDevType = "LED";
                    }
                    if (GearDeviceType == 0x07)
                    {
                        sDevType = "Switch/Relay";
                    }
                    if (GearDeviceType == 0x08)
                    {
                        sDevType = "Color";
                    }
                    if (GearDeviceType == 0x31)
                    {
                        sDevType = "Bus Power";
                    }
                    if (GearDeviceType == 0x32)
                    {
                        sDevType = "Bank 1 Ext.";
                    }
                    if (GearDeviceType == 0x33)
                    {
                        sDevType = "Energy Report";
                    }
                    if (GearDeviceType == 0x34)
                    {
                        sDevType = "Diagnostics";
                    }
                    return sDest + " Query Extended Version (Device type: "+GearDeviceType.ToString()+", "+sDevType+")";
                }
                // Opcodes 0xE0–0xFE are extended commands whose meaning depends on GearDeviceType.
                // Types 1, 5, 6, 7 and 8 have tables; for any other type, or an opcode a table
                // lacks, control leaves this block and reaches the final "Unknown".
                if ((gearDTR>=0xe0)&&(gearDTR<=0xfe))
                {
                    // Type 1 table: names only, except the set commands 0xE9–0xEF, which print the
                    // DTR0 shadow.
                    if(GearDeviceType==0x01)
                    {
                        if(gearDTR==0xe0)
                        {
                            return sDest + " (Emergency) Rest";
                        }
                        if (gearDTR == 0xe1)
                        {
                            return sDest + " (Emergency) Inhibit";
                        }
                        if (gearDTR == 0xe2)
                        {
                            return sDest + " (Emergency) Re-light/Restart Inhibit";
                        }
                        if (gearDTR == 0xe3)
                        {
                            return sDest + " (Emergency) Start Function Test";
                        }
                        if (gearDTR == 0xe4)
                        {
                            return sDest + " (Emergency) Start Duration Test";
                        }
                        if (gearDTR == 0xe5)
                        {
                            return sDest + " (Emergency) Stop Test";
                        }
                        if (gearDTR == 0xe6)
                        {
                            return sDest + " (Emergency) Reset Function Test Flags";
                        }
                        if (gearDTR == 0xe7)
                        {
                            return sDest + " (Emergency) Reset Duration Test Flags";
                        }
                        if (gearDTR == 0xe8)
                        {
                            return sDest + " (Emergency) Reset Lamp Time";
                        }
                        if (gearDTR == 0xe9)
                        {
                            // The level or time being set is whatever the DTR0 shadow holds at
                            // this frame.
                            return sDest + " (Emergency) Set Emergency Level (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xea)
                        {
                            return sDest + " (Emergency) Set Test Delay Time (Higher Byte, DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xeb)
                        {
                            return sDest + " (Emergency) Set Test Delay Time (Lower Byte, (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xec)
                        {
                            return sDest + " (Emergency) Set Function Test Interval (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xed)
                        {
                            return sDest + " (Emergency) Set Duration Test Interval (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xee)
                        {
                            return sDest + " (Emergency) Set Test Execution Timeout (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xef)
                        {
                            return sDest + " (Emergency) Set Prolong Time (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xf0)
                        {
                            return sDest + " (Emergency) Start Identification";
                        }
                        if (gearDTR == 0xf1)
                        {
                            return sDest + " (Emergency) Query Battery Charge";
                        }
                        if (gearDTR == 0xf2)
                        {
                            return sDest + " (Emergency) Query Test Timing";
                        }
                        if (gearDTR == 0xf3)
                        {
                            return sDest + " (Emergency) Query Duration Test Result";
                        }
                        if (gearDTR == 0xf4)
                        {
                            return sDest + " (Emergency) Query Lamp Emergency Time";
                        }
                        if (gearDTR == 0xf5)
                        {
                            return sDest + " (Emergency) Query Lamp Total Operation Time";
                        }
                        if (gearDTR == 0xf6)
                        {
                            return sDest + " (Emergency) Query Emergency Level";
                        }
                        if (gearDTR == 0xf7)
                        {
                            return sDest + " (Emergency) Query Emergency Min Level";
                        }
                        if (gearDTR == 0xf8)
                        {
                            return sDest + " (Emergency) Query Emergency Max Level";
                        }
                        if (gearDTR == 0xf9)
                        {
                            return sDest + " (Emergency) Query Rated Duration";
                        }
                        if (gearDTR == 0xfa)
                        {
                            return sDest + " (Emergency) Query Emergency Mode";
                        }
                        if (gearDTR == 0xfb)
                        {
                            return sDest + " (Emergency) Query Features";
                        }
                        if (gearDTR == 0xfc)
                        {
                            return sDest + " (Emergency) Query Failure Status";
                        }
                        if (gearDTR == 0xfd)
                        {
                            return sDest + " (Emergency) Query Emergency Status";
                        }
                        if (gearDTR == 0xfe)
                        {
                            return sDest + " (Emergency) Perform DTR Selected Function";
                        }

                        if (gearDTR == 0xff)
                        {
                            return sDest + " (Emergency) Query Exteded Version Number";
                        }


                    }
                    // Type 5 table. 0xE7–0xED have no entry and fall through to "Unknown".
                    if (GearDeviceType == 0x05)
                    {
                        if (gearDTR == 0xe0)
                        {
                            return sDest + " (Analog) Set 1-10V Output";
                        }
                        if (gearDTR == 0xe1)
                        {
                            return sDest + " (Analog) Set 0-10V Output";
                        }
                        if (gearDTR == 0xe2)
                        {
                            return sDest + " (Analog) Turn on Pull-Up Resistor";
                        }
                        if (gearDTR == 0xe3)
                        {
                            return sDest + " (Analog) Turn off Pull-Up Resistor";
                        }
                        if (gearDTR == 0xe4)
                        {
                            return sDest + " (Analog) Set Physical Minimun Level (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xe5)
                        {
                            // Dimming curve text reads the DTR0 shadow: 1 is shown as
                            // non-logarithmic and every other value as logarithmic.
                            return sDest + " (Analog) Set Dimming Curve (DTR0 = " + GearDTR0.ToString() + "): " + ((GearDTR0 == 0x01) ? "Non Logarithm" : "Logarithm");
                        }
                        if (gearDTR == 0xe6)
                        {
                            return sDest + " (Analog) Reset Converter";
                        }
                        if (gearDTR == 0xee)
                        {
                            return sDest + " (Analog) Query Dimming Curve";
                        }
                        if (gearDTR == 0xef)
                        {
                            return sDest + " (Analog) Query Output Level";
                        }
                        if (gearDTR == 0xf0)
                        {
                            return sDest + " (Analog) Query Converter Features";
                        }
                        if (gearDTR == 0xf1)
                        {
                            return sDest + " (Analog) Query Failure Status";
                        }
                        if (gearDTR == 0xf2)
                        {
                            return sDest + " (Analog) Query Converter Status";
                        }

                        }

                    // Type 6 table. 0xE5–0xEC have no entry and fall through to "Unknown".
                    if (GearDeviceType == 0x06)
                    {
                        if (gearDTR == 0xe0)
                        {
                            return sDest + " (LED) Reference System Power";
                        }
                        if (gearDTR == 0xe1)
                        {
                            return sDest + " (LED) Enable Current Protector";
                        }
                        if (gearDTR == 0xe2)
                        {
                            return sDest + " (LED) Disable Current Protector";
                        }
                        if (gearDTR == 0xe3)
                        {
                            // Same curve rule as the type 5 table: DTR0 = 1 reads non-logarithmic,
                            // anything else logarithmic.
                            return sDest + " (LED) Set Dimming Curve (DTR0 = " + GearDTR0.ToString() + "): " + ((GearDTR0 == 0x01) ? "Non Logarithm" : "Logarithm");
                        }
                        if (gearDTR == 0xe4)
                        {
                            return sDest + " (LED) Store DTR as Fast Fade Time (DTR0 = " + GearDTR0.ToString() + ")";
                        }

                        if (gearDTR == 0xed)
                        {
                            return sDest + " (LED) Query Gear Type";
                        }
                        if (gearDTR == 0xee)
                        {
                            return sDest + " (LED) Query Dimming Curve";
                        }
                        if (gearDTR == 0xef)
                        {
                            return sDest + " (LED) Query Possible Operating Modes";
                        }
                        if (gearDTR == 0xf0)
                        {
                            return sDest + " (LED) Query Features";
                        }
                        if (gearDTR == 0xf1)
                        {
                            return sDest + " (LED) Query Failure Status";
                        }
                        if (gearDTR == 0xf2)
                        {
                            return sDest + " (LED) Query Short Circuit";
                        }
                        if (gearDTR == 0xf3)
                        {
                            return sDest + " (LED) Query Open Circuit";
                        }
                        if (gearDTR == 0xf4)
                        {
                            return sDest + " (LED) Query Load Decrease";
                        }
                        if (gearDTR == 0xf5)
                        {
                            return sDest + " (LED) Query Load Increase";
                        }
                        
                        if (gearDTR == 0xf6)
                        {
                            return sDest + " (LED) Query Current Operator Active";
                        }
                        
                        if (gearDTR == 0xf7)
                        {
                            return sDest + " (LED) Query Thermal Shut Down";
                        }
                        if (gearDTR == 0xf8)
                        {
                            return sDest + " (LED) Query Thermal Overload";
                        }
                        if (gearDTR == 0xf9)
                        {
                            return sDest + " (LED) Query Reference Running";
                        }
                        if (gearDTR == 0xfa)
                        {
                            return sDest + " (LED) Query Reference Measurement Failure";
                        }
                        if (gearDTR == 0xfb)
                        {
                            return sDest + " (LED) Query Current Protector Enabled";
                        }
                        if (gearDTR == 0xfc)
                        {
                            return sDest + " (LED) Query Operating Mode";
                        }
                        if (gearDTR == 0xfd)
                        {
                            return sDest + " (LED) Query Fast Fade Time";
                        }
                        if (gearDTR == 0xfe)
                        {
                            return sDest + " (LED) Query Min Fast Fade Time";
                        }

                    }
                    // Type 7 table. 0xE6–0xEF, 0xF8 and 0xFB–0xFE have no entry and fall through
                    // to "Unknown".
                    if (GearDeviceType == 0x07)
                    {
                        if (gearDTR == 0xe0)
                        {
                            return sDest + " (Switch) Reference System Power";
                        }
                        if (gearDTR == 0xe1)
                        {
                            // The threshold stored is the DTR0 shadow at this frame.
                            return sDest + " (Switch) Store DTR as Up Switch-On Threshold (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xe2)
                        {
                            return sDest + " (Switch) Store DTR as Up Switch-Off Threshold (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        
                        if (gearDTR == 0xe3)
                        {
                            return sDest + " (Switch) Store DTR as Down Switch-on Threshold (DTR0 = " + GearDTR0.ToString() + ")";
                        }

                        if (gearDTR == 0xe4)
                        {
                            return sDest + " (Switch) Store DTR as Down Switch-off Threshold (DTR0 = " + GearDTR0.ToString() + ")";
                        }
                        if (gearDTR == 0xe5)
                        {
                            return sDest + " (Switch) Store DTR as Error Hold-Off Time (DTR0 = " + GearDTR0.ToString() + ")";
                        }



                        if (gearDTR == 0xf0)
                        {
                            return sDest + " (Switch) Query Features";
                        }
                        if (gearDTR == 0xf1)
                        {
                            return sDest + " (Switch) Query Switch Status";
                        }
                        if (gearDTR == 0xf2)
                        {
                            return sDest + " (Switch) Query Up Switch-on Threshold";
                        }
                        if (gearDTR == 0xf3)
                        {
                            return sDest + " (Switch) Query Up Switch-off Threshold";
                        }
                        if (gearDTR == 0xf4)
                        {
                            return sDest + " (Switch) Query Down Switch-on Threshold";
                        }
                        if (gearDTR == 0xf5)
                        {
                            return sDest + " (Switch) Query Down Switch-off Threshold";
                        }
                        if (gearDTR == 0xf6)
                        {
                            return sDest + " (Switch) Query Error Hold-off Time";
                        }
                        if (gearDTR == 0xf7)
                        {
                     return sDest + " (Switch) Query Gear Type";
                        }
                       
                        if (gearDTR == 0xf9)
                        {
                            return sDest + " (Switch) Query Reference Running";
                        }
                        if (gearDTR == 0xfa)
                        {
                            return sDest + " (Switch) Query Reference Measurement Failed";
                        }
                        

                    }
                    // Type 8 table. Most entries print only a name; colour temperature and the
                    // RGB/WAF levels print the gear DTR shadows.
                    if (GearDeviceType == 0x08)
                    {
                        if (gearDTR == 0xe0)
                        {
                            return sDest + " (Color) Set Temporary X-Coordinate";
                        }
                        if (gearDTR == 0xe1)
                        {
                            return sDest + " (Color) Set Temporary Y-Coordinate";
                        }
                        if (gearDTR == 0xe2)
                        {
                            return sDest + " (Color) Activate";
                        }
                        if (gearDTR == 0xe3)
                        {
                            return sDest + " (Color) X-Coordinate Step Up";
                        }
                        if (gearDTR == 0xe4)
                        {
                            return sDest + " (Color) X-Coordinate Step Down";
                        }
                        if (gearDTR == 0xe5)
                        {
                            return sDest + " (Color) Y-Coordinate Step Up";
                        }
                        if (gearDTR == 0xe6)
                        {
                            return sDest + " (Color) Y-Coordinate Step Down";
                        }
                        // Colour temperature in mirek is DTR1:DTR0 as a 16-bit value, and Kelvin
                        // is 1,000,000 / mirek with integer division. Example DTR1=1, DTR0=44 →
                        // 300 mirek, 3333 Kelvin.
                        if (gearDTR == 0xe7)
                        {
                            int mirek = GearDTR1 * 256 + GearDTR0;
                            // Zero is caught first because the integer division below would throw
                            // on it.
                            if(mirek==0)
                            {
                                return sDest + " (Color) Set Temporary Color Temperature (Unknown)";
                            }
                            return sDest + " (Color) Set Temporary Color Temperature ("+mirek.ToString()+" Mirek, "+(1000000/mirek).ToString()+" Kelvin)";
                        }
                        if (gearDTR == 0xe8)
                        {
                            return sDest + " (Color) Color Temperature Step Cooler";
                        }
                        if (gearDTR == 0xe9)
                        {
                            return sDest + " (Color) Color Temperature Step Warmer";
                        }
                        if (gearDTR == 0xea)
                        {
                            return sDest + " (Color) Set Temporary Primary N Dimlevel";
                        }
                        // RGB levels come from the three gear DTR shadows: DTR0 red, DTR1 green,
                        // DTR2 blue.
                        if (gearDTR == 0xeb)
                        {
                            return sDest + " (Color) Set Temporary RGB Dimlevel (Red: " + GearDTR0.ToString() + ", Green: " + GearDTR1.ToString() + ", Blue: " + GearDTR2.ToString() + ")";
                        }
                        // Same layout for white (DTR0), amber (DTR1) and the third channel (DTR2).
                        if (gearDTR == 0xec)
                        {
                            return sDest + " (Color) Set Temporary WAF Dimlevel (White: " + GearDTR0.ToString() + ", Amber: " + GearDTR1.ToString() + ", Other: "+ GearDTR2.ToString() + ")";
                        }
                        if (gearDTR == 0xed)
                        {
                            return sDest + " (Color) Set Temporary RGBWAF Control";
                        }
                        if (gearDTR == 0xee)
                        {
                            return sDest + " (Color) Copy Report to Temporary";
                        }
                        if (gearDTR == 0xef)
                        {
                            return sDest + " (Color) Set Color Temperature Step Increment";
                        }
                        if (gearDTR == 0xf0)
                        {
                            return sDest + " (Color) Store TY Primary N";
                        }
                        if (gearDTR == 0xf1)
                        {
                            return sDest + " (Color) Store XY-Coordinate Primary N";
                        }
                        if (gearDTR == 0xf2)
                        {
                            return sDest + " (Color) Store Color Temperature Limit";
                        }
                        if (gearDTR == 0xf3)
                        {
                            return sDest + " (Color) Store Gear Features/Status";
                        }
                        
                        if (gearDTR == 0xf5)
                        {
                            return sDest + " (Color) Assign Color to Linked Channel";
                        }
                        if (gearDTR == 0xf6)
                        {
                            return sDest + " (Color) Start Auto Calibration";
                        }
                        if (gearDTR == 0xf7)
                        {
                            return sDest + " (Color) Query Gear Features/Status";
                        }
                        if (gearDTR == 0xf8)
                        {
                            return sDest + " (Color) Query Color Status";
                        }
                        if (gearDTR == 0xf9)
                        {
                            return sDest + " (Color) Query Color Type Features";
                        }
                        if (gearDTR == 0xfa)
                        {
                            return sDest + " (Color) Query Color Value";
                        }
                        if (gearDTR == 0xfb)
                        {
                            return sDest + " (Color) Query RGBWAF Control";
                        }
                        if (gearDTR == 0xfc)
                        {
                            return sDest + " (Color) Query Assigned Channel";
                        }
                    }


                }
            }
            // 24-bit forward frame to a control device: address byte, then an instance or
            // sub-command byte, then the opcode or data byte.
            if (msg.DALIMessageSize() == 24)
            {
                byte gearCode = 0xff;
                byte gearDTR1 = 0xff;
                byte gearDTR = 0xff;
                // With log data of four bytes or fewer all three stay 0xFF: address 0xFF with
                // middle byte 0xFF reaches the all-instances table with opcode 0xFF, which has no
                // entry, so the result is "Unknown".
                if (caLog.Length > 4)
                {
                    gearCode = caLog[1];
                    gearDTR1 = caLog[2];
                    gearDTR = caLog[3];
                }

                // Tag 0x18 in bits 32 and up marks a 24-bit frame; the three bytes fill bits
                // 16–23, 8–15 and 0–7, e.g. C1 01 FF → 0x1800C101FF.
                ulong diCode = 0x1800000000 + (((ulong)gearCode) << 16)+ (((ulong)gearDTR1) << 8 ) + gearDTR;

                GearCodes.Add(diCode);

                if (GearCodes.Count > 8)
                {
                    GearCodes.RemoveAt(0);
                }


                // Stored before decoding, so a Query Device Status frame here makes the next reply
                // decode as status flags.
                LastDALICode = diCode;
                // 0xC1 frames are special commands chosen by the middle byte, with the last byte
                // as parameter. A middle byte not listed here falls through the later checks (0xC1
                // matches none of them) and ends as "Unknown".
                if(gearCode==0xc1)
                {
                    if((gearDTR1==0)&&(gearDTR==0))
                    {
                        return "Terminate";
                    }
                    // Initialise parameter: 0xFF is all, 127 unaddressed, 0–63 one device by its
                    // plain number (not shifted, unlike the 16-bit form), and anything else is
                    // shown raw.
                    if(gearDTR1==1)
                    {
                        if(gearDTR==0xff)
                        {
                            return "Initialize All";
                        }
                        if (gearDTR == 127)
                        {
                            return "Initialize Unaddressed";
                        }
                        if(gearDTR<64)
                        {
                            return "Initialize Input Device #"+gearDTR.ToString();
                        }
                        else
                        {
                            return "Initialize Unknown: 0x" + gearDTR.ToString("X2");
                        }
                    }
                    if((gearDTR1==2)&&(gearDTR==0))
                    {
                        return "Randomise";
                    }
                    if ((gearDTR1 == 3) && (gearDTR == 0))
                    {
                        return "Compare";
                    }
                    if ((gearDTR1 == 4) && (gearDTR == 0))
                    {
                        return "Withdraw";
                    }
                    // Search address bytes are shown in hex only and change no state.
                    if(gearDTR1==5)
                    {
                        return "Set Search Address H = 0x"+gearDTR.ToString("X2");
                    }
                    if (gearDTR1 == 6)
                    {
                        return "Set Search Address M = 0x" + gearDTR.ToString("X2");
                    }
                    if (gearDTR1 == 7)
                    {
                        return "Set Search Address L = 0x" + gearDTR.ToString("X2");
                    }
                    // Short addresses in these frames are the plain number, so 5 is shown as 5.
                    if (gearDTR1 == 8)
                    {
                        return "Program Short address = "+gearDTR.ToString();
                    }
                    if (gearDTR1 == 9)
                    {
                        return "Verify Short address is " + gearDTR.ToString();
                    }
                    if (gearDTR1 == 10)
                    {
                        return "Query Short address ";
                    }
                    // Write Memory uses the control DTR shadows, not the gear ones: the location
                    // is [DTR1, DTR0], and DTR0 then advances by one up to 255, so consecutive
                    // writes show consecutive offsets.
                    if (gearDTR1 == 32)
                    {
                        string sRes= "Write Memory Location [" + ControlDTR1.ToString()+","+ControlDTR0.ToString() + "] = " +gearDTR.ToString()+" (0x"+gearDTR.ToString("X2")+")";
                        if (ControlDTR0 < 255)
                        {
                            ControlDTR0++;
                        }
                        return sRes;
                    }
                    if (gearDTR1 == 33)
                    {
                        string sRes = "Write Memory Location No Reply [" + ControlDTR1.ToString() + "," + ControlDTR0.ToString() + "] = " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";
                        if (ControlDTR0 < 255)
                        {
                            ControlDTR0++;
                        }
                        return sRes;
                    }
                    // Set DTR frames load the control shadows that later set and memory commands
                    // print.
                    if (gearDTR1==48)
                    {
                        ControlDTR0 = gearDTR;
                        return "Set DTR0 = "+gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";
                    }
                    if (gearDTR1 == 49)
                    {
                        ControlDTR1 = gearDTR;
                        return "Set DTR1 = " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";
                    }
                    if (gearDTR1 == 50)
                    {
                        ControlDTR2 = gearDTR;
                        return "Set DTR2 = " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";
                    }
                    if (gearDTR1 == 51)
                    {
                        return "Send Testframe - " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";
                    }
                }
                // Direct Write Memory carries the offset in the middle byte. The text shows [DTR1,
                // offset]; then the DTR0 shadow becomes the offset plus one (255 stays 255), e.g.
                // offset 16 leaves DTR0 = 17 for a following Write Memory.
                if(gearCode==0xc5)
                {
                    string sRes = "Direct Write Memory ["+ControlDTR1.ToString()+","+gearDTR1.ToString()+"] = " + gearDTR.ToString()+" (0x" + gearDTR.ToString("X2") + ")";
                    ControlDTR0 = gearDTR1;
                    if (ControlDTR0 < 255)
                    {
                        ControlDTR0++;
                    }
                    return sRes;
                }
                // Loads two shadows in one frame: the middle byte goes to DTR1 and the last byte
                // to DTR0.
                if (gearCode == 0xc7)
                {
                    ControlDTR0 = gearDTR;
                    ControlDTR1 = gearDTR1;
                    return "Set DTR1 = " + gearDTR1.ToString() + " (0x" + gearDTR1.ToString("X2") + ")" + ",  DTR0 = " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";

                }
                // Middle byte goes to DTR2 and the last byte to DTR1; DTR0 is left unchanged.
                if (gearCode == 0xc9)
                {
                    ControlDTR1 = gearDTR;
                    ControlDTR2 = gearDTR1;
                    return "Set DTR2 = " + gearDTR1.ToString() + " (0x" + gearDTR1.ToString("X2") + ")" + ",  DTR1 = " + gearDTR.ToString() + " (0x" + gearDTR.ToString("X2") + ")";

                }

                // Odd address byte: a command to a control device. Bit 7 clear is device 0–63 from
                // bits 1–6; 10xxxxxx a device group 0–31 from bits 1–5; 0xFF all and 0xFD
                // unaddressed. Other odd bytes, such as 0xC3, skip the command tables.
                if ((gearCode & 0x01) == 0x01)
                {
                    if (((gearCode & 0x80) == 0) || ((gearCode & 0xc0) == 0x80) || (gearCode == 0xff) || (gearCode == 0xfd))
                    {
                        string sRet = "Unknown";
                        if ((gearCode & 0x80) == 0)
                        {
                            sRet = "Input #" + (gearCode >> 1).ToString();
                        }
                        if ((gearCode & 0xc0) == 0x80)
                        {
                            // Five group bits, so 0x85 → Group#2 and 0xBF → Group#31.
                            sRet = "Input Group#" + ((gearCode >> 1) & 0x1f).ToString();
                        }
                        if (gearCode == 0xff)
                        {
                            sRet = "Input All";
                        }
                        if (gearCode == 0xfd)
                        {
                            sRet = "Input Unaddressed";
                        }
                        // Middle byte 0xFE addresses the device itself rather than an instance,
                        // with the opcode in the last byte. An opcode not listed here also fails
                        // both instance checks below, since 0xFE matches neither, and ends as
                        // "Unknown".
                        if (gearDTR1 == 0xfe)
                        {
                            sRet += ",";
                            if (gearDTR == 0x00)
                            {
                                return sRet + " Identify Device";
                            }
                            if (gearDTR == 0x01)
                            {
                                return sRet + " Reset Power Cycle Seen";
                            }
                            if (gearDTR == 0x10)
                            {
                                return sRet + " Reset";
                            }
                            // Commands that take a DTR print the control DTR0 shadow as it stands
                            // at this frame.
                            if (gearDTR == 0x11)
                            {
                                return sRet + " Reset Memory Bank (" + ControlDTR0.ToString() + ")";
                            }
                            if (gearDTR == 0x14)
                            {
                                return sRet + " Set Short Address (" + ControlDTR0.ToString() + ")";
                            }
                            if (gearDTR == 0x15)
                            {
                                return sRet + " Enable Write Memory";
                            }
                            if (gearDTR == 0x16)
                            {
                                return sRet + " Enable Application Controller";
                            }
                            if (gearDTR == 0x17)
                            {
                                return sRet + " Disable Application Controller";
                            }
                            if (gearDTR == 0x18)
                            {
                                return sRet + " Set Operating Mode (" + ControlDTR0.ToString() + ")";
                            }
                            // Group masks print as one 16-bit hex value with DTR2 as the high
                            // byte, e.g. DTR2=0x01, DTR1=0x80 → 0x0180.
                            if (gearDTR == 0x19)
                            {
                                return sRet + " Add to Device Groups 0-15 (0x" + ControlDTR2.ToString("X2") + ControlDTR1.ToString("X2") + ")";
                            }
                            if (gearDTR == 0x1a)
                            {
                                return sRet + " Add to Device Groups 16-31 (0x" + ControlDTR2.ToString("X2") + ControlDTR1.ToString("X2") + ")";
                            }
                            if (gearDTR == 0x1b)
                            {
                                return sRet + " Remove from Device Groups 0-15 (0x" + ControlDTR2.ToString("X2") + ControlDTR1.ToString("X2") + ")";
                            }
                            if (gearDTR == 0x1c)
                            {
                                return sRet + " Remove from Device Groups 16-31 (0x" + ControlDTR2.ToString("X2") + ControlDTR1.ToString("X2") + ")";
                            }
                            if (gearDTR == 0x1d)
                            {
                                return sRet + " Start Quiescent Mode (Mute)";
                            }
                            if (gearDTR == 0x1e)
                            {
                                return sRet + " Stop Quiescent Mode (Unmute)";
                            }
                            if (gearDTR == 0x1f)
                            {
                                return sRet + " Enable Power Cycle Notification";
                            }
                            if (gearDTR == 0x20)
                            {
                                return sRet + " Disable Power Cycle Notification";
                            }
                            if (gearDTR == 0x21)
                            {
                                return sRet + " Save Persistent Variables";
                            }
                            if (gearDTR == 0x30)
                            {
                                return sRet + " Query Device Status";
                            }
                            if (gearDTR == 0x31)
                            {
                                return sRet + " Query Application Controller Error";
                            }
                            if (gearDTR == 0x32)
                            {
                                return sRet + " Query Input Device Error";
                            }
                            if (gearDTR == 0x33)
                            {
                                return sRet + " Query Missing Short Address";
                            }
                            if (gearDTR == 0x34)
                            {
                                return sRet + " Query Version Number";
                            }
                            if (gearDTR == 0x35)
                            {
                                return sRet + " Query Number of Instances";
                            }
                            if (gearDTR == 0x36)
                            {
                                return sRet + " Query Content DTR0";
                            }
                            if (gearDTR == 0x37)
                            {
                                return sRet + " Query Content DTR1";
                            }
                            if (gearDTR == 0x38)
                            {
                                return sRet + " Query Content DTR2";
                            }
                            if (gearDTR == 0x39)
                            {
                                return sRet + " Query Random Address H";
                            }
                            if (gearDTR == 0x3a)
                            {
                                return sRet + " Query Random Address M";
                            }
                            if (gearDTR == 0x3b)
                            {
                                return sRet + " Query Random Address L";
                            }
                            // Read Memory shows [DTR1, DTR0] and then advances the control DTR0
                            // shadow like Write Memory does, capped at 255.
                            if (gearDTR == 0x3c)
                            {
                                string sRes = sRet + " Read Memory Location (" + ControlDTR1.ToString() + "," + ControlDTR0.ToString() + ")";
                                if (ControlDTR0 < 255)
                                {
                                    ControlDTR0++;
                                }
                                return sRes;
                            }
                            if (gearDTR == 0x3d)
                            {
                                return sRet + " Query Application Controller Enabled";
                            }
                            if (gearDTR == 0x3e)
                            {
                                return sRet + " Query Operating Mode";
                            }
                            if (gearDTR == 0x3f)
                            {
                                return sRet + " Query Manufactorer Spscific Mode";
                            }
                            if (gearDTR == 0x40)
                            {
                                return sRet + " Query Quiescent Mode";
                            }
                            if (gearDTR == 0x41)
                            {
                                return sRet + " Query Device Groups 0-7";
                            }
                            if (gearDTR == 0x42)
                            {
                                return sRet + " Query Device Groups 8-15";
                            }
                            if (gearDTR == 0x43)
                            {
                                return sRet + " Query Device Groups 16-23";
                            }
                            if (gearDTR == 0x44)
                            {
                                return sRet + " Query Device Groups 24-31";
                            }
                            if (gearDTR == 0x45)
                            {
                                return sRet + " Query Power Cycle Notification";
                            }
                            if (gearDTR == 0x46)
                            {
                                return sRet + " Query Device Capabilities";
                            }
                            // The extended version query prints the DTR0 shadow beside its name.
                            if (gearDTR == 0x47)
                            {
                                return sRet + " Query Extended Version Number (" + ControlDTR0.ToString() + ")";
                            }
                            if (gearDTR == 0x48)
                            {
                                return sRet + " Query Reset State";
                            }
                            if (gearDTR == 0x8e)
                            {
                                return sRet + " Query Feature Type";
                            }
                            if (gearDTR == 0x8f)
                            {
                                return sRet + " Query Next Feature Type";
                            }
                        }
                        // Instance byte: high three bits 000 select an instance number, 100 an
                        // instance group and 110 an instance type, each from the low five bits;
                        // 0xFF is all instances. E.g. 0x03 → .Inst#3, 0x82 → .InstGroup#2, 0xC1 →
                        // .InstType#1.
                        if (((gearDTR1 & 0xe0) == 0x00) || ((gearDTR1 & 0xe0) == 0x80) || ((gearDTR1 & 0xe0) == 0xc0) || (gearDTR1 == 0xff))
                        {
                            // Holds only the number until a branch below prefixes the device part;
                            // the 0xFF case drops the number.
                            string sAddress = (gearDTR1 & 0x1f).ToString();

                            if ((gearDTR1 & 0xe0) == 0x00)
                            {
                                sAddress = sRet + ".Inst#" + sAddress;
                            }
                            else if ((gearDTR1 & 0xe0) == 0x80)
                            {
                                sAddress = sRet + ".InstGroup#" + sAddress;
                            }
                            else if ((gearDTR1 & 0xe0) == 0xc0)
                            {
                                sAddress = sRet + ".InstType#" + sAddress;
                            }
                            else if (gearDTR1 == 0xff)
                            {
                                sAddress = sRet + ".AllInst";
                            }

                            // The comma separates the target from the command text, e.g. "Input
                            // #5.Inst#3, Query Short Timer".
                            sAddress += ",";

                            // The opcode alone picks the text; the instance's type is not checked.
                            // Set commands print the control DTR0 shadow as their value.
                            if ((gearDTR==0x00))
                            {
                                return sAddress + " Set Short Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x01))
                            {
                                return sAddress + " Set Double Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x02))
                            {
                                return sAddress + " Set Repeat Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x03))
                            {
                                return sAddress + " Set Stuck Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x0a))
                            {
                                return sAddress + " Query Short Timer";
                            }
                            if ((gearDTR == 0x0b))
                            {
                                return sAddress + " Query Short Timer Min";
                            }
                            if ((gearDTR == 0x0c))
                            {
                                return sAddress + " Query Double Timer";
                            }
                            if ((gearDTR == 0x0d))
                            {
                                return sAddress + " Query Double Timer Min";
                            }
                            if ((gearDTR == 0x0e))
                            {
                                return sAddress + " Query Repeat Timer";
                            }
                            if ((gearDTR == 0x0f))
                            {
                                return sAddress + " Query Stuck Timer";
                            }
                            if ((gearDTR == 0x10))
                            {
                                return sAddress + " Set Report Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x11))
                            {
                                return sAddress + " Set Deatime Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x1d))
                            {
                                return sAddress + " Query Deadtime Timer";

                            }
                            if ((gearDTR == 0x1e))
                            {
                                return sAddress + " Query Report Timer";
                            }
                            if ((gearDTR == 0x1f))
                            {
                                return sAddress + " Query Switch";
                            }
                            if ((gearDTR == 0x20))
                            {
                                return sAddress + " Catch Movement";
                            }
                            if ((gearDTR == 0x21))
                            {
                                return sAddress + " Set Hold Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x22))
                            {
                                return sAddress + " Set Report Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x23))
                            {
                                return sAddress + " Set Deadtime Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x24))
                            {
                                return sAddress + " Cancel Hold Timer";
                            }
                            if ((gearDTR == 0x25))
                            {
                                return sAddress + " Set Detection Range (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x26))
                            {
                                return sAddress + " Set Sensitivity (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x29))
                            {
                                return sAddress + " Query Instance Capabilities";
                            }
                            if ((gearDTR == 0x2a))
                            {
                                return sAddress + " Query Detection Range";
                            }
                            if ((gearDTR == 0x2b))
                            {
                                return sAddress + " Query Sensitivity";
                            }
                            if ((gearDTR == 0x2c))
                            {
                                return sAddress + " Query Deadtime Timer";
                            }
                            if ((gearDTR == 0x2d))
                            {
                                return sAddress + " Query Hold Timer";
                            }
                            if ((gearDTR == 0x2e))
                            {
                                return sAddress + " Query Report Timer";
                            }
                            if ((gearDTR == 0x2f))
                            {
                                return sAddress + " Query Catching";
                            }
                            if ((gearDTR == 0x30))
                            {
                                return sAddress + " Set Report Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x31))
                            {
                                return sAddress + " Set Hysteresis (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x32))
                            {
                                return sAddress + " Set Deadtime Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x33))
                            {
                                return sAddress + " Set Hysteresis Min (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x3c))
                            {
                                return sAddress + " Query Hysteresis Min";
                            }
                            if ((gearDTR == 0x3d))
                            {
                                return sAddress + " Query Deadtime Timer";
                            }
                            if ((gearDTR == 0x3e))
                            {
                                return sAddress + " Query Report Timer";
                            }
                            if ((gearDTR == 0x3f))
                            {
                                return sAddress + " Query Hysteresis";
                            }
                            if ((gearDTR == 0x50))
                            {
                                return sAddress + " Set Report Timer ("+ControlDTR0.ToString()+")";
                            }
                            if ((gearDTR == 0x51))
                            {
                                return sAddress + " Set Alarm Report Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x52))
                            {
                                return sAddress + " Set Hysteresis (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x53))
                            {
                                return sAddress + " Set Deatime Timer (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x54))
                            {
                                return sAddress + " Set Hysteresis Min (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x55))
                            {
                                return sAddress + " Set Alarm Type (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x56))
                            {
                                return sAddress + " Set Magnitude (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x57))
                            {
                                // DTR2:DTR1:DTR0 form one 24-bit value, of which only the low 22
                                // bits are the alarm value; the top two bits of DTR2 give the
                                // alarm number.
                                int alarmValue = (ControlDTR2 << 16) + (ControlDTR1 << 8) + ControlDTR0;
                                alarmValue = alarmValue & 0x3fffff;

                                int alarmNo = (ControlDTR2 >> 6) & 0x03;

                                // Example DTR2=0x81, DTR1=0x00, DTR0=0x10: 0x810010 & 0x3FFFFF =
                                // 65552, and (0x81 >> 6) & 3 = 2, giving "#2: 65552".
                                return sAddress + " Set Alarm (#"+alarmNo.ToString()+": "+alarmValue.ToString()+")";
                            }
                            if ((gearDTR == 0x58))
                            {
                                // Same split as Set Alarm: 22-bit value, alarm number from DTR2's
                                // top two bits.
                                int alarmValue = (ControlDTR2 << 16) + (ControlDTR1 << 8) + ControlDTR0;
                                alarmValue = alarmValue & 0x3fffff;

                                int alarmNo = (ControlDTR2 >> 6) & 0x03;

                                return sAddress + " Set Alarm Hysteresis (#" + alarmNo.ToString() + ": " + alarmValue.ToString() + ")";
                            }
                            if ((gearDTR == 0x5a))
                            {
                                return sAddress + " Query Hysteresis Min";
                            }
                            if ((gearDTR == 0x5b))
                            {
                                return sAddress + " Query Deadtime Timer";
                            }
                            if ((gearDTR == 0x5c))
                            {
                                return sAddress + " Query Report Timer";
                            }
                            if ((gearDTR == 0x5d))
                            {
                                return sAddress + " Query Alarm Report Timer";
                            }
                            if ((gearDTR == 0x5e))
                            {
                                return sAddress + " Query Hysteresis";
                            }
                            if ((gearDTR == 0x5f))
                            {
                                return sAddress + " Query Measurement Value";
                            }
                            if ((gearDTR == 0x61))
                            {
                                return sAddress + " Set Event Priority (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x62))
                            {
                                return sAddress + " Enable Instance";
                            }
                            if ((gearDTR == 0x63))
                            {
                                return sAddress + " Disable Instance";
                            }
                            if ((gearDTR == 0x64))
                            {
                                return sAddress + " Set Primary Instance Group (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x65))
                            {
                                return sAddress + " Set Instance Group 1 (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x66))
                            {
                                return sAddress + " Set Instance Group 2 (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x67))
                            {
                                return sAddress + " Set Event Scheme (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x68))
                            {
                                // The event filter prints DTR2:DTR1:DTR0 as one 24-bit hex value,
                                // e.g. 0x00, 0x01, 0xFF → 0x0001FF.
                                return sAddress + " Set Event Filter (0x"+ControlDTR2.ToString("X2") + ControlDTR1.ToString("X2") + ControlDTR0.ToString("X2")+")";
                            }
                            if ((gearDTR == 0x80))
                            {
                                return sAddress + " Query Instance Type";
                            }
                            if ((gearDTR == 0x81))
                            {
                                return sAddress + " Query Resolution";
                            }
                            if ((gearDTR == 0x82))
                            {
                                return sAddress + " Query Instance Error";
                            }
                            if ((gearDTR == 0x83))
                            {
                                return sAddress + " Query Instance Status";
                            }
                            if ((gearDTR == 0x84))
                            {
                                return sAddress + " Query Event Priority";
                            }
                            if ((gearDTR == 0x86))
                            {
                                return sAddress + " Query Instance Enabled";
                            }
                            if ((gearDTR == 0x88))
                            {
                                return sAddress + " Query Primary Instance Group";
                            }
                            if ((gearDTR == 0x89))
                            {
                                return sAddress + " Query Instance Group 1";
                            }
                            if ((gearDTR == 0x8a))
                            {
                                return sAddress + " Query Instance Group 2";
                            }
                            if ((gearDTR == 0x8b))
                            {
                                return sAddress + " Query Event Scheme";
                            }
                            if ((gearDTR == 0x8c))
                            {
                                    return sAddress + " Query Input Value";
                            }
                            if ((gearDTR == 0x8d))
                            {
                                return sAddress + " Query Input Value Latch";
                            }
                            if ((gearDTR == 0x8e))
                            {
                                return sAddress + " Query Feature Type";
                            }
                            if ((gearDTR == 0x8f))
                            {
                                return sAddress + " Query Next Feature Type";
                            }
                            if ((gearDTR == 0x90))
                            {
                                return sAddress + " Query Event Filter 0-7";
                            }
                            if ((gearDTR == 0x91))
                            {
                                return sAddress + " Query Event Filter 8-15";
                            }
                            if ((gearDTR == 0x92))
                            {
                                return sAddress + " Query Event Filter 16-23";
                            }

                        }

                        // Feature addressing: high three bits 001 select an instance's features,
                        // 101 an instance group's and 011 an instance type's, each from the low
                        // five bits; 0xFD is all instances' features and 0xFC the device's own,
                        // e.g. 0x23 → .Inst#3.Features.
                        if (((gearDTR1 & 0xe0) == 0x20) || ((gearDTR1 & 0xe0) == 0xa0) || ((gearDTR1 & 0xe0) == 0x60) || (gearDTR1 == 0xfd) || (gearDTR1 == 0xfc))
                        {
                            string sAddress = (gearDTR1 & 0x1f).ToString();

                            if ((gearDTR1 & 0xe0) == 0x20)
                            {
                                sAddress = sRet + ".Inst#" + sAddress + ".Features";
                            }
                            else if ((gearDTR1 & 0xe0) == 0xa0)
                            {
                                sAddress = sRet + ".InstGroup#" + sAddress + ".Features";
                            }
                            else if ((gearDTR1 & 0xe0) == 0x60)
                            {
                                sAddress = sRet + ".InstType#" + sAddress + ".Features";
                            }
                            else if (gearDTR1 == 0xfd)
                            {
                                sAddress = sRet + ".AllInst.Features";
                            }
                            else if (gearDTR1 == 0xfc)
                            {
                                sAddress = sRet + ".DeviceFeatures";
                            }

                            sAddress += ",";

                            // Opcodes 0x10–0x18 are feedback commands, the set ones printing the
                            // control DTR0 shadow; 0x46–0x4F are feedback queries, listed here
                            // from the highest value down.
                            if ((gearDTR == 0x10))
                            {
                                return sAddress + " Activate Feedback";
                            }
                            if ((gearDTR == 0x11))
                            {
                                return sAddress + " Stop Feedback";
                            }
                            if ((gearDTR & 0x80) == 0x20)
                            {
                                return sAddress + " Select Feedback (Group #" + (gearDTR & 0x0f).ToString() + ")";
                            }
                            if ((gearDTR == 0x12))
                            {
                                return sAddress + " Set Feedback Timing ("+ControlDTR0.ToString()+")";
                            }
                            if ((gearDTR == 0x13))
                            {
                                return sAddress + " Set Active Feedback Brightness (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x14))
                            {
                                return sAddress + " Set Active Feedback Color (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x15))
                            {
                                return sAddress + " Set Inactive Feedback Brightness (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x16))
                            {
                                return sAddress + " Set Inactive Feedback Color (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x17))
                            {
                                return sAddress + " Set Active Feedback Volume (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x18))
                            {
                                return sAddress + " Set Active Feedback Pitch (" + ControlDTR0.ToString() + ")";
                            }
                            if ((gearDTR == 0x4f))
                            {
                                return sAddress + " Query Feedback Capability";
                            }
                            if ((gearDTR == 0x4e))
                            {
                                return sAddress + " Query Feedback Active";
                            }
                            if ((gearDTR == 0x4d))
                            {
                                return sAddress + " Query Feedback Timing";
                            }
                            if ((gearDTR == 0x4c))
                            {
                                return sAddress + " Query Active Feedback Brightness";
                            }
                            if ((gearDTR == 0x4b))
                            {
                                return sAddress + " Query Active Feedback Color";
                            }
                            if ((gearDTR == 0x4a))
                            {
                                return sAddress + " Query Inactive Feedback Brightness";
                            }
                            if ((gearDTR == 0x49))
                            {
                                return sAddress + " Query Inactive Feedback Color";
                            }
                            if ((gearDTR == 0x48))
                            {
                                return sAddress + " Query Active Feedback Volume";
                            }
                            if ((gearDTR == 0x47))
                            {
                                return sAddress + " Query Active Feedback Pitch";
                            }
                            if ((gearDTR == 0x46))
                            {
                                return sAddress + " Query Feedback Color Capability";
                            }

                        }
                    }
                }

                // Even address byte: an event frame from an input device. Bit 7 of the middle byte
                // says whether bits 2–6 of that byte are an instance number or an instance type;
                // its low two bits and the whole last byte form the 10-bit event value.
                if ((gearCode & 0x01) == 0)
                {
                    bool isInstanceNumber = (gearDTR1 & 0x80) != 0;
                    string sEvent = "All";
                    int instanceType = -1;
                    // Bit 7 clear: device short address in bits 1–6. This branch leaves
                    // instanceType at -1, so the event value is printed raw even when the middle
                    // byte names a type.
                    if ((gearCode & 0x80) == 0)
                    {
                        if (isInstanceNumber)
                        {
                            // Instance numbers are bits 2–6 of the middle byte, e.g. 0x86 → No.
                            // #1.
                            sEvent = "Device #" + ((gearCode >> 1) & 0x3f).ToString() + ", No. #" + ((gearDTR1 >> 2) & 0x1f).ToString();
                        }
                        else
                        {
                            // Example address 0x0A, middle byte 0x04 → Device #5, Inst. Type #1.
                            sEvent = "Device #" + ((gearCode >> 1) & 0x3f).ToString() + ", Inst. Type #" + ((gearDTR1 >> 2) & 0x1f).ToString();
                        }
                    }
                    else if (((gearCode & 0xc0) == 0x80) && isInstanceNumber)
                    {
                        // Address 10xxxxxx with an instance number: bits 1–5 of the address are
                        // the instance type, so the type tables below apply, e.g. address 0x82 →
                        // type 1.
                        sEvent = "Inst. Type #" + ((gearCode >> 1) & 0x1f).ToString() + ", No. #" + ((gearDTR1 >> 2) & 0x1f).ToString();
                        instanceType = (gearCode >> 1) & 0x1f;
                    }
                    else if (((gearCode & 0xc0) == 0x80) && !isInstanceNumber)
                    {
                        // Device group with an instance type: the type comes from bits 2–6 of the
                        // middle byte, e.g. middle byte 0x0C → type 3.
                        sEvent = "Device Group #" + ((gearCode >> 1) & 0x1f).ToString() + ", Inst. Type #" + ((gearDTR1 >> 2) & 0x1f).ToString();
                        instanceType = (gearDTR1 >> 2) & 0x1f;
                    }
                    else if ((gearCode & 0xc0) == 0xc0)
                    {
                        // 11xxxxxx is an instance group; only the instance-type form is decoded,
                        // and the instance-number form is labelled Unknown with instanceType left
                        // at -1.
                        if (!isInstanceNumber)
                        {
                            sEvent = "Inst. Group #" + ((gearCode >> 1) & 0x1f).ToString() + ", Inst. Type #" + ((gearDTR1 >> 2) & 0x1f).ToString();
                            instanceType = (gearDTR1 >> 2) & 0x1f;
                        }
                        else
                        {
                            sEvent = "Unknown";
                        }
                    }
                    // Example middle byte 0x06, last byte 0x05 → ((0x06 & 3) << 8) | 0x05 = 0x205.
                    int eventInfo = gearDTR1 & 0x03;
                    eventInfo = (eventInfo << 8) | gearDTR;
                    // Instance type 1 values name button events; a type 1 value not listed falls
                    // through to the raw text at the end.
                    if (instanceType == 1)
                    {
                        if (eventInfo == 0x00)
                        {
                            // Hex is printed with at least two digits, e.g. 0x0D → "(0x0D)";
                            // values above 0xFF show three.
                            return "Event - " + sEvent + ": Button released (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x01)
                        {
                            return "Event - " + sEvent + ": Button pressed (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x02)
                        {
                            return "Event - " + sEvent + ": Short press (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x05)
                        {
                            return "Event - " + sEvent + ": Double press (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x09)
                        {
                            return "Event - " + sEvent + ": Long press start (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x0b)
                        {
                            return "Event - " + sEvent + ": Long press repeat (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x0c)
                        {
                            return "Event - " + sEvent + ": Long press stop (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x0d)
                        {
                            return "Event - " + sEvent + ": Button free (0x" + eventInfo.ToString("X2") + ")";
                        }
                        if (eventInfo == 0x0f)
                        {
                            return "Event - " + sEvent + ": Button stuck (0x" + eventInfo.ToString("X2") + ")";
                        }
                    }
                    // Type 3 text is built from the inside out: bit 0 gives movement or none, bit
                    // 1 occupied or vacant, bit 2 adds "Still", and bit 3 picks movement or
                    // presence sensor; bits 4–9 are ignored. Example 0x0B → "Movement sensor -
                    // Occupied, Movement".
                    if (instanceType == 3)
                    {
                        string sInfo = "";
                        if ((eventInfo & 0x01) == 0)
                        {
                            sInfo = "No movement";
                        }
                        else
                        {
                            sInfo = "Movement";
                        }
                        if ((eventInfo & 0x02) == 0)
                        {
                            sInfo = "Vacant, " + sInfo;
                        }
                        else
                        {
                            sInfo = "Occupied, " + sInfo;
                        }
                        if ((eventInfo & 0x04) != 0)
                        {
                            sInfo = "Still " + sInfo;
                        }
                        if ((eventInfo & 0x08) != 0)
                        {
                            sInfo = "Movement sensor - " + sInfo;
                        }
                        else
                        {
                            sInfo = "Presence sensor - " + sInfo;
                        }
                        return "Event - " + sEvent + ": " + sInfo + " (0x" + eventInfo.ToString("X2") + ")";
                    }
                    // Type 6: bit 9 set means a measured value in bits 0–8; otherwise each two-bit
                    // field from the bottom is the state of alarms 0–3 in turn.
                    if (instanceType == 6)
                    {
                        string sInfo = "";
                        if ((eventInfo & 0x200) != 0)
                        {
                            // Shown in decimal then hex, e.g. 0x3FF → "511:0x1FF"; the alarm
                            // fields below are skipped.
                            sInfo = "Measured Value: " + (eventInfo & 0x1ff).ToString() + ":0x" + (eventInfo & 0x1ff).ToString("X2");
                            return "Event - " + sEvent + ": " + sInfo;
                        }
                        // Example 0x19 = 00 01 10 01 in two-bit fields from the top: alarm 0
                        // Become Active, alarm 1 Become Idle, alarm 2 Become Active, alarm 3
                        // Remain Idle.
                        if ((eventInfo & 0x03) == 0)
                        {
                            sInfo += "Alarm#0=Remain Idle,";
                        }
                        else if ((eventInfo & 0x03) == 1)
                        {
                            sInfo += "Alarm#0=Become Active,";
                        }
                        else if ((eventInfo & 0x03) == 2)
                        {
                            sInfo += "Alarm#0=Become Idle,";
                        }
                        else if ((eventInfo & 0x03) == 3)
                        {
                            sInfo += "Alarm#0=Remain Active,";
                        }
                        if (((eventInfo >> 2) & 0x03) == 0)
                        {
                            sInfo += "Alarm#1=Remain Idle,";
                        }
                        else if (((eventInfo >> 2) & 0x03) == 1)
                        {
                            sInfo += "Alarm#1=Become Active,";
                        }
                        else if (((eventInfo >> 2) & 0x03) == 2)
                        {
                            sInfo += "Alarm#1=Become Idle,";
                        }
                        else if (((eventInfo >> 2) & 0x03) == 3)
                        {
                            sInfo += "Alarm#1=Remain Active,";
                        }
                        if (((eventInfo >> 4) & 0x03) == 0)
                        {
                            sInfo += "Alarm#2=Remain Idle,";
                        }
                        else if (((eventInfo >> 4) & 0x03) == 1)
                        {
                            sInfo += "Alarm#2=Become Active,";
                        }
                        else if (((eventInfo >> 4) & 0x03) == 2)
                        {
                            sInfo += "Alarm#2=Become Idle,";
                        }
                        else if (((eventInfo >> 4) & 0x03) == 3)
                        {
                            sInfo += "Alarm#2=Remain Active,";
                        }
                        if (((eventInfo >> 6) & 0x03) == 0)
                        {
                            sInfo += "Alarm#3=Remain Idle,";
                        }
                        else if (((eventInfo >> 6) & 0x03) == 1)
                        {
                            sInfo += "Alarm#3=Become Active,";
                        }
                        else if (((eventInfo >> 6) & 0x03) == 2)
                        {
                            sInfo += "Alarm#3=Become Idle,";
                        }
                        else if (((eventInfo >> 6) & 0x03) == 3)
                        {
                            sInfo += "Alarm#3=Remain Active,";
                        }
                        // Each alarm part ends with a comma, so the text keeps a trailing comma
                        // before the hex value.
                        return "Event - " + sEvent + ": " + sInfo + " (0x" + eventInfo.ToString("X2") + ")";
                    }
                    // Any other instance type, including -1, or a type 1 value not listed, prints
                    // the 10-bit value in decimal.
                    return "Event - " + sEvent + ": Values - " + eventInfo.ToString();
                }

            }
            // 32-bit frames are firmware transfer commands. This path reads index 0 directly and
            // does not update LastDALICode or GearCodes, so a following reply is still judged
            // against the last 16- or 24-bit frame.
            if (msg.DALIMessageSize() == 32)
            {
                byte gearCode = caLog[0];
                // 0xCB begins a block; the block number is the next three bytes, most significant
                // first.
                if (gearCode == 0xcb)
                {
                    int blockNo = caLog[1];
                    // Each step shifts the total left one byte before adding the next, e.g. 00 01
                    // 02 → 258.
                    blockNo = (blockNo << 8) + caLog[2];
                    blockNo = (blockNo << 8) + caLog[3];

                    return "Firmware: Begin Block #"+blockNo.ToString();
                }

                // 0xBD carries three data bytes, printed as six hex digits in frame order.
                if(gearCode==0xbd)
                {
                    return "Firmware: Transfer Block Data "+caLog[1].ToString("X2")+caLog[2].ToString("X2")+caLog[3].ToString("X2");
                }
                // First bytes with bit 7 clear (one gear or input) or from 0xFC to 0xFF
                // (unaddressed or all) take a command in the remaining bytes; any other first byte
                // ends as "Unknown".
                if (((gearCode & 0x80) == 0)|| ((gearCode & 0xfc) == 0xfc))
                {
                    byte gearDTR1 = caLog[1];
                    byte gearDTR = caLog[2];
                    byte gearI = caLog[3];

                    string strDest = "Unknown";
                    // Low bit 0 addresses gear and 1 an input device, with the number in bits 1–6,
                    // e.g. 0x0B → Input #5.
                    if ((gearCode & 0x80) == 0)
                    {
                        if ((gearCode & 0x01) == 0)
                        {
                            strDest = "Gear #" + (gearCode >> 1).ToString();
                        }
                        else
                        {
                            strDest = "Input #" + (gearCode >> 1).ToString();
                        }
                    }
                    else if ((gearCode & 0xfe) == 0xfc)
                    {
                        // 0xFC is unaddressed gear and 0xFD unaddressed inputs; 0xFE and 0xFF are
                        // the matching "All" targets below.
                        if ((gearCode & 0x01) == 0)
                        {
                            strDest = "Gear Unaddressed";
                        }
                        else
                        {
                            strDest = "Input Unaddressed";
                        }

                    }
                    else if ((gearCode & 0xfe) == 0xfe)
                    {
                        if ((gearCode & 0x01) == 0)
                        {
                            strDest = "Gear All";
                        }
                        else
                        {
                            strDest = "Input All";
                        }

                    }

                    // Each command needs 0xFB in byte 1 and 0x00 in byte 3, and byte 2 from 0x00
                    // to 0x0A picks the operation; any other combination reaches the final
                    // "Unknown".
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x00) && (gearI == 0x00))
                    {
                         return "Firmware: " + strDest + ", Start Transfer";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x01) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Restart";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x02) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Enable Restart";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x03) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Finish Update";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x04) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Cancel Update";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x05) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Update Feature";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x06) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Restart Enabled";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x07) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Update Receiver Ready";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x08) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Block Incomplete Or Fault";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x09) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Update Version";
                    }
                    if ((gearDTR1 == 0xfb) && (gearDTR == 0x0a) && (gearI == 0x00))
                    {
                        return "Firmware: " + strDest + ", Query Block 0 Accepted";
                    }
                }
            }
            // Reached for sizes other than up to 8, 16, 24 and 32, and for 16-, 24- and 32-bit
            // frames that no branch above names.
            return "Unknown";
        }
    }
}
