/*
 * Holds one unit's network, cloud, MQTT, grid and NAT bridge settings as public fields, and writes
 * them to and reads them from a keyed text format through SerializeSaver and SerialTokens. Cloud
 * and MQTT server addresses exist only as IPv6 text, and the paired get and set methods convert
 * dotted IPv4 text into and out of the IPv4-mapped form ::FFFF:a.b.c.d. saveToStream and
 * loadFromTokenStream must stay symmetric, because loading assigns every persisted field and falls
 * back to a default for each absent key.
 */
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config {
    /// <summary>
    /// Running network and server parameters of one JALREVO unit. IPv6 addresses are kept as text,
    /// IPv4 values as numbers, and every saved field is stored under a key from LORBETOR4IP_1 to
    /// LORBETOR4IP_18.
    /// </summary>
    public class LORBETOR4ExtendDeviceInformation {

        public string BLEDeviceName = "";

        /// <summary>
        /// Neither saveToStream nor loadFromTokenStream touches this field, so it keeps whatever
        /// value was set at run time.
        /// </summary>
        public string ActiveConnectionIP;
        //these are running parameters for JALREVO units

        public ulong EthernetV4IP = 0;
        public ulong EthernetV4Mask = 0;
        public ulong EthernetV4Gateway = 0;
        public ulong EthernetV4MacAddress = 0;

        public string CloudServerV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        public uint CloudServerPort = 0;

        public int TimeZoneMinutes = 0;

        public string EthernetV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        public string EthernetV6Gateway = "0000:0000:0000:0000:0000:0000:0000:0000";
        /// <summary>
        /// Starts at 16 here, but loadFromTokenStream assigns 0 when key LORBETOR4IP_11 is absent,
        /// so a missing key does not restore 16.
        /// </summary>
        public int EthernetV6PreFix = 16;

        public string getCloudServerIPv4() {
            System.Net.IPAddress ipad;
            byte[] bipad = null;
            // A failed parse leaves bipad null, and the check below then yields 0.0.0.0. The empty
            // string loaded for a missing key takes this path.
            if(System.Net.IPAddress.TryParse(CloudServerV6IP,out ipad)) {
                bipad = ipad.GetAddressBytes();
            }
            // Only the 16-byte IPv6 form passes this check. A plain IPv4 string parses to 4 bytes
            // and also yields 0.0.0.0.
            if(bipad!=null && bipad.Length>=16) {
                // Bytes 0 to 9 must be zero and bytes 10 and 11 must be 0xFF, which is the ::FFFF:
                // prefix of an IPv4-mapped address.
                for(int i = 0;i<10;i++) if(bipad[i]!=0) return "0.0.0.0";
                for(int i = 10;i<12;i++) if(bipad[i]!=255) return "0.0.0.0";
                return (bipad[12]&255).ToString()+"."+ (bipad[13]&255).ToString() + "."+ (bipad[14]&255).ToString() + "."+ (bipad[15]&255).ToString();
            }
            return "0.0.0.0";
        }
        public void setCloudServerIPv4(string ip) {
            System.Net.IPAddress ipad;
            byte[] bipad = null;
            if(System.Net.IPAddress.TryParse(ip, out ipad)) {
                bipad = ipad.GetAddressBytes();
            }
            if(bipad!=null && bipad.Length>=4) {
                CloudServerV6IP = "::FFFF:" + ip;
                return;
            }
            // Input that does not parse resets the address to all zeros instead of keeping the
            // previous value.
            CloudServerV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        }

        //MQTT Parameters
        public string MQTTServerV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        /// <summary>
        /// Same mapping rule as getCloudServerIPv4, applied to MQTTServerV6IP.
        /// </summary>
        public string getMQTTServerIPinIPv4() {
            System.Net.IPAddress ipad;
            byte[] bipad = null;
            if(System.Net.IPAddress.TryParse(MQTTServerV6IP,out ipad)) {
                bipad = ipad.GetAddressBytes();
            }
            if(bipad!=null && bipad.Length>=16) {
                for(int i = 0;i<10;i++) if(bipad[i]!=0) return "0.0.0.0";
                for(int i = 10;i<12;i++) if(bipad[i]!=255) return "0.0.0.0";
                return (bipad[12]&255).ToString()+"."+ (bipad[13]&255).ToString() + "."+ (bipad[14]&255).ToString() + "."+ (bipad[15]&255).ToString();
            }
            return "0.0.0.0";
        }
        /// <summary>
        /// Same storing rule as setCloudServerIPv4, applied to MQTTServerV6IP.
        /// </summary>
        public void setMQTTServerIPv4(string ip) {
            System.Net.IPAddress ipad;
            byte[] bipad = null;
            if(System.Net.IPAddress.TryParse(ip, out ipad)) {
                bipad = ipad.GetAddressBytes();
            }
            if(bipad!=null && bipad.Length>=4) {
                MQTTServerV6IP = "::FFFF:" + ip;
                return;
            }
            MQTTServerV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        }
        public uint MQTTServerPort = 0;

        public uint GRIDChannelID = 0;
        public uint GRIDMaxChannel = 0;
        public uint GRIDGroupKey = 0;

        public string NATBridgeV6IP = "0000:0000:0000:0000:0000:0000:0000:0000";
        public uint NATBridgePort = 0;

        /// <summary>
        /// Neither voltage field is among the saved keys, so neither one survives a save and load.
        /// </summary>
        public int DALIBusVotlageHigh = 0;
        public int DALIBusVotlageLow = 0;

        /// <summary>
        /// Each key must match the one read in loadFromTokenStream. Renumbering a key makes
        /// existing saved data load that field as its default.
        /// </summary>
        public void saveToStream(System.IO.StreamWriter otBuf) {
            // Numeric fields are written as decimal text. The IPv4 fields are whole ulong numbers,
            // not dotted text.
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_1", BLEDeviceName, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_2", EthernetV4IP.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_3", EthernetV4Mask.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_4", EthernetV4Gateway.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_5", EthernetV4MacAddress.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_6", CloudServerV6IP.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_7", CloudServerPort.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_8", TimeZoneMinutes.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_9", EthernetV6IP.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_10", EthernetV6Gateway.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_11", EthernetV6PreFix.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_12", MQTTServerV6IP.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_13", MQTTServerPort.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_14", GRIDChannelID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_15", GRIDMaxChannel.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_16", GRIDGroupKey.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_17", NATBridgeV6IP.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR4IP_18", NATBridgePort.ToString(), true);
        }

        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks) {
            // An absent key takes the default given in each call. For the address strings that
            // default is "" rather than the all-zero address the fields start with, and the
            // getters turn it into 0.0.0.0.
            BLEDeviceName= tks.getSubTokenStringByName("LORBETOR4IP_1","");
            EthernetV4IP = tks.getSubTokenULongByName("LORBETOR4IP_2", 0);
            EthernetV4Mask = tks.getSubTokenULongByName("LORBETOR4IP_3", 0);
            EthernetV4Gateway = tks.getSubTokenULongByName("LORBETOR4IP_4", 0);
            EthernetV4MacAddress = tks.getSubTokenULongByName("LORBETOR4IP_5", 0);
            CloudServerV6IP = tks.getSubTokenStringByName("LORBETOR4IP_6", "");
            // The cast to uint is unchecked, so a stored value above the uint range keeps only its
            // low 32 bits.
            CloudServerPort = (uint)tks.getSubTokenULongByName("LORBETOR4IP_7", 0);
            TimeZoneMinutes = tks.getSubTokenIntByName("LORBETOR4IP_8", 0);
            EthernetV6IP=tks.getSubTokenStringByName("LORBETOR4IP_9", "");
            EthernetV6Gateway = tks.getSubTokenStringByName("LORBETOR4IP_10", "");
            EthernetV6PreFix = tks.getSubTokenIntByName("LORBETOR4IP_11", 0);
            MQTTServerV6IP = tks.getSubTokenStringByName("LORBETOR4IP_12", "");
            // These five values are read as int and then cast, so a stored -1 becomes 4294967295.
            // Key LORBETOR4IP_7, by contrast, is read as ulong.
            MQTTServerPort = (uint)tks.getSubTokenIntByName("LORBETOR4IP_13", 0);
            GRIDChannelID = (uint)tks.getSubTokenIntByName("LORBETOR4IP_14", 0);
            GRIDMaxChannel = (uint)tks.getSubTokenIntByName("LORBETOR4IP_15", 0);
            GRIDGroupKey = (uint)tks.getSubTokenIntByName("LORBETOR4IP_16", 0);
            NATBridgeV6IP = tks.getSubTokenStringByName("LORBETOR4IP_17", "");
            NATBridgePort = (uint)tks.getSubTokenIntByName("LORBETOR4IP_18", 0);
        }
    }
}
