/*
 * Keeps a gateway server's settings as public fields with defaults. It also converts the Ethernet
 * IPv4 settings between dotted strings, IPAddress objects and a CRLF-separated key=value text
 * block. The three address strings are what the other methods read and write: getEthernetIPConfig
 * builds the block from them, and setEthernetIPConfig parses a block and stores the result through
 * setEthernetIPv4s. generateCloudServiceID fills CloudServiceKeys from unique IDs read through the
 * configurator, and copyFrom copies a subset of fields from another instance.
 */
using System.Net;
using System.Collections.Generic;

namespace mivanor.jalrevo.implement.v3old.cmdobj
{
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

		/// <summary>
		/// Written by generateCloudServiceID, and left untouched when that method gets no unique
		/// IDs.
		/// </summary>
		public ulong[] CloudServiceKeys = new ulong[4];

		public int TCPPort;

		public string NAT_ExtIP = "";

		public int NAT_ExtPort;

		/// <summary>
		/// Rebuilt on every getEthernetIPConfig call; setEthernetIPConfig parses its own argument
		/// and never reads or writes this field.
		/// </summary>
		public string EthernetIPConfig = "";

		/// <summary>
		/// The three address fields hold dotted-decimal text and, within this class, are written
		/// only by setEthernetIPv4s.
		/// </summary>
		public string EthernetLocalIPv4 = "0.0.0.0";

		public string EthernetGatewayIPv4 = "0.0.0.0";

		public string EthernetMaskv4 = "0.0.0.0";

		/// <summary>
		/// False selects DHCP in getEthernetIPConfig; setEthernetIPConfig sets it true for any
		/// accepted text that does not start with DHCP.
		/// </summary>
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

		public bool setEthernetIPConfig(string cnf)
		{
			string localIPText = null;
			string gatewayText = null;
			string netmaskText = null;
			if (cnf != null && cnf.Length >= 16)
			{
				EthernetUseStatic = !cnf.StartsWith("DHCP");
				int keyPos = cnf.IndexOf("LOCALIP=");
				int valueEnd = (keyPos >= 0) ? cnf.IndexOf("\r\n", keyPos) : -1;
				if (keyPos >= 0)
				{
					localIPText = ((valueEnd < 0) ? cnf.Substring(keyPos + 8, cnf.Length - 8 - keyPos) : cnf.Substring(keyPos + 8, valueEnd - 8 - keyPos));
				}
				keyPos = cnf.IndexOf("GATEWAY=");
				valueEnd = (keyPos >= 0) ? cnf.IndexOf("\r\n", keyPos) : -1;
				if (keyPos >= 0)
				{
					gatewayText = ((valueEnd < 0) ? cnf.Substring(keyPos + 8, cnf.Length - 8 - keyPos) : cnf.Substring(keyPos + 8, valueEnd - 8 - keyPos));
				}
				keyPos = cnf.IndexOf("NETMASK=");
				valueEnd = (keyPos >= 0) ? cnf.IndexOf("\r\n", keyPos) : -1;
				if (keyPos >= 0)
				{
					netmaskText = ((valueEnd < 0) ? cnf.Substring(keyPos + 8, cnf.Length - 8 - keyPos) : cnf.Substring(keyPos + 8, valueEnd - 8 - keyPos));
				}
			}
			// If any of the three keys is missing, all three addresses reset to 0.0.0.0. Otherwise
			// a value that fails to parse comes back null from TryParse, and setEthernetIPv4s
			// stores it as 0.0.0.0.
			if (localIPText == null || gatewayText == null || netmaskText == null)
			{
				setEthernetIPv4s(null, null, null);
			}
			else
			{
				IPAddress.TryParse(localIPText, out var ipadrs);
				IPAddress.TryParse(gatewayText, out var gpadrs);
				IPAddress.TryParse(netmaskText, out var mkadrs);
				setEthernetIPv4s(ipadrs, gpadrs, mkadrs);
			}
			// Returns true for every input, including text that was rejected.
			return true;
		}

		/// <summary>
		/// Joins UniqueID1 with UniqueID2 and UniqueID3 with UniqueID4 into two keys, each with the
		/// first ID in the upper 32 bits. The third key is their XOR; the fourth is the product of
		/// their low halves XORed with the product of their high halves. With IDs 1, 2, 0, 3: key0
		/// = 0x100000002, key1 = 3, key2 = 0x100000001, key3 = (2*3) ^ (1*0) = 6.
		/// </summary>
		public void generateCloudServiceID(MivanorV3AccessImp lorbetor3)
		{
			LORBETOR3ServerUIDAndVersion uidAndVersion = lorbetor3.lorbetor3Imp.Configurator.GetUniqueIDAndVersion();
			if (uidAndVersion != null)
			{
				ulong[] keys = new ulong[4];
				keys[0] = uidAndVersion.UniqueID1;
				keys[1] = uidAndVersion.UniqueID3;
				keys[0] = (keys[0] << 32) + uidAndVersion.UniqueID2;
				keys[1] = (keys[1] << 32) + uidAndVersion.UniqueID4;
				keys[2] = (keys[0] ^ keys[1]);
				keys[3] = ((keys[0] & 0xFFFFFFFFu) * (keys[1] & 0xFFFFFFFFu)) ^ ((keys[0] >> 32) * (keys[1] >> 32));
				CloudServiceKeys[0] = keys[0];
				CloudServiceKeys[1] = keys[1];
				CloudServiceKeys[2] = keys[2];
				CloudServiceKeys[3] = keys[3];
			}
		}

		/// <summary>
		/// SecurityFlag and DALIThermalPoints are filled through a uint and a string round trip
		/// into this instance's own objects, not by taking s's references. ServiceHostName, the
		/// Ethernet settings, the lists, the nested server and tracer objects and the other
		/// uncopied fields keep their current values.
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
