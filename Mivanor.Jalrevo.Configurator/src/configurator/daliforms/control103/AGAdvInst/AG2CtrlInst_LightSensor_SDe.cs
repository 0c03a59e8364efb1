/*
 * Edits the settings of one light-sensor input instance held in its control bank (bank
 * INP_CTRL_BANK plus the instance number) of a DALI103Inputs device: a sensitivity index, plus
 * either a lens derate percent or, for displayType 1, a pair of 16-bit report range values.
 * changeEngagedDevice binds the device and instance, and updateInstData fills the controls from
 * the bank bytes. Each edit writes its byte into the in-memory bank, recomputes the lux preview in
 * checkRange and queues BackendUpdateRoutine to send that byte to the device. Download reloads the
 * bank on a wait-form thread and then refreshes the controls, while Upload sends a fixed set of
 * bank ranges in one pass. The shared stopHandleEvents flag keeps programmatic control updates
 * from being treated as edits, and unlocked records whether the 0x55 write to offset 0x02 has
 * already been queued since the last engage, download or leave.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	public partial class AG2CtrlInst_LightSensor_SDe : System.Windows.Forms.UserControl, ControlInstanceFullUploader, LanguagChangable
	{
		/// <summary>
		/// Builds the controls and applies the translated texts, then moves the report range row up
		/// by the gap between the lens derate and report range rows (88 - 58 = 30 px in the
		/// designer). The range row then sits in the derate row's place, since updateInstData shows
		/// only one of the two, and the note label starts 30 px higher and grows by the same
		/// amount.
		/// </summary>
		public AG2CtrlInst_LightSensor_SDe()
		{
			InitializeComponent();
			changeLanguageTextAtPost();
			reorder = new mivanor.jalrevo.configurator.util.GroupBoxReorder(new GroupBox[0], panel1, components, lbSSTV, 0);
			thshldList = new GroupBox[] { gbp2_3 };

			int hgt = lbRPRNG.Top - lbLSDE.Top;
			lbRNG.Top -= hgt;
			label7.Top -= hgt;
			lbRPRNG.Top -= hgt;
			textBox10.Top -= hgt;
			textBox11.Top -= hgt;
			lbLXNTE.Top -= hgt;
			lbLXNTE.Height += hgt;
		}

		/// <summary>
		/// Drops the notifier subscription when the object is finalized; ParentChanged does the
		/// usual adding and removing.
		/// </summary>
		~AG2CtrlInst_LightSensor_SDe()
		{
			NotifierManager.removeListener(onAGAttributeChange, 0);
		}

		// Members...
		public static int INP_CTRL_BANK = 4;
		/// <summary>
		/// Smallest bank length that every reader and writer here accepts, because offsets up to 63
		/// are read; with a shorter bank those methods return without acting. Instance N uses bank
		/// INP_CTRL_BANK + N, so instance 2 uses bank 6.
		/// </summary>
		public static int ExpectBankSize = 64;

		private MivanorGateway gateway = null;
		private DALI103Inputs actDevice = null;
		/// <summary>
		/// Channel taken from the device at engage time; loadData and doUploadInstanceAdvance talk
		/// to the device through it.
		/// </summary>
		private DALIChannelControl tpChnl = null;
		private int InstNo = 0;
		/// <summary>
		/// False until the first edit is queued; it is passed as p3 so that only the first queued
		/// write of a session also sends the 0x55 write to offset 0x02.
		/// </summary>
		private bool unlocked = false;
		private int displayType = 0;  // 0=> DALI2 spec, 1=>Extend device spec, 2=> ERROR in DALI2 spec, 

		GroupBoxReorder reorder;
		GroupBox[] thshldList = null;


		/// <summary>
		/// Raised while code sets control values, so the change handlers return instead of writing
		/// those values back into the bank.
		/// </summary>
		bool stopHandleEvents = false;
		bool dataupdated = false;

		/// <summary>
		/// Default texts keyed for lookup; changeLanguageTextAtPost may replace them, and the %n%
		/// placeholders in msgK08 and msgK32a are filled by string replacement.
		/// </summary>
		Dictionary<string, string> suplTexts = new Dictionary<string, string>()
															{
																{ "msgK01", "Group #"},
																{ "msgK02", "Instance #"},
																{ "msgK03", "Device #"},
																{ "msgK04", "Luminaire #"},
																{ "msgK05", "To All"},
																{ "msgK06", "To Unaddressed"},
																{ "msgK07", "To Event"},
																{ "msgK08", "Level: %0% (%1%/254)"},
																{ "msgK09", "0xff, immediately apply"},
																{ "msgK10", "Turn On"},
																{ "msgK11", "Turn Off"},
																{ "msgK12", "Dim Up"},
																{ "msgK13", "Dim Down"},
																{ "msgK14", "Step Up"},
																{ "msgK15", "Step Down"},
																{ "msgK16", "Power Step Up"},
																{ "msgK17", "Power Step Down"},
																{ "msgK18", "Goto Scene #"},
																{ "msgK27", "NONE"},
																{ "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue."},
																{ "msgK29", "Upload advance parameters"},
																{ "msgK30", "Unknown" },
																{ "msgK31", "Max Lux: " },
																{ "msgK32a", "Sensor Range: %0%lx ~ %1%lx\r\nValue per reported point: %2%lx\r\nValue per event point: %3%lx" }
															};

		// **************************************************
		// Change data...
		// **************************************************
		// Function used for engage a new device.
		public void changeEngagedDevice(MivanorGateway cnf, DALI103InputInstance acdev, int type)
		{
			// The flags are reset while the fields are swapped, so the first edit for the new
			// instance queues the 0x55 write again.
			stopHandleEvents = true;
			gateway = cnf;
			actDevice = acdev.OwnerDevice;
			InstNo = acdev.InstanceSequence;
			displayType = type;
			unlocked = false;
			dataupdated = false;

			tpChnl = actDevice.OwnerChannel;
			stopHandleEvents = false;

			// updateInstData must run before checkRange, which reads the sensitivity combo and
			// text boxes that it fills.
			updateInstData();
			checkRange();
		}

		public void updateInstData()
		{
			// A missing device, instance or bank, or a bank shorter than ExpectBankSize, leaves
			// the controls as they were.
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			// Setting SelectedIndex and Text below fires the change handlers; the flag makes them
			// return, so loading neither writes back nor queues device writes.
			stopHandleEvents = true;
			reorder.changeGroupBox(thshldList);

			// displayType 1 shows only the range row and displayType 0 only the derate row; any
			// other type hides both.
			lbRNG.Visible = label7.Visible = lbRPRNG.Visible = textBox10.Visible = textBox11.Visible = (displayType == 1);
			lbLSDE.Visible = textBox3.Visible = label10.Visible = (displayType == 0);
			if (displayType == 0)
				textBox3.Text = "" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25];
			else
				textBox3.Text = "";

			// The sensitivity index is bits 2 to 4 of byte 23, and the mask gives 0 to 7, matching
			// the eight combo entries; for example 0x18 gives index 6.
			ulong value = (ulong)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[23] >> 2) & 7;
			litSenSv.SelectedIndex = (int)value;

			if (displayType == 1)
			{
				// Bytes 62-63 (big-endian) go to textBox10 and bytes 60-61 to textBox11, which
				// checkRange reads as the range minimum and maximum; for example 0x01, 0x2C gives
				// 300.
				value = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62];
				value = (value << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63];
				textBox10.Text = "" + value;
				value = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60];
				value = (value << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61];
				textBox11.Text = "" + value;
			}
			else
			{
				textBox10.Text = "";
				textBox11.Text = "";
			}

			stopHandleEvents = false;
		}

		/// <summary>
		/// Indexes 16 to 31 map to DEVICE_GROUP_16_31 plus 8 plus their low four bits, so 18 gives
		/// DEVICE_GROUP_16_31 + 10. Any unlisted index, such as 6 or 10, gives -1.
		/// </summary>
		public int parseCMDIndex(int cinx)
		{
			if (cinx == 5) return (int)DALI_103_CMD.ON_FORCED;
			if (cinx == 0) return (int)DALI_103_CMD.RESET;
			if (cinx == 1) return (int)DALI_103_CMD.STOP;
			if (cinx == 2) return (int)DALI_103_CMD.STEP_UP;
			if (cinx == 3) return (int)DALI_103_CMD.STEP_DOWN;
			if (cinx == 4) return (int)DALI_103_CMD.ON_STEP_UP;
			if (cinx == 8) return (int)DALI_103_CMD.UP;
			if (cinx == 7) return (int)DALI_103_CMD.DOWN;
			if (cinx == 254) return (int)DALI_103_CMD.QUERY_INP_DEV_INST_TYPE;
			if (cinx >= 16 && cinx <= 31) return (cinx & 0xf) + 8 + (int)DALI_103_CMD.DEVICE_GROUP_16_31;
			return -1;
		}

		// Call back thread to get back data...
		private void button8_Click(object sender, EventArgs e)
		{
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			// Cleared so that the first edit after reloading queues the 0x55 write again.
			unlocked = false;

			// loadData is run under the wait form, and updateInstData is passed along as the
			// handler that refreshes the controls.
			DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData), updateInstData, actDevice, null, null);
		}
		// A Wait Form based call back thread.
		public void loadData(ProcessingMessage pm)
		{
			if (gateway == null) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;

			// The bank is marked invalid first and set valid only when loadDALI103Banks returns
			// true, so a failed read, or one cancelled through pm.Cancel (passed by reference),
			// leaves it invalid.
			actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = false;
			if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK + InstNo, ref pm.Cancel.Value)) return;
			actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = true;
		}

		// Upload controller advance...
		private void button5_Click(object sender, EventArgs e)
		{
			// Ask for confirmation...
			if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			// Marks the bank valid before uploading, whatever its previous state.
			if (!actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid) actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = true;

			// No completion handler is passed, so the controls are not refreshed after the upload.
			DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(saveData), (DaemonBackAccessManager.SimpleHandler)null, actDevice, null, null);
		}

		// Call back thread...
		public void saveData(ProcessingMessage pm)
		{
			doUploadInstanceAdvance(actDevice, InstNo, true, pm);
		}
		// Using a custom background update procedure...
		public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
		{
			if (pm.Cancel.Value) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			DALIAddress tpAddr = actDevice.ShortAddress;
			// The same 0x55 write to offset 0x02 that BackendUpdateRoutine sends before the first
			// byte of an edit session.
			tpChnl.CtrlInput.writeBankMemory(tpAddr, INP_CTRL_BANK + InstNo, 0x02, 0x55);

			byte[] originData = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.ToArray();

			// Offsets 3 and 5 go as single bytes, then offsets 20 to 59 as one 40-byte block.
			int lidx = 3;
			tpChnl.CtrlInput.writeBankMemory(tpAddr, INP_CTRL_BANK + InstNo, lidx, originData[lidx]);
			lidx = 5;
			tpChnl.CtrlInput.writeBankMemory(tpAddr, INP_CTRL_BANK + InstNo, lidx, originData[lidx]);

			// Write Extend Lib parameters... 20 - 59
			byte[] padData = new byte[40];
			Array.Copy(originData, 20, padData, 0, padData.Length);
			tpChnl.CtrlInput.writeBankMemory(tpAddr, INP_CTRL_BANK + InstNo, 20, padData);

			// Write Extend Lib parameters... 60 - 79, as far as the bank holds them
			padData = new byte[Math.Min(20, originData.Length - 60)];
			// With the 64-byte minimum this second block is at least 4 bytes (offsets 60 to 63); a
			// bank of 80 bytes or more sends 20.
			Array.Copy(originData, 60, padData, 0, padData.Length);
			tpChnl.CtrlInput.writeBankMemory(tpAddr, INP_CTRL_BANK + InstNo, 60, padData);
		}

		private void textBox3_TextChanged(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			int value = 0x00;
			// Unparsable text, zero and negative values are ignored and the bank stays as it was;
			// txtBox_Leave later shows the stored value again.
			if (!int.TryParse(textBox3.Text, out value)) return;
			if (value <= 0) return;

			// Only the low byte is kept, so 300 stores 44, while checkRange shows the msgK30 text
			// for any value over 255.
			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25] = (byte)value;
			checkRange();

			// Code 125 means 100 plus offset 25. p3 tells BackendUpdateRoutine whether the 0x55
			// write was already queued, and unlocked is set afterwards so that later edits skip
			// it.
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 125, unlocked ? 1 : 0, InstNo);
			unlocked = true;
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
			if (!(sender is ComboBox)) return;

			ComboBox tpComboBox = (ComboBox)sender;
			int value = tpComboBox.SelectedIndex;

			// Puts the index into bits 2 to 4 and zeroes the other bits of byte 23 (index 3 gives
			// 0x0C); code 123 sends offset 23.
			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[23] = (byte)(value << 2);
			checkRange();

			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 123, unlocked ? 1 : 0, InstNo);
			unlocked = true;
		}

		/// <summary>
		/// Refreshes the max-lux label and the range note from the current control values. It falls
		/// back to the msgK30 text when an input fails to parse or when displayType is neither 0
		/// nor 1.
		/// </summary>
		private void checkRange()
		{
			// Indexes 0, 4 and 5, and no selection (-1), all give a factor of 1.
			int x = litSenSv.SelectedIndex;
			int sv = 1;
			if (x == 1) sv = 2;
			if (x == 2) sv = 4;
			if (x == 3) sv = 8;
			if (x == 6) sv = 48;
			if (x == 7) sv = 96;

			long vMin = 1, vMax = 1;

			bool ok = true;
			// ok => show max Lux and tip message.
			if (displayType == 0)
			{
				int vDrt = 1;
				ok &= int.TryParse(textBox3.Text, out vDrt);
				if (vDrt > 255 || !ok)
				{
					lbMXLX.Text = suplTexts["msgK30"];
					lbLXNTE.Text = suplTexts["msgK30"];
					return;
				}

				// resV is 2^Resolution - 2, and maxLux is resV scaled by the derate percent and
				// divided by the factor. For example, Resolution 16, derate 100 and factor 2 give
				// resV 65534, a maximum of 32767, 0.5 lx per report point and 32767/1024, about
				// 31.99902 lx, per event point.
				double resV = Math.Pow(2d, (double)actDevice.Instances[InstNo].Resolution) - 2;
				double maxLux = resV * (double)vDrt / 100d / (double)sv;
				double eachLux = maxLux / resV;
				double eachEvn = (double)maxLux / 1024;

				resV = Math.Round(resV, 2);
				maxLux = Math.Round(maxLux, 2);
				eachLux = Math.Round(eachLux, 5);
				eachEvn = Math.Round(eachEvn, 5);

				// The Max Lux label gets resV, and the range minimum is written as the fixed text
				// 0.00.
				lbMXLX.Text = suplTexts["msgK31"] + resV.ToString("0.00");
				lbLXNTE.Text = suplTexts["msgK32a"].Replace("%0%", "0.00").Replace("%1%", maxLux.ToString("0.00")).Replace("%2%", eachLux.ToString("0.00000")).Replace("%3%", eachEvn.ToString("0.00000"));
				return;
			}

			if (displayType == 1)
			{
				ok &= long.TryParse(textBox10.Text, out vMin);
				ok &= long.TryParse(textBox11.Text, out vMax);

				if (!ok)
				{
					lbMXLX.Text = suplTexts["msgK30"];
					lbLXNTE.Text = suplTexts["msgK30"];
					return;
				}

				// Both ends are capped at 65534 and a larger minimum is pulled down to the
				// maximum. For example, factor 4 with 0 and 4000 gives Max Lux 16383.50, a range
				// of 0.00 to 1000.00, 0.01526 lx per point and 0.97656 lx per event point.
				if (vMin > 65534) vMin = 65534;
				if (vMax > 65534) vMax = 65534;
				if (vMin > vMax) vMin = vMax;

				double resV = 65534;
				resV /= (double)sv;
				double minLux = (double)vMin / (double)sv;
				double maxLux = (double)vMax / (double)sv;
				double eachLux = (maxLux - minLux) / 65534;
				double eachEvn = (maxLux - minLux) / 1024;

				resV = Math.Round(resV, 2);
				minLux = Math.Round(minLux, 2);
				maxLux = Math.Round(maxLux, 2);
				eachLux = Math.Round(eachLux, 5);
				eachEvn = Math.Round(eachEvn, 5);

				lbMXLX.Text = suplTexts["msgK31"] + resV.ToString("0.00");
				lbLXNTE.Text = suplTexts["msgK32a"].Replace("%0%", minLux.ToString("0.00")).Replace("%1%", maxLux.ToString("0.00")).Replace("%2%", eachLux.ToString("0.00000")).Replace("%3%", eachEvn.ToString("0.00000"));
				return;
			}

			lbMXLX.Text = suplTexts["msgK30"];
			lbLXNTE.Text = suplTexts["msgK30"];
		}

		/// <summary>
		/// Stores the value big-endian in bytes 62-63, keeping only its low 16 bits (70000 gives
		/// 0x11, 0x70, which reads back as 4464), then queues both bytes. The second request always
		/// carries p3 = 1, because unlocked is set between the two calls.
		/// </summary>
		private void textBox10_TextChanged(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			int value = 0x00;
			if (!int.TryParse(textBox10.Text, out value)) return;

			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62] = (byte)(value >> 8);
			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63] = (byte)value;
			checkRange();

			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 162, unlocked ? 1 : 0, InstNo);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 163, unlocked ? 1 : 0, InstNo);
			unlocked = true;
		}

		/// <summary>
		/// Same scheme as textBox10_TextChanged, for bytes 60-61 and codes 160 and 161.
		/// </summary>
		private void textBox11_TextChanged(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			int value = 0x00;
			if (!int.TryParse(textBox11.Text, out value)) return;

			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60] = (byte)(value >> 8);
			actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61] = (byte)value;
			checkRange();

			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 160, unlocked ? 1 : 0, InstNo);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 161, unlocked ? 1 : 0, InstNo);
			unlocked = true;
		}

		/// <summary>
		/// Queued worker: p1 is the device, p2 picks the action, p3 &gt; 0 means the 0x55 write was
		/// already sent, and p4 is the instance. Codes from 100 up send byte p2 - 100 of bank p4 +
		/// INP_CTRL_BANK, reading its value from memory when the routine runs, not when it was
		/// queued. Codes 2, 3, 4 and 80 to 83 push device status, operation mode or instance light
		/// settings, and other codes do nothing.
		/// </summary>
		public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			if (p1 == null) return;
			if (!(p1 is DALI103Inputs)) return;

			DALI103Inputs tpDev = (DALI103Inputs)p1;
			DALIChannelControl tpCtrl = tpDev.OwnerChannel;
			if (tpCtrl == null) return;

			DALIAddress addr = tpDev.ShortAddress;

			bool isUnlocked = p3 > 0;
			int tgInstNo = p4;

			if (p2 >= 100)
			{
				if (!isUnlocked)
				{
					tpCtrl.CtrlInput.writeBankMemory(addr, tgInstNo + INP_CTRL_BANK, 0x02, 0x55);
					isUnlocked = true;
				}

				tpCtrl.CtrlInput.writeBankMemory(addr, tgInstNo + INP_CTRL_BANK, p2 - 100, tpDev.Banks[tgInstNo + INP_CTRL_BANK].Memory[p2 - 100]);
			}
			else if (p2 == 2)
			{
				if (tpDev.Status.QuiescentModeOn) 
					tpCtrl.CtrlInput.startQuiescent(addr); 
				else 
					tpCtrl.CtrlInput.stopQuiescent(addr);
			}
			else if (p2 == 3)
			{
				if (tpDev.Status.ApplicationActive) 
					tpCtrl.CtrlInput.enableAppController(addr); 
				else 
					tpCtrl.CtrlInput.disableAppController(addr);
			}
			else if (p2 == 4)
			{
				tpCtrl.CtrlInput.setDeviceOperationMode(addr, tpDev.OperationMode);
			}
			else if (p2 == 80)
			{
				tpCtrl.CtrlInstance.setLightDeadTimer(addr, tgInstNo, tpDev.Instances[tgInstNo].LightDeadTimer);
			}
			else if (p2 == 81)
			{
				tpCtrl.CtrlInstance.setLightReportTimer(addr, tgInstNo, tpDev.Instances[tgInstNo].LightReportTimer);
			}
			else if (p2 == 82)
			{
				tpCtrl.CtrlInstance.setLightHysteresis(addr, tgInstNo, tpDev.Instances[tgInstNo].LightHysteresis);
			}
			else if (p2 == 83)
			{
				tpCtrl.CtrlInstance.setLightHysteresisMinimum(addr, tgInstNo, tpDev.Instances[tgInstNo].LightHysteresisMin);
			}
		}

		public delegate void SimpleHandler();

		/// <summary>
		/// Translates the control texts by name and the suplTexts entries under the ADVLightSensor
		/// set; the constructor calls it after InitializeComponent so that the controls already
		/// exist.
		/// </summary>
		public void changeLanguageTextAtPost()
		{
			ToolDisplayLanguage.roundDisplayTextByName(this, "ADVLightSensor");
			ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVLightSensor");
		}

		/// <summary>
		/// Reloads only for an attributes-changed event about this same instance object; the source
		/// == this check skips this control's own Leave notification.
		/// </summary>
		private void onAGAttributeChange(Object source, Object p1, int p2, int p3, int p4)
		{
			if (source == this) return;
			if (p2 != NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) return;
			if (p3 != InstNo) return;
			if (actDevice == null || actDevice.Instances == null || actDevice.Instances.Count <= InstNo) return;
			if ((object)actDevice.Instances[InstNo] != p1) return;

			updateInstData();
		}

		/// <summary>
		/// Subscribes while the control sits in a parent and unsubscribes when it is removed.
		/// </summary>
		private void AG2CtrlInst_LightSensor_MD1_ParentChanged(object sender, EventArgs e)
		{
			if (this.Parent == null)
			{
				NotifierManager.removeListener(onAGAttributeChange, 0);
			}
			else
				NotifierManager.addListener(onAGAttributeChange, 0);
		}

		private void AG2CtrlInst_LightSensor_MD1_Leave(object sender, EventArgs e)
		{
			// If an edit was queued since the last engage or leave, tells the listeners that this
			// instance changed. The flags are then cleared, so a later edit queues the 0x55 write
			// again.
			if (unlocked || dataupdated) NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo],
				NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);
			unlocked = false;
			dataupdated = false;
		}

		/// <summary>
		/// Rewrites the box being left from the bank bytes with events suppressed, so it shows what
		/// is stored: "0300" in textBox10 becomes 300, "300" in textBox3 becomes 44, and unparsable
		/// text goes back to the last stored value.
		/// </summary>
		private void txtBox_Leave(object sender, EventArgs e)
		{
			if (stopHandleEvents) return;
			if (actDevice == null) return;
			if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
			if (actDevice.Banks == null) return;
			if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null) return;
			if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

			stopHandleEvents = true;
			ulong bound;

			if (sender == textBox3)
			{
				if (displayType == 0)
					textBox3.Text = "" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25];
				else
					textBox3.Text = "";
			}
			if (sender == textBox10)
			{
				bound = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62];
				bound = (bound << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63];
				textBox10.Text = "" + bound;
			}
			if (sender == textBox11)
			{
				bound = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60];
				bound = (bound << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61];
				textBox11.Text = "" + bound;
			}

			stopHandleEvents = false;
		}

		private void txtBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter acts like leaving the box, showing the stored value without moving focus.
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				txtBox_Leave(sender, e);
			}
		}
	}
}
