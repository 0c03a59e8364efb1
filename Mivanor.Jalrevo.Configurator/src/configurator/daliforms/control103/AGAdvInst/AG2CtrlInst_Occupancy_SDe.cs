/*
 * Shows and edits the PIR sensitivity of one occupancy input instance and displays motion trigger
 * logs read from memory bank 3. changeEngagedDevice binds the gateway, device, channel and
 * instance, pads the device's banks, then refreshes the slider and the logs. Moving the slider
 * updates the instance's OccupancySensitivity and queues BackendUpdateRoutine with code 1002 to
 * send it. Download reloads the control bank and sensitivity through loadData. While parented the
 * control listens on NotifierManager, and on Leave it announces changes if either change flag is
 * set.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	public partial class AG2CtrlInst_Occupancy_SDe : UserControl, util.LanguagChangable
	{
		/// <summary>
		/// The control bank for instance n is Banks[INP_CTRL_BANK + n], padded to ExpectBankSize
		/// bytes.
		/// </summary>
		public static int INP_CTRL_BANK = 4;
		public static int ExpectBankSize = 64;

		public delegate void SimpleHandler();

		/// <summary>
		/// Fallback texts, replaced by localized versions in changeLanguageTextAtPost.
		/// </summary>
		Dictionary<string, string> suplTexts = new Dictionary<string, string>()
		{
			{ "msgK01", "Group #" },
			{ "msgK02", "Instance #" },
			{ "msgK03", "Device #" },
			{ "msgK04", "Luminaire #" },
			{ "msgK05", "To All" },
			{ "msgK06", "To Unaddressed" },
			{ "msgK07", "To Event" },
			{ "msgK08", "Level: %0% (%1%/254)" },
			{ "msgK09", "0xff, immediately apply" },
			{ "msgK10", "Turn On" },
			{ "msgK11", "Turn Off" },
			{ "msgK12", "Dim Up" },
			{ "msgK13", "Dim Down" },
			{ "msgK14", "Step Up" },
			{ "msgK15", "Step Down" },
			{ "msgK16", "Power Step Up" },
			{ "msgK17", "Power Step Down" },
			{ "msgK18", "Goto Scene #" },

			{ "msgK27", "NONE" },
			{ "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
			{ "msgK29", "Upload advance parameters" },
		};

		dali.MivanorGateway gateway;
		dali.objs.DALI103Inputs actDevice;
		dali.DALIChannelControl tpChnl;
		int InstNo;
		util.GroupBoxReorder reorder;
		GroupBox[] ydetList;
		/// <summary>
		/// Set while controls are filled in code, so the slider handler does not treat that as a
		/// user edit.
		/// </summary>
		bool stopHandleEvents;
		bool dataupdated;
		bool unlocked;

		public AG2CtrlInst_Occupancy_SDe()
		{
			InitializeComponent();
			changeLanguageTextAtPost();

			stopHandleEvents = true;
			ydetList = new GroupBox[] { gbp2_2 };
			reorder = new util.GroupBoxReorder(new GroupBox[] { }, panel1, components, lbIRSSN, 0);
			stopHandleEvents = false;
		}

		~AG2CtrlInst_Occupancy_SDe()
		{
			util.NotifierManager.removeListener(DataChangeEventHandler);
		}

		/// <summary>
		/// InstNo is clamped to 64. The bank list is grown with empty banks until index InstNo + 4
		/// exists (instance 2 needs Count 7). That bank is zero-padded to 64 bytes so
		/// updateInstData's size check passes.
		/// </summary>
		public void changeEngagedDevice(dali.MivanorGateway cnf, dali.objs.DALI103InputInstance acdev, bool displaySPara = false)
		{
			stopHandleEvents = true;

			gateway = cnf;
			actDevice = acdev.OwnerDevice;
			InstNo = acdev.InstanceSequence;
			tpChnl = gateway.Channels[actDevice.ChannelID];
			unlocked = false;
			dataupdated = false;

			if (InstNo > 64) InstNo = 64;
			while (actDevice.Banks.Count <= InstNo + INP_CTRL_BANK)
				actDevice.Banks.Add(new dali.objs.DALI10xMemoryBank());

			while (actDevice.Banks[InstNo + INP_CTRL_BANK].Memory.Count < ExpectBankSize)
				actDevice.Banks[InstNo + INP_CTRL_BANK].Memory.Add(0x00);

			reorder.changeGroupBox(ydetList);
			ignoretbx01.Text = "";
			tbx02.Text = "";

			// Cleared before updateInstData, which sets and clears the flag itself.
			stopHandleEvents = false;
			updateInstData();
			// Bank 3 may not be fetched yet, in which case the log boxes show ERROR.
			displayTriggerLogs();
		}

		/// <summary>
		/// Returns without change if the instance or its padded control bank is missing. A
		/// sensitivity outside 0..100 is shown as 0 because the slider range is 0..100.
		/// </summary>
		public void updateInstData()
		{
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null || actDevice.Banks.Count <= INP_CTRL_BANK + InstNo || actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null
				|| actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize)
				return;

			stopHandleEvents = true;
			if (actDevice.Instances[InstNo].OccupancySensitivity <= 100 && actDevice.Instances[InstNo].OccupancySensitivity >= 0)
				ssnPIRSen.Value = actDevice.Instances[InstNo].OccupancySensitivity;
			else ssnPIRSen.Value = 0;
			label5.Text = ssnPIRSen.Value.ToString() + "%";
			stopHandleEvents = false;
		}

		private void button8_Click(object sender, EventArgs e)
		{
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

			unlocked = false;
			// Hands loadData and updateInstData to startProcessWaitForm; unlocked is reset first.
			util.DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actDevice);
		}

		public void loadData(util.ProcessingMessage pm)
		{
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null || actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;

			// DataIsValid is cleared first and set again only when loadDALI103Banks succeeds. On
			// failure or cancel through pm.Cancel, the bank stays invalid and the sensitivity is
			// not re-read.
			actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = false;
			dali.objs.DALIAddress da = actDevice.ShortAddress;
			if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK + InstNo, ref pm.Cancel.Value))
				return;

			actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = true;
			actDevice.Instances[InstNo].OccupancySensitivity = (ushort)tpChnl.CtrlInstance.getOccupancySensitive(da, InstNo);
		}

		/// <summary>
		/// Static callback for the queue. p1 must be a DALI103Inputs with an owner channel, p4 is
		/// the instance index and p2 picks the action. 20001 to 20003 send the dead, report and
		/// hold timers, and 1002 sends the sensitivity. 0x3000 to 0x30FF write one control-bank
		/// byte: 0x3010 writes Memory[16]. Unless p3 &gt; 0, 0x55 is written to byte 2 first.
		/// </summary>
		public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			if (p1 == null) return;
			if (!(p1 is dali.objs.DALI103Inputs)) return;
			dali.objs.DALI103Inputs awpObj = (dali.objs.DALI103Inputs)p1;
			dali.DALIChannelControl CHNL = awpObj.OwnerChannel;
			if (CHNL == null) return;

			dali.objs.DALIAddress da = awpObj.ShortAddress;
			bool keepblock = p3 > 0;
			int instSN = p4;

			if (p2 == 20001)
			{
				CHNL.CtrlInstance.setOccupanyDeadTimer(da, instSN, awpObj.Instances[instSN].OccupancyDeadTimer);
				return;
			}
			if (p2 == 20002)
			{
				CHNL.CtrlInstance.setOccupanyReportTimer(da, instSN, awpObj.Instances[instSN].OccupancyReportTimer);
				return;
			}
			if (p2 == 20003)
			{
				CHNL.CtrlInstance.setOccupanyHoldTimer(da, instSN, awpObj.Instances[instSN].OccupancyHoldTimer);
				return;
			}
			if (p2 == 1002)
			{
				CHNL.CtrlInstance.setOccupanySensitive(da, instSN, awpObj.Instances[instSN].OccupancySensitivity);
				return;
			}
			if ((p2 & 0xFF00) == 0x3000)
			{
				int p = p2 & 0xff;
				if (!keepblock)
				{
					CHNL.CtrlInput.writeBankMemory(da, INP_CTRL_BANK + instSN, 2, 0x55);
				}
				CHNL.CtrlInput.writeBankMemory(da, INP_CTRL_BANK + instSN, p,
						awpObj.Banks[INP_CTRL_BANK + instSN].Memory[p] - 0);
				return;
			}
		}

		public void changeLanguageTextAtPost()
		{
			util.ToolDisplayLanguage.roundDisplayTextByName(this, "ADVOccupancy");
			util.ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVOccupancy");
		}

		/// <summary>
		/// Refreshes only for attribute-change events from another source that name this instance
		/// index and the same instance object.
		/// </summary>
		void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
		{
			if (source == this) return;
			if (p2 != util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) return;
			if (p3 != InstNo) return;
			if (actDevice == null || actDevice.Instances == null || actDevice.Instances.Count <= InstNo) return;
			if (actDevice.Instances[InstNo] != p1) return;
			updateInstData();
		}

		/// <summary>
		/// The listener is registered only while the control has a parent and removed when it is
		/// detached.
		/// </summary>
		private void AG2CtrlInst_Occupancy_MD1_ParentChanged(object sender, EventArgs e)
		{
			if (Parent == null)
				util.NotifierManager.removeListener(DataChangeEventHandler);
			else
				util.NotifierManager.addListener(DataChangeEventHandler);
		}

		/// <summary>
		/// Both flags are reset after the optional notification, so each Leave reports at most
		/// once.
		/// </summary>
		private void AG2CtrlInst_Occupancy_MD1_Leave(object sender, EventArgs e)
		{
			if (unlocked || dataupdated)
				util.NotifierManager.notifyAttributeChanges(
					this, actDevice.Instances[InstNo],
					util.NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
					util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED,
					InstNo
					);

			unlocked = false;
			dataupdated = false;
		}

		private void ssnPIRSen_Scroll(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;

			int bp = ssnPIRSen.Value;
			label5.Text = ssnPIRSen.Value.ToString() + "%";
			// The new value goes into the model first; BackendUpdateRoutine reads it from there
			// when the queued 1002 entry runs.
			actDevice.Instances[InstNo].OccupancySensitivity = (ushort)bp;

			util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 1002, 0, InstNo);
			// Redraws the logs because the expected threshold depends on the sensitivity just
			// changed.
			displayTriggerLogs();
		}

		/// <summary>
		/// Bank 3 holds four trigger-bit bytes at offsets 4..7, then two threshold bytes at offsets
		/// 8..9.
		/// </summary>
		static int STATIC_LOGS_OFFSET = 4;

		/// <summary>
		/// Maps sensitivity to a threshold; a higher sensitivity gives a lower threshold. Values
		/// under 5 give 70000. Otherwise the tens digit is used, with 5..9 raised to 1 and 100
		/// capped to 9: 57 gives 5, so 9300; 100 gives 4800.
		/// </summary>
		uint getPIRTriggerThreshold()
		{
			int triv = actDevice.Instances[InstNo].OccupancySensitivity;

			if (triv < 5) triv = 0;
			else
			{
				// triv = 10% ~ 100%
				triv /= 10;
				// triv = 1 ~ 10
				if (triv >= 10) triv = 9;
				else if (triv <= 0) triv = 1;
			}
			switch (triv)
			{
				case 9: return 4800;
				case 8: return 5200;
				case 7: return 5600;
				case 6: return 7100;
				case 5: return 9300;
				case 4: return 13000;
				case 3: return 15000;
				case 2: return 20000;
				case 1: return 25000;
				default: return 70000;
			}
		}

		private void btnGTLGS_Click(object sender, EventArgs e)
		{
			if (actDevice == null) return;
			if (gateway == null) return;
			if (actDevice.Banks == null || actDevice.Banks.Count <= 3) return;

			bool bkloaded = false;
			// If bank 3 is too short to hold the logs, the whole bank is read and replaces it.
			// Otherwise only the six log bytes are read and patched in place. A failed read in
			// either branch shows ERROR.
			if (actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count <= STATIC_LOGS_OFFSET + 6)
			{
				byte[] bmem = tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, 3);
				if (bmem != null && bmem.Length > STATIC_LOGS_OFFSET + 6)
				{
					actDevice.Banks[3].Memory.Clear();
					actDevice.Banks[3].Memory.AddRange(bmem);
					bkloaded = true;
				}
			}
			else
			{
				byte[] bmem = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, 3, STATIC_LOGS_OFFSET, 6);
				if (bmem != null && bmem.Length >= 6)
				{
					for (int i = 0; i < 6; ++i)
					{
						if (STATIC_LOGS_OFFSET + i < actDevice.Banks[3].Memory.Count)
							actDevice.Banks[3].Memory[STATIC_LOGS_OFFSET + i] = bmem[i];
					}
					bkloaded = true;
				}
			}

			if (!bkloaded)
			{
				ignoretbx01.Text = "ERROR";
				tbx02.Text = "ERROR";
			}
			else
			{
				displayTriggerLogs();
			}
		}

		void displayTriggerLogs()
		{
			if (actDevice.Banks == null || actDevice.Banks.Count <= 3 || actDevice.Banks[3] == null || actDevice.Banks[3].Memory.Count <= STATIC_LOGS_OFFSET + 6)
			{
				ignoretbx01.Text = "ERROR";
				tbx02.Text = "ERROR";
				return;
			}

			List<byte> bmem = actDevice.Banks[3].Memory;
			StringBuilder sb = new StringBuilder();

			// Display Trigger Log
			ulong ulog = (ulong)(bmem[STATIC_LOGS_OFFSET] & 0xff);
			ulog = (ulog << 8) | ((ulong)(bmem[STATIC_LOGS_OFFSET + 1] & 0xff));
			ulog = (ulog << 8) | ((ulong)(bmem[STATIC_LOGS_OFFSET + 2] & 0xff));
			ulog = (ulog << 8) | ((ulong)(bmem[STATIC_LOGS_OFFSET + 3] & 0xff));
			for (int i = 0; i < 32; ++i)
			{
				int mask = 31 - i;
				bool bitval = (ulog & (1ul << mask)) != 0;
				sb.Append(bitval ? "I" : "_");
			}

			// Display Threshold
			uint curthreshold = (uint)(bmem[STATIC_LOGS_OFFSET + 4] & 0xff);
			curthreshold = (curthreshold << 8) | ((uint)(bmem[STATIC_LOGS_OFFSET + 5] & 0xff));
			uint okthreshold = getPIRTriggerThreshold();
			ignoretbx01.Text = sb.ToString();
			tbx02.Text = curthreshold.ToString() + " > " + okthreshold.ToString() + (curthreshold > okthreshold ? " = Yes" : " = No");
		}
	}
}
