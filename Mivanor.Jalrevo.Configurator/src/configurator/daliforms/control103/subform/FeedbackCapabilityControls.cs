/*
 * Shows the feedback capability bits of a DALI 103 input device, or of one of its instances, as
 * read-only checkboxes. A caller first binds a gateway and a target through one of the four
 * setAccessDevice variants. The instance variants take the feedback object from the instance and
 * the device from its owner. The device variants take both from the device.
 * updateFeedbackDisplayData then masks Capability and ColorCapability with the DALI103Feedback
 * flag constants and ticks each matching checkbox.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.subform
{
    public class FeedbackCapabilityControls : UserControl, LanguagChangable
    {

        /// <summary>
        /// True while updateFeedbackDisplayData writes checkbox states; its finally block clears it
        /// again.
        /// </summary>
        bool stopHandleEvents = false;
        /// <summary>
        /// False after either setAccessDevice overload, true after either
        /// setAccessDeviceAtAllChannels overload.
        /// </summary>
        bool doAllChnls = false;

        MivanorGateway gateway;

        DALI103Inputs actDevice = null;
        /// <summary>
        /// Null when bound to a whole device; otherwise the instance whose owner is actDevice.
        /// </summary>
        DALI103InputInstance actInstance = null;

        /// <summary>
        /// Source of the displayed flags: the instance's feedback when bound to an instance,
        /// otherwise the device's.
        /// </summary>
        DALI103Feedback feedback;
        /// <summary>
        /// Gateway channel looked up by the device's ChannelID at bind time.
        /// </summary>
        DALIChannelControl tpChnl;

        private System.ComponentModel.IContainer components = null;
        private AGCheckBox FBCvisual;
        private AGCheckBox FBCpitch;
        private System.Windows.Forms.Label lbCAP;
        private AGCheckBox FBCbrightness;
        private AGCheckBox FBCvolume;
        private AGCheckBox FBCcolor;
        private AGCheckBox FBCaudio;
        private AGCheckBox FBCLCP4Lvs;
        private AGCheckBox FBCLCPBlue;
        private AGCheckBox FBCLCPMxCls;
        private AGCheckBox FBCLCPGreen;
        private System.Windows.Forms.Label lbCLAVA;
        private AGCheckBox FBCLCPRed;
        private AGCheckBox FBCLCPDVWs;
        private AGCheckBox FBCBrnssDvWs;
        private System.Windows.Forms.Label noneL1;

        public FeedbackCapabilityControls()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so localized texts replace the designer's default
            // English texts.
            changeLanguageTextAtPost();
        }

        public void setAccessDevice(MivanorGateway daligateway, DALI103InputInstance acIns)
        {
            gateway = daligateway;
            actInstance = acIns;
            // The device comes from the instance's OwnerDevice, so acIns must not be null.
            actDevice = actInstance.OwnerDevice;
            tpChnl = daligateway.Channels[actDevice.ChannelID];
            feedback = actInstance.Feedback;

            doAllChnls = false;
        }

        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            gateway = daligateway; 
            actDevice = acdev;
            actInstance = null;
            tpChnl = daligateway.Channels[actDevice.ChannelID];
            feedback = actDevice.Feedback;

            doAllChnls = false;
        }

        public void setAccessDeviceAtAllChannels(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            gateway = daligateway;
            actDevice = acdev;
            actInstance = null;
            tpChnl = daligateway.Channels[actDevice.ChannelID];
            feedback = actDevice.Feedback;

            doAllChnls = true;
        }

        public void setAccessDeviceAtAllChannels(MivanorGateway daligateway, DALI103InputInstance acIns)
        {
            gateway = daligateway;
            actInstance = acIns;
            actDevice = actInstance.OwnerDevice;
            tpChnl = daligateway.Channels[actDevice.ChannelID];
            feedback = actInstance.Feedback;

            doAllChnls = true;
        }


        /// <summary>
        /// Refreshes every checkbox from the bound feedback object; until a setter has run,
        /// feedback is null and no checkbox changes.
        /// </summary>
        public void updateFeedbackDisplayData()
        {
            stopHandleEvents = true;
            if (feedback == null) return;  
            try
            {
                // Each box is ticked exactly when its bit is set. For example, a Capability
                // holding only CAPABLE_VISUAL and CAPABLE_AUDIO ticks Visual and Audio and clears
                // the other five.
                FBCvisual.Checked    = ((feedback.Capability & DALI103Feedback.CAPABLE_VISUAL    ) != 0);
                FBCbrightness.Checked = ((feedback.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS) != 0);
                FBCcolor.Checked     = ((feedback.Capability & DALI103Feedback.CAPABLE_COLOR    ) != 0);
                FBCaudio.Checked     = ((feedback.Capability & DALI103Feedback.CAPABLE_AUDIO    ) != 0);
                FBCvolume.Checked    = ((feedback.Capability & DALI103Feedback.CAPABLE_VOLUME   ) != 0);
                FBCpitch.Checked     = ((feedback.Capability & DALI103Feedback.CAPABLE_PITCH    ) != 0);
                FBCBrnssDvWs.Checked = ((feedback.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS_DEVICEWISED) != 0);

                // Colour availability is read from the separate ColorCapability mask, not from
                // Capability.
                FBCLCPRed.Checked    = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_RED_AVAILABLE) != 0);
                FBCLCPGreen.Checked  = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_GREEN_AVAILABLE) != 0);
                FBCLCPBlue.Checked   = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_BLUE_AVAILABLE) != 0);
                FBCLCP4Lvs.Checked   = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                FBCLCPMxCls.Checked  = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0);
                FBCLCPDVWs.Checked   = ((feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_COLOR_DEVICEWISED) != 0);
            }
            finally
            {
                // Clears the flag even if a checkbox assignment throws.
                stopHandleEvents = false;
            }
        }

        public void changeLanguageTextAtPost()
        {
            // Hands this control and the "DALI103FEEDBACKS" key to the shared display-language
            // helper.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103FEEDBACKS");
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: all checkboxes are ReadOnly, so they only display data, and noneL1 is a
        /// 2-pixel bordered label used as a horizontal divider.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCAP = new System.Windows.Forms.Label();
            this.lbCLAVA = new System.Windows.Forms.Label();
            this.FBCLCP4Lvs = new AGCheckBox();
            this.FBCLCPBlue = new AGCheckBox();
            this.FBCLCPMxCls = new AGCheckBox();
            this.FBCLCPGreen = new AGCheckBox();
            this.FBCLCPRed = new AGCheckBox();
            this.FBCaudio = new AGCheckBox();
            this.FBCcolor = new AGCheckBox();
            this.FBCvolume = new AGCheckBox();
            this.FBCbrightness = new AGCheckBox();
            this.FBCpitch = new AGCheckBox();
            this.FBCvisual = new AGCheckBox();
            this.FBCLCPDVWs = new AGCheckBox();
            this.FBCBrnssDvWs = new AGCheckBox();
            this.noneL1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCAP
            // 
            this.lbCAP.Location = new System.Drawing.Point(6, 5);
            this.lbCAP.Name = "lbCAP";
            this.lbCAP.Size = new System.Drawing.Size(205, 16);
            this.lbCAP.TabIndex = 105;
            this.lbCAP.Text = "Capabilities";
            this.lbCAP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCLAVA
            // 
            this.lbCLAVA.Location = new System.Drawing.Point(6, 83);
            this.lbCLAVA.Name = "lbCLAVA";
            this.lbCLAVA.Size = new System.Drawing.Size(205, 16);
            this.lbCLAVA.TabIndex = 171;
            this.lbCLAVA.Text = "Color Availability";
            this.lbCLAVA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBCLCP4Lvs
            // 
            this.FBCLCP4Lvs.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCP4Lvs.LeftAlight = true;
            this.FBCLCP4Lvs.Location = new System.Drawing.Point(25, 134);
            this.FBCLCP4Lvs.Name = "FBCLCP4Lvs";
            this.FBCLCP4Lvs.ReadOnly = true;
            this.FBCLCP4Lvs.Size = new System.Drawing.Size(120, 20);
            this.FBCLCP4Lvs.TabIndex = 168;
            this.FBCLCP4Lvs.Text = "4 Levels";
            this.FBCLCP4Lvs.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCP4Lvs.UseVisualStyleBackColor = true;
            // 
            // FBCLCPBlue
            // 
            this.FBCLCPBlue.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCPBlue.LeftAlight = true;
            this.FBCLCPBlue.Location = new System.Drawing.Point(330, 106);
            this.FBCLCPBlue.Name = "FBCLCPBlue";
            this.FBCLCPBlue.ReadOnly = true;
            this.FBCLCPBlue.Size = new System.Drawing.Size(120, 20);
            this.FBCLCPBlue.TabIndex = 167;
            this.FBCLCPBlue.Text = "Blue";
            this.FBCLCPBlue.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCPBlue.UseVisualStyleBackColor = true;
            // 
            // FBCLCPMxCls
            // 
            this.FBCLCPMxCls.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCPMxCls.LeftAlight = true;
            this.FBCLCPMxCls.Location = new System.Drawing.Point(175, 134);
            this.FBCLCPMxCls.Name = "FBCLCPMxCls";
            this.FBCLCPMxCls.ReadOnly = true;
            this.FBCLCPMxCls.Size = new System.Drawing.Size(120, 20);
            this.FBCLCPMxCls.TabIndex = 169;
            this.FBCLCPMxCls.Text = "Mix Color";
            this.FBCLCPMxCls.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCPMxCls.UseVisualStyleBackColor = true;
            // 
            // FBCLCPGreen
            // 
            this.FBCLCPGreen.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCPGreen.LeftAlight = true;
            this.FBCLCPGreen.Location = new System.Drawing.Point(175, 106);
            this.FBCLCPGreen.Name = "FBCLCPGreen";
            this.FBCLCPGreen.ReadOnly = true;
            this.FBCLCPGreen.Size = new System.Drawing.Size(120, 20);
            this.FBCLCPGreen.TabIndex = 166;
            this.FBCLCPGreen.Text = "Green";
            this.FBCLCPGreen.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCPGreen.UseVisualStyleBackColor = true;
            // 
            // FBCLCPRed
            // 
            this.FBCLCPRed.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCPRed.LeftAlight = true;
            this.FBCLCPRed.Location = new System.Drawing.Point(25, 106);
            this.FBCLCPRed.Name = "FBCLCPRed";
            this.FBCLCPRed.ReadOnly = true;
            this.FBCLCPRed.Size = new System.Drawing.Size(120, 20);
            this.FBCLCPRed.TabIndex = 165;
            this.FBCLCPRed.Text = "Red";
            this.FBCLCPRed.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCPRed.UseVisualStyleBackColor = true;
            // 
            // FBCaudio
            // 
            this.FBCaudio.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCaudio.LeftAlight = true;
            this.FBCaudio.Location = new System.Drawing.Point(25, 56);
            this.FBCaudio.Name = "FBCaudio";
            this.FBCaudio.ReadOnly = true;
            this.FBCaudio.Size = new System.Drawing.Size(120, 20);
            this.FBCaudio.TabIndex = 7;
            this.FBCaudio.Text = "Audio";
            this.FBCaudio.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCaudio.UseVisualStyleBackColor = true;
            // 
            // FBCcolor
            // 
            this.FBCcolor.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCcolor.LeftAlight = true;
            this.FBCcolor.Location = new System.Drawing.Point(330, 28);
            this.FBCcolor.Name = "FBCcolor";
            this.FBCcolor.ReadOnly = true;
            this.FBCcolor.Size = new System.Drawing.Size(120, 20);
            this.FBCcolor.TabIndex = 6;
            this.FBCcolor.Text = "Color";
            this.FBCcolor.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCcolor.UseVisualStyleBackColor = true;
            // 
            // FBCvolume
            // 
            this.FBCvolume.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCvolume.LeftAlight = true;
            this.FBCvolume.Location = new System.Drawing.Point(175, 56);
            this.FBCvolume.Name = "FBCvolume";
            this.FBCvolume.ReadOnly = true;
            this.FBCvolume.Size = new System.Drawing.Size(120, 20);
            this.FBCvolume.TabIndex = 9;
            this.FBCvolume.Text = "Volume";
            this.FBCvolume.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCvolume.UseVisualStyleBackColor = true;
            // 
            // FBCbrightness
            // 
            this.FBCbrightness.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCbrightness.LeftAlight = true;
            this.FBCbrightness.Location = new System.Drawing.Point(175, 28);
            this.FBCbrightness.Name = "FBCbrightness";
            this.FBCbrightness.ReadOnly = true;
            this.FBCbrightness.Size = new System.Drawing.Size(120, 20);
            this.FBCbrightness.TabIndex = 5;
            this.FBCbrightness.Text = "Brightness";
            this.FBCbrightness.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCbrightness.UseVisualStyleBackColor = true;
            // 
            // FBCpitch
            // 
            this.FBCpitch.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCpitch.LeftAlight = true;
            this.FBCpitch.Location = new System.Drawing.Point(330, 56);
            this.FBCpitch.Name = "FBCpitch";
            this.FBCpitch.ReadOnly = true;
            this.FBCpitch.Size = new System.Drawing.Size(120, 20);
            this.FBCpitch.TabIndex = 10;
            this.FBCpitch.Text = "Pitch";
            this.FBCpitch.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCpitch.UseVisualStyleBackColor = true;
            // 
            // FBCvisual
            // 
            this.FBCvisual.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCvisual.LeftAlight = true;
            this.FBCvisual.Location = new System.Drawing.Point(25, 28);
            this.FBCvisual.Name = "FBCvisual";
            this.FBCvisual.ReadOnly = true;
            this.FBCvisual.Size = new System.Drawing.Size(120, 20);
            this.FBCvisual.TabIndex = 4;
            this.FBCvisual.Text = "Visual";
            this.FBCvisual.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCvisual.UseVisualStyleBackColor = true;
            // 
            // FBCLCPDVWs
            // 
            this.FBCLCPDVWs.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCLCPDVWs.LeftAlight = true;
            this.FBCLCPDVWs.Location = new System.Drawing.Point(251, 169);
            this.FBCLCPDVWs.Name = "FBCLCPDVWs";
            this.FBCLCPDVWs.ReadOnly = true;
            this.FBCLCPDVWs.Size = new System.Drawing.Size(220, 20);
            this.FBCLCPDVWs.TabIndex = 172;
            this.FBCLCPDVWs.Text = "Common Color Control";
            this.FBCLCPDVWs.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCLCPDVWs.UseVisualStyleBackColor = true;
            // 
            // FBCBrnssDvWs
            // 
            this.FBCBrnssDvWs.EditableColor = System.Drawing.SystemColors.Info;
            this.FBCBrnssDvWs.LeftAlight = true;
            this.FBCBrnssDvWs.Location = new System.Drawing.Point(25, 169);
            this.FBCBrnssDvWs.Name = "FBCBrnssDvWs";
            this.FBCBrnssDvWs.ReadOnly = true;
            this.FBCBrnssDvWs.Size = new System.Drawing.Size(220, 20);
            this.FBCBrnssDvWs.TabIndex = 173;
            this.FBCBrnssDvWs.Text = "Common Brightness Control";
            this.FBCBrnssDvWs.TickColor = System.Drawing.SystemColors.ControlText;
            this.FBCBrnssDvWs.UseVisualStyleBackColor = true;
            // 
            // noneL1
            // 
            this.noneL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.noneL1.Location = new System.Drawing.Point(3, 160);
            this.noneL1.Name = "noneL1";
            this.noneL1.Size = new System.Drawing.Size(488, 2);
            this.noneL1.TabIndex = 174;
            this.noneL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FeedbackCapabilityControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.noneL1);
            this.Controls.Add(this.FBCBrnssDvWs);
            this.Controls.Add(this.FBCLCPDVWs);
            this.Controls.Add(this.FBCLCP4Lvs);
            this.Controls.Add(this.FBCLCPBlue);
            this.Controls.Add(this.FBCLCPMxCls);
            this.Controls.Add(this.FBCLCPGreen);
            this.Controls.Add(this.lbCLAVA);
            this.Controls.Add(this.FBCLCPRed);
            this.Controls.Add(this.FBCaudio);
            this.Controls.Add(this.FBCcolor);
            this.Controls.Add(this.FBCvolume);
            this.Controls.Add(this.FBCbrightness);
            this.Controls.Add(this.lbCAP);
            this.Controls.Add(this.FBCpitch);
            this.Controls.Add(this.FBCvisual);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FeedbackCapabilityControls";
            this.Size = new System.Drawing.Size(492, 200);
            this.ResumeLayout(false);

        }
    }
}
