/*
 * Keeps a controller's identity, bus-power and security state in public fields, persists it as
 * named tokens, and derives two 16-byte keys from its pair of 64-bit IDs. saveToStream writes the
 * identity values and the nested storage and thread strings, then the bus and security flags
 * packed as 0/1 integer arrays, and then passes the same writer to the two extension objects.
 * loadFromTokenStream reads the identity and array tokens back and applies each array only when it
 * is long enough, then lets the extensions read the same token set. parseLORBETOR3MDNSText is a
 * separate way to fill the LORBETOR3 extension, from key=value text lines. The two key methods
 * read only DeviceUUID1 and DeviceUUID2 and differ just in byte layout.
 */
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.IO;

namespace mivanor.jalrevo.dali.config
{
    /// <summary>
    /// Controller state and settings. These are bus power, temperature thresholds, security flags
    /// and identity, saved as named token arrays.
    /// </summary>
    public class ControlDeviceInformation
    {
        /// <summary>
        /// These flags, together with BLEModuleInstalled, USBConnected, BLEConnected and
        /// DALIPlusUDP, are persisted as the SecCnf array, whose position order differs from this
        /// declaration order.
        /// </summary>
        public bool SigninPassed;
        public bool SigninRequired;
        public bool USB_GRID_Enabled;
        public bool BLE_GRIDEvt_Enabled;
        public bool DALIPlusUDP;
        /// <summary>
        /// Defaults to true, and loading keeps this value unless DALIBusPara1 has at least 11
        /// entries.
        /// </summary>
        public bool DALIApplicationControllerOn = true;
        public bool DALIQuiescentModeOn;
        /// <summary>
        /// DALIEngineShortAddress, SmartEnginePaused, DALIBusPowerOff, the error times and the
        /// other fields that are not listed in DALIBusPara1 or SecCnf are not written by
        /// saveToStream.
        /// </summary>
        public int DALIEngineShortAddress;
        public bool DALIBusPowerEnabled = true;
        public bool BLEModuleInstalled;
        public bool USBConnected;
        public bool BLEConnected;
        public bool SmartEnginePaused;
        public bool DALIBusHeatDown;
        public bool DALIBusFanOn;
        public bool DALIBusSignalDown;
        public bool DALIBusPowerOff;
        public bool DALIModuleLockable;
        /// <summary>
        /// These two defaults stay in place when DALIBusPara1 is missing or has fewer than 9
        /// entries.
        /// </summary>
        public int DALIBusDownTemperature = 80;
        public int DALIBusRestoreTemperature = 50;

        public int DALIBusFanOnTemperature;
        public int DALIBusCurrentTemperature;
        public int DALIBusErrorOnTime;
        public int DALIBusErrorOffTime;

        /// <summary>
        /// These two values are the only input to getV4AccessKey and getIPV4AccessKey, so changing
        /// them changes both keys.
        /// </summary>
        public ulong DeviceUUID1;
        public ulong DeviceUUID2;
        public long VersionCode;
        public long VersionDate;
        public string DeviceName;
        /// <summary>
        /// Both extensions start non-null, because saveToStream and loadFromTokenStream call into
        /// them without any check.
        /// </summary>
        public LORBETOR4ExtendDeviceInformation LORBETOR4Extend = new LORBETOR4ExtendDeviceInformation();
        public LORBETOR3ExtendDeviceInformation LORBETOR3Extend = new LORBETOR3ExtendDeviceInformation();
        public StorageInfo StorageInfo = new StorageInfo();
        public ThreadControlInformation ThreadInfo = new ThreadControlInformation();
        public DeviceClock Clock = new DeviceClock();

