/*
 * Edits the color output of one target (power-on, system failure, scene 0–15 or an entry of a
 * user-input region) for one or more gears at once. changeWorkingObject stores the gateway, the
 * gears or region and the target code, then updateDisplay fills every panel from the first state
 * returned by getColorOutput. Each text box and mode button writes the parsed value into every
 * state that getColorOutput returns, then queues BackendUpdateRoutine, which sends those states
 * and the matching levels to each gear's channel. The stopHandleEvents flag separates programmatic
 * text fills from user edits. Leaving a box, or pressing Enter in it, rewrites it from the stored
 * value.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.config;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace mivanor.jalrevo.configurator.daliforms.gear102.subform
{
    public partial class DALIColorPicker : UserControl, LanguagChangable
    {
        /// <summary>
        /// Target of the backend commands; while null, BackendUpdateRoutine does nothing.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// Gears edited together; getColorOutput returns one state per entry in the same order, and
        /// BackendUpdateRoutine relies on that order.
        /// </summary>
        public DALI102Gear[] actDevice;
        /// <summary>
        /// 1 is power-on, 2 is system failure, 10–25 is scene 0–15, and 2000–2499 is an index into
        /// usrInput.OutputColor (2003 is index 3).
        /// </summary>
        public int TargetCode;
        public UICnfRegionUserInputControl usrInput;
        /// <summary>
        /// Set while code itself writes text boxes, so the TextChanged handlers skip those writes
        /// instead of storing them back and queuing a send.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// Default English texts, which changeLanguageTextAtPost replaces; %0% in msgK05 is
        /// replaced by the scene number.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> { { "msgK01", "Mirek" }, { "msgK02", "Kelvin" }, { "msgK03", "Color Editor: Power On Color" }, { "msgK04", "Color Editor: System Failure Color" }, { "msgK05", "Color Editor: Scene #%0% Color" }, { "msgK06", "Color Editor"} };
        /// <summary>
        /// Color type of the state last loaded by updateDisplay; -1 until the first load.
        /// </summary>
        private int actColorMode = -1;

        public DALIColorPicker()
        {
            // Texts are translated right after the controls exist, because the lookup relabels
            // them by control name.
            this.InitializeComponent();
            changeLanguageTextAtPost();
            // All four panels are stacked at panel3's position, and changeButtonAppearances keeps
            // at most one of them visible, so they share one slot.
            this.panel4.Top = this.panel3.Top;
            this.panel1.Top = this.panel3.Top;
            this.panel2.Top = this.panel3.Top;
        }

        //回傳給外部使用的方式。
        public DALI209ColorOutputState[] getColorOutput()
        {
            // Fallback for when neither branch below applies: a new state not held by any region
            // or gear.
            DALI209ColorOutputState outSt = new DALI209ColorOutputState();
            // The region branch is checked first, so a target code in 2000–2499 with usrInput set
            // wins even if actDevice is also set.
            if ((TargetCode >= 2000) && (TargetCode < 2500) && (usrInput != null))
            {
                // Grows the list up to the index: with TargetCode 2003 and Count 1, entries 1, 2
                // and 3 are added. The returned object is the list element itself, so edits change
                // the region's data.
                while ((TargetCode-2000) >= usrInput.OutputColor.Count)
                {
                    usrInput.OutputColor.Add(new DALI209ColorOutputState());
                }
                if ((TargetCode - 2000) < usrInput.OutputColor.Count) outSt = usrInput.OutputColor[TargetCode - 2000];

                return new DALI209ColorOutputState[] { outSt };
            }

            // Only the first entry is checked for null; the later entries are used as they are.
            if ((actDevice != null) && (actDevice.Length > 0)&&(actDevice[0] != null))
            {
                DALI209ColorOutputState[] getInfo = new DALI209ColorOutputState[actDevice.Length];
                for (int inx = 0; inx < getInfo.Length; inx++)
                {
                    if (TargetCode == 1)
                    {
                        getInfo[inx] = actDevice[inx].DT8Color.PowerOnLevel;
                    }
                    else if (TargetCode == 2)
                    {
                        getInfo[inx] = actDevice[inx].DT8Color.SystemFailureLevel;
                    }
                    else if ((TargetCode >= 10) && (TargetCode <= 25))
                    {
                        // Scene index is TargetCode minus 10: 10 gives scene 0 and 25 gives scene
                        // 15.
                        getInfo[inx] = actDevice[inx].DT8Color.Scenes[TargetCode - 10];
                    }
                    else
                    {
                        // Any other target code leaves this slot null.
                        getInfo[inx] = null;
                    }
                }
                return getInfo;
            }
            return new DALI209ColorOutputState[] { outSt };
        }

        /// <summary>
        /// Region overload. It clears actDevice, so BackendUpdateRoutine sends nothing for region
        /// edits. hideOnLeave shows the close button, and that also makes DALIColorPicker_Leave
        /// hide the control. A null region returns before updateDisplay, so the previous texts
        /// stay.
        /// </summary>
        public void changeWorkingObject(MivanorGateway gwy, UICnfRegionUserInputControl gr, int tcode, bool hideOnLeave)
        {
            gateway = gwy;
            actDevice = null;
            usrInput = gr;
            TargetCode = tcode;

            if (hideOnLeave)
            {
                CloseButton.Visible = true;
                this.Focus();
            }

            if (gr == null) return;

            updateDisplay();

        }
        /// <summary>
        /// Gear overload. usrInput is left as it was, and getColorOutput checks it first for codes
        /// 2000–2499.
        /// </summary>
        public void changeWorkingObject(MivanorGateway gwy , DALI102Gear[] gr, int tcode,bool hideOnLeave)
        {
            gateway = gwy;
            actDevice = gr;
            TargetCode = tcode;

            if (hideOnLeave)
            {
                CloseButton.Visible = true;
                this.Focus();
            }

            if (gr == null) return;

            updateDisplay();
        }

        /// <summary>
        /// Returns the byte at bit offset inx, or an empty string when it is 0xff. For val 0xFF10,
        /// offset 0 gives "16" and offset 8 gives "".
        /// </summary>
        public string getRGBWAFString(long val,int inx)
        {
            int vas = (int)(val >> inx);
            vas &= 0xff;
            if (vas == 0xff) return "";
            return vas.ToString();
        }

        public void updateDisplay()
        {
            // Raised for the whole refill, so none of the text assignments below reach the edit
            // handlers.
            stopHandleEvents = true;
            try
            {
                // The units label follows the same global mireds setting that the temperature
                // conversion uses.
                if (CommonAttributes.DALI_DisplayInMireds) label35.Text = suplTexts["msgK01"];
                else label35.Text = suplTexts["msgK02"];

                if (TargetCode == 1)
                {
                    lbCLED.Text = suplTexts["msgK03"];
                }
                else if (TargetCode == 2)
                {
                    lbCLED.Text = suplTexts["msgK04"];
                }
                else if ((TargetCode >= 10) && (TargetCode <= 25))
                {
                    lbCLED.Text = suplTexts["msgK05"].Replace("%0%",(TargetCode-10).ToString());
                }
                else
                {
                    lbCLED.Text = suplTexts["msgK06"];
                }

                
                // With several gears, only the first gear's state is shown.
                DALI209ColorOutputState outst = getColorOutput()[0];
                actColorMode = outst.OutputColorType;
                // Highlights the mode button and shows the panel for the stored color type; an
                // unknown type falls back to None, which shows no panel.
                if (actColorMode == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) changeButtonAppearances(btnCT);
                else if (actColorMode == DALI209Color.COLOR_TYPE_XY_COORDINATE) changeButtonAppearances(btnXY);
                else if (actColorMode == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER) changeButtonAppearances(btnPRM);
                else if (actColorMode == DALI209Color.COLOR_TYPE_RGBWAF) changeButtonAppearances(btnRGB);
                else changeButtonAppearances(btnNONE);

                // A stored temperature is in mireds. Kelvin display divides 1000000 by it, so 250
                // shows as 4000. A value of zero or below shows 3000 instead of dividing by zero.
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    clCTvl.Text = outst.ColorTemperature.ToString();
                }
                else
                {
                    if (outst.ColorTemperature > 0)
                    {
                        clCTvl.Text = (1000000 / outst.ColorTemperature).ToString();
                    }
                    else
                    {
                        clCTvl.Text = "3000";
                    }
                }

                // These bit offsets match the Tag values of clRed through clFree, which
                // clRed_TextChanged reads back as shift counts.
                clRed.Text = getRGBWAFString(outst.RGBWAF, 0);
                clGreen.Text = getRGBWAFString(outst.RGBWAF, 8);
                clBlue.Text = getRGBWAFString(outst.RGBWAF, 16);
                clWhite.Text = getRGBWAFString(outst.RGBWAF, 24);
                clAmber.Text = getRGBWAFString(outst.RGBWAF, 32);
                clFree.Text = getRGBWAFString(outst.RGBWAF, 40);

                // Real-number display divides by 65536, so 32768 shows as 0.500000.
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    xCor.Text = (outst.XCoordinate / 65536.0).ToString("0.000000");
                    yCor.Text = (outst.YCoordinate / 65536.0).ToString("0.000000");

                }
                else
                {
                    xCor.Text = outst.XCoordinate.ToString();
                    yCor.Text = outst.YCoordinate.ToString();
                }

                // Six boxes read indexes 0–5, so PrimNoDimLevel must hold at least six entries.
                prn0.Text = outst.PrimNoDimLevel[0].ToString();
                prn1.Text = outst.PrimNoDimLevel[1].ToString();
                prn2.Text = outst.PrimNoDimLevel[2].ToString();
                prn3.Text = outst.PrimNoDimLevel[3].ToString();
                prn4.Text = outst.PrimNoDimLevel[4].ToString();
                prn5.Text = outst.PrimNoDimLevel[5].ToString();
            }
            finally
            {
                // Cleared in finally, so a failed refill does not leave every handler muted.
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Stores a temperature typed by the user. Text that does not parse is ignored. In kelvin
        /// mode the value is converted to mireds (4000 becomes 250), and 0 becomes 333. Every state
        /// gets the temperature type and value, then a send is queued.
        /// </summary>
        private void clCTvl_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;



            int modTo = DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
            long TempVal = 0;

            if (!long.TryParse(((TextBox)sender).Text, out TempVal)) return;
            if (!CommonAttributes.DALI_DisplayInMireds)
            {
                TempVal = (TempVal == 0) ? 333 : 1000000 / TempVal;
            }



            foreach (DALI209ColorOutputState rgbr in getColorOutput())
            {
                rgbr.OutputColorType = (short)modTo;
                rgbr.ColorTemperature = (int)TempVal;
            }

            // Hands BackendUpdateRoutine to the DaemonBackAccessManager queue instead of sending
            // on the UI thread's call path.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
        }

        /// <summary>
        /// Shows only the panel that belongs to the chosen button and resets every other button's
        /// color. btnNONE has no panel, so choosing it hides all four panels.
        /// </summary>
        private void changeButtonAppearances(Button btn)
        {
            if (btn != btnRGB) btnRGB.BackColor = this.BackColor;
            panel4.Visible = (btnRGB == btn);

            if (btn != btnCT) btnCT.BackColor = this.BackColor;
            panel3.Visible = (btnCT == btn);

            if (btn != btnXY) btnXY.BackColor = this.BackColor;
            panel1.Visible = (btnXY == btn);

            if (btn != btnPRM) btnPRM.BackColor = this.BackColor;
            panel2.Visible = (btnPRM == btn);

            if (btn != btnNONE) btnNONE.BackColor = this.BackColor;
            
            btn.BackColor = System.Drawing.Color.LightCyan;
        }

        /// <summary>
        /// Sends only gear edits. A length mismatch returns, which covers the case where
        /// getColorOutput took the region branch. The first gear with a bad channel stops the loop,
        /// so the gears after it are not sent.
        /// </summary>
        private void BackendUpdateRoutine(object p1,int p2 = 0,int p3 = 0,int p4 = 0)
        {
            if (gateway == null) return;
                if ((actDevice != null) && (actDevice.Length > 0))
                {
                    DALI209ColorOutputState[] getInfo = getColorOutput();
                    if (getInfo.Length != actDevice.Length) return;
                    for (int d = 0; d < actDevice.Length; d++)
                    {
                        // ChannelID indexes gateway.Channels directly, so it is range-checked and
                        // null-checked before use.
                        if (actDevice[d].ChannelID >= gateway.Channels.Length) return;
                        if (gateway.Channels[actDevice[d].ChannelID] == null) return;
                        DALIAddress sAddr = actDevice[d].ShortAddress;
                        // Passes the color state to the gear's channel first, then sends the level
                        // command below for the same target.
                        getInfo[d].setTempOutput(gateway.Channels[actDevice[d].ChannelID], sAddr);

                        // The level sent is the gear's own stored level for the same target,
                        // paired with the color just applied.
                        if (TargetCode == 1)
                        {
                            gateway.Channels[actDevice[d].ChannelID].CtrlGear.setPowerOnLevel(sAddr,
                                  (int)actDevice[d].PowerOnLevel);
                        }
                        else if (TargetCode == 2)
                        {
                            gateway.Channels[actDevice[d].ChannelID].CtrlGear.setSystemFailureLevel(sAddr,
                                  (int)actDevice[d].SystemFailureLevel);
                        }
                        else if ((TargetCode >= 10) && (TargetCode <= 25))
                        {
                            gateway.Channels[actDevice[d].ChannelID].CtrlGear.setDeviceSceneLevel(sAddr, TargetCode - 10,
                                  (int)actDevice[d].Scenes[TargetCode - 10]);
                        }
                    }
                }
        }

        /// <summary>
        /// Shared by the six RGBWAF boxes; each box's Tag is its bit offset. Text that does not
        /// parse, including empty text, stores 0xff, which displays as empty. Larger values are
        /// clamped to 0xff. With Tag 8 and text "200", bits 8–15 are cleared and 0xC800 is ORed in.
        /// </summary>
        private void clRed_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;

            int modTo = DALI209Color.COLOR_TYPE_RGBWAF;
            long TempVal = 0;

            TextBox tBox = (TextBox)sender;
            if (tBox.Tag == null) return;

            int shftRgbw = 0;
            if (!int.TryParse(tBox.Tag.ToString(), out shftRgbw)) return;

            if (!long.TryParse(tBox.Text, out TempVal)) TempVal = 0xff;
            else if (TempVal > 0xff) TempVal = 0xff;

            foreach (DALI209ColorOutputState rgbr in getColorOutput())
            {
                rgbr.OutputColorType = (short)modTo;
                rgbr.RGBWAF = (rgbr.RGBWAF & ~(0xffL << shftRgbw)) | (TempVal << shftRgbw);
            }

            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
        }

        /// <summary>
        /// Hides the control without clearing the working object.
        /// </summary>
        private void label51_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Auto-hide only applies when changeWorkingObject was called with hideOnLeave, which is
        /// what shows CloseButton.
        /// </summary>
        private void DALIColorPicker_Leave(object sender, EventArgs e)
        {
            if (CloseButton.Visible)
            {
                this.Visible = false;
            }
        }
        
        /// <summary>
        /// XY mode. A null e only switches the visible panel; otherwise every state's type becomes
        /// XY and a send is queued.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
        
            this.SuspendLayout();
            
            changeButtonAppearances((Button)sender);
            
            this.ResumeLayout();
            
            if (e != null)
            {
            
                int modTo = DALI209Color.COLOR_TYPE_XY_COORDINATE;

                foreach (DALI209ColorOutputState rgbr in getColorOutput())
                {
                    rgbr.OutputColorType = (short)modTo;
                }

                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
            }

        }
        /// <summary>
        /// CT mode. It also re-runs the temperature handler on the shown text, so the displayed
        /// value is stored with the mode (in kelvin mode the default "3000" becomes 333 mireds).
        /// That happens even when e is null.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
        

        this.SuspendLayout();
        
            changeButtonAppearances((Button)sender);
            
            clCTvl_TextChanged(clCTvl, e);
            this.ResumeLayout();
            
            if (e != null)
            {
                int modTo = DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
            
                foreach (DALI209ColorOutputState rgbr in getColorOutput())
                {
                    rgbr.OutputColorType = (short)modTo;
                }

                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
            }
        
        }
        
        /// <summary>
        /// Primary mode; same pattern as the XY button, with the same null e shortcut.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {

            this.SuspendLayout();

            changeButtonAppearances((Button)sender);
            
            this.ResumeLayout();
            
            if (e != null)
            {
            
                int modTo = DALI209Color.COLOR_TYPE_PRIMARY_NUMBER;

                foreach (DALI209ColorOutputState rgbr in getColorOutput())
                {
                    rgbr.OutputColorType = (short)modTo;
                }

                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
            }
            

        
        }
        /// <summary>
        /// RGBWAF mode; it stores the type only, and the channel bytes already stored are kept.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
        
            this.SuspendLayout();
            
            changeButtonAppearances((Button)sender);

            this.ResumeLayout();

            if (e != null)
            {
                int modTo = DALI209Color.COLOR_TYPE_RGBWAF;

                foreach (DALI209ColorOutputState rgbr in getColorOutput())
                {
                    rgbr.OutputColorType = (short)modTo;
                }

                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
            }
            
        }
        
        /// <summary>
        /// Stores the x coordinate. In real-number mode the text is multiplied by 65535 and
        /// truncated, so 0.25 becomes 16383; otherwise the integer is stored as typed. Text that
        /// does not parse returns without queuing a send.
        /// </summary>
        private void xCor_TextChanged(object sender, EventArgs e)
        {
        
           if (stopHandleEvents) return;
        
            int modTo = DALI209Color.COLOR_TYPE_XY_COORDINATE;
        
            TextBox txBox = (TextBox)sender;

            double TempRealVal = 0;
            long TempIntVal = 0;

            foreach (DALI209ColorOutputState rgbr in getColorOutput())
            {
                rgbr.OutputColorType = (short)modTo;
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out TempRealVal)) return;
                    rgbr.XCoordinate = (int)(65535 * TempRealVal);
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out TempIntVal)) return;
                    rgbr.XCoordinate = (int)TempIntVal;
                }
            }

            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);

        }
        /// <summary>
        /// Same as the x handler, but for the y coordinate.
        /// </summary>
        private void yCor_TextChanged(object sender, EventArgs e)
        {
        
            if (stopHandleEvents) return;
        
            int modTo = DALI209Color.COLOR_TYPE_XY_COORDINATE;
        
            TextBox txBox = (TextBox)sender;

            double TempRealVal = 0;
            long TempIntVal = 0;

            foreach (DALI209ColorOutputState rgbr in getColorOutput())
            {
                rgbr.OutputColorType = (short)modTo;
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out TempRealVal)) return;
                    rgbr.YCoordinate = (int)(65535 * TempRealVal);
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out TempIntVal)) return;
                    rgbr.YCoordinate = (int)TempIntVal;
                }
            }

            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
        
        }
        
        /// <summary>
        /// Shared by the six primary boxes; each box's Tag is its index 0–5. An index outside a
        /// state's PrimNoDimLevel array skips that state.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
        
            if (stopHandleEvents) return;

            int modTo = DALI209Color.COLOR_TYPE_PRIMARY_NUMBER;
            long TempVal = 0;

            int theInx = 0;
            TextBox txtBx = (TextBox)sender;
            if (txtBx.Tag == null) return;
            if (!long.TryParse(txtBx.Text, out TempVal)) return;
            if (!int.TryParse(txtBx.Tag.ToString(), out theInx)) return;


            foreach (DALI209ColorOutputState rgbr in getColorOutput())
            {
                if ((theInx >= 0) && (theInx < rgbr.PrimNoDimLevel.Length))
                {
                    rgbr.OutputColorType = (short)modTo;
                    rgbr.PrimNoDimLevel[theInx] = (int)TempVal;
                }
            }

            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
        }
        
       
        /// <summary>
        /// None mode. It stores COLOR_TYPE_NONE and hides every panel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
        
            this.SuspendLayout();
            
            changeButtonAppearances((Button)sender);
            
            this.ResumeLayout();

            if (e != null)
            {
                int modTo = DALI209Color.COLOR_TYPE_NONE;

                foreach (DALI209ColorOutputState rgbr in getColorOutput())
                {
                    rgbr.OutputColorType = (short)modTo;
                }

                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null);
            }
            
        }

        /// <summary>
        /// Relabels controls by name under the DALI209COLORPK key and translates the values of
        /// suplTexts. Texts that updateDisplay sets from suplTexts only change at its next run.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI209COLORPK");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI209COLORPK");
        }

        /// <summary>
        /// Rewrites the box just left from the first stored state, so it shows the normalized
        /// value. Red typed as "300" is stored as 0xff and then shows empty. The flag keeps this
        /// rewrite from firing the edit handlers again.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
        
            if (stopHandleEvents) return;

            stopHandleEvents = true;
            try
            {
                DALI209ColorOutputState outst = getColorOutput()[0];
                // Same mireds and kelvin rules as updateDisplay, including 3000 for a stored value
                // of zero or below.
                if (clCTvl == sender)
                {
                    if (CommonAttributes.DALI_DisplayInMireds)
                    {
                        clCTvl.Text = outst.ColorTemperature.ToString();
                    }
                    else
                    {
                        if (outst.ColorTemperature > 0)
                        {
                            clCTvl.Text = (1000000 / outst.ColorTemperature).ToString();
                        }
                        else
                        {
                            clCTvl.Text = "3000";
                        }
                    }

                }

                if (clRed == sender) clRed.Text = getRGBWAFString(outst.RGBWAF, 0);
                if (clGreen == sender) clGreen.Text = getRGBWAFString(outst.RGBWAF, 8);
                if (clBlue == sender) clBlue.Text = getRGBWAFString(outst.RGBWAF, 16);
                if (clWhite == sender) clWhite.Text = getRGBWAFString(outst.RGBWAF, 24);
                if (clAmber == sender) clAmber.Text = getRGBWAFString(outst.RGBWAF, 32);
                if (clFree == sender) clFree.Text = getRGBWAFString(outst.RGBWAF, 40);

                if (xCor == sender)
                {
                    if (CommonAttributes.DALI_XYDisplayInRealNumber)
                    {
                        xCor.Text = (outst.XCoordinate / 65536.0).ToString("0.000000");
                    }
                    else
                    {
                        xCor.Text = outst.XCoordinate.ToString();
                    }
                }
                if (yCor == sender)
                {
                    if (CommonAttributes.DALI_XYDisplayInRealNumber)
                    {
                        yCor.Text = (outst.YCoordinate / 65536.0).ToString("0.000000");
                    }
                    else
                    {
                        yCor.Text = outst.YCoordinate.ToString();
                    }
                }

                if (prn0 == sender) prn0.Text = outst.PrimNoDimLevel[0].ToString();
                if (prn1 == sender) prn1.Text = outst.PrimNoDimLevel[1].ToString();
                if (prn2 == sender) prn2.Text = outst.PrimNoDimLevel[2].ToString();
                if (prn3 == sender) prn3.Text = outst.PrimNoDimLevel[3].ToString();
                if (prn4 == sender) prn4.Text = outst.PrimNoDimLevel[4].ToString();
                if (prn5 == sender) prn5.Text = outst.PrimNoDimLevel[5].ToString();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Enter normalizes the box as if focus had left it, and is marked handled.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Return)
            {
                
                e.Handled = true;
                txtBox_Leave(sender, e);
            }

        }

    }
}
