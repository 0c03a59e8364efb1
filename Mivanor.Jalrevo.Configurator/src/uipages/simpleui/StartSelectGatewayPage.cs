/*
 * Lets the user pick how to reach a gateway (serial port, BLE, network discovery or configuration
 * file) and which gateway, then loads its configuration into a shared MivanorConfiguration and
 * switches the parent SimpleUIMainProgram to its main page. The constructor localizes texts, lays
 * out the controls and starts network discovery, because type 2 is the default. A one-second timer
 * refreshes the candidate names for the BLE and network types. The type menu starts and stops the
 * scanners, the server button opens a chooser for the current type, and Connect runs the loader
 * for that type. setConfigurationFile must be called before Connect, or every loader reports
 * failure.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cnf;
using mivanor.jalrevo.Properties;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using mivanor.jalrevo.util;
#endregion

namespace mivanor.jalrevo.uipages.simpleui
{
	public partial class StartSelectGatewayPage : UserControl
	{
		/// <summary>
		/// Set through setConfigurationFile. Each loader fails while it is null; on success its
		/// gateway list is cleared and holds just the one loaded gateway.
		/// </summary>
		private MivanorConfiguration cnfFile = null;

		private Color c1 = Color.FromArgb(0xff, 0x00, 0xff, 0x00);
		private Color c2 = Color.FromArgb(0xff, 0x00, 0xff, 0xff);

		/// <summary>
		/// Port names captured when the USB type is picked. selectedGateway indexes into this array
		/// while selectedType is 0.
		/// </summary>
		private string[] PortList = new string[0];
		private WinBLEScanner bleScan = new WinBLEScanner();
		/// <summary>
		/// BLE devices gathered across timer ticks and deduplicated by DeviceID. Entries are only
		/// appended, so an index already held in selectedGateway keeps pointing at the same device
		/// as the list grows.
		/// </summary>
		private List<BLEDevices> foundBLEs = new List<BLEDevices>();
		private IPV3Discoverer searcher = new IPV3Discoverer(new List<MivanorGateway>());
		/// <summary>
		/// Full path from the file dialog for type 3; the button shows only the short file name.
		/// </summary>
		private string Type3FileName = "";
		
		/// <summary>
		/// Index into whichever list belongs to selectedType. The loaders range-check it, and the
		/// timer resets it to 0 when it falls out of range.
		/// </summary>
		private int selectedGateway = 0;
		/// <summary>
		/// Index into GatewayTypes: 0 serial port, 1 BLE, 2 network discovery, 3 file.
		/// </summary>
		private int selectedType = 2;
		private string[] GatewayTypes = new string[] { "USB Port", "BLE", "Ethernet/IP", "Files" };

		/// <summary>
		/// Captions captured after tag localization so that changeAppearance rebuilds these buttons
		/// with the translated text.
		/// </summary>
		private string tmpCop5Text = "";
		private string tmpCop6Text = "";

		private string tmpWarm1 = "Unable to connect to a gateway.\r\nPlease select another gateway.";
		private string tmpWarm2 = "Unable to connect to a gateway.\r\nPlease select another gateway.";
		private string tmpWarm3 = "Unable to connect to a gateway.\r\nPlease select a different file.";
		private string tmpWarm5 = "No valid configuration file is found in the gateway.\r\nPlease select another gateway.";

		public StartSelectGatewayPage(Size mysize)
		{
			InitializeComponent();
			// Runs before the captions are copied below, so the copies hold the localized text.
			DisplayLanguage.roundDisplayTextByTag(this);

			for (int i = 0; i < GatewayTypes.Length; i++)
			{
				// Keys P2_TA0 to P2_TA3 localize each type name, with the English entry passed as
				// the fallback.
				GatewayTypes[i] = DisplayLanguage.getDisplayText("P2_TA" + i, GatewayTypes[i]);
			}
			tmpWarm1 = DisplayLanguage.getDisplayText("P2_W1", tmpWarm1);
			tmpWarm2 = DisplayLanguage.getDisplayText("P2_W2", tmpWarm2);
			tmpWarm3 = DisplayLanguage.getDisplayText("P2_W3", tmpWarm3);
			tmpWarm5 = DisplayLanguage.getDisplayText("P2_W5", tmpWarm5);

			this.tmpCop5Text = cop5.Text;
			this.tmpCop6Text = cop6.Text;

			this.Size = mysize;
			// Setting Size raises Resize only when the size actually changes, so this call makes
			// sure positions are computed in every case.
			resizeGroups();
			this.cop3.Visible = true;
			this.cop4.Visible = true;
			this.cop5.Visible = true;
			this.selectedType = 2;
			// The default type is 2, so discovery starts here; timer2 is enabled in the designer
			// and copies the results into the server button each second.
			this.searcher.startSearchLORBETOR3Server();
			updatePopupServerList(new string[0], this.selectedGateway);
			changeAppearance();
		}

		public void changeAppearance()
		{
			ColorUtil.updateControlColors(this);
			// The logo is recolored to the current text color each time the appearance changes.
			this.pictureBox1.Image = ColorUtil.converStateImage(Resources.logo_slogan, ColorUtil.TextColor);
			ColorUtil.generateButtonObject(this.cop3, this.GatewayTypes[selectedType], true);
			ColorUtil.generateButtonObject(this.cop4, "", true);
			ColorUtil.generateButtonObject(this.cop5, this.tmpCop5Text, false);
			ColorUtil.generateButtonObject(this.cop6, this.tmpCop6Text, false);
		}

		public void setConfigurationFile(MivanorConfiguration cfn)
		{
			this.cnfFile = cfn;
		}

		private void resizeGroups()
		{
			this.SuspendLayout();
			this.pictureBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			
			// Width is split into 20 units: the picture spans units 1 to 7 and the panel units 9
			// to 19. For example, width 908 gives uw 45, so the picture sits at 45 with width 270
			// and the panel at 405 with width 450.
			int uw = (this.Width / 20);
			this.pictureBox1.Top = 0;
			this.pictureBox1.Left = uw * 1;
			this.pictureBox1.Width = uw * 6;
			this.pictureBox1.Height = this.Height;
			
			this.panel1.Top = 0;
			this.panel1.Left = uw * 9;
			this.panel1.Width = uw * 10;
			this.panel1.Height = this.Height;
			
			// The block height adds the label, cop3, cop4 and three slots of cop5's height plus
			// margins, then the block is centered vertically. Example: 67 + (64+3+16) + (64+3+3) +
			// (64+16+16)*3 = 508; with height 636, tmpTop is 64.
			int totalHeight = 0;
			int uh = this.Height / 20;
			totalHeight += cop1.Height + cop1.Margin.Top + cop1.Margin.Bottom;
			
			totalHeight += cop3.Height + cop3.Margin.Top + cop3.Margin.Bottom;
			totalHeight += cop4.Height + cop4.Margin.Top + cop4.Margin.Bottom;
			totalHeight += (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom) * 3;

			int tmpTop = (this.Height - totalHeight) / 2;
			// A block taller than the control is pinned to the top rather than given a negative
			// offset.
			if (tmpTop < 0)
			{
				tmpTop = 0;
			}
			this.cop1.Top = tmpTop + cop1.Margin.Top;
			this.cop1.Left = 0;
			this.cop1.Width = uw * 10;

			this.cop3.Top = cop1.Top + cop1.Height + cop1.Margin.Top + cop1.Margin.Bottom + cop3.Margin.Top;
			// Buttons are centered inside the panel's ten units of width.
			this.cop3.Left = (uw * 10 - this.cop3.Width) / 2;
			this.cop4.Top = cop3.Top + cop3.Height + cop3.Margin.Top + cop3.Margin.Bottom + cop4.Margin.Top;
			this.cop4.Left = (uw * 10 - this.cop4.Width) / 2;
			// cop5 sits two cop5-sized slots below cop4, leaving an empty gap; cop6 is placed one
			// slot lower than cop5.
			this.cop5.Top = cop4.Top + cop4.Height + cop4.Margin.Top + cop4.Margin.Bottom + (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom) * 2;
			this.cop5.Left = (uw * 10 - this.cop5.Width) / 2;
			this.cop6.Left = cop5.Left;
			this.cop6.Top = cop5.Top + (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom);

			this.ResumeLayout();
			this.pictureBox1.ResumeLayout();
			this.panel1.ResumeLayout();
		}

		void WelcomeAndConnect_Resize(object sender, EventArgs e)
		{
			resizeGroups();
		}

		void button1_Click(object sender, EventArgs e)
		{
			// Both background scans stop before the loader for the chosen type runs.
			this.bleScan.stopScanner();
			this.searcher.stopSearchLORBETOR3Server();

			if (this.selectedType == 0)
			{
				if (!loadFromSerialPort())
				{
					MessageBoxForm.showDiaglogMessage(this.tmpWarm1);
					return;
				}
			}
			else if (this.selectedType == 1)
			{
				if (!loadFromBLE())
				{
					MessageBoxForm.showDiaglogMessage(this.tmpWarm2);
					return;
				}
			}
			else if (this.selectedType == 2)
			{
				// loadFromIP returns -1 on failure, 1 when control has moved to the sign-in page
				// (so this page just returns), and 0 when the file has loaded.
				int ret = loadFromIP(this.cop4.Text);
				if (ret < 0)
				{
					MessageBoxForm.showDiaglogMessage(this.tmpWarm5);
					return;
				}
				if (ret == 1)
				{
					return;
				}
			}
			else if (this.selectedType == 3)
			{
				if (!loadFromFile(this.Type3FileName))
				{
					MessageBoxForm.showDiaglogMessage(this.tmpWarm3);
					return;
				}
			}
			// The page moves on only if a gateway ended up in the configuration.
			if (this.cnfFile == null || this.cnfFile.Gateways == null || this.cnfFile.Gateways.Count == 0)
			{
				return;
			}
			if (this.Parent is SimpleUIMainProgram)
			{
				((SimpleUIMainProgram)this.Parent).changeToTabletMainPage();
			}
		}
		
		/// <summary>
		/// Opens the chosen port with the default credentials and reads device information. It then
		/// reads the UI file from flash in two steps and saves the configuration. The connection is
		/// closed on a failed device-information read and, after that, always through the finally
		/// block.
		/// </summary>
		private bool loadFromSerialPort()
		{
			if (this.selectedGateway < 0 || this.selectedGateway >= this.PortList.Length)
			{
				return false;
			}
			string port = this.PortList[this.selectedGateway];
			if (this.cnfFile == null)
			{
				return false;
			}
			MivanorGateway gateway = MivanorGatewayManager.createGatewayConnectionBySerialPort(port, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword);
			if (gateway == null)
			{
				return false;
			}
			gateway.AccessLayer.setOnline();
			if (!gateway.SmartEngineV4.readDeviceInformation(gateway.Cache.DeviceInformation))
			{
				gateway.closeConnection();
				return false;
			}

			// The gateway replaces the list before the flash read, so the list is already updated
			// when a later step returns false.
			this.cnfFile.Gateways.Clear();
			this.cnfFile.Gateways.Add(gateway);

			try
			{
				List<byte> tmpFileData = new List<byte>();
				int uxfLen = 0;
				// Reads the first 128 bytes at offset 0. If that read does not finish, the data is
				// still used as long as at least 4 bytes arrived and the first byte is 1.
				bool finished = gateway.SmartEngineV4.readAllFlashStorage(0, 128, tmpFileData, false);
				if (!finished)
				{
					if (tmpFileData.Count < 4 || tmpFileData[0] != 1)
					{
						return false;
					}
				}
				// Bytes 1 to 3 give a big-endian 24-bit length. Adding 4 for the header and
				// rounding up to a multiple of 128, minus the 128 bytes already read, gives the
				// remaining length. Example: 00 01 2C is 300, plus 4 is 304, which rounds to 3
				// blocks, so 384 - 128 = 256 more bytes are read from offset 128.
				uxfLen = tmpFileData[1];
				uxfLen = (uxfLen << 8) | tmpFileData[2];
				uxfLen = (uxfLen << 8) | tmpFileData[3];
				uxfLen += 0x04;
				uxfLen = (uxfLen + 127) / 128;
				uxfLen = uxfLen * 128 - 128;
				finished = gateway.SmartEngineV4.readAllFlashStorage(128, uxfLen, tmpFileData, true);
				if (!finished)
				{
					return false;
				}
				byte[] data = tmpFileData.ToArray();

				SimpleUIFileLoader.loadSimpleUIFromData(gateway, data);

				ConfigurationFile.saveNewUIConfigurationFile(this.cnfFile);
				ConfigurationFile.saveFileTypes("SerialPort", port, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword, gateway);
			}
			finally
			{
				gateway.closeConnection();
			}

			return true;
		}

		/// <summary>
		/// Follows the same steps as loadFromSerialPort, but takes the device from foundBLEs and
		/// records its device name as the source.
		/// </summary>
		private bool loadFromBLE()
		{
			if (this.selectedGateway < 0 || this.selectedGateway >= this.foundBLEs.Count)
			{
				return false;
			}
			BLEDevices ble = this.foundBLEs[this.selectedGateway];
			if (this.cnfFile == null)
			{
				return false;
			}
			MivanorGateway gateway = MivanorGatewayManager.createGatewayConnectionByBLE(ble, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword);
			if (gateway == null)
			{
				return false;
			}
			gateway.AccessLayer.setOnline();
			if (!gateway.SmartEngineV4.readDeviceInformation(gateway.Cache.DeviceInformation))
			{
				gateway.closeConnection();
				return false;
			}

			this.cnfFile.Gateways.Clear();
			this.cnfFile.Gateways.Add(gateway);

			try
			{
				List<byte> tmpFileData = new List<byte>();
				int uxfLen = 0;
				bool finished = gateway.SmartEngineV4.readAllFlashStorage(0, 128, tmpFileData, false);
				if (!finished)
				{
					if (tmpFileData.Count < 4 || tmpFileData[0] != 1)
					{
						return false;
					}
				}
				uxfLen = tmpFileData[1];
				uxfLen = (uxfLen << 8) | tmpFileData[2];
				uxfLen = (uxfLen << 8) | tmpFileData[3];
				uxfLen += 0x04;
				uxfLen = (uxfLen + 127) / 128;
				uxfLen = uxfLen * 128 - 128;
				finished = gateway.SmartEngineV4.readAllFlashStorage(128, uxfLen, tmpFileData, true);
				if (!finished)
				{
					return false;
				}
				byte[] data = tmpFileData.ToArray();

				SimpleUIFileLoader.loadSimpleUIFromData(gateway, data);

				ConfigurationFile.saveNewUIConfigurationFile(this.cnfFile);
				ConfigurationFile.saveFileTypes("BLE", ble.DeviceName, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword, gateway);
			}
			finally
			{
				gateway.closeConnection();
			}

			return true;
		}

		/// <summary>
		/// Only the first gateway of the opened file is kept; a file with no gateways counts as a
		/// failure.
		/// </summary>
		private bool loadFromFile(string pname)
		{
			MivanorConfiguration newFetch = ConfigFileOpener.OpenConfigurationFile(pname, false);
			if (newFetch == null)
			{
				return false;
			}
			if (newFetch.Gateways.Count == 0)
			{
				return false;
			}
			if (this.cnfFile == null)
			{
				return false;
			}

			this.cnfFile.Gateways.Clear();
			this.cnfFile.Gateways.Add(newFetch.Gateways[0]);
			ConfigurationFile.saveNewUIConfigurationFile(this.cnfFile);
			ConfigurationFile.saveFileTypes("File", pname, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword, this.cnfFile.Gateways[0]);

			return true;
		}

		/// <summary>
		/// Uses the discovered gateway at selectedGateway and tests the connection with an argument
		/// of 1000 before loading the UI file. Returns -1 on failure, 1 after handing over to the
		/// sign-in page, and 0 on success.
		/// </summary>
		private int loadFromIP(string pname)
		{
			// Copying to an array means the range check and the lookup use the same list.
			MivanorGateway[] fgt = this.searcher.FoundGateways.ToArray();
			if (this.selectedGateway < 0 || this.selectedGateway >= fgt.Length)
			{
				return -1;
			}
			if (this.cnfFile == null)
			{
				return -1;
			}

			MivanorGateway newFetch = fgt[this.selectedGateway];
			newFetch.AccessLayer.setOnline();
			TestConnectionResult ret = newFetch.testConnection(1000);
			// A gateway that asks for a sign-in goes to the sign-in page first. If the parent
			// is not SimpleUIMainProgram, control falls through and the UI file is loaded
			// directly.
			if (ret == TestConnectionResult.LOGIN_REQUIRED)
			{
				Control parent = this.Parent;
				if (parent is SimpleUIMainProgram)
				{
					((SimpleUIMainProgram)parent).changeToEnterUsernamePage(newFetch);
					return 1;
				}
			}
			else if (ret == TestConnectionResult.FAILED)
			{
				return -1;
			}
			this.cnfFile.Gateways.Clear();
			this.cnfFile.Gateways.Add(newFetch);
			// The access layer must be a MivanorV3AccessImp, or this cast throws.
			if (!LORBETOR3UIFileLoader.loadUIFile(this.cnfFile, (MivanorV3AccessImp)newFetch.AccessLayer))
			{
				return -1;
			}
			ConfigurationFile.saveNewUIConfigurationFile(this.cnfFile);
			ConfigurationFile.saveFileTypes("LORBETOR3", pname, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword, this.cnfFile.Gateways[0]);

			return 0;
		}

		/// <summary>
		/// Walks up the parent chain until it finds a control whose parent is SimpleUIMainProgram.
		/// It closes every gateway in the configuration, sets allowClose and closes that window. If
		/// no such ancestor exists, only the BLE scan is stopped.
		/// </summary>
		void button1_Click_1(object sender, EventArgs e)
		{
			this.bleScan.stopScanner();
			Control c = this;
			while (c != null)
			{
				if (c.Parent is SimpleUIMainProgram)
				{
					if (this.cnfFile != null)
					{
						foreach (MivanorGateway gt in this.cnfFile.Gateways)
						{
							gt.closeConnection();
						}
					}
					((SimpleUIMainProgram)c.Parent).allowClose = true;
					((SimpleUIMainProgram)c.Parent).Close();
					return;
				}
				c = c.Parent;
			}
		}
		
		/// <summary>
		/// Fires every 1000 ms. Types 0 and 3 are untouched here, because their lists change only
		/// through the menu or the dialog.
		/// </summary>
		void timer2_Tick(object sender, EventArgs e)
		{
			if (this.selectedType == 1)
			{
				BLEDevices[] founded = this.bleScan.getFoundDevices();
				List<string> names = new List<string>();

				for (int i = 0; i < founded.Length; i++)
				{
					bool found = false;
					for (int j = 0; j < this.foundBLEs.Count; j++)
					{
						// The match is by DeviceID, so a device reported again under a new name
						// keeps its first entry.
						if (founded[i].DeviceID == this.foundBLEs[j].DeviceID)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						this.foundBLEs.Add(founded[i]);
					}
				}

				//Update popup server list
				for (int i = 0; i < this.foundBLEs.Count; i++)
				{
					names.Add(this.foundBLEs[i].DeviceName);
				}
				// With an empty list, selectedGateway becomes 0, which then fails the range check
				// in updatePopupServerList, so the button text clears.
				if (this.selectedGateway < 0 || this.selectedGateway >= names.Count)
				{
					this.selectedGateway = 0;
				}
				updatePopupServerList(names.ToArray(), this.selectedGateway);
			}
			if (this.selectedType == 2)
			{
				MivanorGateway[] founded = this.searcher.FoundGateways.ToArray();
				List<string> names = new List<string>();
				
				for (int i = 0; i < founded.Length; i++)
				{
					names.Add(founded[i].Cache.DeviceInformation.DeviceName);
				}
				if (this.selectedGateway < 0 || this.selectedGateway >= names.Count)
				{
					this.selectedGateway = 0;
				}
				updatePopupServerList(names.ToArray(), this.selectedGateway);
			}
		}
		
		/// <summary>
		/// Opens the gateway-type menu anchored on the clicked button; the user's choice arrives in
		/// mlo2Mn_Click.
		/// </summary>
		void label1_Click(object sender, EventArgs e)
		{
			((Button)sender).TabStop = false;
			Control c = (Control)sender;
			object[] slist = this.GatewayTypes;
			MenuStripPopupForm.showDiaglogMessage(c, slist, new MenuStripPopupForm.ProcessHandler(this.mlo2Mn_Click), this.cop3.Width, -1);
		}
		
		/// <summary>
		/// Shows nlist[sel] on the server button, or clears it when sel is outside the list.
		/// </summary>
		public void updatePopupServerList(string[] nlist, int sel)
		{
			if (sel >= 0 && sel < nlist.Length)
			{
				this.cop4.Text = nlist[sel];
			}
			else
			{
				this.cop4.Text = "";
			}
		}

		/// <summary>
		/// The selection is accepted only when the index fits the current type's list; otherwise
		/// selectedGateway and the button text stay unchanged. Type 3 is ignored here.
		/// </summary>
		void onUserSelectGateway(Control sender, object selectedObject, int selectedIndex)
		{
			int index = selectedIndex;
			if (this.selectedType == 0 && index >= 0 && index < PortList.Length)
			{
				this.selectedGateway = index;
				this.cop4.Text = PortList[index];
			}
			if (this.selectedType == 1 && index >= 0 && index < foundBLEs.Count)
			{
				this.selectedGateway = index;
				this.cop4.Text = this.foundBLEs[index].DeviceName;
			}
			if (this.selectedType == 2 && index >= 0 && index < this.searcher.FoundGateways.Count)
			{
				this.selectedGateway = index;
				this.cop4.Text = this.searcher.FoundGateways[index].Cache.DeviceInformation.DeviceName;
			}
		}
		
		/// <summary>
		/// Switching type resets the selection. The BLE scanner runs only while index 1 is chosen
		/// and network search only while index 2 is chosen, because each branch's else stops the
		/// other scanner.
		/// </summary>
		void mlo2Mn_Click(Control sender, object selectedObject, int selectedIndex)
		{
			int index = selectedIndex;
			if (selectedIndex == 0)
			{
				// Port names are read only at this moment; a port added later appears only after
				// the type is picked again.
				PortList = SerialPort.GetPortNames();
				this.selectedGateway = 0;
				this.selectedType = 0;
				updatePopupServerList(PortList, this.selectedGateway);
			}
			if (index == 1)
			{
				this.selectedGateway = 0;
				this.selectedType = 1;
				updatePopupServerList(new string[0], this.selectedGateway);
				this.bleScan.startScanner();
			}
			else
			{
				this.bleScan.stopScanner();
			}
			if (index == 2)
			{
				this.selectedGateway = 0;
				this.selectedType = 2;
				this.searcher.startSearchLORBETOR3Server();
				updatePopupServerList(new string[0], this.selectedGateway);
			}
			else
			{
				this.searcher.stopSearchLORBETOR3Server();
			}
			// Choosing the file type clears the button text, but Type3FileName keeps any earlier
			// path until a new file is picked.
			if (index == 3)
			{
				this.selectedType = 3;
				this.cop4.Text = "";
			}
			// The type button caption is taken from the chosen menu object.
			ColorUtil.generateButtonObject(this.cop3, selectedObject.ToString(), true);
		}
		
		/// <summary>
		/// Opens the chooser for the current type: a popup of ports, BLE names or discovered
		/// gateway names, each handled by onUserSelectGateway, or a file dialog for type 3.
		/// </summary>
		void label2_Click(object sender, EventArgs e)
		{
			if (this.selectedType == 0)
			{
				Control c = (Control)sender;
				string[] slist = PortList;
				MenuStripPopupForm.showDiaglogMessage(c, slist, new MenuStripPopupForm.ProcessHandler(this.onUserSelectGateway), this.cop4.Width, -1);
				return;
			}
			if (this.selectedType == 1)
			{
				List<string> lsit = new List<string>();
				foreach (BLEDevices ble in foundBLEs)
				{
					lsit.Add(ble.DeviceName);
				}
				Control c = (Control)sender;
				string[] slist = lsit.ToArray();
				MenuStripPopupForm.showDiaglogMessage(c, slist, new MenuStripPopupForm.ProcessHandler(this.onUserSelectGateway), this.cop4.Width, -1);
				return;
			}
			if (this.selectedType == 2)
			{
				List<string> lsit = new List<string>();
				foreach (MivanorGateway gt in this.searcher.FoundGateways)
				{
					lsit.Add(gt.Cache.DeviceInformation.DeviceName);
				}
				Control c = (Control)sender;
				string[] slist = lsit.ToArray();
				MenuStripPopupForm.showDiaglogMessage(c, slist, new MenuStripPopupForm.ProcessHandler(this.onUserSelectGateway), this.cop4.Width, -1);
				return;
			}
			if (this.selectedType == 3)
			{
				OpenFileDialog op = new OpenFileDialog();
				op.DefaultExt = "AGJS";
				// The configuration extension comes first in the filter, so it is the one selected
				// when the dialog opens.
				op.Filter = "CNF File(*.AGJS)|*.AGJS|Text File(*.txt)|*.txt|All Files(*.*)|*.*";
				if (op.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				this.cop4.Text = op.SafeFileName;
				this.Type3FileName = op.FileName;
				return;
			}
		}
	}
}
