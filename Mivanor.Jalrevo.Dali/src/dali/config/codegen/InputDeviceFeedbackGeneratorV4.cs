/*
 * Writes script text for DALI input-device feedback into a caller-supplied StringBuilder.
 * generateFeedbackSubFunction writes one labelled subroutine per region and reserved command
 * state, and fills it through the per-control generateFeedbackCodes overload. The region overload
 * writes the matching Call line, so both depend on the same label format. Each command is a
 * three-byte frame: target address byte, instance byte, then opcode. It is written as a decimal
 * integer inside DALI.SEND or DALI.SENDTWICE. putActivationCode adds brightness and color setup
 * before activation, and the Activate and Deactivate helpers each write a single frame for one
 * instance.
 */
namespace mivanor.jalrevo.dali.config.codegen
{
    using mivanor.jalrevo.dali.objs;
    using mivanor.jalrevo.dali.util;
    using System;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// DALIによる入力デバイス制御コードフィードバック
    /// </summary>
    public class InputDeviceFeedbackGeneratorV4
    {
        /// <summary>
        ///  入力機器制御インスタンスのFeedbackコード生成
        /// </summary>
        private static bool putActivationCode(
            UICnfRegionUserInputControl usrCtrl,
            int cmdtarget,
            int fdinx,
            StringBuilder sbder)
        {
            // For every input instance this writes an optional brightness step, an optional color
            // step, then an activate frame, all sent to cmdtarget. Because cmdtarget does not
            // change between instances, the same frames repeat once per instance.
            DALI103InputInstance inInst;
            int stopCmd;
            for (int instcnt = 0; instcnt < usrCtrl.InputInstance.Count; instcnt++)
            {
                inInst = usrCtrl.InputInstance[instcnt];
                // Feedbacks[fdinx] is read as dot-separated text with at least four fields. If
                // that check fails, it fails on the first pass before anything is written; an
                // empty InputInstance list skips the check and returns true.
                string[] strcolphase = usrCtrl.Feedbacks[fdinx].Split('.');

                if (strcolphase.Length < 4)
                    return false;

                int[] icolphase = new int[4];

                for (int i = 0; i < icolphase.Length; i++)
                {
                    if (!int.TryParse(strcolphase[i], out icolphase[i]))
                    {
                        //エラー時、ゼロ設定
                        icolphase[i] = 0;
                    }
                }
        
                // Bit 0x02 of ActiveBrightness enables the brightness step. The first field is
                // ORed into the low byte of a fixed frame, so field 100 gives 0xC13000 | 100 =
                // 0xC13064; the value is not masked to one byte.
                if ((inInst.Feedback.ActiveBrightness & 0x02) != 0)
                {
                    stopCmd = 0xC13000 | icolphase[0];
                    sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");

                    // The setting command follows its value frame and goes through DALI.SENDTWICE,
                    // so the value frame must stay first.
                    stopCmd = cmdtarget | DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_BRIGHTNESS;
                    sbder.AppendLine("DALI.SENDTWICE(0, 24, " + stopCmd + ")");
                }

                if ((inInst.Feedback.InactiveBrightness & 0x04) != 0)
                {
                    stopCmd = 0xC13000 |
                        ((icolphase[1] & 0x03) << 0) |
                        ((icolphase[2] & 0x03) << 2) |
                        ((icolphase[3] & 0x03) << 4);
                    sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");

                    stopCmd = cmdtarget | DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_COLOR;
                    sbder.AppendLine("DALI.SENDTWICE(0, 24, " + stopCmd + ")");
                }

                // アクティベート．
                stopCmd = cmdtarget | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;
                // Activation always closes the sequence for each instance, whichever setup steps
                // ran.
                sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");
            }//end of for
            return true;
        }

