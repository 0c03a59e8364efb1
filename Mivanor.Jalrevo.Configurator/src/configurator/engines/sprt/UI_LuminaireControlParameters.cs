/*
 * Shows one device's control parameters in a panel and writes the user's edits back into the
 * UICnfDeviceAccessParameter given to setControlParameters, which the control keeps and changes in
 * place. updateSelectedList2 copies that object into the boxes. Click handlers on the option and
 * colour boxes, and TextChanged handlers on the text boxes, write changes back, each routed by the
 * number or text in the sender's Tag. Colour temperature is stored in mirek; when the display is
 * in Kelvin, values are converted both ways with 1000000 / value.
 */
using System;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.config;

namespace mivanor.jalrevo.configurator.engines.sprt
{
    /// <summary>
    /// Device Control Options
    /// </summary>
    public partial class UI_LuminaireControlParameters : UserControl, LanguagChangable
    {
        /// <summary>
        /// Parameter object being edited; while it is null every handler returns without writing.
        /// </summary>
        private UICnfDeviceAccessParameter uiOption = null;

        public UI_LuminaireControlParameters()
        {
            // Controls must exist before the language pass can rename their texts.
            InitializeComponent();
            // re-ajust display language
            this.changeLanguageTextAtPost();
        }

        /// <summary>
        /// Set parameter for the UI
        /// </summary>
        /// <param name="uiop"></param>
        public void setControlParameters(UICnfDeviceAccessParameter uiop)
        {
            uiOption = uiop;
            // Fill the boxes before switching the unit label, which depends on the same
            // DALI_DisplayInMireds flag as the CT boxes.
            this.updateSelectedList2();
            this.label4.Text = CommonAttributes.DALI_DisplayInMireds ? "Mirek" : "Kelvin";
        }

