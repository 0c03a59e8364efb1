/*
 * Shows and edits the LED gear settings of one device, kept in actDevice.DT6LED.
 * changeWorkingObject sets the gateway, device and channel, then updateDALIText copies the device
 * values into the controls. While it does, stopHandleEvents is set so that these changes are not
 * sent back. A change in either combo box writes the new index into DT6LED and queues
 * BackendUpdateRoutine with code 2 (curve) or 1 (fast fade time). Download reads values from the
 * device and refreshes the controls, Upload sends both values, and Do Reference starts a power
 * reference; all three return early until a gateway has been set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.dali.objs;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.gear102;

namespace mivanor.jalrevo.configurator.daliforms.gear102 {
	public partial class DALI207LED_V20 : UserControl, LanguagChangable {
		// #-------------------------------------------------------------------------
		private MivanorGateway gateway = null;
		/// <summary>
		/// Looked up from the gateway by the device's ChannelID in changeWorkingObject. Used for
		/// every read and write to the device.
		/// </summary>
		private DALIChannelControl tpChnl = null;
		// #-------------------------------------------------------------------------
		private DALI102Gear actDevice = new DALI102Gear((DALIChannelControl)null);
		/// <summary>
		/// The same array is given to the reorder helper here and again on each device change.
		/// </summary>
		private GroupBox[] groupBoxs = null;
		private GroupBoxReorder gboxReoder = null;

		/// <summary>
		/// The list index is the fast fade value: value n stands for n × 0.025s, so index 4 shows
		/// "4 (0.100s)". Index 0 means under 0.025s, and the highest index is 27.
		/// </summary>
		public static readonly string[] FastFadeTime = {
			"0 (< 0.025s)", 
			"1 (0.025s)", "2 (0.050s)", "3 (0.075s)", "4 (0.100s)", "5 (0.125s)",
			"6 (0.150s)", "7 (0.175s)", "8 (0.200s)", "9 (0.225s)", "10 (0.250s)", 
			"11 (0.275s)", "12 (0.300s)", "13 (0.325s)", "14 (0.350s)", "15 (0.375s)", 
			"16 (0.400s)", "17 (0.425s)", "18 (0.450s)", "19 (0.475s)", "20 (0.500s)",
			"21 (0.525s)", "22 (0.550s)", "23 (0.575s)", "24 (0.600s)", "25 (0.625s)", 
			"26 (0.650s)", "27 (0.675s)"
		};

		/// <summary>
		/// True only while updateDALIText fills the controls, so the combo handlers ignore those
		/// changes.
		/// </summary>
		private bool stopHandleEvents = false;

		/// <summary>
		/// These English defaults are replaced per language in changeLanguageTextAtPost. The keys
		/// are read by button4_Click.
		/// </summary>
		private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
			{"msgK01", "Are you sure to upload this luminaires' attributes? Select Yes to continue."},
			{"msgK02", "Upload attributes"},
		};

		// #-------------------------------------------------------------------------
		public DALI207LED_V20() {
			InitializeComponent();
			// Runs after InitializeComponent because it sets the text of controls that must
			// already exist.
			changeLanguageTextAtPost();
			// #-------------------------------------------------------------------------
			this.ledFastTime.Items.Clear();
			// The fast fade combo is filled here and not in the designer, so its indexes match
			// FastFadeTime.
			for (int ad = 0; ad < FastFadeTime.Length; ad++)
				this.ledFastTime.Items.Add(FastFadeTime[ad]);
			// #-------------------------------------------------------------------------
			this.groupBoxs = new GroupBox[] { this.gbp2_1, this.gbp2_2, this.gbp2_3, this.gbp2_4 };
			this.gboxReoder = new GroupBoxReorder(this.groupBoxs, this.panel2, this.components, this.ledCurve, 2);
			// #-------------------------------------------------------------------------
		}
		// #-------------------------------------------------------------------------
		public void changeWorkingObject(MivanorGateway daligateway, DALI102Gear acdev) {
			this.gateway = daligateway;
			this.actDevice = acdev;
			// #----
			this.tpChnl = daligateway.Channels[this.actDevice.ChannelID];
			// Passes the same group boxes again each time the device changes.
			this.gboxReoder.changeGroupBox(this.groupBoxs);
			// #----
			this.updateDALIText();
		}
		// #---
		public void updateDALIText() {
			// Set before any SelectedIndex is assigned. Otherwise each assignment would call a
			// handler and queue a write to the device.
			this.stopHandleEvents = true;
			try {
				// The finally block still clears the flag on this early return.
				if (this.actDevice == null) return;
				// #-------------------------
				if (this.actDevice.DT6LED.LEDDimCurve == DALI207LEDGearCtrl.DIMMING_CURVE_LOGARITHMIC) this.ledCurve.SelectedIndex = 0;
				else this.ledCurve.SelectedIndex = 1;
				// The index is used only if it is in range: 27 selects the last entry, while 28 or
				// more clears the selection (-1).
				if (this.ledFastTime.Items.Count > this.actDevice.DT6LED.LEDFastFadingTime) this.ledFastTime.SelectedIndex = (int)this.actDevice.DT6LED.LEDFastFadingTime;
				else this.ledFastTime.SelectedIndex = -1;
				// #-------------------------
				if (this.actDevice.DT6LED.LEDGearType != null) this.ledTypeWithLED.Checked = this.actDevice.DT6LED.LEDGearType.LEDModuleIntegrated;
				else this.ledTypeWithLED.Checked = false;
				// #-------------------------
				if (this.actDevice.DT6LED.LEDFeature != null) {
					this.ledFTHeatDrop.Checked = this.actDevice.DT6LED.LEDFeature.LightDeductionUponOverHeatCapable;
					this.ledFTLoadDec.Checked = this.actDevice.DT6LED.LEDFeature.LoadDecreaseDetectable;
					this.ledFTLoadInc.Checked = this.actDevice.DT6LED.LEDFeature.LoadIncreaseDetectable;
					this.ledFTThmPro.Checked = this.actDevice.DT6LED.LEDFeature.ThermalShutdownAvailable;
				} else {
					// A null feature set clears every box, so no state is left over from an
					// earlier device.
					this.ledFTHeatDrop.Checked = false;
					this.ledFTLoadDec.Checked = false;
					this.ledFTLoadInc.Checked = false;
					this.ledFTThmPro.Checked = false;
				}
				// #-------------------------
				if (this.actDevice.DT6LED.LEDFailureState != null) {
					this.ledErrLighDrop.Checked = this.actDevice.DT6LED.LEDFailureState.LightDeducted;
					this.ledErrLoadDec.Checked = this.actDevice.DT6LED.LEDFailureState.LoadDecreased;
					this.ledErrLoadInc.Checked = this.actDevice.DT6LED.LEDFailureState.LoadIncreased;
					this.ledErrRefFal.Checked = this.actDevice.DT6LED.LEDFailureState.ReferenceMeasurementFailed;
					this.ledErrThmDown.Checked = this.actDevice.DT6LED.LEDFailureState.ThermalShutdowned;
				} else {
					// The same applies to a null failure state.
					this.ledErrLighDrop.Checked = false;
					this.ledErrLoadDec.Checked = false;
					this.ledErrLoadInc.Checked = false;
					this.ledErrRefFal.Checked = false;
					this.ledErrThmDown.Checked = false;
				}
				// #-------------------------
				this.ledMinFFT.Text = " / " + this.actDevice.DT6LED.LEDPhysicalMinFastFadeTime.ToString();
				// Read-only view. It changes only when updateDALIText runs again.
				this.agRefRunning.Checked = this.actDevice.DT6LED.LEDReferenceRunning;
			} finally {
				this.stopHandleEvents = false;
			}
		}
		// #===
		public delegate void SimpleHandler();
		// #-------------------------------------------------------------------------
		private void button3_Click(object sender, EventArgs e) { // #--- button3;
			// loadData fills actDevice while the wait form is open. updateDALIText then shows the
			// results.
			DaemonBackAccessManager.startProcessWaitForm(
				this.loadData, this.updateDALIText, this.actDevice
			);
		}
		// #--------------
		public void loadData(ProcessingMessage pm) {
			if (this.gateway == null) return;
			// Clears any earlier cancel so this read is not stopped at once.
			this.gateway.DALIQuicks.CancelReading = false;
			// Reads into the device handed over as Parameter1. The wait form's cancel value is
			// passed by reference so the read can stop partway.
			mivanor.jalrevo.dali.DALIQuickAccess.loadDALI207LEDData(this.tpChnl, (DALI102Gear)pm.Parameter1, ref pm.Cancel.Value);
		}

		private void button4_Click(object sender, EventArgs e) { // #--- button4;
			// Nothing is sent unless the user answers Yes.
			if (MessageBox.Show(this.suplTexts["msgK01"], this.suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return ;
			// #--------
			DaemonBackAccessManager.startProcessWaitForm(
				this.saveData, this.updateDALIText, this.actDevice
			);
			// #--------
		}
		// #--------------
		public void saveData(ProcessingMessage pm) {
			if (this.gateway == null) return;
			// #-----------------------------
			this.tpChnl.CtrlLED.setDimmingCurve(this.actDevice.ShortAddress, (int)this.actDevice.DT6LED.LEDDimCurve);
			// Sends the values held in actDevice, which the combo handlers have already updated.
			// Nothing is read back afterwards.
			this.tpChnl.CtrlLED.setFastFadetime(this.actDevice.ShortAddress, (int)this.actDevice.DT6LED.LEDFastFadingTime);
		}
		// #------
		private void button5_Click(object sender, EventArgs e) { // #--- button5;
			if (this.actDevice == null) return;
			// Runs doref in a modal dialog. The controls are not refreshed afterwards, so
			// agRefRunning changes only after the next Download.
			ProcessingMessage pm = new ProcessingMessage(doref);
			pm.ShowDialog();
		}
		// #--------------
		public void doref(ProcessingMessage pm) {
			if (this.gateway == null) return;
			// Starts the reference at the device's short address.
			this.tpChnl.CtrlLED.startPowerReference(this.actDevice.ShortAddress);
		}
		// #-------------------------------------------------------------------------
		private void ledCurve_SelectedIndexChanged(object sender, EventArgs e) { // #--- ledCurve;
			// Skips changes made by updateDALIText.
			if (this.stopHandleEvents) return;
			if (sender == null) return;
			// #---
			this.actDevice.DT6LED.LEDDimCurve = (UInt16)this.ledCurve.SelectedIndex;
			// #---
			DaemonBackAccessManager.addQueueControlNoRepeat(
				BackendUpdateRoutine, 0, this.actDevice, 2, 0, 0
			);
		}

		private void ledFastTime_SelectedIndexChanged(object sender, EventArgs e) { // #--- ledFastTime;
			// Code 1 makes BackendUpdateRoutine call setFastFadetime; the curve handler uses code
			// 2.
			if (this.stopHandleEvents) return;
			if (sender == null) return;
			// #---
			this.actDevice.DT6LED.LEDFastFadingTime = (UInt16)this.ledFastTime.SelectedIndex;
			// #---
			DaemonBackAccessManager.addQueueControlNoRepeat(
				BackendUpdateRoutine, 0, this.actDevice, 1, 0, 0
			);
		}
		// #--------------
		public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0) {
			// #--------------
			if (this.actDevice == null) return;
			// #---
			if (this.gateway == null) return;
			// A queued update that runs before changeWorkingObject does nothing.
			if (this.tpChnl == null) return;
			// #-----------------------------
			DALIAddress sa = this.actDevice.ShortAddress;
			// #--------------
			if (p2 == 1) this.tpChnl.CtrlLED.setFastFadetime(sa, (int)this.actDevice.DT6LED.LEDFastFadingTime);
			else if (p2 == 2) this.tpChnl.CtrlLED.setDimmingCurve(sa, (int)this.actDevice.DT6LED.LEDDimCurve);
			// #--------------
		}
		// #
		// #--------------
		public void changeLanguageTextAtPost() {
			// Both calls use the "DALI207LED" key, one for control texts and one for the message
			// texts.
			ToolDisplayLanguage.roundDisplayTextByName(this, "DALI207LED");
			ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI207LED");
		}
		// #-------------------------------------------------------------------------
	}
}
