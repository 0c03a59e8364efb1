/*
 * Fills the LORBETOR3 gateway options control from the gateway's cached device information, and
 * refreshes part of that cache from the live device. Each click handler passes a loader and
 * updateViews to DaemonBackAccessManager.startProcessWaitForm. The basic loader checks the
 * connection and signs in with the stored configurator credentials when required. It then writes
 * identity, version, time and MAC data into gateway.Cache.DeviceInformation.LORBETOR3Extend.
 * updateViews reads that same cache object into text boxes, check boxes, the time-zone combo and
 * two tree views, with updateGRIData handling the smart-grid part and parseDiskSize formatting
 * byte counts.
 */
namespace mivanor.jalrevo.configurator.gateways
{
	using System;
	using System.Windows.Forms;
	using System.Net;
	using DALI = mivanor.jalrevo.dali;
	using LORBETOR3 = mivanor.jalrevo.implement.v3old;
	using LORBETOR3CMD = mivanor.jalrevo.implement.v3old.cmdobj;
	using util = mivanor.jalrevo.implement.util;
	using pmsg = mivanor.jalrevo.configurator.util.ProcessingMessage;
	using mivanor.jalrevo.configurator.util;
	using mivanor.jalrevo.configurator.gateways;
	
	public partial class LORBETOR3GatewayOptions : UserControl, LanguagChangable
	{