        /// <summary>
        /// 全リージョンの状態ごとのフィードバック用サブルーチンを生成
        /// </summary>
        public static bool generateFeedbackSubFunction(UIConfiguration uiregs, StringBuilder sbder)
        {
            // サブルーチンのコードを生成
            for (int rgi = 0; rgi < uiregs.Regions.Count; rgi++)
            {
                UICnfRegion mreg = uiregs.Regions[rgi];

                for (int stsi = 0; stsi < mreg.ReservedCommandStates.Count; stsi++)
                {
                    // This label must match the Call text written by the region overload of
                    // generateFeedbackCodes. For example, state variable 3 and state 2 give
                    // @FBBK_R3_2.
                    sbder.AppendLine("@FBBK_R" + mreg.ReservedRegionStateVar + "_" + mreg.ReservedCommandStates[stsi] + ":");

                    for (int uici = 0; uici < mreg.UserInputControls.Count; uici++)
                    {
                        // Return values are ignored. A control that fails, such as a dimmer with
                        // too few parameters, simply adds nothing to the subroutine, and this
                        // method returns true.
                        InputDeviceFeedbackGeneratorV4.generateFeedbackCodes(mreg.UserInputControls[uici], mreg.ReservedCommandStates[stsi], sbder);
                    }
                    // Every subroutine ends with RETURN, even when the region has no controls.
                    sbder.AppendLine("RETURN");
                }//end of for stsi

            }//end of for rgi
            return true;
        }

        /// <summary>
        /// リージョンの状態に対応するフィードバック用サブルーチンの呼び出しを生成
        /// </summary>
        public static bool generateFeedbackCodes(UICnfRegion mreg, int state, StringBuilder sbder)
        {
            // サブルーチンコード
            sbder.AppendLine("Call @FBBK_R" + mreg.ReservedRegionStateVar + "_" + state);

            // Only the call is written here. A label exists only for states listed in
            // ReservedCommandStates, because generateFeedbackSubFunction builds labels from that
            // list.
            return true;
        }

