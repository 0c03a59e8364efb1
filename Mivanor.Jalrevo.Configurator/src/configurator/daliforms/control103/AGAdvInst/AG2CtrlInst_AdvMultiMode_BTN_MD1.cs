/*
 * Shows one of two sub-panels, Advance Button or Advance Dimmer, for a DALI 103 input instance
 * below a type selector. changeEngagedDevice reads the type from the device's control bank and
 * sets the selector with the selection handler muted. It then calls changeDisplayPanel, which
 * attaches the matching panel and passes it the same gateway, instance and feedback type.
 */
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	public partial class AG2CtrlInst_AdvMultiMode_BTN_MD1 : UserControl, util.LanguagChangable, AdvanceButtonOptionChanger
	{
		/// <summary>
		/// Stored by changeEngagedDevice and passed unchanged to whichever sub-panel is shown.
		/// </summary>
		dali.MivanorGateway mycnf;
		dali.objs.DALI103InputInstance myacdev;
		AdvanceButtonOptions.FeedbackTypes myFDTYPE;
		/// <summary>
		/// The control bank for instance n sits at Banks[INP_CTRL_BANK + n].
		/// </summary>
		public static int INP_CTRL_BANK = 4;
		int InstNo;
		AG2CtrlInst_AdvDimmer_BTN_MD1 AdvDimmerPanel = new AG2CtrlInst_AdvDimmer_BTN_MD1();
		AG2CtrlInst_AdvButton_BTN_MD1 AdvButtonPanel = new AG2CtrlInst_AdvButton_BTN_MD1();
		/// <summary>
		/// Set while the selector is changed in code, so smEngType_SelectedIndexChanged does not
		/// swap panels a second time.
		/// </summary>
		bool stopHandleEvents;

		public AG2CtrlInst_AdvMultiMode_BTN_MD1()
		{
			InitializeComponent();
			changeLanguageTextAtPost();
			AdvDimmerPanel.Dock = DockStyle.Fill;
			AdvButtonPanel.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Index 0 shows the button panel and 1 the dimmer panel. Any other index, "Unknown" or -1,
		/// removes both and leaves only the selector.
		/// </summary>
		void changeDisplayPanel()
		{
			SuspendLayout();

			int targetsType = smEngType.SelectedIndex;
			if (targetsType == 0)
			{
				if (!Controls.Contains(AdvButtonPanel)) Controls.Add(AdvButtonPanel);
				// Bringing the Fill-docked panel to the front makes it take the space left under
				// the Top-docked panel1.
				AdvButtonPanel.BringToFront();
				AdvButtonPanel.changeEngagedDevice(mycnf, myacdev, myFDTYPE);
			}
			else if (Controls.Contains(AdvButtonPanel))
				Controls.Remove(AdvButtonPanel);

			if (targetsType == 1)
			{
				if (!Controls.Contains(AdvDimmerPanel)) Controls.Add(AdvDimmerPanel);
				AdvDimmerPanel.BringToFront();
				AdvDimmerPanel.changeEngagedDevice(mycnf, myacdev, myFDTYPE);
			}
			else if (Controls.Contains(AdvDimmerPanel))
				Controls.Remove(AdvDimmerPanel);

			ResumeLayout();
		}

		public void changeEngagedDevice(dali.MivanorGateway cnf, dali.objs.DALI103InputInstance acdev, AdvanceButtonOptions.FeedbackTypes FDTYPE)
		{
			mycnf = cnf;
			myacdev = acdev;
			myFDTYPE = FDTYPE;
			InstNo = myacdev.InstanceSequence;
			stopHandleEvents = true;

			// Only the high nibble of byte 3 is tested: 0x1A gives 1 (dimmer), 0x05 gives 0
			// (button), 0x20 gives -1.
			if ((myacdev.OwnerDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & 0xF0) == 0x10)
				smEngType.SelectedIndex = 1;
			else if ((myacdev.OwnerDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & 0xF0) == 0x00)
				smEngType.SelectedIndex = 0;
			else
				smEngType.SelectedIndex = -1;

			// Called directly because the selection handler returns early while stopHandleEvents
			// is set.
			changeDisplayPanel();

			stopHandleEvents = false;
		}

		public void changeLanguageTextAtPost()
		{
			util.ToolDisplayLanguage.roundDisplayTextByName(panel1, "ADVPushButton");
		}

		void smEngType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			changeDisplayPanel();
		}
	}
}