		private void updateViews()
		{
			// The flag is raised before any control is written and lowered only as the last
			// statement, so every control change made during the refresh happens with it set.
			this.stopHandleEvents = true;
			
			this.cnnLocal.Checked = !lorbetor3Imp.lorbetor3Imp.isCloudMode();
			this.cnnCloud.Checked = lorbetor3Imp.lorbetor3Imp.isCloudMode();
			
			this.svrHost.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName);
			this.svrInstance.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName);
			this.svrHost.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName);
			this.svrIP.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerIP);
			this.svrPort.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TCPPort);
			this.svrCompany.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.Company);
			this.svrModel.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ModelName);
			this.svrURL.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.URL);
			this.svrProtocol.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.FirmProtocol);
			this.svrUUID.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.UUID);
			this.svrMac.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.MacAddress);
			this.svrSNO.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.StateNo);
			this.svrCNO.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ConfiguratorNo);
			this.svrCHNLs.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount);
			// ServerTime is converted with asDateTime and shown in a fixed 24-hour year-month-day
			// pattern.
			this.svrTime.Text = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime.asDateTime().ToString("yyyy-MM-dd HH:mm:ss");
			
			// Credentials come from the gateway's configuration entries under the same two keys
			// that loadBasicDeviceInformation passes to signIn.
			this.usrName.Text = this.gateway.Configurations[DALI.api.APIMivanorGateway.CONFIGURATOR_USERNAME];
			this.usrPass.Text = this.gateway.Configurations[DALI.api.APIMivanorGateway.CONFIGURATOR_PASSWORD];

			this.cnnLocal.Checked = lorbetor3Imp.lorbetor3Imp.isEthernetMode();
			this.cnnNAT.Checked = lorbetor3Imp.lorbetor3Imp.isNATMode();
			this.cnnCloud.Checked = lorbetor3Imp.lorbetor3Imp.isCloudMode();
			
			this.tmrIP.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.ServerIP);
			this.tmrPort.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.ServerPort);
			// Parameter1 acts as a sign flag for the zone shown from Parameter2. Zero shows it as
			// is and anything else prefixes a minus, so Parameter1 = 1 and Parameter2 = 8 show
			// "-8".
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.Parameter1 == 0) {
				this.tmrZone.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.Parameter2);
			} else {
				this.tmrZone.Text = "-" + convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.Parameter2);
			}
			// Parameter3 selects the combo entry directly when it is below the item count. An
			// out-of-range value, such as 7 with five items, falls back to the first entry.
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.Parameter3 < this.comboBox1.Items.Count) {
				this.comboBox1.SelectedIndex = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer.Parameter3;
			} else {
				this.comboBox1.SelectedIndex = 0;
			}
			
			// Without an AGCloudServer record the four cloud and NAT fields are blanked rather
			// than left holding earlier text.
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer != null) {
				this.cloudIP.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerIP);
				this.cloudPort.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerPort);
				this.sNATIP.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.NATIP);
				this.sNATPORT.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.NATPort);
			} else {
				this.cloudIP.Text = "";
				this.cloudPort.Text = "";
				this.sNATIP.Text = "";
				this.sNATPORT.Text = "";
			}
			// ModBusDelay is shown multiplied by 10, so a stored 5 displays as 50.
			this.modbusdelay.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ModBusDelay * 10);
			
			// At least four keys are needed. Each key is printed as 16 zero-padded hex digits, and
			// keys 0-1 and 2-3 are joined with a dot into two 33-character strings. With fewer
			// keys, both fields keep whatever text they had.
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys != null && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys.Length >= 4) {
				this.cloudSID.Text = string.Format("{0:X016}", this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[0]) 
				+ "." + string.Format("{0:X016}", this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[1]);
				this.cloudIDCRC.Text = string.Format("{0:X016}", this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[2]) 
				+ "." + string.Format("{0:X016}", this.gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys[3]);
			}
			
			// With no SecurityFlag, none of the security check boxes changes. When it exists, the
			// four base flags are shown. The four internet-related flags are read only for
			// firmware versions beginning with "30.1." and are unchecked for any other firmware.
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag != null) {
				this.sSecDis.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.DisableSecurity;
				this.sSecPlain.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowUnencryptedCommands;
				this.sSecModbus.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowModbusTCPClient;
				this.sSecSplTCP.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowSimpleTCPConnection;
				if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend != null && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion != null && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion.StartsWith("30.1.")) {
					this.sSecInternet.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowInternetUser;
					this.sSecRoot.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowInternetRootUser;
					this.sSecUpdate.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowInternetUpdate;
					this.sSecSensitive.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag.AllowInternetSensitiveData;
				} else {
					this.sSecInternet.Checked = false;
					this.sSecRoot.Checked = false;
					this.sSecUpdate.Checked = false;
					this.sSecSensitive.Checked = false;
				}
			}
			
			// Each channel temperature is converted by LORBETOR3GatewayThermalTable.getTemperature
			// and shown with two decimals, but only for channels below DALIChannelCount; the rest
			// show "--". With a count of 2, channels 3 and 4 show "--".
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature.Length >= 4) {
				LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature[0], 10);
				
				if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 0) {
					this.dalichnl1.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature[0], 10).ToString("0.00");
				} else {
					this.dalichnl1.Text = "--";
				}
				if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 1) {
					this.dalichnl2.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature[1], 10).ToString("0.00");
				} else {
					this.dalichnl2.Text = "--";
				}
				if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 2) {
					this.dalichnl3.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature[2], 10).ToString("0.00");
				} else {
					this.dalichnl3.Text = "--";
				}
				if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 3) {
					this.dalichnl4.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature[3], 10).ToString("0.00");
				} else {
					this.dalichnl4.Text = "--";
				}
			}
			// Bits 0-7 of any of the four overheat entries mark the fan as running, and bits 8-15
			// of an entry append ", OFF" to that channel's text. This block must run after the
			// temperature block because it appends to the text written there. It also skips
			// channels at or above DALIChannelCount.
			if(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat.Length >= 4) {
				if((this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[0] & 0x000000FF) != 0
				   || (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[1] & 0x000000FF) != 0
				   || (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[2] & 0x000000FF) != 0
				   || (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[3] & 0x000000FF) != 0) {
					this.fanRunning.Checked = true;
				} else {
					this.fanRunning.Checked = false;
				}
				if((this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[0] & 0x0000FF00) != 0
				   && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 0) {
					this.dalichnl1.Text += ", OFF";
				}
				if((this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[1] & 0x0000FF00) != 0
				   && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 1) {
					this.dalichnl2.Text += ", OFF";
				}
				if((this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[2] & 0x0000FF00) != 0
				   && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 2) {
					this.dalichnl3.Text += ", OFF";
				}
				if((this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat[3] & 0x0000FF00) != 0
				   && this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelCount > 3) {
					this.dalichnl4.Text += ", OFF";
				}
			}
			// The four thermal thresholds go through the same getTemperature conversion as the
			// channel readings, so they display in the same scale and two-decimal format.
			this.textBox7.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints.RecoverPoint, 10).ToString("0.00");
			this.textBox8.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints.OverheatPoint, 10).ToString("0.00");
			this.textBox9.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints.FanTurnOffPoint, 10).ToString("0.00");
			this.textBox10.Text = LORBETOR3GatewayThermalTable.getTemperature(3.3, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints.FanTurnOnPoint, 10).ToString("0.00");
			
			this.ver1.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion);
			this.ver2.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.HardwareVersion);
			
			IPAddress ip, gp, mk;
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.getEthernetIPv4s(out ip, out gp, out mk);
			if(ip == null) {
				ip = IPAddress.None;
			}
			if(gp == null) {
				gp = IPAddress.None;
			}
			if(mk == null) {
				mk = IPAddress.None;
			}
			this.dhcpIP.Text = ip.ToString();
			this.dhcpGP.Text = gp.ToString();
			this.dhcpMK.Text = mk.ToString();
			this.dhcpUSE.Checked = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetUseStatic;
			
			this.updateGRIData(this.gateway.Cache.DeviceInformation.LORBETOR3Extend);
		
			this.diskSpace.Text = this.parseDiskSize(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DiskFreeSpace) 
				+ " / " + this.parseDiskSize( this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DiskSpace );
			this.diskMaxFile.Text = convertToString(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.MaxFile);
			this.diskMaxFileSize.Text = this.parseDiskSize(this.gateway.Cache.DeviceInformation.LORBETOR3Extend.MaxFileSize);
			
			// DALIChannelPowerFlag bits 0 to 3 map to channels A to D; a flag of 0x05, for
			// example, checks A and C.
			this.cbDisChnA.Checked = (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag & 0x01) != 0;
			this.cbDisChnB.Checked = (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag & 0x02) != 0;
			this.cbDisChnC.Checked = (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag & 0x04) != 0;
			this.cbDisChnD.Checked = (this.gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag & 0x08) != 0;
			
			// Both buttons are hidden at the end of every refresh, after all fields reflect the
			// cache.
			this.button5.Visible = false;
			this.button2.Visible = false;
			this.stopHandleEvents = false;
		}
		
		/// <summary>
		/// Repeatedly divides by 1024 and stops at the first unit where the whole part is 1024 or
		/// less, so exactly 1024 bytes prints as "1024Bytes". Before each division the remainder is
		/// scaled to hundredths: 1536 gives rem = 512 * 100 / 1024 = 50 and a whole part of 1,
		/// printing "1.50K Bytes". The hundredths come only from the last division, and terabytes
		/// is the final unit, with no upper limit.
		/// </summary>
		private string parseDiskSize(ulong fsize)
		{
			if(fsize <= 1024)
				return fsize.ToString() + "Bytes";
			uint rem = (uint)((fsize % 1024) * 100) / 1024;
			fsize /= 1024;
			if(fsize <= 1024)
				return fsize.ToString() + "." + this.parseDecent(rem) + "K Bytes";
			rem = (uint)((fsize % 1024) * 100) / 1024;
			fsize /= 1024;
			if(fsize <= 1024)
				return fsize.ToString() + "." + this.parseDecent(rem) + "M Bytes";
			rem = (uint)((fsize % 1024) * 100) / 1024;
			fsize /= 1024;
			if(fsize <= 1024)
				return fsize.ToString() + "." + this.parseDecent(rem) + "G Bytes";
			rem = (uint)((fsize % 1024) * 100) / 1024;
			fsize /= 1024;
			return fsize.ToString() + "." + this.parseDecent(rem) + "T Bytes";
		}
		
		/// <summary>
		/// Pads a hundredths value to two digits, so 5 prints as "05" and 1.05 is not shown as 1.5.
		/// parseDiskSize only passes values from 0 to 99.
		/// </summary>
		private string parseDecent(uint rem)
		{
			if(rem < 10)
				return "0" + rem.ToString();
			else
				return rem.ToString();
		}
		
		/// <summary>
		/// Fills the smart-grid tab from the given server parameters and the configuration file's
		/// gateway list; updateViews passes the current gateway's extension.
		/// </summary>
		private void updateGRIData(LORBETOR3CMD.LORBETOR3ServerParameters firstAdvServer)
		{
			this.grEnSend.Checked = firstAdvServer.SmartGrid.SenderEnabled;
			this.grEnDALI.Checked = firstAdvServer.SmartGrid.SenderDALIBusEnabled;
			this.grEnSTC.Checked = firstAdvServer.SmartGrid.SenderStatusChangeEnabled;
			this.grEnRec.Checked = firstAdvServer.SmartGrid.ReceiverEnabled;
			this.grUnsafeOkay.Checked = firstAdvServer.SmartGrid.UnsafeCommandAllowed;
			this.grIP.Text = firstAdvServer.SmartGrid.GRIDMulticastIP;
			this.grPort.Text = firstAdvServer.SmartGrid.GRIDMulticastPort.ToString();
			
			// svrlist is rebuilt from scratch. It lists every configured gateway whose firmware
			// begins with "30.1." as "instance : host", with the gateway object kept in the node's
			// Tag.
			this.svrlist.Nodes.Clear();
			foreach(DALI.MivanorGateway gw in this.configFile.Gateways) {
				if(gw != null
				   && gw.Cache.DeviceInformation.LORBETOR3Extend != null && gw.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion != null && gw.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion.StartsWith("30.1.")) {
					this.svrlist.Nodes.Add(gw.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName
					                       + " : "
					                       + gw.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName
					                       ).Tag = gw;
				}
			}
			
			// The tree is cleared before the empty check, so a gateway with no grid servers never
			// keeps nodes from an earlier refresh. Entry 0 is always added first with the msgK1
			// text and is not matched against gateways.
			this.gridSvrs.Nodes.Clear();
			if(firstAdvServer.SmartGrid.GRIDServers == null || firstAdvServer.SmartGrid.GRIDServers.Length == 0) {
				return;
			}
			TreeNode n = this.gridSvrs.Nodes.Add(this.suplTexts["msgK1"]);
			n.Tag = firstAdvServer.SmartGrid.GRIDServers[0];
			// Every later entry is looked up by GRIDID among the configured gateways. The first
			// match labels the node with id, instance and host and checks it; otherwise the node
			// shows the id with the msgK2 text and stays unchecked. Each node's Tag holds the grid
			// entry itself.
			for(int i = 1; i < firstAdvServer.SmartGrid.GRIDServers.Length; i ++) {
				bool fnd = false;
				for(int j = 0; j < this.configFile.Gateways.Count; j ++) {
					// Matches a grid member to a configured gateway by comparing its GRIDID with
					// that gateway's myGRIDID. Gateways without an LORBETOR3Extend of this type
					// are skipped.
					LORBETOR3CMD.LORBETOR3ServerParameters gwExt = this.configFile.Gateways[j].Cache.DeviceInformation.LORBETOR3Extend as LORBETOR3CMD.LORBETOR3ServerParameters;
					if(gwExt != null && firstAdvServer.SmartGrid.GRIDServers[i].GRIDID == gwExt.SmartGrid.myGRIDID) {
						n = this.gridSvrs.Nodes.Add(firstAdvServer.SmartGrid.GRIDServers[i].GRIDID.ToString() + " - "
						                            + this.configFile.Gateways[j].Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName
						                            + " : "
						                            + this.configFile.Gateways[j].Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName
						                           );
						n.Tag = firstAdvServer.SmartGrid.GRIDServers[i];
						fnd = true;
						break;
					}
				}
				if(! fnd) {
					n = this.gridSvrs.Nodes.Add(firstAdvServer.SmartGrid.GRIDServers[i].GRIDID.ToString() + this.suplTexts["msgK2"]);
					n.Tag = firstAdvServer.SmartGrid.GRIDServers[i];
				} else {
					n.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Hands loadBasicDeviceInformation and updateViews to the wait-form helper; the loader
		/// writes the cache fields that updateViews then reads.
		/// </summary>
		private void button13_Click(object sender, EventArgs e) 
		{
			DaemonBackAccessManager.startProcessWaitForm(
				this.loadBasicDeviceInformation,
				this.updateViews
			);
		}
		
		/// <summary>
		/// Returns early, leaving the cache unchanged, when there is no gateway, when sign-in
		/// fails, or when the test result is anything other than available, read-only or
		/// sign-in-required.
		/// </summary>
		private void loadBasicDeviceInformation(pmsg pm)
		{
			if(this.gateway == null) {
				return ;
			}
			
			DALI.api.TestConnectionResult tr = this.gateway.testConnection(100);
			
			// The switch acts on the sendTest result. Available and read-only proceed directly,
			// while sign-in-required proceeds only if signIn with the stored configurator
			// credentials succeeds.
			tr = this.lorbetor3Imp.sendTest(300);
			switch(tr)
			{
				case LORBETOR3.LORBETOR3Server.ConnectionAvailable:
					break;
				case LORBETOR3.LORBETOR3Server.ConnectionReadOnly:
					break;
				case LORBETOR3.LORBETOR3Server.ConnectionSignInRequired:
					if(! this.lorbetor3Imp.signIn(this.gateway.Configurations[DALI.api.APIMivanorGateway.CONFIGURATOR_USERNAME],
					                    this.gateway.Configurations[DALI.api.APIMivanorGateway.CONFIGURATOR_PASSWORD])) {
						return;
					}
					break;
				default:
					return;
			}
			
			
			// Each value is fetched from the device's Configurator and stored into the same
			// extension object that updateViews displays.
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName = this.lorbetor3Imp.lorbetor3Imp.Configurator.getServiceHostName();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName = this.lorbetor3Imp.lorbetor3Imp.Configurator.getServiceInstanceName();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ConfiguratorNo = this.lorbetor3Imp.lorbetor3Imp.Configurator.getConfigurationNo();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.StateNo = this.lorbetor3Imp.lorbetor3Imp.Configurator.getStatusNo();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime = this.lorbetor3Imp.lorbetor3Imp.Configurator.getServerTime();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.ProgramProtected = this.lorbetor3Imp.lorbetor3Imp.Configurator.isProgramProtected();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = this.lorbetor3Imp.lorbetor3Imp.Configurator.getFirmwareVersion();
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.HardwareVersion = this.lorbetor3Imp.lorbetor3Imp.Configurator.getHardwareVersion();
			
			LORBETOR3.LORBETOR3ServerUIDAndVersion uid = this.lorbetor3Imp.lorbetor3Imp.Configurator.GetUniqueIDAndVersion();
			// Each device UUID packs two 32-bit parts, with the first in the high half. The cast
			// to UInt64 binds before the shift, so the shift happens in 64 bits.
			this.gateway.Cache.DeviceInformation.DeviceUUID1 = (UInt64) uid.UniqueID1 << 32 | (UInt64)uid.UniqueID2;
			this.gateway.Cache.DeviceInformation.DeviceUUID2 = (UInt64) uid.UniqueID3 << 32 | (UInt64)uid.UniqueID4;
			
			// Formats the low six bytes of the MAC value, least significant byte first, so
			// 0x0000AABBCCDDEEFF becomes "FF-EE-DD-CC-BB-AA"; the top two bytes are ignored.
			UInt64 mcAddress = this.lorbetor3Imp.lorbetor3Imp.Configurator.getMacAddressData();
			string sMac = string.Format("{0:X2}", mcAddress & 0xFF) + "-";
			sMac += string.Format("{0:X2}", (mcAddress >> 8) & 0xFF) + "-";
			sMac += string.Format("{0:X2}", (mcAddress >> 16) & 0xFF) + "-";
			sMac += string.Format("{0:X2}", (mcAddress >> 24) & 0xFF) + "-";
			sMac += string.Format("{0:X2}", (mcAddress >> 32) & 0xFF) + "-";
			sMac += string.Format("{0:X2}", (mcAddress >> 40) & 0xFF);
			this.gateway.Cache.DeviceInformation.LORBETOR3Extend.MacAddress = sMac;
			
			// Program protection is switched on when it is off. The cached ProgramProtected flag
			// still holds the state read before this call.
			if(! this.lorbetor3Imp.lorbetor3Imp.Configurator.isProgramProtected()) {
				this.lorbetor3Imp.lorbetor3Imp.Configurator.turnonProgramProtection();
			}
		}
		
		/// <summary>
		/// Same pairing as button13_Click, with loadDeviceParameterInformation as the loader.
		/// </summary>
		void funReload_Click(object sender, EventArgs e)
		{
			DaemonBackAccessManager.startProcessWaitForm(
				this.loadDeviceParameterInformation,
				this.updateViews
			);
		}
	}
}
