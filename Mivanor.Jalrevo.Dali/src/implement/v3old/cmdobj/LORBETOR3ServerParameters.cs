using System.Net;
using System.Collections.Generic;

namespace mivanor.jalrevo.implement.v3old.cmdobj
{
	/// <summary>
	/// Gateway identity, network, cloud-key and status settings as held by this engine.
	/// </summary>
	public class LORBETOR3ServerParameters
	{
		public string ServiceInstanceName = "";

		public string ServiceHostName = "";

		public string ServerIP = "";

		public string Company = "";

		public string URL = "";

		public string SupportFeature = "";

		public string ModelName = "";

		public string FirmProtocol = "";

		public string Email = "";

		public string UUID = "";

		public int DALIChannelCount = 2;

		public string PreferConnection = "TCP";

		public string MacAddress = "";

		public LORBETOR3DALITracerParameters SmartDALITracer = new LORBETOR3DALITracerParameters();

		public LORBETOR3RemoteServerInfo TimeServer = new LORBETOR3RemoteServerInfo();

		public LORBETOR3RemoteServerInfo AGCloudServer = new LORBETOR3RemoteServerInfo();

		public ulong ConfiguratorNo;

		public ulong StateNo;

		public ulong[] CloudServiceKeys = new ulong[4];

		public int TCPPort;

		public string NAT_ExtIP = "";

		public int NAT_ExtPort;

		public string EthernetIPConfig = "";

		public string EthernetLocalIPv4 = "0.0.0.0";

		public string EthernetGatewayIPv4 = "0.0.0.0";

		public string EthernetMaskv4 = "0.0.0.0";

		public bool EthernetUseStatic;

		public uint DALIChannelPowerFlag;

		public uint[] DALIChannelTemperature = new uint[4];

		public uint[] DALIChannelOverheat = new uint[4];

		public LORBETOR3SmartGridParameter SmartGrid = new LORBETOR3SmartGridParameter();

		public List<LORBETOR3SmartScene> SmartScenes = new List<LORBETOR3SmartScene>();

		public List<LORBETOR3Trigger> SmartTriggers = new List<LORBETOR3Trigger>();

		public List<LORBETOR3ActiveSmartScene> RunningScenes = new List<LORBETOR3ActiveSmartScene>();

		public List<uint> GlobalSceneVariables = new List<uint>();

		public List<uint> NonVolatiledVariables = new List<uint>();

		public int ModBusDelay = 50;

		public string FirmwareVersion;

		public string HardwareVersion;

		public bool ProgramProtected;

		public ulong DiskSpace;

		public ulong DiskFreeSpace;

		public uint MaxFile;

		public uint MaxFileSize;

		public LORBETOR3ServerTime ServerTime = new LORBETOR3ServerTime();

		public LORBETOR3SecurityControlStatus SecurityFlag = new LORBETOR3SecurityControlStatus();

		public LORBETOR3DALIChannelThermalBoundary DALIThermalPoints = new LORBETOR3DALIChannelThermalBoundary();

		public bool getEthernetIPv4s(out IPAddress ipadrs, out IPAddress gpadrs, out IPAddress mkadrs)
		{
			ipadrs = IPAddress.Parse("0.0.0.0");
			gpadrs = IPAddress.Parse("0.0.0.0");
			mkadrs = IPAddress.Parse("0.0.0.0");
			// Uses the non-short-circuit & so that all three outputs are parsed. Returns false if
			// any one fails to parse.
			if (IPAddress.TryParse(EthernetLocalIPv4, out ipadrs) & IPAddress.TryParse(EthernetGatewayIPv4, out gpadrs) & IPAddress.TryParse(EthernetMaskv4, out mkadrs))
			{
				return true;
			}
			return false;
		}

		public bool setEthernetIPv4s(IPAddress ipadrs, IPAddress gpadrs, IPAddress mkadrs)
		{
			if (ipadrs == null)
			{
				ipadrs = IPAddress.Parse("0.0.0.0");
			}
			if (gpadrs == null)
			{
				gpadrs = IPAddress.Parse("0.0.0.0");
			}
			if (mkadrs == null)
			{
				mkadrs = IPAddress.Parse("0.0.0.0");
			}
			EthernetLocalIPv4 = ipadrs.ToString();
			EthernetGatewayIPv4 = gpadrs.ToString();
			EthernetMaskv4 = mkadrs.ToString();
			return true;
		}

		/// <summary>
		/// Rebuilds EthernetIPConfig as the mode line followed by the three address lines. For DHCP
		/// it returns only "DHCP" while the field keeps the full text.
		/// </summary>
		public string getEthernetIPConfig()
		{
			EthernetIPConfig = "LOCALIP=" + EthernetLocalIPv4 + "\r\nGATEWAY=" + EthernetGatewayIPv4 + "\r\nNETMASK=" + EthernetMaskv4 + "\r\n";
			if (!EthernetUseStatic)
			{
				EthernetIPConfig = "DHCP\r\n" + EthernetIPConfig;
				return "DHCP";
			}
			EthernetIPConfig = "STATIC\r\n" + EthernetIPConfig;
			return EthernetIPConfig;
		}

