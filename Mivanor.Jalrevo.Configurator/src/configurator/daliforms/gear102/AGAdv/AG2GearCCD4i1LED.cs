/*
 * Binds a settings panel to one DALI102Gear and keeps its on-screen fields, its local bank-3 byte
 * list and the driver in step. changeWorkingObject sets the gear, gateway and channel, then fills
 * every field with handlers muted. After that, each edit handler turns its field into one or more
 * bank-3 bytes and usually queues a single-byte write, which BackendUpdateRoutine later performs
 * from the gear alone. The shared unlocked flag lets only the first queued write after a device
 * change send 85 to byte 2, while every upload and calibration sequence sends that byte itself
 * before any other. Downloads, full uploads and the two calibration loops run inside wait or
 * processing dialogs; the loops light the output, wait, re-read bank 4 and correct stored bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Drawing;
using System.Threading;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv;

/// <summary>
/// Panel over bank 3 (settings) and bank 4 (measurements) of one DALI102Gear. Every edit first
/// changes the local copy of bank 3, then either queues a one-byte write or waits for an upload
/// button.
/// </summary>
public class AG2GearCCD4i1LED : UserControl, DALIUnitUploader
{
	/// <summary>
	/// Parameterless signature used to pass displayData to Invoke from Button6_Click and from the
	/// two calibration loops.
	/// </summary>
	public delegate void SimpleHandler();

	/// <summary>
	/// The gear every handler edits. Most handlers return early while it is null, and its Banks
	/// list must reach index 3, and index 4 for anything that reads measurements.
	/// </summary>
	private DALI102Gear actDevice;

	/// <summary>
	/// Set only by changeWorkingObject. Its isConnected gates the direct reads and writes, and its
	/// Channels list supplies the control gear for them.
	/// </summary>
	private MivanorGateway gateway;

	/// <summary>
	/// Channel captured at changeWorkingObject from selChannel. saveData writes through it, while
	/// the section uploads and calibrations look the channel up again through gateway on each call.
	/// </summary>
	private DALIChannelControl tpChnl;

	/// <summary>
	/// Index into gateway.Channels, copied from the gear's ChannelID.
	/// </summary>
	private uint selChannel;

	/// <summary>
	/// False until the first queued write since changeWorkingObject. That write passes 0 as p3, so
	/// BackendUpdateRoutine puts 85 in byte 2 before the data byte. Later queued writes pass 1 and
	/// skip it.
	/// </summary>
	private bool unlocked;

	/// <summary>
	/// Tracks an unsent current edit. The textBox1 and textBox2 change handlers set it, and it is
	/// cleared only when textBox1 loses focus.
	/// </summary>
	private bool currentChanged;

	/// <summary>
	/// Set while this panel fills controls from memory. The handlers then return at once, so
	/// filling the controls neither writes back nor queues writes.
	/// </summary>
	private bool stopHandleEvents;

	/// <summary>
	/// The five section boxes in the order handed to GroupBoxReorder, with gbp2_5 placed between
	/// the output-current and protection boxes. The same array is passed again on every device
	/// change.
	/// </summary>
	private GroupBox[] groupBoxs;

	private GroupBoxReorder gboxReoder;

	/// <summary>
	/// Message texts looked up by key when the upload and measure prompts open. The constructor
	/// passes the dictionary through the same display-language pass as the controls, so the prompts
	/// read whatever values that pass leaves.
	/// </summary>
	private Dictionary<string, string> suplTexts = new Dictionary<string, string>
	{
		{ "msgK01", "Are you sure to upload this driver's advanced attributes? \r\nPlease, select Yes to continue." },
		{ "msgK02", "Upload advance attributes" },
		{ "msgK03", "Please, make sure that the connected LED module can be operated at this driver's max output!\r\nPlease, select Yes to continue" },
		{ "msgK04", "Warning" }
	};

	/// <summary>
	/// Designer container; it is handed to GroupBoxReorder and disposed in Dispose.
	/// </summary>
	private IContainer components;

	private Label label70;

	private ComboBox ledAnaMap;

	private Button btnUPLD;

	private Button btnDWN;

	private GroupBox gbp2_1;

	private AGRadioButton agCCPWMMode;

	private AGRadioButton agCCAnalogMode;

	private GroupBox gbp2_3;

	private Label label86;

	private Label label85;

	private Label label84;

	private AGCheckBox agCCThmlPro;

	private TextBox agHOVL;

	private Label lbCDHV;

	private AGCheckBox agCCLoadChng;

	private AGCheckBox agCCShortPro;

	private AGCheckBox agCCOpenPro;

	private Label lbSHVf;

	private Label lbOPVF;

	private TextBox agCCLoadVf;

	private Label lbSST;

	public TextBox agCCShortVf;

	public TextBox agCCOpenVf;

	private TextBox agHShut;

	private Label lbWMHS;

	private Label label2;

	public TextBox srtMinLv;

	private Label lbMACLVTT;

	private Label label8;

	private ComboBox ledPWMMap;

	private Label label5;

	private GroupBox gbp2_2;

	private Label lbOUTCC;

	private TextBox textBox2;

	private TextBox textBox1;

	private Label lbHYPnt;

	private ComboBox anaMin;

	private TextBox agTShut;

	private Label lbOFTSH;

	private TextBox agTOVL;

	private Label lbHTVL;

	private GroupBox gbp2_4;

	public TextBox pfcv4;

	public TextBox pfcv2;

	public TextBox pfcv1;

	public TextBox pfcv3;

	public TextBox pfcp6;

	public TextBox pfcp5;

	public TextBox pfcp4;

	public TextBox pfcp3;

	private Label lbPFC;

	public TextBox pfcp2;

	private Label lbOUT2;

	public TextBox pfcp1;

	private Label lbPFCCTB;

	private Button btnUPLD3;

	private Label label3;

	private Label label25;

	private Button btnMRS;

	private Button btnRLD;

	private Button btnAAAdjs;

	private TextBox agout1I;

	private Panel lbINPT2;

	private Panel panel2;

	private Label lbPHMin;

	private ComboBox phymin;

	public TextBox effv5;

	public TextBox effv4;

	public TextBox effv3;

	public TextBox effv1;

	public TextBox effp5;

	public TextBox effv0;

	public TextBox effv2;

	public TextBox effp4;

	public TextBox effp3;

	public TextBox effp2;

	public TextBox effp1;

	private Label label28;

	private Label lbOUT3;

	private Label lbEECTB;

	public TextBox pfcv6;

	public TextBox pfcv5;

	private Label lbSTBY;

	private Label lbSMP;

	public TextBox textBox4;

	private Label lbIPRF;

	public TextBox textBox3;

	private Label label31;

	private Label label24;

	private Label label23;

	private Label label22;

	private Label label21;

	private Label label33;

	private Label lbOTRf;

	public TextBox textBox5;

	private Label lbANAFeq;

	private Label lbPWMFeq;

	private Label lbDMMthd;

	private Label lbMRCC;

	private Label lbMXCC;

	private Button btnUPLD1;

	private Button btnUPLD2;

	private Button btnUPLD4;

	private Label lbTMPT;

	private Label lbSHPT;

	private Label lbOPNPT;

	private Label lbLDPT;

	private GroupBox gbp2_5;

	private Button btnDWN2;

	private Label lb2ndVT;

	private TextBox tb2NDVTG;

	private TextBox tbTML1;

	private Label lbTML1;

	private Label lbTML2;

	private TextBox tbTML2;

	private Button button1;

	public AG2GearCCD4i1LED()
	{
		// Creates the controls and attaches all event handlers, so the later constructor steps can
		// refer to them.
		InitializeComponent();
		// Runs before any device is bound, so any handler that these text changes trigger finds
		// actDevice null and stores nothing.
		changeLanguageTextAtPost();
		// Must follow InitializeComponent, because the group boxes are still null before it runs.
		groupBoxs = new GroupBox[5] { gbp2_1, gbp2_2, gbp2_5, gbp2_3, gbp2_4 };
		gboxReoder = new GroupBoxReorder(groupBoxs, lbINPT2, components, agCCPWMMode, 0);
	}

	/// <summary>
	/// Uses one shared key for both the named controls and the prompt dictionary.
	/// </summary>
	public void changeLanguageTextAtPost()
	{
		ToolDisplayLanguage.roundDisplayTextByName(this, "ADVCCLEDDriver_A");
		ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVCCLEDDriver_A");
	}

	/// <summary>
	/// Precondition: g has at least four banks, because updateMivanorModeDataASCC indexes Banks[3]
	/// without a check.
	/// </summary>
	public void changeWorkingObject(MivanorGateway cnf, DALI102Gear g)
	{
		// Gateway, gear and channel are replaced together before anything is redrawn.
		gateway = cnf;
		actDevice = g;
		selChannel = g.ChannelID;
		// Channels is indexed without a range check, so ChannelID must be a valid index into the
		// gateway's channel list.
		tpChnl = gateway.Channels[(int)selChannel];
		// The next queued write for this device again carries the byte-2 write first.
		unlocked = false;
		// Re-applies the section order on each device change.
		gboxReoder.changeGroupBox(groupBoxs);
		// Runs last, because the fill reads actDevice and the bank copies that were just bound.
		updateMivanorModeDataASCC();
	}

	/// <summary>
	/// Bank 3 byte 5 holds the dimming method in its low two bits: 01 for PWM, 10 for analog. The
	/// &amp; 252 keeps the other six bits.
	/// </summary>
	private void agCCPWMMode_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		// Needs bank 3 with at least 64 bytes even though only byte 5 changes. A shorter copy
		// leaves both byte 5 and the queue untouched.
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		if (agCCPWMMode.Checked)
		{
			actDevice.Banks[3].Memory[5] = (byte)((actDevice.Banks[3].Memory[5] & 252) | 1);
		}
		else
		{
			actDevice.Banks[3].Memory[5] = (byte)((actDevice.Banks[3].Memory[5] & 252) | 2);
		}
		// 12293 is 0x3005. The high byte must be 0x30 for BackendUpdateRoutine, and the low byte
		// 0x05 is the bank-3 offset it writes. All queue codes in this panel follow that pattern.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12293, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Mirror of the PWM handler. When one radio button turns on, the other turns off and both
	/// handlers run, but they agree: PWM checked and analog unchecked both give low bits 01, so
	/// byte 5 ends the same whichever runs last.
	/// </summary>
	private void agCCAnalogMode_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		// Requires five banks, one more than the PWM handler, so with exactly four banks only the
		// PWM handler updates byte 5.
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		// Byte 5 must exist, so at least six bytes are needed.
		if (actDevice.Banks[3].Memory.Count <= 5)
		{
			return;
		}
		if (agCCAnalogMode.Checked)
		{
			actDevice.Banks[3].Memory[5] = (byte)((actDevice.Banks[3].Memory[5] & 252) | 2);
		}
		else
		{
			actDevice.Banks[3].Memory[5] = (byte)((actDevice.Banks[3].Memory[5] & 252) | 1);
		}
		// Both radio handlers queue the same code, 0x3005, so the queued write sends byte 5 as it
		// stands when the queue runs.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12293, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Enabling short protection writes the default 6 to both the text and byte 9, and disabling
	/// writes 0. Both paths queue byte 9.
	/// </summary>
	private void agCCShortPro_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// Setting the text re-enters agCCShortVf_TextChanged, which writes the same byte. Checked
		// is already true at that point, so CheckedChanged does not fire again.
		if (agCCShortPro.Checked)
		{
			agCCShortVf.Text = "6";
			// Short Vf is stored in quarter steps: 6 shown is 6 / 0.25 = 24.
			actDevice.Banks[3].Memory[9] = 24;
		}
		else
		{
			agCCShortVf.Text = "0";
			// A stored 0 is what the fill reads as protection off, so clearing the box and
			// entering 0 end in the same state.
			actDevice.Banks[3].Memory[9] = 0;
		}
		// 12297 is 0x3009, the same code agCCShortVf_TextChanged queues for byte 9.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12297, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Same pattern as short protection, for byte 8. Setting the text runs agCCOpenVf_TextChanged,
	/// which stores and queues the same byte only when the gear has five banks.
	/// </summary>
	private void agCCOpenPro_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			// Needs 64 bytes here, while the Open Vf text handler needs 80.
			return;
		}
		if (agCCOpenPro.Checked)
		{
			// Open Vf is stored one to one, with no scaling, so "6" is stored as 6.
			agCCOpenVf.Text = "6";
			actDevice.Banks[3].Memory[8] = 6;
		}
		else
		{
			agCCOpenVf.Text = "0";
			actDevice.Banks[3].Memory[8] = 0;
		}
		// 12296 is 0x3008, selecting byte 8.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12296, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Load protection stores its value one to one in byte 25, with a default of 25 when enabled.
	/// InitializeComponent creates both the box and the agCCLoadVf field disabled.
	/// </summary>
	private void agCCLoadChng_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		if (agCCLoadChng.Checked)
		{
			agCCLoadVf.Text = "25";
			actDevice.Banks[3].Memory[25] = 25;
		}
		else
		{
			agCCLoadVf.Text = "0";
			actDevice.Banks[3].Memory[25] = 0;
		}
		// 12313 is 0x3019, byte 25, the same code the text handler queues.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12313, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Typed Short Vf drives both the checkbox and byte 9, which is stored in quarter steps.
	/// </summary>
	private void agCCShortVf_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agCCShortVf.Text, out var result))
		{
			return;
		}
		// Any positive value checks the box, and zero or less clears it. This happens before the
		// store below, so a flip runs agCCShortPro_CheckedChanged first, and this call's store
		// comes after it.
		if (result > 0.0)
		{
			agCCShortPro.Checked = true;
		}
		else
		{
			agCCShortPro.Checked = false;
		}
		// Converts to quarter steps: 6.1 becomes 24.4, and the byte cast keeps 24, which reads
		// back as 6.00.
		result /= 0.25;
		// The checkbox is updated even when no gear is bound; only the byte store and the queue
		// need the bank checks below.
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// 12297 is 0x3009, which selects byte 9.
		actDevice.Banks[3].Memory[9] = (byte)result;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12297, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Open Vf is stored unscaled in byte 8, and the checkbox follows the sign of the value, as for
	/// Short Vf.
	/// </summary>
	private void agCCOpenVf_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agCCOpenVf.Text, out var result))
		{
			return;
		}
		if (result > 0.0)
		{
			agCCOpenPro.Checked = true;
		}
		else
		{
			agCCOpenPro.Checked = false;
		}
		if (actDevice == null)
		{
			return;
		}
		// This handler needs five banks, although it touches only bank 3.
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// The cast drops the fraction: 6.9 is stored as 6.
		actDevice.Banks[3].Memory[8] = (byte)result;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12296, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Load Vf entry. It is stored unscaled in byte 25, and agCCLoadChng follows whether the value
	/// is positive.
	/// </summary>
	private void agCCLoadVf_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agCCLoadVf.Text, out var result))
		{
			return;
		}
		if (result > 0.0)
		{
			agCCLoadChng.Checked = true;
		}
		else
		{
			agCCLoadChng.Checked = false;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// 12313 is 0x3019, which selects byte 25.
		actDevice.Banks[3].Memory[25] = (byte)result;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12313, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Runs when an item is picked from the list. Typed entries go through ledAnaMap_TextUpdate,
	/// which repeats this conversion using the typed text only.
	/// </summary>
	private void ledAnaMap_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		// The 128 start value never reaches the division: each TryParse either overwrites it or
		// ends the handler.
		int result = 128;
		// A picked item wins over the combo's text.
		if (ledAnaMap.SelectedItem != null)
		{
			if (!int.TryParse(ledAnaMap.SelectedItem.ToString(), out result))
			{
				return;
			}
		}
		else if (!int.TryParse(ledAnaMap.Text, out result))
		{
			return;
		}
		// Zero is rejected because it would divide by zero below.
		if (result == 0)
		{
			return;
		}
		// Stores 16000000 divided by the entered number, little-endian in bytes 18 and 19. For
		// example, 2000 gives 8000, which reads back as 16000000 / 8000 = 2000.
		result = 16000000 / result;
		// Any entry below 245 gives more than 65535 and is dropped: 16000000 / 244 = 65573.
		if (result > 65535)
		{
			return;
		}
		// Entries above 16000000 give 0, which the fill then shows as an empty field. The
		// recomputed bytes 20 and 21 are not queued here. They go out with Enter in textBox1, with
		// leaving textBox1 after a current edit, or with an upload.
		actDevice.Banks[3].Memory[18] = (byte)result;
		actDevice.Banks[3].Memory[19] = (byte)(result >> 8);
		// Called for its side effect. It recomputes bytes 20 and 21 from the new bytes 18 and 19,
		// so the current typed in textBox1 keeps the same meaning. The returned text is not used
		// here.
		calculateOutputCurrent(textBox1.Text);
		// 12306 and 12307 select bytes 18 and 19.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12306, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12307, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Fills every control from the local bank copies with handlers muted. The finally block
	/// re-enables the handlers even if a read throws. Bank 3 is shown only when it has at least 80
	/// bytes, and bank 4 only when it has at least 40.
	/// </summary>
	public void updateMivanorModeDataASCC()
	{
		stopHandleEvents = true;
		try
		{
			// With fewer than 80 bytes, the settings fields keep whatever they showed before,
			// while bank 4 is still checked separately.
			if (actDevice.Banks[3].Memory.Count >= 80)
			{
				// Only bit 0 of byte 5 is tested. Bit 0 set shows PWM, and anything else shows
				// analog.
				agCCAnalogMode.Checked = (actDevice.Banks[3].Memory[5] & 1) == 0;
				agCCPWMMode.Checked = (actDevice.Banks[3].Memory[5] & 1) != 0;
				// Bytes 25 and 8 are shown unscaled with no decimals, matching how their text
				// handlers store them.
				double num = actDevice.Banks[3].Memory[25];
				agCCLoadVf.Text = num.ToString("F0");
				// Each protection box is derived from its byte, so a stored 0 shows that
				// protection as off.
				agCCLoadChng.Checked = actDevice.Banks[3].Memory[25] != 0;
				// Bytes 26 and 31 are shown raw; their handlers keep only the low byte of what is
				// typed.
				textBox3.Text = actDevice.Banks[3].Memory[26].ToString();
				textBox4.Text = actDevice.Banks[3].Memory[31].ToString();
				// Bytes 38 and 39 form a little-endian word.
				textBox5.Text = ((actDevice.Banks[3].Memory[39] << 8) + actDevice.Banks[3].Memory[38]).ToString();
				// The PFC table runs from byte 51 to 62 and the efficiency table from 40 to 50, in
				// the same order as the Tag offsets their handlers use.
				pfcp1.Text = actDevice.Banks[3].Memory[51].ToString();
				pfcp2.Text = actDevice.Banks[3].Memory[52].ToString();
				pfcp3.Text = actDevice.Banks[3].Memory[53].ToString();
				pfcp4.Text = actDevice.Banks[3].Memory[54].ToString();
				pfcp5.Text = actDevice.Banks[3].Memory[55].ToString();
				pfcp6.Text = actDevice.Banks[3].Memory[56].ToString();
				pfcv1.Text = actDevice.Banks[3].Memory[57].ToString();
				pfcv2.Text = actDevice.Banks[3].Memory[58].ToString();
				pfcv3.Text = actDevice.Banks[3].Memory[59].ToString();
				pfcv4.Text = actDevice.Banks[3].Memory[60].ToString();
				pfcv5.Text = actDevice.Banks[3].Memory[61].ToString();
				pfcv6.Text = actDevice.Banks[3].Memory[62].ToString();
				effv0.Text = actDevice.Banks[3].Memory[40].ToString();
				effp1.Text = actDevice.Banks[3].Memory[41].ToString();
				effp2.Text = actDevice.Banks[3].Memory[42].ToString();
				effp3.Text = actDevice.Banks[3].Memory[43].ToString();
				effp4.Text = actDevice.Banks[3].Memory[44].ToString();
				effp5.Text = actDevice.Banks[3].Memory[45].ToString();
				effv1.Text = actDevice.Banks[3].Memory[46].ToString();
				effv2.Text = actDevice.Banks[3].Memory[47].ToString();
				effv3.Text = actDevice.Banks[3].Memory[48].ToString();
				effv4.Text = actDevice.Banks[3].Memory[49].ToString();
				effv5.Text = actDevice.Banks[3].Memory[50].ToString();
				num = actDevice.Banks[3].Memory[8];
				agCCOpenVf.Text = num.ToString("F0");
				agCCOpenPro.Checked = actDevice.Banks[3].Memory[8] != 0;
				num = actDevice.Banks[3].Memory[9];
				num *= 0.25;
				agCCShortVf.Text = num.ToString("F2");
				// Byte 10, the minimum arc level, is shown raw.
				srtMinLv.Text = actDevice.Banks[3].Memory[10].ToString();
				agCCShortPro.Checked = actDevice.Banks[3].Memory[9] != 0;
				// The thermal bytes hold twice the displayed value, in half steps: 160 shows as
				// 80.0.
				agHOVL.Text = ((double)(int)actDevice.Banks[3].Memory[64] / 2.0).ToString("F1");
				agTOVL.Text = ((double)(int)actDevice.Banks[3].Memory[65] / 2.0).ToString("F1");
				agHShut.Text = ((double)(int)actDevice.Banks[3].Memory[66] / 2.0).ToString("F1");
				agTShut.Text = ((double)(int)actDevice.Banks[3].Memory[67] / 2.0).ToString("F1");
				// The enable box is only a view of the four thermal bytes. It is checked when any
				// of them is nonzero.
				if (actDevice.Banks[3].Memory[64] == 0 && actDevice.Banks[3].Memory[65] == 0 && actDevice.Banks[3].Memory[66] == 0 && actDevice.Banks[3].Memory[67] == 0)
				{
					agCCThmlPro.Checked = false;
				}
				else
				{
					agCCThmlPro.Checked = true;
				}
				num = actDevice.Banks[3].Memory[16];
				// Byte 16 holds the maximum current divided by 10: 70 shows as 700.0.
				num *= 10.0;
				textBox2.Text = num.ToString("F1");
				// Bytes 17 and 15 are shown raw in the combo texts, so values that are not in the
				// lists still appear.
				anaMin.Text = actDevice.Banks[3].Memory[17].ToString();
				phymin.Text = actDevice.Banks[3].Memory[15].ToString();
				int num2 = actDevice.Banks[3].Memory[19];
				num2 = (num2 << 8) + actDevice.Banks[3].Memory[18];
				// A zero period would divide by zero, so the field is blanked instead.
				if (num2 == 0)
				{
					ledAnaMap.Text = "";
				}
				else
				{
					// Inverse of ledAnaMap_SelectedIndexChanged: 8000 shows as 2000.
					ledAnaMap.Text = (16000000 / num2).ToString();
				}
				int currentWord = actDevice.Banks[3].Memory[21];
				currentWord = (currentWord << 8) + actDevice.Banks[3].Memory[20];
				// Displayed output current = max current × word(20,21) / word(18,19). For example,
				// 700 × 4000 / 8000 = 350.00.
				float outputCurrent = (float)num * (float)currentWord;
				// A zero period reaches this float division, which does not throw, so the field
				// then shows an infinity or NaN string.
				outputCurrent /= (float)num2;
				textBox1.Text = outputCurrent.ToString("F2");
				num2 = actDevice.Banks[3].Memory[23];
				num2 = (num2 << 8) + actDevice.Banks[3].Memory[22];
				// A zero PWM word shows 0 rather than dividing.
				if (num2 == 0)
				{
					num2 = 0;
				}
				else
				{
					// Byte 24 is the divisor minus one. With 3 and a stored 33333, this gives
					// 16000000 / 4 / 33333 = 120.
					num2 = 16000000 / (actDevice.Banks[3].Memory[24] + 1) / num2;
				}
				ledPWMMap.Text = num2.ToString();
			}
			// Measurements need five banks and 40 bytes of bank 4. They come from the calculator's
			// parsed values, not from offsets read in this class.
			if (actDevice.Banks.Count >= 5 && actDevice.Banks[4].Memory.Count >= 40)
			{
				AGMonitorDataCalculator_CC2x monitor = new AGMonitorDataCalculator_CC2x();
				monitor.parseBank(actDevice.Banks[4].Memory);
				agout1I.Text = monitor.OutputCurrent.ToString("F3");
				tbTML1.Text = monitor.DeviceThermal1.ToString("F2");
				tbTML2.Text = monitor.DeviceThermal2.ToString("F2");
				tb2NDVTG.Text = monitor.SecondStageVoltage.ToString("F3");
			}
		}
		finally
		{
			stopHandleEvents = false;
		}
	}

	/// <summary>
	/// Download. loadData reads under the wait form, then displayData redraws. Five banks are
	/// required because loadData replaces bank 4 as well.
	/// </summary>
	public void button26_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		DaemonBackAccessManager.startProcessWaitForm(loadData, displayData, actDevice, null, null);
	}

	/// <summary>
	/// Redraws by re-binding the same gateway and gear. This also resets unlocked and re-applies
	/// the section order, so the next queued edit sends the byte-2 write again.
	/// </summary>
	public void displayData()
	{
		changeWorkingObject(gateway, actDevice);
	}

	/// <summary>
	/// Reads banks 3 and 4 in full. A null or empty read leaves that bank's previous copy in place.
	/// Bank 3 stays flagged invalid unless its read succeeds.
	/// </summary>
	public void loadData(ProcessingMessage pm)
	{
		actDevice.Banks[3].DataIsValid = false;
		if (!gateway.isConnected())
		{
			return;
		}
		// Each successful read replaces the whole list, so the length the gear returns decides
		// which of the handlers' later length checks pass.
		byte[] bankData = gateway.Channels[(int)selChannel].CtrlGear.readWholeBank(actDevice.ShortAddress, 3, 255);
		if (bankData != null && bankData.Length != 0)
		{
			actDevice.Banks[3].Memory.Clear();
			actDevice.Banks[3].Memory.AddRange(bankData);
			actDevice.Banks[3].DataIsValid = true;
		}
		// Bank 4 is read even when bank 3 failed. Its valid flag is set on success and is not
		// cleared here.
		bankData = gateway.Channels[(int)selChannel].CtrlGear.readWholeBank(actDevice.ShortAddress, 4, 255);
		if (bankData != null && bankData.Length != 0)
		{
			actDevice.Banks[4].Memory.Clear();
			actDevice.Banks[4].Memory.AddRange(bankData);
			actDevice.Banks[4].DataIsValid = true;
		}
	}

	/// <summary>
	/// Re-reads only bank 4, the measurements; settings in bank 3 are left untouched.
	/// </summary>
	public void loadData2(ProcessingMessage pm)
	{
		// Bank 4's valid flag is left as it was when the read fails or the gateway is offline.
		if (!gateway.isConnected())
		{
			return;
		}
		byte[] bankData = gateway.Channels[(int)selChannel].CtrlGear.readWholeBank(actDevice.ShortAddress, 4, 255);
		if (bankData != null && bankData.Length != 0)
		{
			actDevice.Banks[4].Memory.Clear();
			actDevice.Banks[4].Memory.AddRange(bankData);
			actDevice.Banks[4].DataIsValid = true;
		}
	}

	/// <summary>
	/// Full upload. It asks first, then checks the gear and bank sizes, marks bank 3 valid and runs
	/// saveData in a modal ProcessingMessage.
	/// </summary>
	private void button27_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		// The flag is forced on from the local copy alone, so the upload proceeds even when the
		// last download failed.
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		ProcessingMessage processingMessage = new ProcessingMessage(saveData);
		processingMessage.ShowDialog();
	}

	/// <summary>
	/// Writes 85 to byte 2 first, then only bytes 4–5, 15, 17–24, 8–10, 64–67 and 48–58. Other
	/// edited bytes reach the driver only through the queued single-byte writes. Cancel is checked
	/// between blocks, so a cancelled upload can leave the first blocks written and the rest not.
	/// </summary>
	public void saveData(ProcessingMessage pm)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 48)
		{
			return;
		}
		if (!gateway.isConnected())
		{
			return;
		}
		DALIAddress ADDR = actDevice.ShortAddress;
		// One snapshot of the local copy serves every block; edits made while the upload runs are
		// not included.
		byte[] Data = actDevice.Banks[3].Memory.ToArray();
		// Sent before any cancel check, so even a cancelled upload has written byte 2.
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 2, 85);
		if (pm.Cancel.Value)
		{
			return;
		}
		// Bytes 4 and 5 go as one block; byte 5 holds the dimming method bits.
		byte[] block = new byte[2];
		Array.Copy(Data, 4, block, 0, block.Length);
		if (pm.Cancel.Value)
		{
			return;
		}
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 4, block);
		// Byte 15 is written on its own, with no cancel check between it and the 4–5 block.
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 15, Data[15]);
		// Bytes 17 to 24 cover the hybrid point, the analog period word, the current word, and the
		// PWM word with its divisor byte.
		block = new byte[8];
		Array.Copy(Data, 17, block, 0, block.Length);
		if (pm.Cancel.Value)
		{
			return;
		}
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 17, block);
		// Bytes 8 to 10 hold Open Vf, Short Vf in quarter steps, and the minimum arc level.
		block = new byte[3];
		Array.Copy(Data, 8, block, 0, block.Length);
		if (pm.Cancel.Value)
		{
			return;
		}
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 8, block);
		// The four thermal bytes, stored in half steps.
		block = new byte[4];
		Array.Copy(Data, 64, block, 0, block.Length);
		if (pm.Cancel.Value)
		{
			return;
		}
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 64, block);
		// Bytes 48 to 58 end at pfcv2: the last three efficiency entries and the first eight
		// entries of the PFC table.
		block = new byte[11];
		Array.Copy(Data, 48, block, 0, block.Length);
		if (pm.Cancel.Value)
		{
			return;
		}
		tpChnl.CtrlGear.writeBankMemory(ADDR, 3, 48, block);
	}

	/// <summary>
	/// Section upload: byte 2, then byte 15 and bytes 16 to 21 one at a time.
	/// </summary>
	private void button1_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		// The writes run directly in the click handler, one byte per call, with no wait form. When
		// the gateway is offline, nothing happens and no message appears.
		if (gateway.isConnected())
		{
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 15, actDevice.Banks[3].Memory[15]);
			// Bytes 16 to 21 hold the max current, the hybrid point, the analog period and the
			// current word.
			for (int i = 16; i <= 21; i++)
			{
				gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, i, actDevice.Banks[3].Memory[i]);
			}
		}
	}

	/// <summary>
	/// Cold threshold entry for byte 64.
	/// </summary>
	private void agCCThmReduced_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agHOVL.Text, out var result))
		{
			return;
		}
		// Stored in half steps: 80 becomes 160. The thermal bytes are never queued; they reach the
		// driver only through saveData or button3_Click.
		result *= 2.0;
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[64] = (byte)result;
		// The enable box is recomputed from all four bytes. A change in its state runs
		// agCCThmlPro_CheckedChanged, which rewrites all four thermal fields and bytes.
		if (actDevice.Banks[3].Memory[64] == 0 && actDevice.Banks[3].Memory[65] == 0 && actDevice.Banks[3].Memory[66] == 0 && actDevice.Banks[3].Memory[67] == 0)
		{
			agCCThmlPro.Checked = false;
		}
		else
		{
			agCCThmlPro.Checked = true;
		}
	}

	/// <summary>
	/// Warm shutdown entry for byte 66, stored in half steps like the other thermal bytes: 95
	/// becomes 190.
	/// </summary>
	private void agCCThmOff_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agHShut.Text, out var result))
		{
			return;
		}
		result *= 2.0;
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[66] = (byte)result;
		if (actDevice.Banks[3].Memory[64] == 0 && actDevice.Banks[3].Memory[65] == 0 && actDevice.Banks[3].Memory[66] == 0 && actDevice.Banks[3].Memory[67] == 0)
		{
			agCCThmlPro.Checked = false;
		}
		else
		{
			agCCThmlPro.Checked = true;
		}
	}

	/// <summary>
	/// Minimum arc level entry for byte 10. It is stored only locally and never queued, so it
	/// reaches the driver through saveData or button3_Click.
	/// </summary>
	private void srtMinLv_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !int.TryParse(srtMinLv.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// The cast keeps the low byte: 300 is stored as 44.
		actDevice.Banks[3].Memory[10] = (byte)result;
	}

	/// <summary>
	/// Runs on a list pick; typed frequencies go through ledPWMMap_TextUpdate with the same steps.
	/// </summary>
	private void ledPWMMap_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		// The 120 start value is replaced by TryParse, or the handler ends first.
		int result = 120;
		if (ledPWMMap.SelectedItem != null)
		{
			if (!int.TryParse(ledPWMMap.SelectedItem.ToString(), out result))
			{
				return;
			}
		}
		else if (!int.TryParse(ledPWMMap.Text, out result))
		{
			return;
		}
		if (result == 0)
		{
			return;
		}
		// Below 240 the divisor is 4 (byte 24 = 3); otherwise it is 2 (byte 24 = 1). For example,
		// 120 gives 16000000 / 4 / 120 = 33333, and 1000 gives 16000000 / 2 / 1000 = 8000.
		if (result < 240)
		{
			actDevice.Banks[3].Memory[24] = 3;
		}
		else
		{
			actDevice.Banks[3].Memory[24] = 1;
		}
		// The divisor comes from byte 24 as just written, so the stored word and the divisor byte
		// agree.
		result = 16000000 / (actDevice.Banks[3].Memory[24] + 1) / result;
		// With divisor 4, any entry below 62 exceeds 65535 and is dropped: 4000000 / 61 = 65573.
		if (result > 65535)
		{
			return;
		}
		actDevice.Banks[3].Memory[22] = (byte)result;
		actDevice.Banks[3].Memory[23] = (byte)(result >> 8);
		// 12310 to 12312 select bytes 22, 23 and 24.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12310, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12311, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12312, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Output current entry. It re-reads the max current from textBox2, recomputes bytes 20 and 21
	/// through calculateOutputCurrent, and queues bytes 16, 20 and 21.
	/// </summary>
	private void textBox1_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// The 0.1 start value is replaced by TryParse. On failure, byte 16 keeps its old value.
		double result = 0.1;
		// Picks up the max current from textBox2 first, so the word for bytes 20 and 21 is
		// computed against the current byte 16.
		if (double.TryParse(textBox2.Text, out result))
		{
			result /= 10.0;
			actDevice.Banks[3].Memory[16] = (byte)result;
		}
		// label25 receives the level text. Bytes 20 and 21 are already updated in the local copy
		// when the writes below are queued.
		label25.Text = calculateOutputCurrent(textBox1.Text);
		currentChanged = true;
		// 12304, 12308 and 12309 select bytes 16, 20 and 21.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12304, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12308, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12309, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Side effect: stores word(20,21) = target × word(18,19) / max current. With target 350, word
	/// 8000 and max 700, this is 4000. Returns ": N", where N is the first level whose share of the
	/// target exceeds a threshold, or ":" if none does or the text does not parse.
	/// </summary>
	private string calculateOutputCurrent(string targetI)
	{
		// Reads byte 16 and the word in bytes 18 and 19 from the local copy, so callers must store
		// a new max current or period before calling.
		int maxCurrent = actDevice.Banks[3].Memory[16];
		maxCurrent *= 10;
		int anaPeriod = actDevice.Banks[3].Memory[19];
		anaPeriod = (anaPeriod << 8) + actDevice.Banks[3].Memory[18];
		if (!double.TryParse(targetI, out var target))
		{
			return ":";
		}
		// The cast truncates: target 351 with word 8000 and max 700 gives 4011.43, stored as 4011.
		int currentWord = (int)(target * (double)anaPeriod / (double)maxCurrent);
		// Default threshold when bank 4 is short or the computed divisor is not positive.
		double threshold = 80.0;
		if (actDevice.Banks.Count >= 5 && actDevice.Banks[4].Memory.Count >= 40)
		{
			AGMonitorDataCalculator_CC2x monitor = new AGMonitorDataCalculator_CC2x();
			monitor.parseBank(actDevice.Banks[4].Memory);
			// Threshold = (V2 − Vout) × Vout / (600 × V2 × 200) × 1000000. For example, V2 = 48
			// and Vout = 36 give 432 / 5760000 × 1000000 = 75.
			double dividend = (monitor.SecondStageVoltage - monitor.OutputVoltage) * monitor.OutputVoltage;
			double divisor = 600.0 * monitor.SecondStageVoltage * 200.0;
			if (divisor > 0.0)
			{
				dividend = dividend / divisor * 1000000.0;
				threshold = dividend;
			}
		}
		// Bytes 20 and 21 are written before the level search, so they change even when the loop
		// finds no level.
		actDevice.Banks[3].Memory[21] = (byte)(currentWord >> 8);
		actDevice.Banks[3].Memory[20] = (byte)currentWord;
		// The threshold is capped at the target. If it equals the target, no level in the loop
		// exceeds it, and ":" is returned.
		if (threshold > target)
		{
			threshold = target;
		}
		// Searches levels 0 to 253 in order and stops at the first match. Level 0 gives
		// 10^(−1/84.33 − 1) ≈ 0.097 % of the target.
		for (int i = 0; i < 254; i++)
		{
			// Level i gives 10^((i − 1) / 84.33 − 1) percent of the target. That is 0.1 % at i =
			// 1, and 97.3 % at i = 253, the last level tried. With target 350 and threshold 80,
			// the result is ": 200" (80.1 against 77.9 at 199).
			double exponent = (double)(i - 1) / 84.33333333333333 - 1.0;
			if (Math.Pow(10.0, exponent) * target / 100.0 > threshold)
			{
				return ": " + i;
			}
		}
		return ":";
	}

	/// <summary>
	/// Reduces to max current × entry / 512, because word(18,19) cancels out. For example, max 700
	/// and entry 100 give 136 (136.7 truncated).
	/// </summary>
	private string calculateHybridCurrent(string targetI)
	{
		int maxCurrent = actDevice.Banks[3].Memory[16];
		maxCurrent *= 10;
		int anaPeriod = actDevice.Banks[3].Memory[19];
		anaPeriod = (anaPeriod << 8) + actDevice.Banks[3].Memory[18];
		if (!double.TryParse(targetI, out var result))
		{
			return ":";
		}
		// The period is multiplied in and divided out again; only the truncating int cast at the
		// end changes the value.
		double scaled = result * (double)anaPeriod / 512.0;
		int hybridCurrent = (int)((double)maxCurrent * scaled / (double)anaPeriod);
		return hybridCurrent.ToString();
	}

	/// <summary>
	/// The enable box rewrites all four thermal bytes: unchecking zeroes them, and checking loads
	/// fixed defaults.
	/// </summary>
	private void agCCThmlPro_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// These text assignments re-enter the four thermal TextChanged handlers, which write the
		// same bytes again.
		if (!agCCThmlPro.Checked)
		{
			// The bytes are zeroed before the texts change. Each re-entered handler then already
			// sees all four at zero and leaves the box unchecked instead of turning it back on.
			actDevice.Banks[3].Memory[64] = 0;
			actDevice.Banks[3].Memory[65] = 0;
			actDevice.Banks[3].Memory[66] = 0;
			actDevice.Banks[3].Memory[67] = 0;
			agHOVL.Text = "0";
			agTOVL.Text = "0";
			agHShut.Text = "0";
			agTShut.Text = "0";
		}
		else
		{
			// Each new text re-enters its handler while the box is already checked, so no handler
			// turns it off. The byte writes below then set the same half-step values again.
			agHOVL.Text = "80";
			agTOVL.Text = "90";
			agHShut.Text = "95";
			agTShut.Text = "100";
			// Defaults in half steps: 80, 90, 95 and 100 are stored as 160, 180, 190 and 200.
			actDevice.Banks[3].Memory[64] = 160;
			actDevice.Banks[3].Memory[65] = 180;
			actDevice.Banks[3].Memory[66] = 190;
			actDevice.Banks[3].Memory[67] = 200;
		}
	}

	/// <summary>
	/// Hot threshold entry for byte 65, in half steps: 90 becomes 180. Like the other thermal
	/// bytes, it is not queued.
	/// </summary>
	private void agTOVL_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agTOVL.Text, out var result))
		{
			return;
		}
		result *= 2.0;
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[65] = (byte)result;
		if (actDevice.Banks[3].Memory[64] == 0 && actDevice.Banks[3].Memory[65] == 0 && actDevice.Banks[3].Memory[66] == 0 && actDevice.Banks[3].Memory[67] == 0)
		{
			agCCThmlPro.Checked = false;
		}
		else
		{
			agCCThmlPro.Checked = true;
		}
	}

	/// <summary>
	/// Off threshold entry for byte 67, in half steps: 100 becomes 200.
	/// </summary>
	private void agTShut_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !double.TryParse(agTShut.Text, out var result))
		{
			return;
		}
		result *= 2.0;
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[67] = (byte)result;
		if (actDevice.Banks[3].Memory[64] == 0 && actDevice.Banks[3].Memory[65] == 0 && actDevice.Banks[3].Memory[66] == 0 && actDevice.Banks[3].Memory[67] == 0)
		{
			agCCThmlPro.Checked = false;
		}
		else
		{
			agCCThmlPro.Checked = true;
		}
	}

	/// <summary>
	/// Tag is the offset from byte 51. pfcp1 to pfcp6 use tags 0 to 5 (bytes 51–56), and pfcv1 to
	/// pfcv6 use tags 6 to 11 (bytes 57–62). A missing or non-numeric Tag means nothing is written.
	/// </summary>
	private void agRef1_TextChanged(object sender, EventArgs e)
	{
		// A sender that is not a TextBox, a missing Tag, or any unparsable text ends the handler
		// before the bank checks.
		if (stopHandleEvents || !(sender is TextBox textBox) || textBox.Tag == null || !int.TryParse(textBox.Tag.ToString(), out var result) || !double.TryParse(textBox.Text, out var result2))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// The byte cast drops the fraction: 12.9 is stored as 12.
		actDevice.Banks[3].Memory[51 + result] = (byte)result2;
		// The queue code is 0x3000 combined with the byte offset: tag 6 gives byte 57 and code
		// 12345.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12288 | (51 + result), unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Section upload: byte 2, then byte 5 and bytes 17 to 24, the mode and frequency settings.
	/// </summary>
	private void button2_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		if (gateway.isConnected())
		{
			// Byte 16 is left out of this section; only the method byte and bytes 17 to 24 follow
			// byte 2.
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 5, actDevice.Banks[3].Memory[5]);
			for (int i = 17; i <= 24; i++)
			{
				gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, i, actDevice.Banks[3].Memory[i]);
			}
		}
	}

	/// <summary>
	/// Section upload: byte 2, then bytes 48, 8–10 and 64–67.
	/// </summary>
	private void button3_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		if (gateway.isConnected())
		{
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 48, actDevice.Banks[3].Memory[48]);
			for (int i = 8; i <= 10; i++)
			{
				gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, i, actDevice.Banks[3].Memory[i]);
			}
			for (int i = 64; i <= 67; i++)
			{
				gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, i, actDevice.Banks[3].Memory[i]);
			}
		}
	}

	/// <summary>
	/// Section upload: byte 2, then bytes 26, 31 and 38 to 62, which are the reference values and
	/// both corrector tables.
	/// </summary>
	private void button4_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		if (gateway.isConnected())
		{
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 26, actDevice.Banks[3].Memory[26]);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 31, actDevice.Banks[3].Memory[31]);
			// One write per byte, from 38, the low byte of the output reference, through 62, the
			// last PFC entry: 25 writes in all.
			for (int i = 38; i <= 62; i++)
			{
				gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, i, actDevice.Banks[3].Memory[i]);
			}
		}
	}

	/// <summary>
	/// Wired to TextUpdate, so it runs as the user types. List picks go through
	/// anaMin_SelectedIndexChanged instead.
	/// </summary>
	private void AnaMin_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !int.TryParse(anaMin.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// The cast keeps only the low byte of values above 255.
		actDevice.Banks[3].Memory[17] = (byte)result;
		// label25 is shared with the output-current handlers, so whichever ran last decides what
		// it shows.
		label25.Text = calculateHybridCurrent(anaMin.Text) + " mA";
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12305, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Refreshes only bank 4 bytes 34 and 35, then redraws the whole panel. Redrawing goes through
	/// changeWorkingObject, so unlocked is reset.
	/// </summary>
	private void Button6_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[4] == null || actDevice.Banks[4].Memory == null)
		{
			return;
		}
		// Bank 4 needs more than 37 bytes so that bytes 34 and 35 exist.
		if (actDevice.Banks[4].Memory.Count <= 37)
		{
			return;
		}
		if (gateway.isConnected())
		{
			actDevice.Banks[4].Memory[34] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 34);
			actDevice.Banks[4].Memory[35] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 35);
			// The redraw goes through changeWorkingObject, so it also redraws bank 3 from the
			// local copy.
			Invoke(new SimpleHandler(displayData));
		}
	}

	/// <summary>
	/// Measure button. It checks both banks, forces bank 3 valid, asks for confirmation about the
	/// LED module, then runs adjustMaxCurrent in a modal ProcessingMessage.
	/// </summary>
	private void Button7_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3] == null || actDevice.Banks[3].Memory == null)
		{
			return;
		}
		if (actDevice.Banks[4] == null || actDevice.Banks[4].Memory == null)
		{
			return;
		}
		// More than 37 bytes are needed because the calibration tunes bank 3 byte 37.
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		// At least 37 bytes are required for bank 4, because the loop reads bytes 34 and 35.
		if (actDevice.Banks[4].Memory.Count < 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK04"], MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		ProcessingMessage processingMessage = new ProcessingMessage(adjustMaxCurrent);
		processingMessage.ShowDialog();
	}

	/// <summary>
	/// Drives the output at the maximum current with bytes 20 and 21 zeroed. It then tunes byte 37
	/// until the measured current lies within ±0.5 % of the value in textBox2. It stops after 10
	/// rounds, when the new byte equals the old one, or on cancel.
	/// </summary>
	public void adjustMaxCurrent(ProcessingMessage pm)
	{
		if (!gateway.isConnected())
		{
			return;
		}
		// Turned off first, so the new byte 16 takes effect before the driver is lit at level 254.
		gateway.Channels[(int)selChannel].CtrlGear.turnOff(actDevice.ShortAddress);
		if (pm.Cancel.Value)
		{
			return;
		}
		double wantedCurrent = 0.0;
		// An unparsable max current ends the run after the driver has already been turned off.
		if (!double.TryParse(textBox2.Text, out wantedCurrent))
		{
			return;
		}
		// Same scaling as textBox2_TextChanged: 1000 becomes byte 100.
		actDevice.Banks[3].Memory[16] = (byte)(wantedCurrent / 10.0);
		gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
		gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 16, actDevice.Banks[3].Memory[16]);
		for (int i = 0; i < 10; i++)
		{
			if (pm.Cancel.Value)
			{
				return;
			}
			// Only the driver receives these zeros; the local bytes 20 and 21 keep their values.
			// With the word at 0, the expected-current formula in adjustCurrent gives the full max
			// current.
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 20, 0);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 21, 0);
			gateway.Channels[(int)selChannel].CtrlGear.dimDirectly(actDevice.ShortAddress, 254);
			// Allows 50 × 100 ms = 5 s for the output to settle, while still honouring cancel
			// every 100 ms.
			for (int j = 0; j < 50; j++)
			{
				if (pm.Cancel.Value)
				{
					return;
				}
				Thread.Sleep(100);
			}
			actDevice.Banks[4].Memory[34] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 34);
			actDevice.Banks[4].Memory[35] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 35);
			// Invoke runs the redraw on the control's thread. Bank 4 bytes 34 and 35 were just
			// refreshed, and the parse below uses them.
			Invoke(new SimpleHandler(displayData));
			AGMonitorDataCalculator_CC2x monitor = new AGMonitorDataCalculator_CC2x();
			monitor.parseBank(actDevice.Banks[4].Memory);
			double outputCurrent = monitor.OutputCurrent;
			// Tolerance band of ±0.5 %: with 1000 wanted, readings from 995 to 1005 end the loop.
			if (outputCurrent > wantedCurrent * 1.005)
			{
				// Scales byte 37 by the ratio of wanted to measured current. For example, with
				// 200, measured 1050 and wanted 1000, the new byte is 190.
				byte corrected = (byte)((double)(int)actDevice.Banks[3].Memory[37] * wantedCurrent / outputCurrent);
				// No change is possible at byte resolution, so the loop ends rather than repeating
				// the same write.
				if (actDevice.Banks[3].Memory[37] == corrected)
				{
					break;
				}
				actDevice.Banks[3].Memory[37] = corrected;
			}
			else if (outputCurrent < wantedCurrent * 0.995)
			{
				// With 200, wanted 1000 and measured 980, the new byte is 204.08, truncated to
				// 204.
				byte corrected = (byte)((double)(int)actDevice.Banks[3].Memory[37] * wantedCurrent / outputCurrent);
				if (actDevice.Banks[3].Memory[37] == corrected)
				{
					break;
				}
				actDevice.Banks[3].Memory[37] = corrected;
			}
			else
			{
				break;
			}
			// Reached only when byte 37 changed. The next round measures the new byte, except
			// after the tenth round, which writes without measuring again.
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 37, actDevice.Banks[3].Memory[37]);
		}
	}

	/// <summary>
	/// Auto Adjust. It runs the same checks as Measure, but with no confirmation, then runs
	/// adjustCurrent in a modal ProcessingMessage.
	/// </summary>
	private void Button5_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		if (actDevice.Banks[3] == null || actDevice.Banks[3].Memory == null)
		{
			return;
		}
		if (actDevice.Banks[4] == null || actDevice.Banks[4].Memory == null)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count <= 37)
		{
			return;
		}
		if (actDevice.Banks[4].Memory.Count < 37)
		{
			return;
		}
		if (!actDevice.Banks[3].DataIsValid)
		{
			actDevice.Banks[3].DataIsValid = true;
		}
		ProcessingMessage processingMessage = new ProcessingMessage(adjustCurrent);
		processingMessage.ShowDialog();
	}

	/// <summary>
	/// Two rounds: write bytes 20 and 21, light at level 254, wait 5 s, then measure. Only the
	/// correction from the first round reaches the driver; the second round measures it.
	/// </summary>
	public void adjustCurrent(ProcessingMessage pm)
	{
		if (actDevice == null)
		{
			return;
		}
		if (!gateway.isConnected())
		{
			return;
		}
		gateway.Channels[(int)selChannel].CtrlGear.turnOff(actDevice.ShortAddress);
		if (pm.Cancel.Value)
		{
			return;
		}
		// The byte-2 write comes first, as in every write sequence in this panel.
		gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 2, 85);
		// Byte 17 is sent before the rounds. The expected current below uses the local bytes 16,
		// 18 and 19 without writing them.
		gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 17, actDevice.Banks[3].Memory[17]);
		// Working copies of the current word. Corrections change only these, never the local bytes
		// 20 and 21.
		byte currentLow = actDevice.Banks[3].Memory[20];
		byte currentHigh = actDevice.Banks[3].Memory[21];
		for (int i = 0; i < 2; i++)
		{
			if (pm.Cancel.Value)
			{
				return;
			}
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 20, currentLow);
			gateway.Channels[(int)selChannel].CtrlGear.writeBankMemory(actDevice.ShortAddress, 3, 21, currentHigh);
			gateway.Channels[(int)selChannel].CtrlGear.dimDirectly(actDevice.ShortAddress, 254);
			for (int j = 0; j < 50; j++)
			{
				if (pm.Cancel.Value)
				{
					return;
				}
				Thread.Sleep(100);
			}
			actDevice.Banks[4].Memory[34] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 34);
			actDevice.Banks[4].Memory[35] = (byte)gateway.Channels[(int)selChannel].CtrlGear.readBankMemoryByte(actDevice.ShortAddress, 4, 35);
			Invoke(new SimpleHandler(displayData));
			AGMonitorDataCalculator_CC2x monitor = new AGMonitorDataCalculator_CC2x();
			monitor.parseBank(actDevice.Banks[4].Memory);
			double outputCurrent = monitor.OutputCurrent;
			double maxCurrent = actDevice.Banks[3].Memory[16];
			maxCurrent *= 10.0;
			int anaPeriod = actDevice.Banks[3].Memory[19];
			anaPeriod = (anaPeriod << 8) + actDevice.Banks[3].Memory[18];
			int currentWord = currentHigh;
			currentWord = (currentWord << 8) + currentLow;
			// Expected current = max × (word18 − word20) / word18. For example, 700 × (8000 −
			// 4000) / 8000 = 350.
			float expected = (float)maxCurrent * (float)(anaPeriod - currentWord);
			expected /= (float)anaPeriod;
			// The band is ±1 %, wider than the ±0.5 % of adjustMaxCurrent: 346.5 to 353.5 for an
			// expected 350.
			double upperLimit = (double)expected * 1.01;
			double lowerLimit = (double)expected * 0.99;
			double aim = 0.0;
			// Below 10, the measurement is treated as no output, and no correction is made.
			if (outputCurrent < 10.0)
			{
				break;
			}
			if (outputCurrent > upperLimit)
			{
				// Mirrors the error around the expected value. For example, expected 350 and
				// measured 360 give a new aim of 340.
				aim = (double)expected - (outputCurrent - (double)expected);
			}
			else
			{
				if (!(outputCurrent < lowerLimit))
				{
					break;
				}
				// Below the band, the error is mirrored upward: expected 350 and measured 340 give
				// an aim of 360.
				aim = (double)expected + ((double)expected - outputCurrent);
			}
			// Converts the aim back to the stored form: 340 × 8000 / 700 = 3885, and 8000 − 3885 =
			// 4115.
			int aimWord = (int)(aim * (double)anaPeriod / maxCurrent);
			aimWord = anaPeriod - aimWord;
			currentLow = (byte)aimWord;
			currentHigh = (byte)(aimWord >> 8);
		}
	}

	/// <summary>
	/// Wired to phymin's TextUpdate. It stores the typed physical minimum raw in byte 15 and queues
	/// 0x300F.
	/// </summary>
	private void phymin_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !int.TryParse(phymin.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[15] = (byte)result;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12303, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Typed counterpart of ledAnaMap_SelectedIndexChanged: same conversion, range test and queue
	/// codes, using only the combo's text.
	/// </summary>
	private void ledAnaMap_TextUpdate(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		int result = 128;
		if (!int.TryParse(ledAnaMap.Text, out result))
		{
			return;
		}
		if (result == 0)
		{
			return;
		}
		// Typing 5000 stores 3200, which is 0x0C80: 128 in byte 18 and 12 in byte 19.
		result = 16000000 / result;
		if (result > 65535)
		{
			return;
		}
		actDevice.Banks[3].Memory[18] = (byte)result;
		actDevice.Banks[3].Memory[19] = (byte)(result >> 8);
		calculateOutputCurrent(textBox1.Text);
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12306, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12307, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Typed counterpart of ledPWMMap_SelectedIndexChanged, with the same divisor choice, range
	/// test and queue codes.
	/// </summary>
	private void ledPWMMap_TextUpdate(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		int result = 120;
		if (!int.TryParse(ledPWMMap.Text, out result))
		{
			return;
		}
		if (result == 0)
		{
			return;
		}
		if (result < 240)
		{
			actDevice.Banks[3].Memory[24] = 3;
		}
		else
		{
			actDevice.Banks[3].Memory[24] = 1;
		}
		// Typing 360 picks divisor 2 and stores 16000000 / 2 / 360 = 22222.
		result = 16000000 / (actDevice.Banks[3].Memory[24] + 1) / result;
		if (result > 65535)
		{
			return;
		}
		actDevice.Banks[3].Memory[22] = (byte)result;
		actDevice.Banks[3].Memory[23] = (byte)(result >> 8);
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12310, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12311, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12312, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Tag is the offset from byte 40. effv0 uses tag 0, effp1 to effp5 use tags 1 to 5, and effv1
	/// to effv5 use tags 6 to 10, covering bytes 40 to 50.
	/// </summary>
	private void effv0_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !(sender is TextBox textBox) || textBox.Tag == null || !int.TryParse(textBox.Tag.ToString(), out var result) || !double.TryParse(textBox.Text, out var result2))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[40 + result] = (byte)result2;
		// Tag 10 gives byte 50 and code 12338; tag 0 gives byte 40 and code 12328.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12288 | (40 + result), unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	private void textBox3_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !(sender is TextBox textBox) || !uint.TryParse(textBox.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// Only the low byte is kept: 300 is stored as 44.
		actDevice.Banks[3].Memory[26] = (byte)result;
		// 12314 is 0x301A, selecting byte 26.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12314, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Byte 31 entry; only the low byte of the number is kept, as for textBox3.
	/// </summary>
	private void textBox4_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !(sender is TextBox textBox) || !uint.TryParse(textBox.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		actDevice.Banks[3].Memory[31] = (byte)result;
		// 12319 is 0x301F, selecting byte 31.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12319, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	private void textBox5_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !(sender is TextBox textBox) || !uint.TryParse(textBox.Text, out var result))
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// Little-endian word. For example, 1000 is stored as 232 in byte 38 and 3 in byte 39; bits
		// above 16 are lost.
		actDevice.Banks[3].Memory[38] = (byte)result;
		actDevice.Banks[3].Memory[39] = (byte)(result >> 8);
		// 12326 and 12327 select bytes 38 and 39.
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12326, unlocked ? 1 : 0, 0);
		unlocked = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12327, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	/// <summary>
	/// Runs from the queue. It writes one bank-3 byte through the gear's own channel, reading the
	/// value at run time, so the byte sent is the one current when the queue runs. p2 carries 0x30
	/// in the high byte and the offset in the low byte. p3 &gt; 0 skips the byte-2 write.
	/// </summary>
	public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
	{
		// Static, so it works from the queued gear alone and reads none of this panel's fields.
		if (p1 == null || !(p1 is DALI102Gear gear))
		{
			return;
		}
		// Writes through the gear's owner channel, not through the panel's tpChnl.
		DALIChannelControl ownerChannel = gear.OwnerChannel;
		if (ownerChannel == null)
		{
			return;
		}
		DALIAddress shortAddress = gear.ShortAddress;
		bool alreadyUnlocked = p3 > 0;
		// Any other high byte is ignored, so a stray code writes nothing.
		if ((p2 & 0xFF00) != 12288)
		{
			return;
		}
		// The low byte picks the offset: 12313 & 0xFF is 25.
		int offset = p2 & 0xFF;
		if (!alreadyUnlocked)
		{
			// With p3 at 0, this byte-2 write goes out before the data byte. Every caller in this
			// class passes 0 only for the first write after a device change.
			ownerChannel.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
		}
		ownerChannel.CtrlGear.writeBankMemory(shortAddress, 3, offset, gear.Banks[3].Memory[offset]);
	}

	private void textBox1_KeyDown(object sender, KeyEventArgs e)
	{
		// Enter queues bytes 16, 20 and 21 whether or not the text changed, and leaves
		// currentChanged as it is.
		if (e.KeyCode == Keys.Return)
		{
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12304, unlocked ? 1 : 0, 0);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12308, unlocked ? 1 : 0, 0);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12309, unlocked ? 1 : 0, 0);
			unlocked = true;
		}
	}

	/// <summary>
	/// currentChanged is set by edits to textBox1 or textBox2. Leaving textBox1 then queues bytes
	/// 16, 20 and 21 once more and clears the flag.
	/// </summary>
	private void textBox1_Leave(object sender, EventArgs e)
	{
		if (currentChanged)
		{
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12304, unlocked ? 1 : 0, 0);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12308, unlocked ? 1 : 0, 0);
			unlocked = true;
			DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12309, unlocked ? 1 : 0, 0);
			unlocked = true;
		}
		currentChanged = false;
	}

	/// <summary>
	/// Returns false when the upload was cancelled, even if some blocks were already written.
	/// </summary>
	public bool uploadUnitData(ProcessingMessage pm)
	{
		// Runs saveData on the caller's ProcessingMessage instead of opening one, so no
		// confirmation is asked here.
		saveData(pm);
		return !pm.Cancel.Value;
	}

	/// <summary>
	/// Queues only byte 16. The recomputed bytes 20 and 21 go out when textBox1 is left, or with an
	/// upload.
	/// </summary>
	private void textBox2_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		double result = 0.1;
		if (double.TryParse(textBox2.Text, out result))
		{
			result /= 10.0;
			actDevice.Banks[3].Memory[16] = (byte)result;
		}
		// The word is recomputed against the new max: with target 350 and word 8000, changing the
		// max from 700 to 1000 moves bytes 20 and 21 from 4000 to 2800.
		label25.Text = calculateOutputCurrent(textBox1.Text);
		currentChanged = true;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12304, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	private void phymin_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		// The 128 start value is replaced by TryParse, or the handler ends first; a picked item
		// wins over the text.
		int result = 128;
		if (phymin.SelectedItem != null)
		{
			if (!int.TryParse(phymin.SelectedItem.ToString(), out result))
			{
				return;
			}
		}
		else if (!int.TryParse(phymin.Text, out result))
		{
			return;
		}
		// Stored raw and queued as 0x300F, the same as the typed path.
		actDevice.Banks[3].Memory[15] = (byte)result;
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12303, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	private void anaMin_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 64)
		{
			return;
		}
		int result = 128;
		if (anaMin.SelectedItem != null)
		{
			if (!int.TryParse(anaMin.SelectedItem.ToString(), out result))
			{
				return;
			}
		}
		else if (!int.TryParse(anaMin.Text, out result))
		{
			return;
		}
		// Stored raw as byte 17 and queued as 0x3011, matching the typed path in
		// AnaMin_TextChanged.
		actDevice.Banks[3].Memory[17] = (byte)result;
		label25.Text = calculateHybridCurrent(anaMin.Text) + " mA";
		DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 12305, unlocked ? 1 : 0, 0);
		unlocked = true;
	}

	private void btnDWN2_Click(object sender, EventArgs e)
	{
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 5)
		{
			return;
		}
		// Reads only bank 4, but displayData still redraws every field from the local copies and
		// resets unlocked.
		DaemonBackAccessManager.startProcessWaitForm(loadData2, displayData, actDevice, null, null);
	}

	/// <summary>
	/// Redraws only the field that lost focus, from the stored bytes. This shows what the byte
	/// actually holds after scaling and truncation; for example, Short Vf 6.1 comes back as 6.00.
	/// </summary>
	private void txtBox_Leave(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		if (actDevice == null)
		{
			return;
		}
		if (actDevice.Banks.Count < 4)
		{
			return;
		}
		if (actDevice.Banks[3].Memory.Count < 80)
		{
			return;
		}
		// Muted while redrawing, so the new text does not write the byte again.
		stopHandleEvents = true;
		if (actDevice.Banks[3].Memory.Count >= 80)
		{
			if (sender == agCCLoadVf)
			{
				double loadVf = actDevice.Banks[3].Memory[25];
				agCCLoadVf.Text = loadVf.ToString("F0");
			}
			if (sender == textBox3)
			{
				textBox3.Text = actDevice.Banks[3].Memory[26].ToString();
			}
			if (sender == textBox4)
			{
				textBox4.Text = actDevice.Banks[3].Memory[31].ToString();
			}
			if (sender == textBox5)
			{
				textBox5.Text = ((actDevice.Banks[3].Memory[39] << 8) + actDevice.Banks[3].Memory[38]).ToString();
			}
			if (sender == pfcp1)
			{
				pfcp1.Text = actDevice.Banks[3].Memory[51].ToString();
			}
			if (sender == pfcp2)
			{
				pfcp2.Text = actDevice.Banks[3].Memory[52].ToString();
			}
			if (sender == pfcp3)
			{
				pfcp3.Text = actDevice.Banks[3].Memory[53].ToString();
			}
			if (sender == pfcp4)
			{
				pfcp4.Text = actDevice.Banks[3].Memory[54].ToString();
			}
			if (sender == pfcp5)
			{
				pfcp5.Text = actDevice.Banks[3].Memory[55].ToString();
			}
			if (sender == pfcp6)
			{
				pfcp6.Text = actDevice.Banks[3].Memory[56].ToString();
			}
			if (sender == pfcv1)
			{
				pfcv1.Text = actDevice.Banks[3].Memory[57].ToString();
			}
			if (sender == pfcv2)
			{
				pfcv2.Text = actDevice.Banks[3].Memory[58].ToString();
			}
			if (sender == pfcv3)
			{
				pfcv3.Text = actDevice.Banks[3].Memory[59].ToString();
			}
			if (sender == pfcv4)
			{
				pfcv4.Text = actDevice.Banks[3].Memory[60].ToString();
			}
			if (sender == pfcv5)
			{
				pfcv5.Text = actDevice.Banks[3].Memory[61].ToString();
			}
			if (sender == pfcv6)
			{
				pfcv6.Text = actDevice.Banks[3].Memory[62].ToString();
			}
			if (sender == effv0)
			{
				effv0.Text = actDevice.Banks[3].Memory[40].ToString();
			}
			if (sender == effp1)
			{
				effp1.Text = actDevice.Banks[3].Memory[41].ToString();
			}
			if (sender == effp2)
			{
				effp2.Text = actDevice.Banks[3].Memory[42].ToString();
			}
			if (sender == effp3)
			{
				effp3.Text = actDevice.Banks[3].Memory[43].ToString();
			}
			if (sender == effp4)
			{
				effp4.Text = actDevice.Banks[3].Memory[44].ToString();
			}
			if (sender == effp5)
			{
				effp5.Text = actDevice.Banks[3].Memory[45].ToString();
			}
			if (sender == effv1)
			{
				effv1.Text = actDevice.Banks[3].Memory[46].ToString();
			}
			if (sender == effv2)
			{
				effv2.Text = actDevice.Banks[3].Memory[47].ToString();
			}
			if (sender == effv3)
			{
				effv3.Text = actDevice.Banks[3].Memory[48].ToString();
			}
			if (sender == effv4)
			{
				effv4.Text = actDevice.Banks[3].Memory[49].ToString();
			}
			if (sender == effv5)
			{
				effv5.Text = actDevice.Banks[3].Memory[50].ToString();
			}
			if (sender == agCCOpenVf)
			{
				double openVf = actDevice.Banks[3].Memory[8];
				agCCOpenVf.Text = openVf.ToString("F0");
			}
			if (sender == agCCShortVf)
			{
				double shortVf = actDevice.Banks[3].Memory[9];
				shortVf *= 0.25;
				agCCShortVf.Text = shortVf.ToString("F2");
			}
			if (sender == srtMinLv)
			{
				srtMinLv.Text = actDevice.Banks[3].Memory[10].ToString();
			}
			if (sender == agHOVL)
			{
				agHOVL.Text = ((double)(int)actDevice.Banks[3].Memory[64] / 2.0).ToString("F1");
			}
			if (sender == agTOVL)
			{
				agTOVL.Text = ((double)(int)actDevice.Banks[3].Memory[65] / 2.0).ToString("F1");
			}
			if (sender == agHShut)
			{
				agHShut.Text = ((double)(int)actDevice.Banks[3].Memory[66] / 2.0).ToString("F1");
			}
			if (sender == agTShut)
			{
				agTShut.Text = ((double)(int)actDevice.Banks[3].Memory[67] / 2.0).ToString("F1");
			}
			if (sender == textBox2)
			{
				// Shows byte 16 in steps of 10: typing 1005 stores 100, which is redrawn as
				// 1000.0.
				double maxCurrent = actDevice.Banks[3].Memory[16];
				maxCurrent *= 10.0;
				textBox2.Text = maxCurrent.ToString("F1");
			}
			if (sender == anaMin)
			{
				anaMin.Text = actDevice.Banks[3].Memory[17].ToString();
			}
			if (sender == phymin)
			{
				phymin.Text = actDevice.Banks[3].Memory[15].ToString();
			}
			if (sender == ledAnaMap)
			{
				// The redraw shows the rounding: 7000 is stored as 2285, and 16000000 / 2285
				// redraws as 7002.
				int anaPeriod = actDevice.Banks[3].Memory[19];
				anaPeriod = (anaPeriod << 8) + actDevice.Banks[3].Memory[18];
				if (anaPeriod == 0)
				{
					ledAnaMap.Text = "";
				}
				else
				{
					ledAnaMap.Text = (16000000 / anaPeriod).ToString();
				}
			}
			if (sender == textBox1)
			{
				double maxCurrent = actDevice.Banks[3].Memory[16];
				maxCurrent *= 10.0;
				int anaPeriod = actDevice.Banks[3].Memory[19];
				anaPeriod = (anaPeriod << 8) + actDevice.Banks[3].Memory[18];
				int currentWord = actDevice.Banks[3].Memory[21];
				currentWord = (currentWord << 8) + actDevice.Banks[3].Memory[20];
				float outputCurrent = (float)maxCurrent * (float)currentWord;
				outputCurrent /= (float)anaPeriod;
				textBox1.Text = outputCurrent.ToString("F2");
			}
			if (sender == ledPWMMap)
			{
				int num2 = actDevice.Banks[3].Memory[23];
				num2 = (num2 << 8) + actDevice.Banks[3].Memory[22];
				if (num2 == 0)
				{
					num2 = 0;
				}
				else
				{
					num2 = 16000000 / (actDevice.Banks[3].Memory[24] + 1) / num2;
				}
				ledPWMMap.Text = num2.ToString();
			}
		}
		// Bank 4 fields are redrawn from the calculator on the same terms as the fill: five banks
		// and 40 bytes.
		if (actDevice.Banks.Count >= 5 && actDevice.Banks[4].Memory.Count >= 40)
		{
			AGMonitorDataCalculator_CC2x monitor = new AGMonitorDataCalculator_CC2x();
			monitor.parseBank(actDevice.Banks[4].Memory);
			if (sender == agout1I)
			{
				agout1I.Text = monitor.OutputCurrent.ToString("F3");
			}
			if (sender == tbTML1)
			{
				tbTML1.Text = monitor.DeviceThermal1.ToString("F2");
			}
			if (sender == tbTML2)
			{
				tbTML2.Text = monitor.DeviceThermal2.ToString("F2");
			}
			if (sender == tb2NDVTG)
			{
				tb2NDVTG.Text = monitor.SecondStageVoltage.ToString("F3");
			}
		}
		stopHandleEvents = false;
	}

	/// <summary>
	/// Shared Enter handler for most text fields.
	/// </summary>
	private void txtBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Enter redraws the field as on leave; Handled stops the key from being processed
			// further.
			e.Handled = true;
			txtBox_Leave(sender, e);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout and wires every handler. Combo boxes get SelectedIndexChanged for picks
	/// and TextUpdate for typing. Most text fields share txtBox_Leave and txtBox_KeyDown, and each
	/// of the two corrector tables shares one TextChanged handler, with the fields told apart by
	/// Tag.
	/// </summary>
	private void InitializeComponent()
	{
		this.label8 = new System.Windows.Forms.Label();
		this.ledPWMMap = new System.Windows.Forms.ComboBox();
		this.label70 = new System.Windows.Forms.Label();
		this.ledAnaMap = new System.Windows.Forms.ComboBox();
		this.btnUPLD = new System.Windows.Forms.Button();
		this.btnDWN = new System.Windows.Forms.Button();
		this.gbp2_1 = new System.Windows.Forms.GroupBox();
		this.btnUPLD1 = new System.Windows.Forms.Button();
		this.lbPHMin = new System.Windows.Forms.Label();
		this.lbANAFeq = new System.Windows.Forms.Label();
		this.lbPWMFeq = new System.Windows.Forms.Label();
		this.lbDMMthd = new System.Windows.Forms.Label();
		this.phymin = new System.Windows.Forms.ComboBox();
		this.agCCPWMMode = new mivanor.jalrevo.configurator.util.AGRadioButton();
		this.label25 = new System.Windows.Forms.Label();
		this.agCCAnalogMode = new mivanor.jalrevo.configurator.util.AGRadioButton();
		this.lbHYPnt = new System.Windows.Forms.Label();
		this.anaMin = new System.Windows.Forms.ComboBox();
		this.gbp2_3 = new System.Windows.Forms.GroupBox();
		this.lbTMPT = new System.Windows.Forms.Label();
		this.lbSHPT = new System.Windows.Forms.Label();
		this.lbOPNPT = new System.Windows.Forms.Label();
		this.lbLDPT = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.btnUPLD3 = new System.Windows.Forms.Button();
		this.agTShut = new System.Windows.Forms.TextBox();
		this.lbOFTSH = new System.Windows.Forms.Label();
		this.agTOVL = new System.Windows.Forms.TextBox();
		this.lbHTVL = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.srtMinLv = new System.Windows.Forms.TextBox();
		this.lbMACLVTT = new System.Windows.Forms.Label();
		this.agHShut = new System.Windows.Forms.TextBox();
		this.lbWMHS = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label86 = new System.Windows.Forms.Label();
		this.label85 = new System.Windows.Forms.Label();
		this.label84 = new System.Windows.Forms.Label();
		this.agCCThmlPro = new mivanor.jalrevo.configurator.util.AGCheckBox();
		this.agHOVL = new System.Windows.Forms.TextBox();
		this.lbCDHV = new System.Windows.Forms.Label();
		this.agCCLoadChng = new mivanor.jalrevo.configurator.util.AGCheckBox();
		this.agCCShortPro = new mivanor.jalrevo.configurator.util.AGCheckBox();
		this.agCCOpenPro = new mivanor.jalrevo.configurator.util.AGCheckBox();
		this.agCCShortVf = new System.Windows.Forms.TextBox();
		this.lbSHVf = new System.Windows.Forms.Label();
		this.agCCOpenVf = new System.Windows.Forms.TextBox();
		this.lbOPVF = new System.Windows.Forms.Label();
		this.agCCLoadVf = new System.Windows.Forms.TextBox();
		this.lbSST = new System.Windows.Forms.Label();
		this.gbp2_2 = new System.Windows.Forms.GroupBox();
		this.btnUPLD2 = new System.Windows.Forms.Button();
		this.lbMRCC = new System.Windows.Forms.Label();
		this.btnRLD = new System.Windows.Forms.Button();
		this.btnAAAdjs = new System.Windows.Forms.Button();
		this.agout1I = new System.Windows.Forms.TextBox();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.lbOUTCC = new System.Windows.Forms.Label();
		this.btnMRS = new System.Windows.Forms.Button();
		this.textBox2 = new System.Windows.Forms.TextBox();
		this.gbp2_4 = new System.Windows.Forms.GroupBox();
		this.btnUPLD4 = new System.Windows.Forms.Button();
		this.lbMXCC = new System.Windows.Forms.Label();
		this.label33 = new System.Windows.Forms.Label();
		this.lbOTRf = new System.Windows.Forms.Label();
		this.textBox5 = new System.Windows.Forms.TextBox();
		this.label31 = new System.Windows.Forms.Label();
		this.label24 = new System.Windows.Forms.Label();
		this.label23 = new System.Windows.Forms.Label();
		this.label22 = new System.Windows.Forms.Label();
		this.label21 = new System.Windows.Forms.Label();
		this.lbSMP = new System.Windows.Forms.Label();
		this.textBox4 = new System.Windows.Forms.TextBox();
		this.lbIPRF = new System.Windows.Forms.Label();
		this.textBox3 = new System.Windows.Forms.TextBox();
		this.lbSTBY = new System.Windows.Forms.Label();
		this.effv5 = new System.Windows.Forms.TextBox();
		this.effv4 = new System.Windows.Forms.TextBox();
		this.effv3 = new System.Windows.Forms.TextBox();
		this.effv1 = new System.Windows.Forms.TextBox();
		this.effp5 = new System.Windows.Forms.TextBox();
		this.effv0 = new System.Windows.Forms.TextBox();
		this.effv2 = new System.Windows.Forms.TextBox();
		this.effp4 = new System.Windows.Forms.TextBox();
		this.effp3 = new System.Windows.Forms.TextBox();
		this.effp2 = new System.Windows.Forms.TextBox();
		this.effp1 = new System.Windows.Forms.TextBox();
		this.label28 = new System.Windows.Forms.Label();
		this.lbOUT3 = new System.Windows.Forms.Label();
		this.lbEECTB = new System.Windows.Forms.Label();
		this.pfcv6 = new System.Windows.Forms.TextBox();
		this.pfcv5 = new System.Windows.Forms.TextBox();
		this.pfcv4 = new System.Windows.Forms.TextBox();
		this.pfcv2 = new System.Windows.Forms.TextBox();
		this.pfcp6 = new System.Windows.Forms.TextBox();
		this.pfcv1 = new System.Windows.Forms.TextBox();
		this.pfcv3 = new System.Windows.Forms.TextBox();
		this.pfcp5 = new System.Windows.Forms.TextBox();
		this.pfcp4 = new System.Windows.Forms.TextBox();
		this.pfcp3 = new System.Windows.Forms.TextBox();
		this.lbPFC = new System.Windows.Forms.Label();
		this.pfcp2 = new System.Windows.Forms.TextBox();
		this.lbOUT2 = new System.Windows.Forms.Label();
		this.pfcp1 = new System.Windows.Forms.TextBox();
		this.lbPFCCTB = new System.Windows.Forms.Label();
		this.lbINPT2 = new System.Windows.Forms.Panel();
		this.gbp2_5 = new System.Windows.Forms.GroupBox();
		this.lbTML2 = new System.Windows.Forms.Label();
		this.btnDWN2 = new System.Windows.Forms.Button();
		this.lb2ndVT = new System.Windows.Forms.Label();
		this.tbTML2 = new System.Windows.Forms.TextBox();
		this.tb2NDVTG = new System.Windows.Forms.TextBox();
		this.tbTML1 = new System.Windows.Forms.TextBox();
		this.lbTML1 = new System.Windows.Forms.Label();
		this.panel2 = new System.Windows.Forms.Panel();
		this.button1 = new System.Windows.Forms.Button();
		this.gbp2_1.SuspendLayout();
		this.gbp2_3.SuspendLayout();
		this.gbp2_2.SuspendLayout();
		this.gbp2_4.SuspendLayout();
		this.lbINPT2.SuspendLayout();
		this.gbp2_5.SuspendLayout();
		this.panel2.SuspendLayout();
		base.SuspendLayout();
		this.label8.Location = new System.Drawing.Point(240, 58);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(50, 16);
		this.label8.TabIndex = 43;
		this.label8.Text = "Hz";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.ledPWMMap.BackColor = System.Drawing.Color.LightCyan;
		this.ledPWMMap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.ledPWMMap.FormattingEnabled = true;
		this.ledPWMMap.Items.AddRange(new object[5] { "120", "360", "1000", "3000", "6000" });
		this.ledPWMMap.Location = new System.Drawing.Point(149, 56);
		this.ledPWMMap.Name = "ledPWMMap";
		this.ledPWMMap.Size = new System.Drawing.Size(88, 24);
		this.ledPWMMap.TabIndex = 103;
		this.ledPWMMap.SelectedIndexChanged += new System.EventHandler(ledPWMMap_SelectedIndexChanged);
		this.ledPWMMap.TextUpdate += new System.EventHandler(ledPWMMap_TextUpdate);
		this.label70.Location = new System.Drawing.Point(240, 88);
		this.label70.Name = "label70";
		this.label70.Size = new System.Drawing.Size(50, 16);
		this.label70.TabIndex = 35;
		this.label70.Text = "Hz";
		this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.ledAnaMap.BackColor = System.Drawing.Color.LightCyan;
		this.ledAnaMap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.ledAnaMap.FormattingEnabled = true;
		this.ledAnaMap.Items.AddRange(new object[5] { "2000", "5000", "10000", "20000", "40000" });
		this.ledAnaMap.Location = new System.Drawing.Point(149, 86);
		this.ledAnaMap.Name = "ledAnaMap";
		this.ledAnaMap.Size = new System.Drawing.Size(88, 24);
		this.ledAnaMap.TabIndex = 104;
		this.ledAnaMap.SelectedIndexChanged += new System.EventHandler(ledAnaMap_SelectedIndexChanged);
		this.ledAnaMap.TextUpdate += new System.EventHandler(ledAnaMap_TextUpdate);
		this.btnUPLD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnUPLD.Location = new System.Drawing.Point(126, 6);
		this.btnUPLD.Name = "btnUPLD";
		this.btnUPLD.Size = new System.Drawing.Size(110, 32);
		this.btnUPLD.TabIndex = 2;
		this.btnUPLD.Text = "Upload";
		this.btnUPLD.UseVisualStyleBackColor = true;
		this.btnUPLD.Click += new System.EventHandler(button27_Click);
		this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnDWN.Location = new System.Drawing.Point(10, 6);
		this.btnDWN.Name = "btnDWN";
		this.btnDWN.Size = new System.Drawing.Size(110, 32);
		this.btnDWN.TabIndex = 1;
		this.btnDWN.Text = "Download";
		this.btnDWN.UseVisualStyleBackColor = true;
		this.btnDWN.Click += new System.EventHandler(button26_Click);
		this.gbp2_1.Controls.Add(this.btnUPLD1);
		this.gbp2_1.Controls.Add(this.lbPHMin);
		this.gbp2_1.Controls.Add(this.lbANAFeq);
		this.gbp2_1.Controls.Add(this.lbPWMFeq);
		this.gbp2_1.Controls.Add(this.lbDMMthd);
		this.gbp2_1.Controls.Add(this.phymin);
		this.gbp2_1.Controls.Add(this.ledPWMMap);
		this.gbp2_1.Controls.Add(this.label8);
		this.gbp2_1.Controls.Add(this.agCCPWMMode);
		this.gbp2_1.Controls.Add(this.label25);
		this.gbp2_1.Controls.Add(this.agCCAnalogMode);
		this.gbp2_1.Controls.Add(this.label70);
		this.gbp2_1.Controls.Add(this.ledAnaMap);
		this.gbp2_1.Controls.Add(this.lbHYPnt);
		this.gbp2_1.Controls.Add(this.anaMin);
		this.gbp2_1.Location = new System.Drawing.Point(8, 10);
		this.gbp2_1.Name = "gbp2_1";
		this.gbp2_1.Size = new System.Drawing.Size(484, 184);
		this.gbp2_1.TabIndex = 100;
		this.gbp2_1.TabStop = false;
		this.gbp2_1.Text = "Dimming Control";
		this.btnUPLD1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnUPLD1.Location = new System.Drawing.Point(379, 142);
		this.btnUPLD1.Name = "btnUPLD1";
		this.btnUPLD1.Size = new System.Drawing.Size(100, 32);
		this.btnUPLD1.TabIndex = 107;
		this.btnUPLD1.Text = "Upload";
		this.btnUPLD1.UseVisualStyleBackColor = true;
		this.btnUPLD1.Click += new System.EventHandler(button1_Click);
		this.lbPHMin.Location = new System.Drawing.Point(6, 118);
		this.lbPHMin.Name = "lbPHMin";
		this.lbPHMin.Size = new System.Drawing.Size(137, 16);
		this.lbPHMin.TabIndex = 67;
		this.lbPHMin.Text = "Physical Min:";
		this.lbPHMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbANAFeq.Location = new System.Drawing.Point(6, 88);
		this.lbANAFeq.Name = "lbANAFeq";
		this.lbANAFeq.Size = new System.Drawing.Size(137, 16);
		this.lbANAFeq.TabIndex = 49;
		this.lbANAFeq.Text = "Analog Frequency:";
		this.lbANAFeq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbPWMFeq.Location = new System.Drawing.Point(6, 58);
		this.lbPWMFeq.Name = "lbPWMFeq";
		this.lbPWMFeq.Size = new System.Drawing.Size(137, 16);
		this.lbPWMFeq.TabIndex = 48;
		this.lbPWMFeq.Text = "PWM Frequency:";
		this.lbPWMFeq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbDMMthd.Location = new System.Drawing.Point(6, 28);
		this.lbDMMthd.Name = "lbDMMthd";
		this.lbDMMthd.Size = new System.Drawing.Size(137, 16);
		this.lbDMMthd.TabIndex = 47;
		this.lbDMMthd.Text = "Dimming Method:";
		this.lbDMMthd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.phymin.BackColor = System.Drawing.Color.LightCyan;
		this.phymin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.phymin.FormattingEnabled = true;
		this.phymin.Items.AddRange(new object[5] { "25", "50", "100", "200", "300" });
		this.phymin.Location = new System.Drawing.Point(149, 116);
		this.phymin.Name = "phymin";
		this.phymin.Size = new System.Drawing.Size(88, 24);
		this.phymin.TabIndex = 105;
		this.phymin.SelectedIndexChanged += new System.EventHandler(phymin_SelectedIndexChanged);
		this.phymin.TextUpdate += new System.EventHandler(phymin_TextChanged);
		this.agCCPWMMode.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCPWMMode.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCPWMMode.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCPWMMode.Location = new System.Drawing.Point(149, 26);
		this.agCCPWMMode.Name = "agCCPWMMode";
		this.agCCPWMMode.ReadOnly = false;
		this.agCCPWMMode.Size = new System.Drawing.Size(150, 20);
		this.agCCPWMMode.TabIndex = 101;
		this.agCCPWMMode.TabStop = true;
		this.agCCPWMMode.Text = "PWM Mode";
		this.agCCPWMMode.UseVisualStyleBackColor = true;
		this.agCCPWMMode.CheckedChanged += new System.EventHandler(agCCPWMMode_CheckedChanged);
		this.label25.Location = new System.Drawing.Point(243, 148);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(50, 16);
		this.label25.TabIndex = 53;
		this.label25.Text = "...mA";
		this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.agCCAnalogMode.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCAnalogMode.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCAnalogMode.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCAnalogMode.Location = new System.Drawing.Point(305, 26);
		this.agCCAnalogMode.Name = "agCCAnalogMode";
		this.agCCAnalogMode.ReadOnly = false;
		this.agCCAnalogMode.Size = new System.Drawing.Size(150, 20);
		this.agCCAnalogMode.TabIndex = 102;
		this.agCCAnalogMode.TabStop = true;
		this.agCCAnalogMode.Text = "Analog Mode";
		this.agCCAnalogMode.UseVisualStyleBackColor = true;
		this.agCCAnalogMode.CheckedChanged += new System.EventHandler(agCCAnalogMode_CheckedChanged);
		this.lbHYPnt.Location = new System.Drawing.Point(6, 149);
		this.lbHYPnt.Name = "lbHYPnt";
		this.lbHYPnt.Size = new System.Drawing.Size(137, 16);
		this.lbHYPnt.TabIndex = 52;
		this.lbHYPnt.Text = "Hybrid Point:";
		this.lbHYPnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.anaMin.BackColor = System.Drawing.Color.LightCyan;
		this.anaMin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.anaMin.FormattingEnabled = true;
		this.anaMin.Items.AddRange(new object[5] { "25", "50", "100", "200", "300" });
		this.anaMin.Location = new System.Drawing.Point(149, 146);
		this.anaMin.Name = "anaMin";
		this.anaMin.Size = new System.Drawing.Size(88, 24);
		this.anaMin.TabIndex = 106;
		this.anaMin.SelectedIndexChanged += new System.EventHandler(anaMin_SelectedIndexChanged);
		this.anaMin.TextUpdate += new System.EventHandler(AnaMin_TextChanged);
		this.gbp2_3.Controls.Add(this.lbTMPT);
		this.gbp2_3.Controls.Add(this.lbSHPT);
		this.gbp2_3.Controls.Add(this.lbOPNPT);
		this.gbp2_3.Controls.Add(this.lbLDPT);
		this.gbp2_3.Controls.Add(this.label3);
		this.gbp2_3.Controls.Add(this.btnUPLD3);
		this.gbp2_3.Controls.Add(this.agTShut);
		this.gbp2_3.Controls.Add(this.lbOFTSH);
		this.gbp2_3.Controls.Add(this.agTOVL);
		this.gbp2_3.Controls.Add(this.lbHTVL);
		this.gbp2_3.Controls.Add(this.label5);
		this.gbp2_3.Controls.Add(this.srtMinLv);
		this.gbp2_3.Controls.Add(this.lbMACLVTT);
		this.gbp2_3.Controls.Add(this.agHShut);
		this.gbp2_3.Controls.Add(this.lbWMHS);
		this.gbp2_3.Controls.Add(this.label2);
		this.gbp2_3.Controls.Add(this.label86);
		this.gbp2_3.Controls.Add(this.label85);
		this.gbp2_3.Controls.Add(this.label84);
		this.gbp2_3.Controls.Add(this.agCCThmlPro);
		this.gbp2_3.Controls.Add(this.agHOVL);
		this.gbp2_3.Controls.Add(this.lbCDHV);
		this.gbp2_3.Controls.Add(this.agCCLoadChng);
		this.gbp2_3.Controls.Add(this.agCCShortPro);
		this.gbp2_3.Controls.Add(this.agCCOpenPro);
		this.gbp2_3.Controls.Add(this.agCCShortVf);
		this.gbp2_3.Controls.Add(this.lbSHVf);
		this.gbp2_3.Controls.Add(this.agCCOpenVf);
		this.gbp2_3.Controls.Add(this.lbOPVF);
		this.gbp2_3.Controls.Add(this.agCCLoadVf);
		this.gbp2_3.Controls.Add(this.lbSST);
		this.gbp2_3.Location = new System.Drawing.Point(8, 308);
		this.gbp2_3.Name = "gbp2_3";
		this.gbp2_3.Size = new System.Drawing.Size(484, 288);
		this.gbp2_3.TabIndex = 300;
		this.gbp2_3.TabStop = false;
		this.gbp2_3.Text = "Protection";
		this.lbTMPT.Enabled = false;
		this.lbTMPT.Location = new System.Drawing.Point(6, 148);
		this.lbTMPT.Name = "lbTMPT";
		this.lbTMPT.Size = new System.Drawing.Size(137, 16);
		this.lbTMPT.TabIndex = 55;
		this.lbTMPT.Text = "Thermal Protection:";
		this.lbTMPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbSHPT.Location = new System.Drawing.Point(6, 28);
		this.lbSHPT.Name = "lbSHPT";
		this.lbSHPT.Size = new System.Drawing.Size(137, 16);
		this.lbSHPT.TabIndex = 53;
		this.lbSHPT.Text = "Short Protection:";
		this.lbSHPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbOPNPT.Location = new System.Drawing.Point(6, 88);
		this.lbOPNPT.Name = "lbOPNPT";
		this.lbOPNPT.Size = new System.Drawing.Size(137, 16);
		this.lbOPNPT.TabIndex = 54;
		this.lbOPNPT.Text = "Open Protection:";
		this.lbOPNPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbLDPT.Enabled = false;
		this.lbLDPT.Location = new System.Drawing.Point(6, 118);
		this.lbLDPT.Name = "lbLDPT";
		this.lbLDPT.Size = new System.Drawing.Size(137, 16);
		this.lbLDPT.TabIndex = 52;
		this.lbLDPT.Text = "Load Protection:";
		this.lbLDPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label3.Location = new System.Drawing.Point(433, 208);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(44, 16);
		this.label3.TabIndex = 51;
		this.label3.Text = "C";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnUPLD3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnUPLD3.Location = new System.Drawing.Point(378, 246);
		this.btnUPLD3.Name = "btnUPLD3";
		this.btnUPLD3.Size = new System.Drawing.Size(100, 32);
		this.btnUPLD3.TabIndex = 313;
		this.btnUPLD3.Text = "Upload";
		this.btnUPLD3.UseVisualStyleBackColor = true;
		this.btnUPLD3.Click += new System.EventHandler(button3_Click);
		this.agTShut.BackColor = System.Drawing.Color.LightCyan;
		this.agTShut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agTShut.Location = new System.Drawing.Point(360, 206);
		this.agTShut.Name = "agTShut";
		this.agTShut.Size = new System.Drawing.Size(67, 23);
		this.agTShut.TabIndex = 312;
		this.agTShut.TextChanged += new System.EventHandler(agTShut_TextChanged);
		this.agTShut.Leave += new System.EventHandler(txtBox_Leave);
		this.agTShut.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbOFTSH.Location = new System.Drawing.Point(239, 208);
		this.lbOFTSH.Name = "lbOFTSH";
		this.lbOFTSH.Size = new System.Drawing.Size(116, 16);
		this.lbOFTSH.TabIndex = 49;
		this.lbOFTSH.Text = "Off(Tshut):";
		this.lbOFTSH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.agTOVL.BackColor = System.Drawing.Color.LightCyan;
		this.agTOVL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agTOVL.Location = new System.Drawing.Point(360, 176);
		this.agTOVL.Name = "agTOVL";
		this.agTOVL.Size = new System.Drawing.Size(67, 23);
		this.agTOVL.TabIndex = 310;
		this.agTOVL.TextChanged += new System.EventHandler(agTOVL_TextChanged);
		this.agTOVL.Leave += new System.EventHandler(txtBox_Leave);
		this.agTOVL.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbHTVL.Location = new System.Drawing.Point(239, 178);
		this.lbHTVL.Name = "lbHTVL";
		this.lbHTVL.Size = new System.Drawing.Size(116, 16);
		this.lbHTVL.TabIndex = 47;
		this.lbHTVL.Text = "Hot(Tovl):";
		this.lbHTVL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label5.Location = new System.Drawing.Point(433, 59);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(44, 16);
		this.label5.TabIndex = 46;
		this.label5.Text = "/ 254";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.srtMinLv.BackColor = System.Drawing.Color.LightCyan;
		this.srtMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.srtMinLv.Location = new System.Drawing.Point(360, 56);
		this.srtMinLv.Name = "srtMinLv";
		this.srtMinLv.Size = new System.Drawing.Size(68, 23);
		this.srtMinLv.TabIndex = 303;
		this.srtMinLv.TextChanged += new System.EventHandler(srtMinLv_TextChanged);
		this.srtMinLv.Leave += new System.EventHandler(txtBox_Leave);
		this.srtMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbMACLVTT.Location = new System.Drawing.Point(128, 58);
		this.lbMACLVTT.Name = "lbMACLVTT";
		this.lbMACLVTT.Size = new System.Drawing.Size(227, 16);
		this.lbMACLVTT.TabIndex = 44;
		this.lbMACLVTT.Text = "Min Arc Lv to trigger:";
		this.lbMACLVTT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.agHShut.BackColor = System.Drawing.Color.LightCyan;
		this.agHShut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agHShut.Location = new System.Drawing.Point(150, 206);
		this.agHShut.Name = "agHShut";
		this.agHShut.Size = new System.Drawing.Size(57, 23);
		this.agHShut.TabIndex = 311;
		this.agHShut.TextChanged += new System.EventHandler(agCCThmOff_TextChanged);
		this.agHShut.Leave += new System.EventHandler(txtBox_Leave);
		this.agHShut.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbWMHS.Location = new System.Drawing.Point(6, 208);
		this.lbWMHS.Name = "lbWMHS";
		this.lbWMHS.Size = new System.Drawing.Size(137, 16);
		this.lbWMHS.TabIndex = 40;
		this.lbWMHS.Text = "Warm(Hshut):";
		this.lbWMHS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label2.Location = new System.Drawing.Point(433, 178);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(44, 16);
		this.label2.TabIndex = 39;
		this.label2.Text = "C";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label86.Enabled = false;
		this.label86.Location = new System.Drawing.Point(433, 118);
		this.label86.Name = "label86";
		this.label86.Size = new System.Drawing.Size(44, 16);
		this.label86.TabIndex = 38;
		this.label86.Text = "%";
		this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label85.Location = new System.Drawing.Point(433, 89);
		this.label85.Name = "label85";
		this.label85.Size = new System.Drawing.Size(44, 16);
		this.label85.TabIndex = 37;
		this.label85.Text = "V";
		this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label84.Location = new System.Drawing.Point(433, 29);
		this.label84.Name = "label84";
		this.label84.Size = new System.Drawing.Size(44, 16);
		this.label84.TabIndex = 36;
		this.label84.Text = "V";
		this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.agCCThmlPro.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCThmlPro.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCThmlPro.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCThmlPro.LeftAlight = true;
		this.agCCThmlPro.Location = new System.Drawing.Point(150, 145);
		this.agCCThmlPro.Name = "agCCThmlPro";
		this.agCCThmlPro.ReadOnly = false;
		this.agCCThmlPro.Size = new System.Drawing.Size(96, 20);
		this.agCCThmlPro.TabIndex = 308;
		this.agCCThmlPro.Text = "Enabled";
		this.agCCThmlPro.TickColor = System.Drawing.SystemColors.ControlText;
		this.agCCThmlPro.UseVisualStyleBackColor = true;
		this.agCCThmlPro.CheckedChanged += new System.EventHandler(agCCThmlPro_CheckedChanged);
		this.agHOVL.BackColor = System.Drawing.Color.LightCyan;
		this.agHOVL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agHOVL.Location = new System.Drawing.Point(150, 176);
		this.agHOVL.Name = "agHOVL";
		this.agHOVL.Size = new System.Drawing.Size(57, 23);
		this.agHOVL.TabIndex = 309;
		this.agHOVL.TextChanged += new System.EventHandler(agCCThmReduced_TextChanged);
		this.agHOVL.Leave += new System.EventHandler(txtBox_Leave);
		this.agHOVL.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbCDHV.Location = new System.Drawing.Point(6, 178);
		this.lbCDHV.Name = "lbCDHV";
		this.lbCDHV.Size = new System.Drawing.Size(137, 16);
		this.lbCDHV.TabIndex = 34;
		this.lbCDHV.Text = "Cold(Hovl):";
		this.lbCDHV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.agCCLoadChng.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCLoadChng.Enabled = false;
		this.agCCLoadChng.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCLoadChng.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCLoadChng.LeftAlight = true;
		this.agCCLoadChng.Location = new System.Drawing.Point(150, 115);
		this.agCCLoadChng.Name = "agCCLoadChng";
		this.agCCLoadChng.ReadOnly = false;
		this.agCCLoadChng.Size = new System.Drawing.Size(96, 20);
		this.agCCLoadChng.TabIndex = 306;
		this.agCCLoadChng.Text = "Enabled";
		this.agCCLoadChng.TickColor = System.Drawing.SystemColors.ControlText;
		this.agCCLoadChng.UseVisualStyleBackColor = true;
		this.agCCLoadChng.CheckedChanged += new System.EventHandler(agCCLoadChng_CheckedChanged);
		this.agCCShortPro.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCShortPro.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCShortPro.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCShortPro.LeftAlight = true;
		this.agCCShortPro.Location = new System.Drawing.Point(150, 25);
		this.agCCShortPro.Name = "agCCShortPro";
		this.agCCShortPro.ReadOnly = false;
		this.agCCShortPro.Size = new System.Drawing.Size(96, 20);
		this.agCCShortPro.TabIndex = 301;
		this.agCCShortPro.Text = "Enabled";
		this.agCCShortPro.TickColor = System.Drawing.SystemColors.ControlText;
		this.agCCShortPro.UseVisualStyleBackColor = true;
		this.agCCShortPro.CheckedChanged += new System.EventHandler(agCCShortPro_CheckedChanged);
		this.agCCOpenPro.EditableColor = System.Drawing.Color.LightCyan;
		this.agCCOpenPro.FocusedColor = System.Drawing.Color.Transparent;
		this.agCCOpenPro.FocusedRingColor = System.Drawing.Color.DarkOrange;
		this.agCCOpenPro.LeftAlight = true;
		this.agCCOpenPro.Location = new System.Drawing.Point(150, 85);
		this.agCCOpenPro.Name = "agCCOpenPro";
		this.agCCOpenPro.ReadOnly = false;
		this.agCCOpenPro.Size = new System.Drawing.Size(96, 20);
		this.agCCOpenPro.TabIndex = 304;
		this.agCCOpenPro.Text = "Enabled";
		this.agCCOpenPro.TickColor = System.Drawing.SystemColors.ControlText;
		this.agCCOpenPro.UseVisualStyleBackColor = true;
		this.agCCOpenPro.CheckedChanged += new System.EventHandler(agCCOpenPro_CheckedChanged);
		this.agCCShortVf.BackColor = System.Drawing.Color.LightCyan;
		this.agCCShortVf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agCCShortVf.Location = new System.Drawing.Point(360, 26);
		this.agCCShortVf.Name = "agCCShortVf";
		this.agCCShortVf.Size = new System.Drawing.Size(68, 23);
		this.agCCShortVf.TabIndex = 302;
		this.agCCShortVf.TextChanged += new System.EventHandler(agCCShortVf_TextChanged);
		this.agCCShortVf.Leave += new System.EventHandler(txtBox_Leave);
		this.agCCShortVf.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbSHVf.Location = new System.Drawing.Point(239, 28);
		this.lbSHVf.Name = "lbSHVf";
		this.lbSHVf.Size = new System.Drawing.Size(116, 16);
		this.lbSHVf.TabIndex = 24;
		this.lbSHVf.Text = "Short Vf:";
		this.lbSHVf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.agCCOpenVf.BackColor = System.Drawing.Color.LightCyan;
		this.agCCOpenVf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agCCOpenVf.Location = new System.Drawing.Point(360, 86);
		this.agCCOpenVf.Name = "agCCOpenVf";
		this.agCCOpenVf.Size = new System.Drawing.Size(68, 23);
		this.agCCOpenVf.TabIndex = 305;
		this.agCCOpenVf.TextChanged += new System.EventHandler(agCCOpenVf_TextChanged);
		this.agCCOpenVf.Leave += new System.EventHandler(txtBox_Leave);
		this.agCCOpenVf.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbOPVF.Location = new System.Drawing.Point(239, 88);
		this.lbOPVF.Name = "lbOPVF";
		this.lbOPVF.Size = new System.Drawing.Size(116, 16);
		this.lbOPVF.TabIndex = 26;
		this.lbOPVF.Text = "Open Vf:";
		this.lbOPVF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.agCCLoadVf.BackColor = System.Drawing.Color.LightCyan;
		this.agCCLoadVf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agCCLoadVf.Enabled = false;
		this.agCCLoadVf.Location = new System.Drawing.Point(360, 116);
		this.agCCLoadVf.Name = "agCCLoadVf";
		this.agCCLoadVf.Size = new System.Drawing.Size(68, 23);
		this.agCCLoadVf.TabIndex = 307;
		this.agCCLoadVf.TextChanged += new System.EventHandler(agCCLoadVf_TextChanged);
		this.agCCLoadVf.Leave += new System.EventHandler(txtBox_Leave);
		this.agCCLoadVf.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbSST.Enabled = false;
		this.lbSST.Location = new System.Drawing.Point(239, 118);
		this.lbSST.Name = "lbSST";
		this.lbSST.Size = new System.Drawing.Size(116, 16);
		this.lbSST.TabIndex = 22;
		this.lbSST.Text = "Sensitive:";
		this.lbSST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.gbp2_2.Controls.Add(this.btnUPLD2);
		this.gbp2_2.Controls.Add(this.lbMRCC);
		this.gbp2_2.Controls.Add(this.btnRLD);
		this.gbp2_2.Controls.Add(this.btnAAAdjs);
		this.gbp2_2.Controls.Add(this.agout1I);
		this.gbp2_2.Controls.Add(this.textBox1);
		this.gbp2_2.Controls.Add(this.lbOUTCC);
		this.gbp2_2.Location = new System.Drawing.Point(8, 200);
		this.gbp2_2.Name = "gbp2_2";
		this.gbp2_2.Size = new System.Drawing.Size(484, 102);
		this.gbp2_2.TabIndex = 200;
		this.gbp2_2.TabStop = false;
		this.gbp2_2.Text = "Output Current";
		this.btnUPLD2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnUPLD2.Location = new System.Drawing.Point(378, 62);
		this.btnUPLD2.Name = "btnUPLD2";
		this.btnUPLD2.Size = new System.Drawing.Size(100, 32);
		this.btnUPLD2.TabIndex = 205;
		this.btnUPLD2.Text = "Upload";
		this.btnUPLD2.UseVisualStyleBackColor = true;
		this.btnUPLD2.Click += new System.EventHandler(button2_Click);
		this.lbMRCC.Location = new System.Drawing.Point(6, 58);
		this.lbMRCC.Name = "lbMRCC";
		this.lbMRCC.Size = new System.Drawing.Size(137, 16);
		this.lbMRCC.TabIndex = 66;
		this.lbMRCC.Text = "Measured Current:";
		this.lbMRCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnRLD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnRLD.Location = new System.Drawing.Point(254, 53);
		this.btnRLD.Name = "btnRLD";
		this.btnRLD.Size = new System.Drawing.Size(101, 29);
		this.btnRLD.TabIndex = 204;
		this.btnRLD.Text = "Reload";
		this.btnRLD.UseVisualStyleBackColor = true;
		this.btnRLD.Click += new System.EventHandler(Button6_Click);
		this.btnAAAdjs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnAAAdjs.Location = new System.Drawing.Point(254, 21);
		this.btnAAAdjs.Name = "btnAAAdjs";
		this.btnAAAdjs.Size = new System.Drawing.Size(101, 30);
		this.btnAAAdjs.TabIndex = 202;
		this.btnAAAdjs.Text = "Auto Adjust";
		this.btnAAAdjs.UseVisualStyleBackColor = true;
		this.btnAAAdjs.Click += new System.EventHandler(Button5_Click);
		this.agout1I.BackColor = System.Drawing.SystemColors.Control;
		this.agout1I.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.agout1I.Location = new System.Drawing.Point(149, 56);
		this.agout1I.Name = "agout1I";
		this.agout1I.ReadOnly = true;
		this.agout1I.Size = new System.Drawing.Size(99, 23);
		this.agout1I.TabIndex = 203;
		this.textBox1.BackColor = System.Drawing.Color.LightCyan;
		this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox1.Location = new System.Drawing.Point(149, 26);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(99, 23);
		this.textBox1.TabIndex = 201;
		this.textBox1.TextChanged += new System.EventHandler(textBox1_TextChanged);
		this.textBox1.Leave += new System.EventHandler(textBox1_Leave);
		this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox1_KeyDown);
		this.lbOUTCC.Location = new System.Drawing.Point(6, 28);
		this.lbOUTCC.Name = "lbOUTCC";
		this.lbOUTCC.Size = new System.Drawing.Size(137, 16);
		this.lbOUTCC.TabIndex = 46;
		this.lbOUTCC.Text = "Output Current:";
		this.lbOUTCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnMRS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnMRS.Location = new System.Drawing.Point(193, 21);
		this.btnMRS.Name = "btnMRS";
		this.btnMRS.Size = new System.Drawing.Size(84, 30);
		this.btnMRS.TabIndex = 402;
		this.btnMRS.Text = "Measure";
		this.btnMRS.UseVisualStyleBackColor = true;
		this.btnMRS.Click += new System.EventHandler(Button7_Click);
		this.textBox2.BackColor = System.Drawing.Color.LightCyan;
		this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox2.Location = new System.Drawing.Point(102, 26);
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new System.Drawing.Size(85, 23);
		this.textBox2.TabIndex = 401;
		this.textBox2.TextChanged += new System.EventHandler(textBox2_TextChanged);
		this.textBox2.Leave += new System.EventHandler(txtBox_Leave);
		this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.gbp2_4.Controls.Add(this.btnUPLD4);
		this.gbp2_4.Controls.Add(this.lbMXCC);
		this.gbp2_4.Controls.Add(this.btnMRS);
		this.gbp2_4.Controls.Add(this.label33);
		this.gbp2_4.Controls.Add(this.lbOTRf);
		this.gbp2_4.Controls.Add(this.textBox5);
		this.gbp2_4.Controls.Add(this.label31);
		this.gbp2_4.Controls.Add(this.label24);
		this.gbp2_4.Controls.Add(this.label23);
		this.gbp2_4.Controls.Add(this.label22);
		this.gbp2_4.Controls.Add(this.label21);
		this.gbp2_4.Controls.Add(this.lbSMP);
		this.gbp2_4.Controls.Add(this.textBox4);
		this.gbp2_4.Controls.Add(this.textBox2);
		this.gbp2_4.Controls.Add(this.lbIPRF);
		this.gbp2_4.Controls.Add(this.textBox3);
		this.gbp2_4.Controls.Add(this.lbSTBY);
		this.gbp2_4.Controls.Add(this.effv5);
		this.gbp2_4.Controls.Add(this.effv4);
		this.gbp2_4.Controls.Add(this.effv3);
		this.gbp2_4.Controls.Add(this.effv1);
		this.gbp2_4.Controls.Add(this.effp5);
		this.gbp2_4.Controls.Add(this.effv0);
		this.gbp2_4.Controls.Add(this.effv2);
		this.gbp2_4.Controls.Add(this.effp4);
		this.gbp2_4.Controls.Add(this.effp3);
		this.gbp2_4.Controls.Add(this.effp2);
		this.gbp2_4.Controls.Add(this.effp1);
		this.gbp2_4.Controls.Add(this.label28);
		this.gbp2_4.Controls.Add(this.lbOUT3);
		this.gbp2_4.Controls.Add(this.lbEECTB);
		this.gbp2_4.Controls.Add(this.pfcv6);
		this.gbp2_4.Controls.Add(this.pfcv5);
		this.gbp2_4.Controls.Add(this.pfcv4);
		this.gbp2_4.Controls.Add(this.pfcv2);
		this.gbp2_4.Controls.Add(this.pfcp6);
		this.gbp2_4.Controls.Add(this.pfcv1);
		this.gbp2_4.Controls.Add(this.pfcv3);
		this.gbp2_4.Controls.Add(this.pfcp5);
		this.gbp2_4.Controls.Add(this.pfcp4);
		this.gbp2_4.Controls.Add(this.pfcp3);
		this.gbp2_4.Controls.Add(this.lbPFC);
		this.gbp2_4.Controls.Add(this.pfcp2);
		this.gbp2_4.Controls.Add(this.lbOUT2);
		this.gbp2_4.Controls.Add(this.pfcp1);
		this.gbp2_4.Controls.Add(this.lbPFCCTB);
		this.gbp2_4.Location = new System.Drawing.Point(498, 10);
		this.gbp2_4.Name = "gbp2_4";
		this.gbp2_4.Size = new System.Drawing.Size(484, 342);
		this.gbp2_4.TabIndex = 400;
		this.gbp2_4.TabStop = false;
		this.gbp2_4.Text = "Meter and Output Adjustor";
		this.btnUPLD4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnUPLD4.Location = new System.Drawing.Point(377, 298);
		this.btnUPLD4.Name = "btnUPLD4";
		this.btnUPLD4.Size = new System.Drawing.Size(100, 32);
		this.btnUPLD4.TabIndex = 480;
		this.btnUPLD4.Text = "Upload";
		this.btnUPLD4.UseVisualStyleBackColor = true;
		this.btnUPLD4.Click += new System.EventHandler(button4_Click);
		this.lbMXCC.Location = new System.Drawing.Point(8, 28);
		this.lbMXCC.Name = "lbMXCC";
		this.lbMXCC.Size = new System.Drawing.Size(90, 16);
		this.lbMXCC.TabIndex = 88;
		this.lbMXCC.Text = "Max Current:";
		this.lbMXCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label33.Location = new System.Drawing.Point(401, 58);
		this.label33.Name = "label33";
		this.label33.Size = new System.Drawing.Size(77, 16);
		this.label33.TabIndex = 87;
		this.label33.Text = "x 10 mW";
		this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lbOTRf.Location = new System.Drawing.Point(210, 58);
		this.lbOTRf.Name = "lbOTRf";
		this.lbOTRf.Size = new System.Drawing.Size(97, 16);
		this.lbOTRf.TabIndex = 86;
		this.lbOTRf.Text = "Output Ref:";
		this.lbOTRf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.textBox5.BackColor = System.Drawing.Color.LightCyan;
		this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox5.Location = new System.Drawing.Point(311, 56);
		this.textBox5.Name = "textBox5";
		this.textBox5.Size = new System.Drawing.Size(85, 23);
		this.textBox5.TabIndex = 404;
		this.textBox5.Tag = "0";
		this.textBox5.TextChanged += new System.EventHandler(textBox5_TextChanged);
		this.textBox5.Leave += new System.EventHandler(txtBox_Leave);
		this.textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.label31.Location = new System.Drawing.Point(163, 238);
		this.label31.Name = "label31";
		this.label31.Size = new System.Drawing.Size(116, 16);
		this.label31.TabIndex = 84;
		this.label31.Text = "x 10 mW";
		this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label24.Location = new System.Drawing.Point(330, 298);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(41, 16);
		this.label24.TabIndex = 83;
		this.label24.Text = "%";
		this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label23.Location = new System.Drawing.Point(330, 268);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(41, 16);
		this.label23.TabIndex = 82;
		this.label23.Text = "%";
		this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label22.Location = new System.Drawing.Point(378, 178);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(56, 16);
		this.label22.TabIndex = 81;
		this.label22.Text = "x 0.01";
		this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label21.Location = new System.Drawing.Point(377, 148);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(40, 16);
		this.label21.TabIndex = 80;
		this.label21.Text = "%";
		this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lbSMP.Location = new System.Drawing.Point(8, 88);
		this.lbSMP.Name = "lbSMP";
		this.lbSMP.Size = new System.Drawing.Size(90, 16);
		this.lbSMP.TabIndex = 79;
		this.lbSMP.Text = "Samples:";
		this.lbSMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.textBox4.BackColor = System.Drawing.Color.LightCyan;
		this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox4.Location = new System.Drawing.Point(102, 86);
		this.textBox4.Name = "textBox4";
		this.textBox4.Size = new System.Drawing.Size(85, 23);
		this.textBox4.TabIndex = 405;
		this.textBox4.Tag = "0";
		this.textBox4.TextChanged += new System.EventHandler(textBox4_TextChanged);
		this.textBox4.Leave += new System.EventHandler(txtBox_Leave);
		this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbIPRF.Location = new System.Drawing.Point(7, 58);
		this.lbIPRF.Name = "lbIPRF";
		this.lbIPRF.Size = new System.Drawing.Size(90, 16);
		this.lbIPRF.TabIndex = 77;
		this.lbIPRF.Text = "Input Ref:";
		this.lbIPRF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.textBox3.BackColor = System.Drawing.Color.LightCyan;
		this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox3.Location = new System.Drawing.Point(102, 56);
		this.textBox3.Name = "textBox3";
		this.textBox3.Size = new System.Drawing.Size(85, 23);
		this.textBox3.TabIndex = 403;
		this.textBox3.Tag = "0";
		this.textBox3.TextChanged += new System.EventHandler(textBox3_TextChanged);
		this.textBox3.Leave += new System.EventHandler(txtBox_Leave);
		this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbSTBY.Location = new System.Drawing.Point(7, 238);
		this.lbSTBY.Name = "lbSTBY";
		this.lbSTBY.Size = new System.Drawing.Size(90, 16);
		this.lbSTBY.TabIndex = 75;
		this.lbSTBY.Text = "Standby:";
		this.lbSTBY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.effv5.BackColor = System.Drawing.Color.LightCyan;
		this.effv5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv5.Location = new System.Drawing.Point(285, 296);
		this.effv5.Name = "effv5";
		this.effv5.Size = new System.Drawing.Size(40, 23);
		this.effv5.TabIndex = 475;
		this.effv5.Tag = "10";
		this.effv5.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv5.Leave += new System.EventHandler(txtBox_Leave);
		this.effv5.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effv4.BackColor = System.Drawing.Color.LightCyan;
		this.effv4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv4.Location = new System.Drawing.Point(239, 296);
		this.effv4.Name = "effv4";
		this.effv4.Size = new System.Drawing.Size(40, 23);
		this.effv4.TabIndex = 474;
		this.effv4.Tag = "9";
		this.effv4.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv4.Leave += new System.EventHandler(txtBox_Leave);
		this.effv4.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effv3.BackColor = System.Drawing.Color.LightCyan;
		this.effv3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv3.Location = new System.Drawing.Point(193, 296);
		this.effv3.Name = "effv3";
		this.effv3.Size = new System.Drawing.Size(40, 23);
		this.effv3.TabIndex = 473;
		this.effv3.Tag = "8";
		this.effv3.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv3.Leave += new System.EventHandler(txtBox_Leave);
		this.effv3.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effv1.BackColor = System.Drawing.Color.LightCyan;
		this.effv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv1.Location = new System.Drawing.Point(101, 296);
		this.effv1.Name = "effv1";
		this.effv1.Size = new System.Drawing.Size(40, 23);
		this.effv1.TabIndex = 471;
		this.effv1.Tag = "6";
		this.effv1.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv1.Leave += new System.EventHandler(txtBox_Leave);
		this.effv1.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effp5.BackColor = System.Drawing.Color.LightCyan;
		this.effp5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effp5.Location = new System.Drawing.Point(285, 266);
		this.effp5.Name = "effp5";
		this.effp5.Size = new System.Drawing.Size(40, 23);
		this.effp5.TabIndex = 455;
		this.effp5.Tag = "5";
		this.effp5.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effp5.Leave += new System.EventHandler(txtBox_Leave);
		this.effp5.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effv0.BackColor = System.Drawing.Color.LightCyan;
		this.effv0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv0.Location = new System.Drawing.Point(101, 236);
		this.effv0.Name = "effv0";
		this.effv0.Size = new System.Drawing.Size(57, 23);
		this.effv0.TabIndex = 450;
		this.effv0.Tag = "0";
		this.effv0.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv0.Leave += new System.EventHandler(txtBox_Leave);
		this.effv0.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effv2.BackColor = System.Drawing.Color.LightCyan;
		this.effv2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effv2.Location = new System.Drawing.Point(147, 296);
		this.effv2.Name = "effv2";
		this.effv2.Size = new System.Drawing.Size(40, 23);
		this.effv2.TabIndex = 472;
		this.effv2.Tag = "7";
		this.effv2.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effv2.Leave += new System.EventHandler(txtBox_Leave);
		this.effv2.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effp4.BackColor = System.Drawing.Color.LightCyan;
		this.effp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effp4.Location = new System.Drawing.Point(239, 266);
		this.effp4.Name = "effp4";
		this.effp4.Size = new System.Drawing.Size(40, 23);
		this.effp4.TabIndex = 454;
		this.effp4.Tag = "4";
		this.effp4.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effp4.Leave += new System.EventHandler(txtBox_Leave);
		this.effp4.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effp3.BackColor = System.Drawing.Color.LightCyan;
		this.effp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effp3.Location = new System.Drawing.Point(193, 266);
		this.effp3.Name = "effp3";
		this.effp3.Size = new System.Drawing.Size(40, 23);
		this.effp3.TabIndex = 453;
		this.effp3.Tag = "3";
		this.effp3.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effp3.Leave += new System.EventHandler(txtBox_Leave);
		this.effp3.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effp2.BackColor = System.Drawing.Color.LightCyan;
		this.effp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effp2.Location = new System.Drawing.Point(147, 266);
		this.effp2.Name = "effp2";
		this.effp2.Size = new System.Drawing.Size(40, 23);
		this.effp2.TabIndex = 452;
		this.effp2.Tag = "2";
		this.effp2.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effp2.Leave += new System.EventHandler(txtBox_Leave);
		this.effp2.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.effp1.BackColor = System.Drawing.Color.LightCyan;
		this.effp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.effp1.Location = new System.Drawing.Point(101, 266);
		this.effp1.Name = "effp1";
		this.effp1.Size = new System.Drawing.Size(40, 23);
		this.effp1.TabIndex = 451;
		this.effp1.Tag = "1";
		this.effp1.TextChanged += new System.EventHandler(effv0_TextChanged);
		this.effp1.Leave += new System.EventHandler(txtBox_Leave);
		this.effp1.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.label28.Location = new System.Drawing.Point(7, 298);
		this.label28.Name = "label28";
		this.label28.Size = new System.Drawing.Size(90, 16);
		this.label28.TabIndex = 62;
		this.label28.Text = "Input:";
		this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbOUT3.Location = new System.Drawing.Point(7, 268);
		this.lbOUT3.Name = "lbOUT3";
		this.lbOUT3.Size = new System.Drawing.Size(90, 16);
		this.lbOUT3.TabIndex = 61;
		this.lbOUT3.Text = "Output:";
		this.lbOUT3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lbEECTB.Location = new System.Drawing.Point(7, 210);
		this.lbEECTB.Name = "lbEECTB";
		this.lbEECTB.Size = new System.Drawing.Size(392, 16);
		this.lbEECTB.TabIndex = 60;
		this.lbEECTB.Text = "Efficiency Corrector Table:";
		this.lbEECTB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.pfcv6.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv6.Location = new System.Drawing.Point(331, 176);
		this.pfcv6.Name = "pfcv6";
		this.pfcv6.Size = new System.Drawing.Size(40, 23);
		this.pfcv6.TabIndex = 436;
		this.pfcv6.Tag = "11";
		this.pfcv6.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv6.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv6.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcv5.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv5.Location = new System.Drawing.Point(285, 176);
		this.pfcv5.Name = "pfcv5";
		this.pfcv5.Size = new System.Drawing.Size(40, 23);
		this.pfcv5.TabIndex = 435;
		this.pfcv5.Tag = "10";
		this.pfcv5.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv5.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv5.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcv4.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv4.Location = new System.Drawing.Point(239, 176);
		this.pfcv4.Name = "pfcv4";
		this.pfcv4.Size = new System.Drawing.Size(40, 23);
		this.pfcv4.TabIndex = 434;
		this.pfcv4.Tag = "9";
		this.pfcv4.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv4.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv4.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcv2.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv2.Location = new System.Drawing.Point(147, 176);
		this.pfcv2.Name = "pfcv2";
		this.pfcv2.Size = new System.Drawing.Size(40, 23);
		this.pfcv2.TabIndex = 432;
		this.pfcv2.Tag = "7";
		this.pfcv2.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv2.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv2.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcp6.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp6.Location = new System.Drawing.Point(331, 146);
		this.pfcp6.Name = "pfcp6";
		this.pfcp6.Size = new System.Drawing.Size(40, 23);
		this.pfcp6.TabIndex = 411;
		this.pfcp6.Tag = "5";
		this.pfcp6.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp6.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp6.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcv1.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv1.Location = new System.Drawing.Point(101, 176);
		this.pfcv1.Name = "pfcv1";
		this.pfcv1.Size = new System.Drawing.Size(40, 23);
		this.pfcv1.TabIndex = 431;
		this.pfcv1.Tag = "6";
		this.pfcv1.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv1.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv1.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcv3.BackColor = System.Drawing.Color.LightCyan;
		this.pfcv3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcv3.Location = new System.Drawing.Point(193, 176);
		this.pfcv3.Name = "pfcv3";
		this.pfcv3.Size = new System.Drawing.Size(40, 23);
		this.pfcv3.TabIndex = 433;
		this.pfcv3.Tag = "8";
		this.pfcv3.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcv3.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcv3.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcp5.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp5.Location = new System.Drawing.Point(285, 146);
		this.pfcp5.Name = "pfcp5";
		this.pfcp5.Size = new System.Drawing.Size(40, 23);
		this.pfcp5.TabIndex = 410;
		this.pfcp5.Tag = "4";
		this.pfcp5.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp5.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp5.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcp4.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp4.Location = new System.Drawing.Point(239, 146);
		this.pfcp4.Name = "pfcp4";
		this.pfcp4.Size = new System.Drawing.Size(40, 23);
		this.pfcp4.TabIndex = 409;
		this.pfcp4.Tag = "3";
		this.pfcp4.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp4.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp4.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.pfcp3.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp3.Location = new System.Drawing.Point(193, 146);
		this.pfcp3.Name = "pfcp3";
		this.pfcp3.Size = new System.Drawing.Size(40, 23);
		this.pfcp3.TabIndex = 408;
		this.pfcp3.Tag = "2";
		this.pfcp3.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp3.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp3.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbPFC.Location = new System.Drawing.Point(7, 178);
		this.lbPFC.Name = "lbPFC";
		this.lbPFC.Size = new System.Drawing.Size(90, 16);
		this.lbPFC.TabIndex = 42;
		this.lbPFC.Text = "PFC:";
		this.lbPFC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.pfcp2.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp2.Location = new System.Drawing.Point(147, 146);
		this.pfcp2.Name = "pfcp2";
		this.pfcp2.Size = new System.Drawing.Size(40, 23);
		this.pfcp2.TabIndex = 407;
		this.pfcp2.Tag = "1";
		this.pfcp2.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp2.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp2.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbOUT2.Location = new System.Drawing.Point(7, 148);
		this.lbOUT2.Name = "lbOUT2";
		this.lbOUT2.Size = new System.Drawing.Size(90, 16);
		this.lbOUT2.TabIndex = 40;
		this.lbOUT2.Text = "Output:";
		this.lbOUT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.pfcp1.BackColor = System.Drawing.Color.LightCyan;
		this.pfcp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pfcp1.Location = new System.Drawing.Point(101, 146);
		this.pfcp1.Name = "pfcp1";
		this.pfcp1.Size = new System.Drawing.Size(40, 23);
		this.pfcp1.TabIndex = 406;
		this.pfcp1.Tag = "0";
		this.pfcp1.TextChanged += new System.EventHandler(agRef1_TextChanged);
		this.pfcp1.Leave += new System.EventHandler(txtBox_Leave);
		this.pfcp1.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBox_KeyDown);
		this.lbPFCCTB.Location = new System.Drawing.Point(7, 120);
		this.lbPFCCTB.Name = "lbPFCCTB";
		this.lbPFCCTB.Size = new System.Drawing.Size(392, 16);
		this.lbPFCCTB.TabIndex = 37;
		this.lbPFCCTB.Text = "PFC Corrector Table:";
		this.lbPFCCTB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lbINPT2.AutoScroll = true;
		this.lbINPT2.Controls.Add(this.gbp2_5);
		this.lbINPT2.Controls.Add(this.gbp2_1);
		this.lbINPT2.Controls.Add(this.gbp2_3);
		this.lbINPT2.Controls.Add(this.gbp2_4);
		this.lbINPT2.Controls.Add(this.gbp2_2);
		this.lbINPT2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lbINPT2.Location = new System.Drawing.Point(0, 0);
		this.lbINPT2.Name = "lbINPT2";
		this.lbINPT2.Size = new System.Drawing.Size(1056, 631);
		this.lbINPT2.TabIndex = 1;
		this.gbp2_5.Controls.Add(this.lbTML2);
		this.gbp2_5.Controls.Add(this.btnDWN2);
		this.gbp2_5.Controls.Add(this.lb2ndVT);
		this.gbp2_5.Controls.Add(this.tbTML2);
		this.gbp2_5.Controls.Add(this.tb2NDVTG);
		this.gbp2_5.Controls.Add(this.tbTML1);
		this.gbp2_5.Controls.Add(this.lbTML1);
		this.gbp2_5.Location = new System.Drawing.Point(498, 371);
		this.gbp2_5.Name = "gbp2_5";
		this.gbp2_5.Size = new System.Drawing.Size(484, 102);
		this.gbp2_5.TabIndex = 401;
		this.gbp2_5.TabStop = false;
		this.gbp2_5.Text = "Additional Measurements";
		this.lbTML2.Location = new System.Drawing.Point(254, 28);
		this.lbTML2.Name = "lbTML2";
		this.lbTML2.Size = new System.Drawing.Size(118, 16);
		this.lbTML2.TabIndex = 206;
		this.lbTML2.Text = "Thermal 2:";
		this.lbTML2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnDWN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnDWN2.Location = new System.Drawing.Point(378, 62);
		this.btnDWN2.Name = "btnDWN2";
		this.btnDWN2.Size = new System.Drawing.Size(100, 32);
		this.btnDWN2.TabIndex = 205;
		this.btnDWN2.Text = "Download";
		this.btnDWN2.UseVisualStyleBackColor = true;
		this.btnDWN2.Click += new System.EventHandler(btnDWN2_Click);
		this.lb2ndVT.Location = new System.Drawing.Point(6, 58);
		this.lb2ndVT.Name = "lb2ndVT";
		this.lb2ndVT.Size = new System.Drawing.Size(137, 16);
		this.lb2ndVT.TabIndex = 66;
		this.lb2ndVT.Text = "2nd Voltage:";
		this.lb2ndVT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.tbTML2.BackColor = System.Drawing.SystemColors.Window;
		this.tbTML2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tbTML2.Location = new System.Drawing.Point(378, 26);
		this.tbTML2.Name = "tbTML2";
		this.tbTML2.ReadOnly = true;
		this.tbTML2.Size = new System.Drawing.Size(99, 23);
		this.tbTML2.TabIndex = 207;
		this.tb2NDVTG.BackColor = System.Drawing.SystemColors.Window;
		this.tb2NDVTG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tb2NDVTG.Location = new System.Drawing.Point(149, 56);
		this.tb2NDVTG.Name = "tb2NDVTG";
		this.tb2NDVTG.ReadOnly = true;
		this.tb2NDVTG.Size = new System.Drawing.Size(99, 23);
		this.tb2NDVTG.TabIndex = 203;
		this.tbTML1.BackColor = System.Drawing.SystemColors.Window;
		this.tbTML1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tbTML1.Location = new System.Drawing.Point(149, 26);
		this.tbTML1.Name = "tbTML1";
		this.tbTML1.ReadOnly = true;
		this.tbTML1.Size = new System.Drawing.Size(99, 23);
		this.tbTML1.TabIndex = 201;
		this.lbTML1.Location = new System.Drawing.Point(6, 28);
		this.lbTML1.Name = "lbTML1";
		this.lbTML1.Size = new System.Drawing.Size(137, 16);
		this.lbTML1.TabIndex = 46;
		this.lbTML1.Text = "Thermal 1:";
		this.lbTML1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.panel2.Controls.Add(this.button1);
		this.panel2.Controls.Add(this.btnDWN);
		this.panel2.Controls.Add(this.btnUPLD);
		this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel2.Location = new System.Drawing.Point(0, 631);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(1056, 42);
		this.panel2.TabIndex = 2;
		this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button1.Location = new System.Drawing.Point(252, 6);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(200, 32);
		this.button1.TabIndex = 3;
		this.button1.Text = "Apply Known Luminaires";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Visible = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		base.AutoScroll = true;
		this.BackColor = System.Drawing.SystemColors.Window;
		base.Controls.Add(this.lbINPT2);
		base.Controls.Add(this.panel2);
		this.Font = new System.Drawing.Font("Microsoft JhengHei", 9f);
		base.Name = "AG2GearCCD4i1LED";
		base.Size = new System.Drawing.Size(1056, 673);
		this.gbp2_1.ResumeLayout(false);
		this.gbp2_3.ResumeLayout(false);
		this.gbp2_3.PerformLayout();
		this.gbp2_2.ResumeLayout(false);
		this.gbp2_2.PerformLayout();
		this.gbp2_4.ResumeLayout(false);
		this.gbp2_4.PerformLayout();
		this.lbINPT2.ResumeLayout(false);
		this.gbp2_5.ResumeLayout(false);
		this.gbp2_5.PerformLayout();
		this.panel2.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
