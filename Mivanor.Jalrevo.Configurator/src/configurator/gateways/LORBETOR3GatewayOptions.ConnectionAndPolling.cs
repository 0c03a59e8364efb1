/*
 * Lets the user edit a gateway's connection settings, polls it, and sends one-off commands to it
 * from a WinForms control. Each text and check handler does nothing while stopHandleEvents is set.
 * Otherwise it parses the input and writes it into the gateway's cached LORBETOR3Extend
 * parameters, and sometimes into gateway.Configurations. Button handlers confirm where needed and
 * then call the device through lorbetor3Imp. Two timers poll server time and channel temperatures,
 * and the tab handler runs at most one of them. updateGRIDParameters copies this gateway's cached
 * smart-grid settings to each reachable gateway in configFile whose firmware starts with "30.1.".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;

namespace mivanor.jalrevo.configurator.gateways;

public partial class LORBETOR3GatewayOptions : UserControl, LanguagChangable
{
	/// <summary>
	/// Turns itself off once panel4 has no top-level form. It skips the tick only when the panel is
	/// hidden and the window is unfocused. Server time is fetched only while connected and online;
	/// otherwise the last cached value is shown again.
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e)
	{
		if (panel4.TopLevelControl == null)
		{
			timer1.Enabled = false;
		}
		else
		{
			if (!panel4.Visible && !panel4.TopLevelControl.Focused)
			{
				return;
			}
			LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			if (lorbetor3Imp.isConnected() && !lorbetor3Imp.isOffline())
			{
				lorbeTor3Extend.ServerTime = lorbetor3Imp.lorbetor3Imp.Configurator.getServerTime();
			}
			svrTime.Text = lorbeTor3Extend.ServerTime.asDateTime().ToString("yyyy-MM-dd HH:mm:ss");
		}
	}

	/// <summary>
	/// Reads pageControls rather than the sender. Index 0 runs only timer1, index 1 runs only
	/// timer2, and any other index stops both.
	/// </summary>
	private void tabControl1_TabIndexChanged(object sender, EventArgs e)
	{
		if (pageControls.SelectedIndex == 0)
		{
			timer1.Enabled = true;
		}
		else
		{
			timer1.Enabled = false;
		}
		if (pageControls.SelectedIndex == 1)
		{
			timer2.Enabled = true;
		}
		else
		{
			timer2.Enabled = false;
		}
	}

	/// <summary>
	/// The password shows as plain text while ckSHWN is checked.
	/// </summary>
	private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
	{
		usrPass.UseSystemPasswordChar = !ckSHWN.Checked;
	}

	private void button6_Click(object sender, EventArgs e)
	{
		// Pushes the current server address and connection mode to the device before testing; that
		// handler ignores its arguments, so nulls are acceptable. It still returns early if
		// stopHandleEvents is set.
		cnnLocal_CheckedChanged(null, null);
		lorbetor3Imp.setOnline();
		try
		{
			// The connection is marked online first, so the test is actually sent.
			TestConnectionResult testConnectionResult = lorbetor3Imp.sendTest(300);
			if (testConnectionResult == TestConnectionResult.FAILED)
			{
				MessageBox.Show(suplTexts["msgK5"]);
				return;
			}
			// Sign-in is tried only when the server asks for it. Any other result except a
			// failure also shows msgK7.
			if (testConnectionResult == TestConnectionResult.LOGIN_REQUIRED && !lorbetor3Imp.lorbetor3Imp.signIn(gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME], gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]))
			{
				MessageBox.Show(suplTexts["msgK6"]);
			}
			else
			{
				MessageBox.Show(suplTexts["msgK7"]);
			}
		}
		finally
		{
			// Runs after a failure, a success, or an exception, so listeners always learn the
			// connection may have changed.
			NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_CONNECTION_CHANGED, 0);
		}
	}

	private void svrIP_TextChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents || !IPAddress.TryParse(svrIP.Text, out var address))
		{
			return;
		}
		// The normalized address string is stored in both the cache and the configuration so they
		// match.
		gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerIP = address.ToString();
		gateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION] = address.ToString();
	}

	private void svrPort_TextChanged(object sender, EventArgs e)
	{
		// Any int is stored, including negative values or values above 65535; non-numeric text
		// leaves the previous port in place.
		if (!stopHandleEvents && int.TryParse(svrPort.Text, out var result))
		{
			gateway.Cache.DeviceInformation.LORBETOR3Extend.TCPPort = result;
			gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PORT] = result.ToString();
		}
	}

	private void usrName_TextChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents)
		{
			// Stored as typed, including an empty string; button6_Click later reads it for
			// sign-in.
			gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME] = usrName.Text;
		}
	}

	private void usrPass_TextChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents)
		{
			gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = usrPass.Text;
		}
	}

	private void cnnLocal_CheckedChanged(object sender, EventArgs e)
	{
		if (stopHandleEvents)
		{
			return;
		}
		// If neither radio button is checked, nothing is sent to the device.
		if (cnnLocal.Checked)
		{
			LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			// Both branches send the same full parameter set, and only the mode call afterwards
			// differs. CloudServiceKeys must hold at least four entries.
			lorbetor3Imp.lorbetor3Imp.changeServerConnection(lorbeTor3Extend.ServerIP, lorbeTor3Extend.TCPPort, lorbeTor3Extend.AGCloudServer.NATIP, lorbeTor3Extend.AGCloudServer.NATPort, lorbeTor3Extend.AGCloudServer.ServerIP, lorbeTor3Extend.AGCloudServer.ServerPort, lorbeTor3Extend.CloudServiceKeys[0], lorbeTor3Extend.CloudServiceKeys[1], lorbeTor3Extend.CloudServiceKeys[2], lorbeTor3Extend.CloudServiceKeys[3]);
			lorbetor3Imp.lorbetor3Imp.changeToEthernetMode();
		}
		else if (cnnCloud.Checked)
		{
			LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			lorbetor3Imp.lorbetor3Imp.changeServerConnection(lorbeTor3Extend.ServerIP, lorbeTor3Extend.TCPPort, lorbeTor3Extend.AGCloudServer.NATIP, lorbeTor3Extend.AGCloudServer.NATPort, lorbeTor3Extend.AGCloudServer.ServerIP, lorbeTor3Extend.AGCloudServer.ServerPort, lorbeTor3Extend.CloudServiceKeys[0], lorbeTor3Extend.CloudServiceKeys[1], lorbeTor3Extend.CloudServiceKeys[2], lorbeTor3Extend.CloudServiceKeys[3]);
			lorbetor3Imp.lorbetor3Imp.changeToCloudMode();
		}
	}

	private void sNATIP_TextChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents && gateway != null && IPAddress.TryParse(sNATIP.Text, out var _))
		{
			// Unlike svrIP, the raw text is stored rather than the parsed address's normalized
			// form.
			gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.NATIP = sNATIP.Text;
		}
	}

	private void sNATPORT_TextChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents && gateway != null && int.TryParse(sNATPORT.Text, out var result))
		{
			gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.NATPort = result;
		}
	}

	private void button8_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(suplTexts["msgK8"], suplTexts["msgK9"], MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			// The grid push runs inside a wait form, not directly on the click.
			DaemonBackAccessManager.startProcessWaitForm(updateGRIDParameters, null, null, null, null);
		}
	}

	private void updateGRIDParameters(ProcessingMessage pm)
	{
		// Returns early without any message if events are suppressed or there is no gateway,
		// configuration, or target.
		if (stopHandleEvents || gateway == null || configFile == null || configFile.Gateways.Count <= 0)
		{
			return;
		}
		LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
		// Inside this loop, gateway is the loop variable and not the field, so each target's own
		// cache and access layer are used; lorbeTor3Extend was read from the field beforehand and is
		// the source of the grid settings.
		foreach (MivanorGateway gateway in configFile.Gateways)
		{
			LORBETOR3ServerParameters targetExtend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			// Only gateways with "30.1." firmware and a V3 access layer are updated; all others
			// are passed over.
			if (targetExtend.FirmwareVersion.StartsWith("30.1.") && gateway.AccessLayer is MivanorV3AccessImp)
			{
				LORBETOR3ServerTCP targetServer = ((MivanorV3AccessImp)gateway.AccessLayer).lorbetor3Imp;
				if (gateway == null)
				{
					break;
				}
				// Each target is probed with its own access layer before any settings are written.
				TestConnectionResult testConnectionResult = gateway.AccessLayer.sendTest(600);
				// Gateways that do not answer with a passed test or a passed sign-in are skipped
				// silently, so a partial push leaves no error.
				if (testConnectionResult != TestConnectionResult.PASSED && testConnectionResult != TestConnectionResult.LOGIN_PASSED)
				{
					continue;
				}
				// Enable flags, multicast group and port are written before the server list is
				// rebuilt.
				targetServer.SmartGrid.setSmartGridEnableness(lorbeTor3Extend.SmartGrid.CopyEnableTo());
				targetServer.SmartGrid.setSmartGridIPGroup(lorbeTor3Extend.SmartGrid.GRIDMulticastIP);
				targetServer.SmartGrid.setSmartGridPort(lorbeTor3Extend.SmartGrid.GRIDMulticastPort);
				// The device list is cleared first, so entries beyond the copied range do not
				// remain from earlier settings.
				targetServer.SmartGrid.clearAllGridServers();
				uint gridServerCount = targetServer.SmartGrid.getGridServerCount();
				int serverIndex = 0;
				// Writes up to the smaller of the device's reported count and the source array
				// length. For example, a count of 8 with 3 source servers writes indices 0 to 2.
				while (serverIndex < gridServerCount && serverIndex < lorbeTor3Extend.SmartGrid.GRIDServers.Length)
				{
					targetServer.SmartGrid.setGridServer(serverIndex, lorbeTor3Extend.SmartGrid.GRIDServers[serverIndex]);
					// The match uses the target's own cached myGRIDID, not the source's, so each
					// gateway keeps its own identity within the shared list.
					if (lorbeTor3Extend.SmartGrid.GRIDServers[serverIndex].GRIDID == targetExtend.SmartGrid.myGRIDID)
					{
						targetServer.SmartGrid.setMySmartGrid(lorbeTor3Extend.SmartGrid.GRIDServers[serverIndex]);
					}
					serverIndex++;
				}
			}
		}
	}

	public void changeLanguageTextAtPost()
	{
		ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYV3");
		ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYV3");
		ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts2, "COMPANY");
		// The first tmrIP item is replaced only if the list already has one, so an empty list is
		// left as it is.
		if (suplTexts2.ContainsKey("msgTMIP") && tmrIP.Items.Count >= 1)
		{
			tmrIP.Items[0] = suplTexts2["msgTMIP"];
		}
		if (suplTexts2.ContainsKey("msgCLIP") && suplTexts2.ContainsKey("msgCLPR"))
		{
			// Both lists are ';'-separated. Only the IP list fills the combo box; cloudPrtlist is
			// kept in the field.
			cloudIPlist = suplTexts2["msgCLIP"].Split(';');
			cloudPrtlist = suplTexts2["msgCLPR"].Split(';');
			cloudIP.Items.Clear();
			// An empty msgCLIP splits into one empty string, which leaves the combo box cleared
			// and empty.
			if (cloudIPlist.Length != 0 && cloudIPlist[0] != "")
			{
				cloudIP.Items.AddRange(cloudIPlist);
			}
		}
	}

	private void button2_Click_1(object sender, EventArgs e)
	{
		// Passes forceUpdate: true to the updater's confirmation step.
		LORBETOR3FirmwareUpdater.confirmFirmwareupdate(gateway, lorbetor3Imp, forceUpdate: true);
	}

	private void cloudPort_TextChanged(object sender, EventArgs e)
	{
		// Each link of the cache chain is checked, so the handler is ignored before the gateway
		// data is loaded.
		if (!stopHandleEvents && gateway != null && gateway.Cache != null && gateway.Cache.DeviceInformation != null && gateway.Cache.DeviceInformation.LORBETOR3Extend != null && gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer != null && int.TryParse(cloudPort.Text, out var result))
		{
			LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			lorbeTor3Extend.AGCloudServer.ServerPort = result;
		}
	}

	private void button3_Click_1(object sender, EventArgs e)
	{
		// The read value is discarded; the button writes 1.
		lorbetor3Imp.lorbetor3Imp.Configurator.getChannelPowerSaving();
		lorbetor3Imp.lorbetor3Imp.Configurator.setChannelPowerSaving(1u);
	}

	private void button4_Click_1(object sender, EventArgs e)
	{
		// Same as the other power-saving button, but writes 0.
		lorbetor3Imp.lorbetor3Imp.Configurator.getChannelPowerSaving();
		lorbetor3Imp.lorbetor3Imp.Configurator.setChannelPowerSaving(0u);
	}

	private void cbDisChnA_CheckedChanged(object sender, EventArgs e)
	{
		if (!stopHandleEvents && gateway != null && gateway.Cache != null && gateway.Cache.DeviceInformation != null && gateway.Cache.DeviceInformation.LORBETOR3Extend != null)
		{
			// The flag is rebuilt from zero using all four boxes, so the result does not depend on
			// which box fired. Bit 0 is A, 1 is B, 2 is C, 3 is D; for example, A and C checked
			// gives 5.
			gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag = 0u;
			gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag |= (uint)(cbDisChnA.Checked ? 1 : 0);
			gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag |= (uint)(cbDisChnB.Checked ? 2 : 0);
			gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag |= (uint)(cbDisChnC.Checked ? 4 : 0);
			gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag |= (uint)(cbDisChnD.Checked ? 8 : 0);
		}
	}

	private void timer2_Tick(object sender, EventArgs e)
	{
		if (panel3.TopLevelControl == null)
		{
			timer2.Enabled = false;
		}
		else
		{
			// Same visibility and focus guard as timer1, but for panel3.
			if (!panel3.Visible && !panel3.TopLevelControl.Focused)
			{
				return;
			}
			LORBETOR3ServerParameters lorbeTor3Extend = gateway.Cache.DeviceInformation.LORBETOR3Extend;
			if (lorbetor3Imp.isConnected() && !lorbetor3Imp.isOffline())
			{
				lorbeTor3Extend.DALIChannelTemperature = lorbetor3Imp.lorbetor3Imp.Configurator.getChannleTemperatures();
				lorbeTor3Extend.DALIChannelOverheat = lorbetor3Imp.lorbetor3Imp.Configurator.getDALIChannelOverheatState();
				// Labels update only when at least four readings arrive. Channels at or beyond
				// DALIChannelCount show "--".
				if (lorbeTor3Extend.DALIChannelTemperature.Length >= 4)
				{
					_ = LORBETOR3GatewayThermalTable.getTemperature(3.3, lorbeTor3Extend.DALIChannelTemperature[0], 10);
					if (lorbeTor3Extend.DALIChannelCount > 0)
					{
						// The raw reading is converted through LORBETOR3GatewayThermalTable and
						// shown with two decimals.
						dalichnl1.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, lorbeTor3Extend.DALIChannelTemperature[0], 10).ToString("0.00");
					}
					else
					{
						dalichnl1.Text = "--";
					}
					if (lorbeTor3Extend.DALIChannelCount > 1)
					{
						dalichnl2.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, lorbeTor3Extend.DALIChannelTemperature[1], 10).ToString("0.00");
					}
					else
					{
						dalichnl2.Text = "--";
					}
					if (lorbeTor3Extend.DALIChannelCount > 2)
					{
						dalichnl3.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, lorbeTor3Extend.DALIChannelTemperature[2], 10).ToString("0.00");
					}
					else
					{
						dalichnl3.Text = "--";
					}
					if (lorbeTor3Extend.DALIChannelCount > 3)
					{
						dalichnl4.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, lorbeTor3Extend.DALIChannelTemperature[3], 10).ToString("0.00");
					}
					else
					{
						dalichnl4.Text = "--";
					}
				}
				// Without four overheat words, the fan box and OFF markers are left untouched.
				if (lorbeTor3Extend.DALIChannelOverheat.Length < 4)
				{
					return;
				}
				// A nonzero low byte in any channel's overheat word checks fanRunning, including
				// channels beyond DALIChannelCount.
				if ((lorbeTor3Extend.DALIChannelOverheat[0] & 0xFF) != 0 || (lorbeTor3Extend.DALIChannelOverheat[1] & 0xFF) != 0 || (lorbeTor3Extend.DALIChannelOverheat[2] & 0xFF) != 0 || (lorbeTor3Extend.DALIChannelOverheat[3] & 0xFF) != 0)
				{
					fanRunning.Checked = true;
				}
				else
				{
					fanRunning.Checked = false;
				}
				// A nonzero high byte appends ", OFF" to that channel's temperature text, only for
				// channels within the count.
				if ((lorbeTor3Extend.DALIChannelOverheat[0] & 0xFF00) != 0 && lorbeTor3Extend.DALIChannelCount > 0)
				{
					dalichnl1.Text += ", OFF";
				}
				if ((lorbeTor3Extend.DALIChannelOverheat[1] & 0xFF00) != 0 && lorbeTor3Extend.DALIChannelCount > 1)
				{
					dalichnl2.Text += ", OFF";
				}
				if ((lorbeTor3Extend.DALIChannelOverheat[2] & 0xFF00) != 0 && lorbeTor3Extend.DALIChannelCount > 2)
				{
					dalichnl3.Text += ", OFF";
				}
				if ((lorbeTor3Extend.DALIChannelOverheat[3] & 0xFF00) != 0 && lorbeTor3Extend.DALIChannelCount > 3)
				{
					dalichnl4.Text += ", OFF";
				}
			}
		}
	}

	private void btnRFMT_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(suplTexts["msgK10"], suplTexts["msgK11"], MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			// The disk is formatted before the server restarts, and both happen only after a Yes
			// answer.
			lorbetor3Imp.lorbetor3Imp.FileStorage.formatDisk();
			lorbetor3Imp.lorbetor3Imp.Configurator.restartServer();
		}
	}

	private void button6_Click_2(object sender, EventArgs e)
	{
		// Existing monitors are removed first, so afterwards only the newly registered one
		// remains.
		lorbetor3Imp.lorbetor3Imp.DALITracer.removeAllBusMonitors();
		lorbetor3Imp.lorbetor3Imp.DALITracer.registerBusMonitor(63u);
	}

	private void button7_Click_1(object sender, EventArgs e)
	{
		lorbetor3Imp.lorbetor3Imp.loopCheck();
	}
}