		/// <summary>
		/// Expects the text built by getEthernetIPConfig. Anything other than a leading "DHCP"
		/// means static. Input shorter than 16 characters, or missing any of the three keys, resets
		/// all addresses to 0.0.0.0. Always returns true.
		/// </summary>
		public bool setEthernetIPConfig(string cnf)
		{
			string text = null;
			string text2 = null;
			string text3 = null;
			if (cnf != null && cnf.Length >= 16)
			{
				EthernetUseStatic = !cnf.StartsWith("DHCP");
				int num = cnf.IndexOf("LOCALIP=");
				int num2 = (num >= 0) ? cnf.IndexOf("\r\n", num) : -1;
				if (num >= 0)
				{
					// The 8 skips the "LOCALIP=" key itself. The value runs to the next CRLF or to
					// the end of the text.
					text = ((num2 < 0) ? cnf.Substring(num + 8, cnf.Length - 8 - num) : cnf.Substring(num + 8, num2 - 8 - num));
				}
				num = cnf.IndexOf("GATEWAY=");
				num2 = (num >= 0) ? cnf.IndexOf("\r\n", num) : -1;
				if (num >= 0)
				{
					text2 = ((num2 < 0) ? cnf.Substring(num + 8, cnf.Length - 8 - num) : cnf.Substring(num + 8, num2 - 8 - num));
				}
				num = cnf.IndexOf("NETMASK=");
				num2 = (num >= 0) ? cnf.IndexOf("\r\n", num) : -1;
				if (num >= 0)
				{
					text3 = ((num2 < 0) ? cnf.Substring(num + 8, cnf.Length - 8 - num) : cnf.Substring(num + 8, num2 - 8 - num));
				}
			}
			if (text == null || text2 == null || text3 == null)
			{
				setEthernetIPv4s(null, null, null);
			}
			else
			{
				// An unparsable address comes out null, and setEthernetIPv4s turns it into
				// 0.0.0.0.
				IPAddress.TryParse(text, out var address);
				IPAddress.TryParse(text2, out var address2);
				IPAddress.TryParse(text3, out var address3);
				setEthernetIPv4s(address, address2, address3);
			}
			return true;
		}

		/// <summary>
		/// Derives four cloud keys from the gateway's unique ID. Nothing changes if the ID cannot
		/// be read.
		/// </summary>
		public void generateCloudServiceID(MivanorV3AccessImp lorbetor3)
		{
			LORBETOR3ServerUIDAndVersion uidAndVersion = lorbetor3.lorbetor3Imp.Configurator.GetUniqueIDAndVersion();
			if (uidAndVersion != null)
			{
				ulong[] array = new ulong[4];
				array[0] = uidAndVersion.UniqueID1;
				array[1] = uidAndVersion.UniqueID3;
				// Key 0 is (UniqueID1 << 32) + UniqueID2 and key 1 is (UniqueID3 << 32) +
				// UniqueID4. IDs 1, 2, 3, 4 give key 0 = 0x0000000100000002.
				array[0] = (array[0] << 32) + uidAndVersion.UniqueID2;
				array[1] = (array[1] << 32) + uidAndVersion.UniqueID4;
				array[2] = (array[0] ^ array[1]);
				// Key 3 is the product of the two low halves XOR the product of the two high
				// halves, with 64-bit wraparound.
				array[3] = ((array[0] & 0xFFFFFFFFu) * (array[1] & 0xFFFFFFFFu)) ^ ((array[0] >> 32) * (array[1] >> 32));
				CloudServiceKeys[0] = array[0];
				CloudServiceKeys[1] = array[1];
				CloudServiceKeys[2] = array[2];
				CloudServiceKeys[3] = array[3];
			}
		}

		/// <summary>
		/// Copies only identity and network fields. The lists, cloud keys and status values are
		/// left as they are.
		/// </summary>
		public void copyFrom(LORBETOR3ServerParameters s)
		{
			ServiceInstanceName = s.ServiceInstanceName;
			ServerIP = s.ServerIP;
			ConfiguratorNo = s.ConfiguratorNo;
			StateNo = s.StateNo;
			Company = s.Company;
			URL = s.URL;
			SupportFeature = s.SupportFeature;
			ModelName = s.ModelName;
			FirmProtocol = s.FirmProtocol;
			Email = s.Email;
			TCPPort = s.TCPPort;
			DALIChannelCount = s.DALIChannelCount;
			MacAddress = s.MacAddress;
			SecurityFlag.copyFromUInt(s.SecurityFlag.copyToUInt());
			DALIThermalPoints.copyFromString(s.DALIThermalPoints.copyToString());
			NAT_ExtIP = s.NAT_ExtIP;
			NAT_ExtPort = s.NAT_ExtPort;
		}
	}
}
