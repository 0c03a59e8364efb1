/*
 * Turns a region's user-input settings into lines of a text DALI script and appends them to a
 * StringBuilder the caller owns, one command per line such as Dali.Arc, Dali.Scene, Dali.ColorTemp
 * or DALI.Direct. The two appendDALICodes overloads and dimDALIWithLV read a command code or level
 * references. UseDALIGroup then decides how the region's member gear is addressed: once per
 * channel 0 to 3 with the region group number, or one by one with each gear's short address. The
 * four feedback methods pack a numeric frame for input instances that have the feedback feature
 * and write it as a DALI.Direct line. No state is kept between calls, and every method only
 * appends, so the caller sets the order of calls and when the builder is cleared.
 */
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.dali.objs;
using System;
using System.Linq;
using System.Text;


namespace mivanor.jalrevo.dali.config.codegen
{
    /// <summary>
    /// 指示器，初級(Primary)感應器類型輸入裝置的調光碼產生類別。
    /// </summary>
    class LORBETOR3InputDeviceDimmingGenerator
    {
        /// <summary>
        /// 載入調光初級(Primary)感應器使用者輸入節點元件定義的碼可以被調光指示器理解的 DALI 碼。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// inx：輸入來源指令的索引。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 無傳回值。<br />
        /// </summary>
        public static void appendDALICodes(UICnfRegionUserInputControl usrCtrl, int inx, StringBuilder sbder)
        {
            // An index past the end of ControlCommand gives no output, and the caller is not told,
            // since the method returns void.
            if (inx >= usrCtrl.ControlCommand.Count)
                return;
        
            // The command is a letter followed by a number, for example D10 for a level of 10 or
            // S5 for scene 5. Only a leading upper-case D or S produces output; any other first
            // character falls through both branches and nothing is written.
            string cmd = usrCtrl.ControlCommand.ElementAt(inx);
            DALI209ColorOutputState cstat = null;
            // OutputColor may be shorter than ControlCommand. When it has no entry for this index,
            // cstat stays null and the D branch writes plain level commands only.
            if ((0 <= inx) && (inx < usrCtrl.OutputColor.Count))
                cstat = usrCtrl.OutputColor.ElementAt(inx);
            if (cmd.StartsWith("D"))                                    //Dim
            {   //D10
                int lv = 0;
                int grp = usrCtrl.ControlRegion.DALIGroupNo;
                // TryParse leaves lv at 0 when the text after D is not a valid integer, so D1x
                // dims to 0 instead of failing. The value is not range-checked here.
                Int32.TryParse(cmd.Substring(1), out lv);
                // Color commands are produced only for the color-temperature and RGBWAF types. Any
                // other type, including 0, takes the dim-only path below.
                if ((cstat != null) && (cstat.OutputColorType != 0) &&
                    ((cstat.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) || (cstat.OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF)))
                {   //Color output
                    if (cstat.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {   //creat codes for color temperature
                        // Group mode walks channels 0 to 3 and writes one set of group-addressed
                        // commands for each channel that holds at least one member gear. Gear
                        // whose channel ID is outside 0 to 3 gets nothing in this mode.
                        if (usrCtrl.ControlRegion.UseDALIGroup)
                        {   //Use 4 dimmers
                            for (int ch = 0; ch < 4; ch++)
                            {
                                foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                                {
                                    // The break after the first match keeps output to one set per
                                    // channel even when several members share that channel. For
                                    // members on channels 0 and 2 only, exactly two pairs of lines
                                    // are written, for L[0] and L[2].
                                    if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                    {
                                        // Color temperature is written first, so the Arc line for
                                        // the same channel and group comes right after it.
                                        sbder.AppendLine("Dali.ColorTemp L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + cstat.ColorTemperature.ToString());
                                        sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {   //By individual address
                            // Individual mode writes one pair per member in MemberUIs order,
                            // addressed by the gear's channel and short address. Duplicate members
                            // produce duplicate lines.
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                sbder.AppendLine("Dali.ColorTemp L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + cstat.ColorTemperature.ToString());
                                sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                            }
                        }
                    }
                    else
                    {   //RGWWAF
                        // Follows the same channel-by-channel pattern as the color-temperature
                        // branch, but each occupied channel gets three lines: RGB, WAF, then Arc.
                        if (usrCtrl.ControlRegion.UseDALIGroup)
                        {   //Use 4 dimmers
                            for (int ch = 0; ch < 4; ch++)
                            {
                                foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                                {
                                    if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                    {
                                        // The low 24 bits of RGBWAF form the RGB value, and the
                                        // bits above them are shifted down and masked to 24 bits
                                        // for WAF. For 0x12345678, RGB is 0x345678, written in
                                        // decimal as 3430008, and WAF is 0x12, written as 18.
                                        sbder.AppendLine("Dali.RGB L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + (cstat.RGBWAF & 0xffffff).ToString());
                                        sbder.AppendLine("Dali.WAF L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + ((cstat.RGBWAF >> 24) & 0xffffff).ToString());
                                        sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {   //By individual address
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                // Per-member form of the RGB, WAF, Arc triple, splitting RGBWAF
                                // the same way as the group branch.
                                sbder.AppendLine("Dali.RGB L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + (cstat.RGBWAF & 0xffffff).ToString());
                                sbder.AppendLine("Dali.WAF L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + ((cstat.RGBWAF >> 24) & 0xffffff).ToString());
                                sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                            }
                        }
                    }
                }
                else
                {   //Dim only
                    // Without a usable color state, only the level is sent: once per occupied
                    // channel in group mode, or once per member otherwise.
                    if (usrCtrl.ControlRegion.UseDALIGroup)
                    {   //Use 4 dimmers
                        for (int ch = 0; ch < 4; ch++)
                        {
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                {
                                    sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {   //By individual address
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                        }
                    }
                }
            }
            else if (cmd.StartsWith("S"))                                //Scene
            {   //S10
                int sn = 0;
                // A missing or non-numeric scene number parses as 0.
                Int32.TryParse(cmd.Substring(1), out sn);
                // Masking with 15 keeps the scene in 0 to 15 by dropping the higher bits instead
                // of rejecting the value. S5 stays 5, S16 becomes 0 and S17 becomes 1.
                sn &= 15;
                int grp = usrCtrl.ControlRegion.DALIGroupNo;
                // Scene recall uses the same addressing choice as dimming: one group command per
                // occupied channel 0 to 3, or one command per member gear.
                if (usrCtrl.ControlRegion.UseDALIGroup)
                {   //Use 4 dimmers
                    for (int ch = 0; ch < 4; ch++)
                    {
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                            {
                                sbder.AppendLine("Dali.Scene L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + sn.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {   //By individual address
                    foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                    {
                        sbder.AppendLine("Dali.Scene L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + sn.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// 載入調光初級(Primary)感應器使用者輸入節點元件定義的碼可以被調光指示器理解的 DALI 碼。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// code：輸入來源設備的輸出碼，如 :D12, S5。<br />
        /// color：輸出的色彩狀態，可為 null。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 無傳回值。<br />
        /// </summary>
        public static void appendDALICodes(UICnfRegionUserInputControl usrCtrl, string code, DALI209ColorOutputState color, StringBuilder sbder)
        {            
            // Parses and addresses the same way as the index-based overload, but the code and
            // color state come straight from the caller. A Wait 50 line follows each color line,
            // so every command after a color command on the same target comes after a Wait.
            // StartsWith needs code to be non-null; color may be null, which gives level-only
            // output.
            if (code.StartsWith("D"))                                    //Dim
            {   //D10
                int lv = 0;
                int grp = usrCtrl.ControlRegion.DALIGroupNo;
                // As in the other overload, a number that cannot be parsed leaves lv at 0.
                Int32.TryParse(code.Substring(1), out lv);
                // A null color, or a type other than color temperature or RGBWAF, drops to the
                // level-only branch, which writes no Wait lines.
                if ((color != null) && (color.OutputColorType != 0) &&
                    ((color.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) || (color.OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF)))
                {   //Color output
                    if (color.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {   //creat codes for color temperature
                        if (usrCtrl.ControlRegion.UseDALIGroup)
                        {   //Use 4 dimmers
                            for (int ch = 0; ch < 4; ch++)
                            {
                                foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                                {
                                    if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                    {
                                        sbder.AppendLine("Dali.ColorTemp L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + color.ColorTemperature.ToString());
                                        // In this overload each ColorTemp line is followed by Wait
                                        // 50 before the Arc line. The index overload writes those
                                        // two lines back to back.
                                        sbder.AppendLine("Wait 50");
                                        sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {   //By individual address
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                sbder.AppendLine("Dali.ColorTemp L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + color.ColorTemperature.ToString());
                                sbder.AppendLine("Wait 50");
                                sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                            }
                        }
                    }
                    else
                    {   //RGWWAF
                        if (usrCtrl.ControlRegion.UseDALIGroup)
                        {   //Use 4 dimmers
                            for (int ch = 0; ch < 4; ch++)
                            {
                                foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                                {
                                    if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                    {
                                        // RGB and WAF are split from RGBWAF as in the index
                                        // overload, with a Wait 50 after each. That gives five
                                        // lines per occupied channel: RGB, Wait, WAF, Wait, Arc.
                                        sbder.AppendLine("Dali.RGB L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + (color.RGBWAF & 0xffffff).ToString());
                                        sbder.AppendLine("Wait 50");
                                        sbder.AppendLine("Dali.WAF L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + ((color.RGBWAF >> 24) & 0xffffff).ToString());
                                        sbder.AppendLine("Wait 50");
                                        sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {   //By individual address
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                // The per-member form writes the same five-line sequence for every
                                // member, in MemberUIs order.
                                sbder.AppendLine("Dali.RGB L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + (color.RGBWAF & 0xffffff).ToString());
                                sbder.AppendLine("Wait 50");
                                sbder.AppendLine("Dali.WAF L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + ((color.RGBWAF >> 24) & 0xffffff).ToString());
                                sbder.AppendLine("Wait 50");
                                sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                            }
                        }
                    }
                }
                else
                {   //Dim only
                    // Level-only output matches the index overload line for line.
                    if (usrCtrl.ControlRegion.UseDALIGroup)
                    {   //Use 4 dimmers
                        for (int ch = 0; ch < 4; ch++)
                        {
                            foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                            {
                                if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                                {
                                    sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + lv.ToString());
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {   //By individual address
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + lv.ToString());
                        }
                    }
                }
            }
            else if (code.StartsWith("S"))                                //Scene
            {   //S10
                int sn = 0;
                Int32.TryParse(code.Substring(1), out sn);
                // Scene numbers wrap into 0 to 15 the same way, so S20 becomes 4.
                sn &= 15;
                int grp = usrCtrl.ControlRegion.DALIGroupNo;
                if (usrCtrl.ControlRegion.UseDALIGroup)
                {   //Use 4 dimmers
                    for (int ch = 0; ch < 4; ch++)
                    {
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                            {
                                sbder.AppendLine("Dali.Scene L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], " + sn.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {   //By individual address
                    foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                    {
                        sbder.AppendLine("Dali.Scene L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], " + sn.ToString());
                    }
                }
            }
        }



        /// <summary>
        /// 載入調光初級(Primary)感應器使用者輸入節點元件定義的 DALI 傳至目標設備用來依照指定的照度輸出。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// LVn：照度要求值的編號。<br />
        /// cctLV：色溫要求值的編號，小於 0 時只輸出照度。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 無傳回值。<br />
        /// </summary>
        public static void dimDALIWithLV(UICnfRegionUserInputControl usrCtrl, int LVn, int cctLV, StringBuilder sbder)
        {
            // Levels are written as references made of LV followed by the given number, not as
            // literal arc levels. For example, LVn 3 ends an Arc line with LV3. This method does
            // not resolve these references.
            int grp = usrCtrl.ControlRegion.DALIGroupNo;
            // A negative cctLV selects intensity only. Zero or more adds a color-temperature
            // reference, written before the level with Wait 50 between them.
            if (cctLV >= 0)
            {   //Color temperature
                if (usrCtrl.ControlRegion.UseDALIGroup)
                {   //Use 4 dimmers
                    // Group mode again writes at most one ColorTemp, Wait, Arc set for each
                    // channel 0 to 3 that holds a member gear.
                    for (int ch = 0; ch < 4; ch++)
                    {
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                            {
                                sbder.AppendLine("Dali.ColorTemp L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], LV" + cctLV.ToString());
                                sbder.AppendLine("Wait 50");
                                sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], LV" + LVn.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {   //By individual address
                    // Individual mode writes ColorTemp, Wait 50 and Arc for each member in
                    // MemberUIs order.
                    foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                    {
                        sbder.AppendLine("Dali.ColorTemp L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], LV" + cctLV.ToString());
                        sbder.AppendLine("Wait 50");
                        sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], LV" + LVn.ToString());
                    }
                }
            }
            else
            {   //Intensity
                // When cctLV is below 0, only Arc lines carrying the LV reference are written, per
                // occupied channel or per member.
                if (usrCtrl.ControlRegion.UseDALIGroup)
                {   //Use 4 dimmers
                    for (int ch = 0; ch < 4; ch++)
                    {
                        foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                        {
                            if (uiacp.MemberGear.OwnerChannel.ChannelID == ch)
                            {
                                sbder.AppendLine("Dali.Arc L[" + ch.ToString() + "], G[" + usrCtrl.ControlRegion.DALIGroupNo.ToString() + "], LV" + LVn.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {   //By individual address
                    foreach (UICnfDeviceAccessParameter uiacp in usrCtrl.ControlRegion.MemberUIs)
                    {
                        sbder.AppendLine("Dali.Arc L[" + uiacp.MemberGear.OwnerChannel.ChannelID.ToString() + "], E[" + uiacp.MemberGear.ShortAddress.Address.ToString() + "], LV" + LVn.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 產生初級(Primary)感應器使用者輸入節點元件定義的 DALI 傳至目標設備用來讓感應器上的指示燈發亮。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 永遠傳回 true。<br />
        /// </summary>
        public static bool generateFeedbackActivateCodesByGroup(UICnfRegionUserInputControl usrCtrl, StringBuilder sbder)
        {
            // In group mode, one frame built from the group number is shared by every channel. In
            // individual mode, each input instance with the feedback feature gets its own frame
            // built from its device short address and instance sequence.
            if (usrCtrl.ControlRegion.UseDALIGroup)
            {   //Four devices can be controlled with the group no.
                bool feat = false;
                int dcode;

                // The OR across instances makes feat true if any instance has the feedback
                // feature. When none has it, nothing is written and the method still returns true.
                for (int i = 0; i < usrCtrl.InputInstance.Count; i++)
                    feat |= usrCtrl.InputInstance[i].hasFeature(DALI103Features.FEEDBACK_TYPE);
                if (feat == false)
                    return true;
                // dcode packs three bytes. The low byte is the group number shifted left by one
                // with bits 0x81 set; the second byte combines the group number with the
                // instance-group flag; the third byte is the activate opcode. For group 2 the low
                // byte is (2 << 1) | 0x81 = 0x85. The whole frame is written as a decimal integer.
                dcode = (usrCtrl.ControlRegion.DALIGroupNo << 1) | 0x81 |
                    ((usrCtrl.ControlRegion.DALIGroupNo | DALI103Features.DALIINST_FEATURE_TOINSTGROUP) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE << 16);
                // Each channel 0 to 3 gets the same frame once, through the first instance on that
                // channel with the feedback feature. Channels without such an instance are
                // skipped.
                for (int ch = 0; ch < 4; ch++)
                {
                    for (int inst = 0; inst < usrCtrl.InputInstance.Count; inst++)
                    {
                        if ((usrCtrl.InputInstance[inst].OwnerDevice.ChannelID == ch) &&
                            (usrCtrl.InputInstance[inst].hasFeature(DALI103Features.FEEDBACK_TYPE) == true))
                        {
                            // The channel printed comes from the matching instance's device, which
                            // the condition above makes equal to ch.
                            sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[inst].OwnerDevice.ChannelID.ToString() +
                                "], 3, " + dcode.ToString());
                            break;
                        }
                    }
                }
                return true;
            }
            else
            {   //Each device need the specific device address to control it
                // Instances without the feedback feature are skipped. Each remaining instance gets
                // its own frame, so two instances on one device give two lines.
                for (int inst = 0; inst < usrCtrl.InputInstance.Count; inst++)
                {
                    if (usrCtrl.InputInstance[inst].hasFeature(DALI103Features.FEEDBACK_TYPE) == false)
                        continue;
                    // The low byte is the device's command short address with bit 0 set, the
                    // second byte combines the instance sequence with the per-instance flag, and
                    // the third byte is the activate opcode.
                    int dcode = usrCtrl.InputInstance[inst].OwnerDevice.ShortAddress.toCommandShortAddress() |
                        0x01 | ((usrCtrl.InputInstance[inst].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE << 16);
                    sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[inst].OwnerDevice.ChannelID.ToString() + "], 3, " + dcode.ToString());
                }
                return true;
            }
        }

        /// <summary>
        /// 產生初級(Primary)感應器使用者輸入節點元件定義的 DALI 傳至目標設備用來讓感應器上的指示燈停止發亮，代表使用者的意圖接受通訊中。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 永遠傳回 true。<br />
        /// </summary>
        public static bool generateFeedbackDeactivateCodesByGroup(UICnfRegionUserInputControl usrCtrl, StringBuilder sbder)
        {
            // Mirrors the activate method step for step with the stop opcode in the third byte.
            // Called with the same region, it therefore reaches the same channels or instances.
            if (usrCtrl.ControlRegion.UseDALIGroup)
            {   //Four devices can be controlled with the group no.
                bool feat = false;
                int dcode;

                for (int i = 0; i < usrCtrl.InputInstance.Count; i++)
                    feat |= usrCtrl.InputInstance[i].hasFeature(DALI103Features.FEEDBACK_TYPE);
                if (feat == false)
                    return true;
                // Packed the same way as the activation frame with only the opcode byte changed.
                // For group 5 the low byte is (5 << 1) | 0x81 = 0x8B.
                dcode = (usrCtrl.ControlRegion.DALIGroupNo << 1) | 0x81 |
                    ((usrCtrl.ControlRegion.DALIGroupNo | DALI103Features.DALIINST_FEATURE_TOINSTGROUP) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP << 16);
                for (int ch = 0; ch < 4; ch++)
                {
                    for (int inst = 0; inst < usrCtrl.InputInstance.Count; inst++)
                    {
                        if ((usrCtrl.InputInstance[inst].OwnerDevice.ChannelID == ch) &&
                            (usrCtrl.InputInstance[inst].hasFeature(DALI103Features.FEEDBACK_TYPE) == true))
                        {
                            sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[inst].OwnerDevice.ChannelID.ToString() +
                                "], 3, " + dcode.ToString());
                            break;
                        }
                    }
                }
                return true;
            }
            else
            {   //Each device need the specific device address to control it
                // Per-instance stop frames use the short address with bit 0 set and the instance
                // sequence with the per-instance flag, just as activation does.
                for (int inst = 0; inst < usrCtrl.InputInstance.Count; inst++)
                {
                    if (usrCtrl.InputInstance[inst].hasFeature(DALI103Features.FEEDBACK_TYPE) == false)
                        continue;
                    int dcode = usrCtrl.InputInstance[inst].OwnerDevice.ShortAddress.toCommandShortAddress() |
                        0x01 | ((usrCtrl.InputInstance[inst].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP << 16);
                    sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[inst].OwnerDevice.ChannelID.ToString() + "], 3, " + dcode.ToString());
                }
                return true;
            }
        }

        /// <summary>
        /// 產生初級(Primary)感應器使用者輸入節點元件定義的 DALI 傳至目標設備用來讓感應器上的指示燈發亮。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// instNo：設備控制實例編號。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 實例編號超出範圍或實例不存在時傳回 false，否則傳回 true。<br />
        /// </summary>
        public static bool generateFeedbackActivateCodes(UICnfRegionUserInputControl usrCtrl, int instNo, StringBuilder sbder)
        {
            // An index at or past the end of InputInstance, or a null entry at that index, returns
            // false with no output.
            if (instNo >= usrCtrl.InputInstance.Count)
                return false;
            if (usrCtrl.InputInstance[instNo] == null)
                return false;
            // An instance without the feedback feature is not an error: the method returns true
            // and writes nothing, so true does not mean that a line was added.
            if (usrCtrl.InputInstance[instNo].hasFeature(DALI103Features.FEEDBACK_TYPE) == false)
                return true;
            // The frame is built as in the individual branch of
            // generateFeedbackActivateCodesByGroup, but only for the instance at instNo.
            int dcode = usrCtrl.InputInstance[instNo].OwnerDevice.ShortAddress.toCommandShortAddress() |
                0x01 | ((usrCtrl.InputInstance[instNo].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE << 16);
            sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[instNo].OwnerDevice.ChannelID.ToString() + "], 3, " + dcode.ToString());
            return true;
        }

        /// <summary>
        /// 產生初級(Primary)感應器使用者輸入節點元件定義的 DALI 傳至目標設備用來讓感應器上的指示燈停止發亮，代表使用者的意圖接受通訊中。<br /><br />
        /// 
        /// 參數：<br />
        /// usrCtrl：輸入來源的節點。<br />
        /// instNo：設備控制實例編號。<br />
        /// sbder：系統建議調光器的Byte Code集合。<br />
        /// 
        /// 傳回值：<br />
        /// 實例編號超出範圍或實例不存在時傳回 false，否則傳回 true。<br />
        /// </summary>
        public static bool generateFeedbackDeactivateCodes(UICnfRegionUserInputControl usrCtrl, int instNo, StringBuilder sbder)
        {
            // Uses the same bounds and null checks as the activate method, so false means the
            // instance is missing.
            if (instNo >= usrCtrl.InputInstance.Count)
                return false;
            if (usrCtrl.InputInstance[instNo] == null)
                return false;
            // Returns true with no output when the instance lacks the feedback feature.
            if (usrCtrl.InputInstance[instNo].hasFeature(DALI103Features.FEEDBACK_TYPE) == false)
                return true;
            // Matches the single-instance activate frame except for the stop opcode in the third
            // byte.
            int dcode = usrCtrl.InputInstance[instNo].OwnerDevice.ShortAddress.toCommandShortAddress() |
                0x01 | ((usrCtrl.InputInstance[instNo].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8) | (DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP << 16);
            sbder.AppendLine("DALI.Direct L[" + usrCtrl.InputInstance[instNo].OwnerDevice.ChannelID.ToString() + "], 3, " + dcode.ToString());
            return true;
        }

    }
}