        /// <summary>
        /// ユーザーコントロールのデータ管理．DALI103InputFeatureでインスタンスが生成されたユーザーコントロールを渡してください
        /// </summary>
        public static bool generateFeedbackCodes(UICnfRegionUserInputControl usrCtrl, int state, StringBuilder sbder)
        {
            // input Device
            DALI103InputInstance inInst;
            // Each target is packed as address byte << 16 | instance byte << 8, and the opcode is
            // ORed into the low byte afterwards.
            int targetAd = 0;
            int stopCmd = 0;

            if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.OneState)
            {
                for (int i = 0; i < usrCtrl.InputInstance.Count; i++)
                {
                    inInst = usrCtrl.InputInstance[i];
                    // The top byte is the command short address ORed with 0x01, so its lowest bit
                    // is always set. The middle byte is InstanceSequence ORed with the TOINST
                    // flag.
                    targetAd = (inInst.OwnerDevice.ShortAddress.toCommandShortAddress() | 0x01) << 16 | (inInst.InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8;

                    // コントロール時に動作するバリデーションに合わせれば良い
                    if (usrCtrl.ControlCommandStateNumber.Count <= i)
                    {
                        // Instance i is paired with ControlCommandStateNumber[i]. An instance
                        // without a paired entry is always stopped, and a paired one is activated
                        // only when its entry equals state.
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                    }
                    else if (state == usrCtrl.ControlCommandStateNumber[i])
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;
                    }
                    else
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                    }

                    sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");
                }
            }
            else if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.TwoState)
            {
                // フィードバックのみの場合，2つの状態に制限される
                 if (usrCtrl.isFeedbackOnlyTwoStates())
                {
                    // The loop index is not used in the frame, so the same group frame is written
                    // once per instance.
                    for (int i = 0; i < usrCtrl.InputInstance.Count; i++)
                    {
                        // Only the low four bits of DALIGroupNo are used. Group 5 gives
                        // (5<<1)|0x81 = 0x8B in the top byte and 5 | TOINSTGROUP in the middle
                        // byte.
                        targetAd = (((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) << 1) | 0x81) << 16
                            | ((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) | DALI103Features.DALIINST_FEATURE_TOINSTGROUP) << 8;

                        // コントロール時に動作するバリデーションに合わせれば良い
                        if (usrCtrl.ControlCommandStateNumber.Count < 2)
                        {
                            // Only the second state number can activate the group. With fewer than
                            // two entries the group is always stopped.
                            stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                        }
                        else if (state == usrCtrl.ControlCommandStateNumber[1])
                        {
                            stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;
                        }
                        else
                        {
                            stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                        }

                        sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");
                    }
                }
                else
                {
                    // The first state number that equals state and has a matching Feedbacks entry
                    // is used, and its index selects the feedback text passed to
                    // putActivationCode.
                    for (int i = 0; i < usrCtrl.ControlCommandStateNumber.Count; i++)
                        if (usrCtrl.ControlCommandStateNumber[i] == state && i < usrCtrl.Feedbacks.Count)
                    {
                        targetAd = (((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) << 1) | 0x81) << 16
                            | ((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) | DALI103Features.DALIINST_FEATURE_TOINSTGROUP) << 8;
                        putActivationCode(usrCtrl, targetAd, i, sbder);

                        // Returns true whatever putActivationCode returned, and skips the stop
                        // loop below.
                        return true;
                    }
                    // 状態がなければ非アクティブ化
                    for (int i = 0; i < usrCtrl.InputInstance.Count; i++)
                    {
                        // This is reached only when no state matched, so the group is stopped,
                        // once per instance.
                        targetAd = (((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) << 1) | 0x81) << 16
                            | ((usrCtrl.ControlRegion.DALIGroupNo & 0x0F) | DALI103Features.DALIINST_FEATURE_TOINSTGROUP) << 8;

                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                        sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");
                    }
                }

            }
            else if (usrCtrl.ControlType == UICnfUserInputControls.ControlTypes.Dimmer)
            {
                // Dimmerは1,3のみ
                // input Device
                if (usrCtrl.ControlAdditionParameters.Count < 9)
                    return false;

                // At least nine additional parameters are required, but only the first is read.
                // Both ONE and THREE address only the first input instance, stopping it for state
                // 0 and activating it for any other state.
                if (usrCtrl.ControlAdditionParameters[0] == "ONE")
                {
                    targetAd = (usrCtrl.InputInstance[0].OwnerDevice.ShortAddress.toCommandShortAddress() | 0x01) << 16
                        | (usrCtrl.InputInstance[0].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8;

                    if( state == 0)
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                    }else
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;
                    }

                    sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");

                }else if (usrCtrl.ControlAdditionParameters[0] == "THREE")
                {
                    targetAd = (usrCtrl.InputInstance[0].OwnerDevice.ShortAddress.toCommandShortAddress() | 0x01) << 16
                        | (usrCtrl.InputInstance[0].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8;

                    if (state == 0)
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;
                    }
                    else
                    {
                        stopCmd = targetAd | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;
                    }
                    sbder.AppendLine("DALI.SEND(0, 24, " + stopCmd + ")");

                }else
                {
                    // An unknown dimmer mode writes nothing and returns false.
                    return false;
                }
            }else
            {
                // Any other control type also writes nothing and returns false.
                return false;
            }
            return true;
        }

        public static bool generateFeedbackActivateCodes(UICnfRegionUserInputControl usrCtrl, int instNo, StringBuilder sbder)
        {
            // Returns false when instNo is past the end of the list or the slot is null. An
            // instance without the feedback feature returns true with nothing written, so it does
            // not count as a failure.
            if (instNo >= usrCtrl.InputInstance.Count)
                return false;
            if( usrCtrl.InputInstance[instNo] == null )
                return false;
            if ( !usrCtrl.InputInstance[instNo].hasFeature( DALI103Features.FEEDBACK_TYPE ) )
                return true;

                // The whole three-byte frame is built in one expression, with the activate opcode
                // in the low byte.
                int targetAd = 0;

            // ユーザー入力制御のインスタンスからDALIアドレスとインスタンス番号を取得
            targetAd = (usrCtrl.InputInstance[instNo].OwnerDevice.ShortAddress.toCommandShortAddress() | 0x01) << 16 |
                (usrCtrl.InputInstance[instNo].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8 | DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE;

            sbder.AppendLine("DALI.SEND(0, 24, " + targetAd + ")");
            return true;
        }

        public static bool generateFeedbackDeactivateCodes(UICnfRegionUserInputControl usrCtrl, int instNo, StringBuilder sbder)
        {
            // Uses the same checks and frame layout as generateFeedbackActivateCodes, but ends the
            // frame with the stop opcode instead of activate.
            if (instNo >= usrCtrl.InputInstance.Count)
                return false;
            if( usrCtrl.InputInstance[instNo] == null)
                return false;
            if (!usrCtrl.InputInstance[instNo].hasFeature(DALI103Features.FEEDBACK_TYPE))
                return true;

            int targetAd = 0;

            // ユーザー入力制御のインスタンスからDALIアドレスとインスタンス番号を取得
            targetAd = (usrCtrl.InputInstance[instNo].OwnerDevice.ShortAddress.toCommandShortAddress() | 0x01) << 16 |
                (usrCtrl.InputInstance[instNo].InstanceSequence | DALI103Features.DALIINST_FEATURE_TOINST) << 8 | DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP;

            sbder.AppendLine("DALI.SEND(0, 24, " + targetAd + ")");
            return true;
        }
    }
}