        /// <summary>
        /// Splits at the first '=', so later '=' signs stay in the value. For example, "url=a=b"
        /// yields "a=b".
        /// </summary>
        private string getAfterEqualText(string tt)
        {
            int i = tt.IndexOf('=');
            if (i >= 0)
            {
                return tt.Substring(i + 1);
            }
            else return "";
        }
        /// <summary>
        /// Returns 0 when there is no '=' or the text after it is not a valid ulong.
        /// </summary>
        private ulong getAfterEqualNo(string tt)
        {
            int i = tt.IndexOf('=');
            if (i >= 0)
            {
                ulong a = 0;
                // TryParse leaves a at 0 when parsing fails, so "-5" or "12x" read as 0, the same
                // as a real zero.
                ulong.TryParse(tt.Substring(i + 1), out a);
                return a;
            }
            else return 0;
        }
        /// <summary>
        /// Reads key=value lines by prefix. The a@sp, a@mn and a@fp keys write the same fields as
        /// ff, md and pv, so whichever comes later in the array wins.
        /// </summary>
        public void parseLORBETOR3MDNSText(string[] lines)
        {
            // The else-if chain lets each line match at most one prefix. Matching is
            // case-sensitive, so "ID=1" is ignored. A field with no matching line keeps its
            // earlier value.
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("s#="))
                {
                    this.LORBETOR3Extend.StateNo = getAfterEqualNo(lines[i]);
                }
                else if (lines[i].StartsWith("ff="))
                {
                    this.LORBETOR3Extend.SupportFeature = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("id="))
                {
                    this.LORBETOR3Extend.UUID= getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("md="))
                {
                    this.LORBETOR3Extend.ModelName= getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("pv="))
                {
                    this.LORBETOR3Extend.FirmProtocol= getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("c#="))
                {
                    this.LORBETOR3Extend.ConfiguratorNo= getAfterEqualNo(lines[i]);
                }
                else if (lines[i].StartsWith("company="))
                {
                    this.LORBETOR3Extend.Company = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("url="))
                {
                    this.LORBETOR3Extend.URL = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("a@sp="))
                {
                    this.LORBETOR3Extend.SupportFeature = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("a@mn="))
                {
                    this.LORBETOR3Extend.ModelName = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("a@fp="))
                {
                    this.LORBETOR3Extend.FirmProtocol = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("email="))
                {
                    this.LORBETOR3Extend.Email = getAfterEqualText(lines[i]);
                }
                else if (lines[i].StartsWith("a@tcp="))
                {
                    // This cast to int is unchecked, so a value above int.MaxValue wraps around.
                    this.LORBETOR3Extend.TCPPort = (int)getAfterEqualNo(lines[i]);
                }
                else if (lines[i].StartsWith("dalichnl="))
                {
                    this.LORBETOR3Extend.DALIChannelCount = (int)getAfterEqualNo(lines[i]);
                }
            }
        }
        public void saveToStream(StreamWriter otBuf)
        {
            // The identity numbers are written as decimal text, and loadFromTokenStream reads them
            // back under the same names.
            SerializeSaver.saveToStream(otBuf, "UUID1", DeviceUUID1.ToString());
            SerializeSaver.saveToStream(otBuf, "UUID2", DeviceUUID2.ToString());
            SerializeSaver.saveToStream(otBuf, "VerCode", VersionCode.ToString());
            SerializeSaver.saveToStream(otBuf, "VerDate", VersionDate.ToString());
            SerializeSaver.saveToStream(otBuf, "Name", DeviceName);
            SerializeSaver.saveToStream(otBuf, "Storage", StorageInfo.serializeSave() );
            SerializeSaver.saveToStream(otBuf, "Threads", ThreadInfo.serializeSave());
            // The array order is the file format. Indices 0..8 are the base set, and 9 and 10 were
            // appended so that shorter arrays still load.
            SerializeSaver.saveToStream(otBuf, "DALIBusPara1", 
                new int[] { DALIBusPowerEnabled ? 1 : 0, DALIBusHeatDown ? 1:0, DALIBusFanOn?1:0,
                    DALIBusSignalDown?1:0, DALIModuleLockable?1:0, 
                    DALIBusDownTemperature, DALIBusRestoreTemperature,
                    DALIBusFanOnTemperature, DALIBusCurrentTemperature,
                    DALIApplicationControllerOn?1:0,
                    DALIQuiescentModeOn?1:0
                    });

            // SecCnf has 7 base entries, and DALIPlusUDP at index 7 is optional on load.
            SerializeSaver.saveToStream(otBuf, "SecCnf",
                new int[] { SigninPassed ? 1 : 0, SigninRequired ? 1 : 0,
                    USB_GRID_Enabled ? 1 : 0, BLE_GRIDEvt_Enabled ? 1 : 0,
                    BLEModuleInstalled ? 1 : 0, USBConnected ? 1 : 0, BLEConnected ? 1 : 0,
                    DALIPlusUDP?1:0 });

            // The extensions append their own tokens after the base ones, and loadFromTokenStream
            // calls them in the same LORBETOR3-then-LORBETOR4 order.
            this.LORBETOR3Extend.saveToStream(otBuf);
            this.LORBETOR4Extend.saveToStream(otBuf);
        }
        /// <summary>
        /// The method reads the names that saveToStream writes, and the two extensions also receive
        /// cnfFile. An array token that is missing or too short leaves its fields unchanged rather
        /// than resetting them.
        /// </summary>
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            this.DeviceUUID1 = tks.getSubTokenULongByName("UUID1");
            this.DeviceUUID2 = tks.getSubTokenULongByName("UUID2");
            this.VersionCode = (uint)tks.getSubTokenULongByName("VerCode");
            this.VersionDate = (uint)tks.getSubTokenULongByName("VerDate");
            this.DeviceName = tks.getSubTokenStringByName("Name");

            // With fewer than 9 entries, for example 8, none of the nine bus fields below are
            // touched.
            uint[] cst = tks.getSubTokenUINTArrayByName("DALIBusPara1");
            // Only the value 1 reads as true, and any other number reads as false.
            if (cst != null && cst.Length >= 9)
            {
                this.DALIBusPowerEnabled = (cst[0] == 1);
                this.DALIBusHeatDown = (cst[1] == 1);
                this.DALIBusFanOn = (cst[2] == 1);
                this.DALIBusSignalDown = (cst[3] == 1);
                this.DALIModuleLockable = (cst[4] == 1);
                // The uint entries are cast to int, so the temperatures come back as the same
                // numbers that were saved as ints.
                this.DALIBusDownTemperature = (int)cst[5];
                this.DALIBusRestoreTemperature = (int)cst[6];
                this.DALIBusFanOnTemperature = (int)cst[7];
                this.DALIBusCurrentTemperature = (int)cst[8];
            }
            // Arrays with 9 or 10 entries keep the current controller and quiescent flags, which
            // default to true and false.
            if (cst != null && cst.Length >= 11)
            {
                this.DALIApplicationControllerOn = (cst[9]  == 1);
                this.DALIQuiescentModeOn = (cst[10] == 1);

            }

            // cst is reused for SecCnf. With exactly 7 entries the seven flags load and
            // DALIPlusUDP keeps its current value.
            cst = tks.getSubTokenUINTArrayByName("SecCnf");
            if (cst != null && cst.Length >= 7)
            {
                this.SigninPassed = (cst[0] == 1);
                this.SigninRequired = (cst[1] == 1);
                USB_GRID_Enabled = (cst[2] == 1);
                BLE_GRIDEvt_Enabled = (cst[3] == 1);
                BLEModuleInstalled = (cst[4] == 1);
                USBConnected = (cst[5] == 1);
                BLEConnected = (cst[6] == 1);
                if (cst.Length >= 8)
                {
                    DALIPlusUDP = (cst[7] == 1);
                }
            }


            // This runs after the base fields so that the extensions read from the same token set
            // last.
            this.LORBETOR3Extend.loadFromTokenStream(cnfFile, tks);
            this.LORBETOR4Extend.loadFromTokenStream(cnfFile, tks);

        }
        /// <summary>
        /// Builds a 16-byte key from the two UUIDs, each in little-endian order. UUID1 fills bytes
        /// 0..7 and UUID2 fills bytes 8..15. Example: UUID1 = 0x0102 gives vkey[0]=0x02 and
        /// vkey[1]=0x01.
        /// </summary>
        public byte[] getV4AccessKey()
        {
            // The new array starts zero-filled, and all 16 positions are overwritten below.
            byte[] vkey = new byte[16];
            // A right shift followed by a byte cast keeps only the low 8 bits of the shifted
            // value, so >>56 takes the top byte and >>0 takes the bottom one.
            vkey[7] = (byte)(this.DeviceUUID1 >> 56);
            vkey[6] = (byte)(this.DeviceUUID1 >> 48);
            vkey[5] = (byte)(this.DeviceUUID1 >> 40);
            vkey[4] = (byte)(this.DeviceUUID1 >> 32);
            vkey[3] = (byte)(this.DeviceUUID1 >> 24);
            vkey[2] = (byte)(this.DeviceUUID1 >> 16);
            vkey[1] = (byte)(this.DeviceUUID1 >> 8);
            vkey[0] = (byte)(this.DeviceUUID1 >> 0);

            // For example, UUID2 = 0x1122334455667788 gives vkey[8]=0x88 and vkey[15]=0x11.
            vkey[15] = (byte)(this.DeviceUUID2 >> 56);
            vkey[14] = (byte)(this.DeviceUUID2 >> 48);
            vkey[13] = (byte)(this.DeviceUUID2 >> 40);
            vkey[12] = (byte)(this.DeviceUUID2 >> 32);
            vkey[11] = (byte)(this.DeviceUUID2 >> 24);
            vkey[10] = (byte)(this.DeviceUUID2 >> 16);
            vkey[9] = (byte)(this.DeviceUUID2 >> 8);
            vkey[8] = (byte)(this.DeviceUUID2 >> 0);

            return vkey;
        }
        /// <summary>
        /// This uses a different layout from getV4AccessKey. UUID2 comes first, and each 32-bit
        /// half is little-endian with the high half placed first. UUID1 follows in the same
        /// pattern.
        /// </summary>
        public byte[] getIPV4AccessKey()
        {
            byte[] vkey = new byte[16];

            // For example, UUID2 = 0x1122334455667788 fills vkey[0..7] with 44 33 22 11 88 77 66
            // 55, low byte first within each 32-bit half.
            vkey[3] = (byte)(this.DeviceUUID2 >> 56);
            vkey[2] = (byte)(this.DeviceUUID2 >> 48);
            vkey[1] = (byte)(this.DeviceUUID2 >> 40);
            vkey[0] = (byte)(this.DeviceUUID2 >> 32);
            vkey[7] = (byte)(this.DeviceUUID2 >> 24);
            vkey[6] = (byte)(this.DeviceUUID2 >> 16);
            vkey[5] = (byte)(this.DeviceUUID2 >> 8);
            vkey[4] = (byte)(this.DeviceUUID2 >> 0);

            // UUID1 follows the same split: its high 32 bits go low-byte-first into bytes 8..11,
            // and its low 32 bits into bytes 12..15.
            vkey[11] = (byte)(this.DeviceUUID1 >> 56);
            vkey[10] = (byte)(this.DeviceUUID1 >> 48);
            vkey[9] = (byte)(this.DeviceUUID1 >> 40);
            vkey[8] = (byte)(this.DeviceUUID1 >> 32);

            vkey[15] = (byte)(this.DeviceUUID1 >> 24);
            vkey[14] = (byte)(this.DeviceUUID1 >> 16);
            vkey[13] = (byte)(this.DeviceUUID1 >> 8);
            vkey[12] = (byte)(this.DeviceUUID1 >> 0);

            return vkey;
        }
    }

}
