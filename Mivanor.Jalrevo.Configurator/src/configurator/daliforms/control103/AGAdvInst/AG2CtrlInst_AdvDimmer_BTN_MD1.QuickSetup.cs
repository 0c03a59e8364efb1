/*
 * Handles the quick-setup and advanced-setup controls for one button-input instance, `InstNo`, on
 * `actDevice`. Handlers write bytes into the instance's input-control bank (`INP_CTRL_BANK +
 * InstNo`) and queue a backend update through `DaemonBackAccessManager`, tagging each with a code.
 * For a memory byte that code is `12288 | offset`. Every queued request passes `unlocked` as 1 or
 * 0, and `unlocked` is set true right after, so only the first request can carry 0.
 * `stopHandleEvents` is raised while code sets control values, so the change handlers do not write
 * those values back. IR code reads and syncs run a worker through `startProcessWaitForm`, then
 * `updateIRCode` refreshes the text boxes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;

public partial class AG2CtrlInst_AdvDimmer_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
{
	/// <summary>
	/// Only the newly checked radio button proceeds, so the unchecked one of the pair does nothing.
	/// `workoutDisplayOptions` runs before the bank check, so the display still changes when the
	/// bank is missing or short. Byte 5 becomes 0 for advanced setup and 1 otherwise, and code
	/// 12293 is 12288 | 5.
	/// </summary>
	private void rbAdvSetup_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !(sender is RadioButton) || !((RadioButton)sender).Checked || actDevice == null)
		{
			return;
		}
		workoutDisplayOptions();
		// Requires the bank to exist and to hold at least `ExpectBankSize` bytes before byte 5 is
		// indexed.
		if (InstNo < 0 || InstNo >= actDevice.Instances.Count || actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
		{
			return;
		}
		actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] = (byte)((!rbAdvSetup.Checked) ? 1u : 0u);
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12293, unlocked ? 1 : 0, InstNo);
		unlocked = true;
	}

	/// <summary>
	/// Writes and queues only when the byte differs, so re-applying quick setup sends nothing for
	/// unchanged bytes. There is no bounds check, so the caller must ensure the bank exists. For
	/// example, loc 44 queues code 12332. `unlocked` becomes true on any change, even when `mkUpd`
	/// is false.
	/// </summary>
	public void updateAndSendMemoryIfNeeded(int isNo, int loc, int data, bool mkUpd = true)
	{
		if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] != data)
		{
			actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] = (byte)data;
			if (mkUpd)
			{
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12288 | loc, unlocked ? 1 : 0, isNo);
			}
			unlocked = true;
		}
	}

	/// <summary>
	/// Applies the quick-setup dimmer defaults and does nothing unless quick setup is selected.
	/// With `incCCT` checked the three action codes are 7/8/9, otherwise 0/1/2. `mkUpd` false
	/// changes only the local memory and instance data.
	/// </summary>
	public void updateToQuickSetupDimmerDefault(bool mkUpd = true)
	{
		if (!rbQEZSetup.Checked)
		{
			return;
		}
		int actionCode0 = (incCCT.Checked ? 7 : 0);
		int actionCode1 = (incCCT.Checked ? 8 : 1);
		int actionCode2 = (incCCT.Checked ? 9 : 2);
		int selectedIndex = simActType.SelectedIndex;
		// ORing with 6 sets bits 1 and 2 and keeps the rest of byte 3.
		int memValue = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] | 6;
		updateAndSendMemoryIfNeeded(InstNo, 3, memValue, mkUpd);
		updateAndSendMemoryIfNeeded(InstNo, 44, 48, mkUpd);
		// Clears bits 4–5 and sets bit 6, e.g. 0x35 & 0xCF = 0x05, then | 0x40 = 0x45.
		memValue = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0xCF) | 0x40;
		updateAndSendMemoryIfNeeded(InstNo, 50, memValue, mkUpd);
		// Both timers are forced to 25, which `txtBox_Leave` displays as 25 × 20 = 500. Each timer
		// has its own update code.
		if (actDevice.Instances[InstNo].PushButtonShortTimer != 25)
		{
			actDevice.Instances[InstNo].PushButtonShortTimer = 25;
			if (mkUpd)
			{
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 50001, unlocked ? 1 : 0, InstNo);
			}
		}
		if (actDevice.Instances[InstNo].PushButtonRepeatTimer != 25)
		{
			actDevice.Instances[InstNo].PushButtonRepeatTimer = 25;
			if (mkUpd)
			{
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 50003, unlocked ? 1 : 0, InstNo);
			}
		}
		// Byte 21 gets 8 for index 0 and 10 for index 1 or 2. Any other index, such as -1 with
		// nothing selected, leaves it as it is.
		if (selectedIndex == 0)
		{
			updateAndSendMemoryIfNeeded(InstNo, 21, 8, mkUpd);
		}
		if (selectedIndex == 1 || selectedIndex == 2)
		{
			updateAndSendMemoryIfNeeded(InstNo, 21, 10, mkUpd);
		}
		// `actPressed` chooses whether the action goes in byte 18 or byte 19, and the other byte
		// gets 255. The action byte puts 0xF in the high nibble, e.g. index 1 with CCT gives 240 |
		// 8 = 248.
		if (actPressed.Checked)
		{
			if (selectedIndex == 0)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 240 | actionCode0, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 255, mkUpd);
				// Index 0 forces the low nibble of byte 20 to 0xF. Indexes 1 and 2 instead keep
				// the high nibble and put the action code in the low nibble.
				updateAndSendMemoryIfNeeded(InstNo, 20, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] | 0xF, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
			if (selectedIndex == 1)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 240 | actionCode1, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 255, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | actionCode1, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
			if (selectedIndex == 2)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 240 | actionCode2, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 255, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | actionCode2, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
		}
		else
		{
			if (selectedIndex == 0)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 255, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 240 | actionCode0, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 20, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] | 0xF, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
			if (selectedIndex == 1)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 255, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 240 | actionCode1, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | actionCode1, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
			if (selectedIndex == 2)
			{
				updateAndSendMemoryIfNeeded(InstNo, 18, 255, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 19, 240 | actionCode2, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 20, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | actionCode2, mkUpd);
				updateAndSendMemoryIfNeeded(InstNo, 63, 255, mkUpd);
			}
		}
		// Runs after all bytes and timers are set, whether or not anything changed.
		updateInstData();
	}

	/// <summary>
	/// `incCCT` and `simActType` share this handler's logic, so any of the three changes re-applies
	/// the whole quick-setup default.
	/// </summary>
	private void actPressed_CheckedChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents)
		{
			updateToQuickSetupDimmerDefault();
		}
	}

	private void incCCT_CheckedChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents)
		{
			updateToQuickSetupDimmerDefault();
		}
	}

	private void simActType_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents)
		{
			updateToQuickSetupDimmerDefault();
		}
	}

	/// <summary>
	/// The data-change listener is held only while the control sits in a parent, and is removed
	/// when it is detached.
	/// </summary>
	private void AG2CtrlInst_AdvDimmer_BTN_MD1_ParentChanged(object sender, EventArgs e)
	{
		if (Parent == null)
		{
			NotifierManager.removeListener(DataChangeEventHandler, 0);
		}
		else
		{
			NotifierManager.addListener(DataChangeEventHandler, 0);
		}
	}

	/// <summary>
	/// Runs `loadIRCode` under the wait form and then `updateIRCode`, only when the instance's bank
	/// exists.
	/// </summary>
	private void btnIRRead_Click(object sender, EventArgs e)
	{
		if (!stopHandleEvents && actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] != null)
		{
			DaemonBackAccessManager.startProcessWaitForm(loadIRCode, updateIRCode, actDevice, null, null);
		}
	}

	/// <summary>
	/// `stopHandleEvents` keeps the `txtIRCodeS` assignment from firing its TextChanged handler and
	/// re-queuing bytes 21–24. Each byte becomes two hex digits, most significant first, e.g. 0x12,
	/// 0x34, 0x56, 0x78 gives "12345678".
	/// </summary>
	private void updateIRCode()
	{
		stopHandleEvents = true;
		txtIRCodeS.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[22].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[23].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24].ToString("X2");
		txtIRCodeC.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[61].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[62].ToString("X2") + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63].ToString("X2");
		stopHandleEvents = false;
	}

	/// <summary>
	/// Reads 4 bytes at offset 60 from the device into bytes 60–63 only. No update is queued
	/// because the values came from the device. A null or short reply leaves memory unchanged.
	/// </summary>
	private void loadIRCode(ProcessingMessage pm)
	{
		if (actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] != null)
		{
			byte[] readData = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, AdvanceButtonOptions.INP_CTRL_BANK + InstNo, 60, 4, 255);
			if (readData != null && readData.Length >= 4)
			{
				for (int i = 0; i < 4; i++)
				{
					actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60 + i] = readData[i];
				}
			}
		}
	}

	/// <summary>
	/// Parses the text as hex and splits it high-to-low into bytes 21–24, e.g. "A1B2C3D4" gives
	/// 0xA1, 0xB2, 0xC3, 0xD4. Only the low 32 bits are kept. Empty or non-hex text throws and is
	/// swallowed, so nothing is written or queued. Codes 12309–12312 are 12288 | 21 through 24.
	/// </summary>
	private void txtIRCodeS_TextChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents && actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] != null)
		{
			try
			{
				long irCode = long.Parse(txtIRCodeS.Text, NumberStyles.HexNumber);
				actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21] = (byte)(irCode >> 24);
				actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[22] = (byte)(irCode >> 16);
				actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[23] = (byte)(irCode >> 8);
				actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24] = (byte)irCode;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12309, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12310, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12311, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12312, unlocked ? 1 : 0, InstNo);
				unlocked = true;
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// Same guard as the read button, but the worker also copies the result into the stored code.
	/// </summary>
	private void btnIRSync_Click(object sender, EventArgs e)
	{
		if (!stopHandleEvents && actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] != null)
		{
			DaemonBackAccessManager.startProcessWaitForm(SyncIRCode, updateIRCode, actDevice, null, null);
		}
	}

	/// <summary>
	/// Copies the 4 bytes read from offset 60 into both 21–24 and 60–63. It then queues bytes 21–24
	/// for writing, so the device's stored code takes the read value.
	/// </summary>
	private void SyncIRCode(ProcessingMessage pm)
	{
		if (actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] != null)
		{
			byte[] readData = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, AdvanceButtonOptions.INP_CTRL_BANK + InstNo, 60, 4, 255);
			if (readData != null && readData.Length >= 4)
			{
				for (int i = 0; i < 4; i++)
				{
					actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + i] = readData[i];
					actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60 + i] = readData[i];
				}
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12309, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12310, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12311, unlocked ? 1 : 0, InstNo);
				unlocked = true;
				DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12312, unlocked ? 1 : 0, InstNo);
				unlocked = true;
			}
		}
	}

	/// <summary>
	/// Leaving a box rewrites its text from the stored value, discarding whatever was typed. The
	/// handlers shown in this file write nothing here.
	/// </summary>
	private void txtBox_Leave(object sender, EventArgs e)
	{
		if (actDevice == null || InstNo < 0 || InstNo >= actDevice.Instances.Count || actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
		{
			return;
		}
		stopHandleEvents = true;
		if (shortT == sender)
		{
			// Timers are shown as the stored value times 20, e.g. 25 shows "500". The stuck timer
			// below is shown unscaled.
			shortT.Text = (actDevice.Instances[InstNo].PushButtonShortTimer * 20).ToString();
		}
		if (doubleT == sender)
		{
			doubleT.Text = (actDevice.Instances[InstNo].PushButtonDoubleTimer * 20).ToString();
		}
		if (repeatT == sender)
		{
			repeatT.Text = (actDevice.Instances[InstNo].PushButtonRepeatTimer * 20).ToString();
		}
		if (stuckT == sender)
		{
			stuckT.Text = actDevice.Instances[InstNo].PushButtonStuckTimer.ToString();
		}
		if (InstAGSteps == sender)
		{
			InstAGSteps.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32].ToString();
		}
		if (InstAGMax == sender)
		{
			InstAGMax.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33].ToString();
		}
		if (InstAGMin == sender)
		{
			InstAGMin.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[34].ToString();
		}
		if (InstAGCTArcTop == sender)
		{
			InstAGCTArcTop.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[35].ToString();
		}
		if (InstAGCTArcBTM == sender)
		{
			InstAGCTArcBTM.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[36].ToString();
		}
		if (InstAGCTTop == sender)
		{
			// A 16-bit value with byte 37 low and byte 38 high, e.g. 0x0A and 0x0F give 15 × 256 +
			// 10 = 3850. `InstAGCTBTM` uses bytes 39 and 40 the same way.
			InstAGCTTop.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[38] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[37]).ToString();
		}
		if (InstAGCTBTM == sender)
		{
			InstAGCTBTM.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[40] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[39]).ToString();
		}
		if (btnSThs == sender)
		{
			btnSThs.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60] & 0xFF).ToString();
		}
		stopHandleEvents = false;
	}

	/// <summary>
	/// Enter is handled here and triggers the same refresh as leaving the box.
	/// </summary>
	private void txtBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			e.Handled = true;
			txtBox_Leave(sender, e);
		}
	}

	/// <summary>
	/// Disposes the designer `components` container when disposing, then the base control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