        /// <summary>
        /// Arrange the selected item list with uiClass
        /// </summary>
        public void updateSelectedList2()
        {
            // clear all UIs
            if (uiOption == null)
            {
                // With no parameter object, reset to defaults; the EMS boxes keep whatever they
                // showed.
                this.uioptDimmer.Checked = false;
                this.uioptOOS.Checked = false;
                this.uioptCT.Checked = false;
                this.uioptRGB.Checked = false;
                this.uioptXY.Checked = false;
                this.uioptDData.Checked = false;
                this.uioptACIn.Checked = false;
                this.uioptDCIn.Checked = false;
                this.dlvMin.Text = "0";
                this.dlvMax.Text = "254";
                this.ctMin.Text = "100";
                this.ctMax.Text = "500";
                this.rgbRed.Checked = false;
                this.rgbGreen.Checked = false;
                this.rgbBlue.Checked = false;
                this.rgbWhite.Checked = false;
                this.rgbAmber.Checked = false;
                this.rgbFree.Checked = false;
                return;
            }

            // set UIs
            uioptDimmer.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DIMMER);
            uioptOOS.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.ON_OFF_STOP);
            uioptCT.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE);
            uioptRGB.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR);
            uioptXY.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.XY_COORDINATE);
            uioptDData.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA);
            uioptACIn.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.AC_INPUT);
            uioptDCIn.Checked = uiOption.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DC_INPUT);

            // Shows the stored values as they are, even if an earlier edit swapped them.
            dlvMin.Text = uiOption.UIDimLevelMin.ToString();
            dlvMax.Text = uiOption.UIDimLevelMax.ToString();

            // if CT is not set.
            if (uiOption.UICTLevelCoolerMirek == 0)
            {
                // Writes 1 back into the parameter object itself, so the Kelvin division below
                // never divides by zero.
                uiOption.UICTLevelCoolerMirek = 1;
            }
            if (uiOption.UICTLevelWarmerMirek == 0)
            {
                uiOption.UICTLevelWarmerMirek = 1;
            }

            if (CommonAttributes.DALI_DisplayInMireds)
            {
                ctMin.Text = uiOption.UICTLevelCoolerMirek.ToString();
                ctMax.Text = uiOption.UICTLevelWarmerMirek.ToString();
            }
            else
            {
                // Kelvin display flips the ends: the cooler mirek gives the higher Kelvin, so it
                // goes to ctMax.
                ctMax.Text = (1000000 / uiOption.UICTLevelCoolerMirek).ToString();
                ctMin.Text = (1000000 / uiOption.UICTLevelWarmerMirek).ToString();
            }

            rgbRed.Checked = uiOption.UIFullColorRed;
            rgbGreen.Checked = uiOption.UIFullColorGreen;
            rgbBlue.Checked = uiOption.UIFullColorBlue;
            rgbWhite.Checked = uiOption.UIFullColorWhite;
            rgbAmber.Checked = uiOption.UIFullColorAmber;
            rgbFree.Checked = uiOption.UIFullColorFree;

            // update gear EMS data
            if (uiOption.MemberGear != null && uiOption.MemberGear.EMSData != null)
            {
                // When the member gear carries EMS data, that data is shown instead of the
                // parameter's own estimate fields; dlvMin_TextChanged writes to the same place.
                emsIPW.Text = uiOption.MemberGear.EMSData.InputPowerAtMax.ToString();
                emsMXP.Text = uiOption.MemberGear.EMSData.DriverMaxInputPower.ToString();
                emsOPW.Text = uiOption.MemberGear.EMSData.OutputPowerAtMax.ToString();
                emsOPL.Text = uiOption.MemberGear.EMSData.OutputLumenAtMax.ToString();
            }
            else
            {   // use new EMS power consumption estimation
                emsIPW.Text = uiOption.UIInputPowerAtMax.ToString();
                emsMXP.Text = uiOption.UIDriverMaxInputPower.ToString();
                emsOPW.Text = uiOption.UIOutputPowerAtMax.ToString();
                emsOPL.Text = uiOption.UIOutputLumenAtMax.ToString();
            }
        }

        /// <summary>
        /// Check changes of the checkbox of control function selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uioptDimmer_CheckedChanged(object sender, EventArgs e)
        {
            // A sender without a Tag, or an edit made while no parameter object is set, changes
            // nothing.
            if (sender == null) return;
            // The box's Click event calls this: ticks set by updateSelectedList2 raise no Click and
            // are not written back.
            object tag = ((Control)sender).Tag;
            if (uiOption == null || tag == null) return;
            // The tag text names the option. A tag that is not recognised yields Error and is
            // ignored.
            UICnfDeviceAccessParameter.UIControlOption op = UICnfDeviceAccessParameter.parseControlMethod(tag.ToString());
            if (op == UICnfDeviceAccessParameter.UIControlOption.Error) return;
            // Removing before the conditional add keeps a ticked option from being added a second
            // time.
            uiOption.UIControlOptions.Remove(op);
            if (((CheckBox)sender).Checked)
            {
                uiOption.UIControlOptions.Add(op);
            }
        }
        /// <summary>
        /// Update values for dimming, CT or EMS assesment parameters.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dlvMin_TextChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Acts only while the sender has focus, so text set from code while the box lacks
            // focus is not written back.
            if (((Control)sender).Focused == false) return;
            object tag = ((Control)sender).Tag;
            Int32 itag = 0;
            Int32 ivalu = 0;
            // The Tag picks the field: 0 and 1 are the dim range boxes, 2 and 3 the CT boxes, 11
            // to 14 the EMS boxes.
            if (Int32.TryParse(tag.ToString(), out itag) == false) return;
            // Non-numeric or partly typed text is ignored until it parses.
            if (Int32.TryParse(((Control)sender).Text, out ivalu) == false) return;
            if (uiOption == null) return;
            // brightness range
            if (itag == 0 || itag == 1)
            {
                Int32 min = 0;
                Int32 max = 0;
                // Both ends are re-read so editing either box updates the pair.
                if (Int32.TryParse(dlvMin.Text, out min) == false) return;
                if (Int32.TryParse(dlvMax.Text, out max) == false) return;
                // Stores the range ordered. Example: min 200 and max 50 are stored as Min 50 and
                // Max 200, while the boxes still show 200 and 50.
                if (min > max)
                {
                    uiOption.UIDimLevelMin = max;
                    uiOption.UIDimLevelMax = min;
                }
                else
                {
                    uiOption.UIDimLevelMin = min;
                    uiOption.UIDimLevelMax = max;
                }
            }
            // CT range
            if (itag == 2 || itag == 3)
            {
                Int32 min = 0;
                Int32 max = 0;
                if (Int32.TryParse(ctMin.Text, out min) == false) return;
                if (Int32.TryParse(ctMax.Text, out max) == false) return;
                // Zero or negative input becomes 1 so the mirek conversion cannot divide by zero.
                if (min <= 0) min = 1;
                if (max <= 0) max = 1;
                // convert values into mirek (1000000 / kelvin)
                if (CommonAttributes.DALI_DisplayInMireds == false)
                {
                    // Integer division. Example: 2700 K gives 370 mirek and 6500 K gives 153.
                    min = 1000000 / min;
                    max = 1000000 / max;
                }
                // The smaller mirek is stored as cooler. From the example, 370 and 153 store
                // cooler 153 and warmer 370, whichever box held which.
                if (min > max)
                {
                    uiOption.UICTLevelCoolerMirek = max;
                    uiOption.UICTLevelWarmerMirek = min;
                }
                else
                {
                    uiOption.UICTLevelCoolerMirek = min;
                    uiOption.UICTLevelWarmerMirek = max;
                }
            }
            // EMS values of the gear, if available
            if (uiOption.MemberGear != null && uiOption.MemberGear.EMSData != null)
            {
                if (itag == 11) uiOption.MemberGear.EMSData.InputPowerAtMax = ivalu;
                if (itag == 12) uiOption.MemberGear.EMSData.DriverMaxInputPower = ivalu;
                if (itag == 13) uiOption.MemberGear.EMSData.OutputPowerAtMax = ivalu;
                if (itag == 14) uiOption.MemberGear.EMSData.OutputLumenAtMax = ivalu;
            }
            else
            {   // capture new EMS power consumption estimation parameters.
                // Without gear EMS data the values go to the parameter's own estimate fields,
                // matching what updateSelectedList2 displays.
                if (itag == 11) uiOption.UIInputPowerAtMax = ivalu;
                if (itag == 12) uiOption.UIDriverMaxInputPower = ivalu;
                if (itag == 13) uiOption.UIOutputPowerAtMax = ivalu;
                if (itag == 14) uiOption.UIOutputLumenAtMax = ivalu;
            }
        }
        /// <summary>
        /// Refresh the displayed color temperature range.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctMax_Leave(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Rewrites both CT boxes from the stored mirek, showing the ordered, clamped values;
            // it returns early unless the box still reports focus.
            if (((Control)sender).Focused == false) return;
            object tag = ((Control)sender).Tag;
            Int32 itag = 0;
            if (Int32.TryParse(tag.ToString(), out itag) == false) return;
            if (uiOption == null) return;
            if (CommonAttributes.DALI_DisplayInMireds)
            {
                ctMin.Text = uiOption.UICTLevelCoolerMirek.ToString();
                ctMax.Text = uiOption.UICTLevelWarmerMirek.ToString();
            }
            else
            {
                // Round trip through mirek changes Kelvin text. Example: 2700 and 6500 entered
                // come back as 2702 in ctMin and 6535 in ctMax (1000000 / 370 and 1000000 / 153).
                ctMax.Text = (1000000 / uiOption.UICTLevelCoolerMirek).ToString();
                ctMin.Text = (1000000 / uiOption.UICTLevelWarmerMirek).ToString();
            }
        }
        /// <summary>
        /// Set/reset the parameter for specified color in full color(RGB) control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgbRed_CheckedChanged(object sender, EventArgs e)
        {
            // Called by the box's Click event, so ticks set by code are not written back.
            if (sender == null) return;
            object tag = ((Control)sender).Tag;
            Int32 itag = 0;
            // Tags 0 to 5 map to red, green, blue, white, amber and free; other numbers change
            // nothing.
            if (Int32.TryParse(tag.ToString(), out itag) == false) return;
            if (uiOption == null) return;
            // Reads the box state after the click has changed it.
            if (itag == 0) uiOption.UIFullColorRed = ((CheckBox)sender).Checked;
            if (itag == 1) uiOption.UIFullColorGreen = ((CheckBox)sender).Checked;
            if (itag == 2) uiOption.UIFullColorBlue = ((CheckBox)sender).Checked;
            if (itag == 3) uiOption.UIFullColorWhite = ((CheckBox)sender).Checked;
            if (itag == 4) uiOption.UIFullColorAmber = ((CheckBox)sender).Checked;
            if (itag == 5) uiOption.UIFullColorFree = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Change the display control according to the language setting.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Texts are looked up by control name under this key.
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIPLMControlParas");
        }
    }
}
