/*
 * Holds smart-grid settings. LORBETOR3SmartGridParameter packs five enable switches into bits of a
 * uint. LORBETOR3SmartGridServerConfig holds one peer's ID, two 16-bit keys and a 32-byte AES key;
 * it can fill the keys from a cryptographic random source and round-trip everything through a
 * comma-separated string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3SmartGridParameter
    {
        public bool hasdownloaded1;
        public bool hasdownloaded2;

        public bool SenderEnabled;
        public bool SenderDALIBusEnabled;
        public bool SenderStatusChangeEnabled;
        public bool ReceiverEnabled;
        public bool UnsafeCommandAllowed;

        public uint GRIDMulticastPort;

        public LORBETOR3SmartGridServerConfig[] GRIDServers = new LORBETOR3SmartGridServerConfig[0];

        public uint myGRIDIndex;
        public uint myGRIDID;

        public String GRIDMulticastIP;

        public void CopyEnableFrom(uint b)
        {
            // Bits 1, 2, 4, 8 and 16 map to the five switches in declaration order, and higher
            // bits are ignored. CopyEnableTo reverses this, so SenderEnabled and ReceiverEnabled
            // alone give 9.
            SenderEnabled = ((b & 1) != 0);
            SenderDALIBusEnabled = ((b & 2) != 0);
            SenderStatusChangeEnabled = ((b & 4) != 0);
            ReceiverEnabled = ((b & 8) != 0);
            UnsafeCommandAllowed = ((b & 16) != 0);
        }
        public uint CopyEnableTo()
        {
            uint b = 0;
            if (SenderEnabled)
            {
                b |= 1;
            }
            if (SenderDALIBusEnabled)
            {
                b |= 2;
            }
            if (SenderStatusChangeEnabled)
            {
                b |= 4;
            }
            if (ReceiverEnabled)
            {
                b |= 8;
            }
            if (UnsafeCommandAllowed)
            {
                b |= 16;
            }
            return b;
        }
    }
    public class LORBETOR3SmartGridServerConfig
    {
        public uint GRIDID;

        public ushort IDKey1;
        public ushort IDKey2;

        public byte[] AESKey = new byte[32];
        public void regenerateKeys()
        {
            using (RandomNumberGenerator rnd = RandomNumberGenerator.Create())
            {
                byte[] idBytes = new byte[4];
                rnd.GetBytes(idBytes);
                // Each key is two random bytes combined little-endian, so bytes 0x34 and 0x12 give
                // 0x1234.
                IDKey1 = (ushort)(idBytes[0] | (idBytes[1] << 8));
                IDKey2 = (ushort)(idBytes[2] | (idBytes[3] << 8));

                rnd.GetBytes(AESKey);
            }
        }

        public string serializeData()
        {
            StringBuilder sb = new StringBuilder();
            // Output is the decimal fields GRIDID, IDKey1 and IDKey2, then one field per key byte:
            // 35 fields for the 32-byte key.
            sb.Append(GRIDID.ToString() + ",");
            sb.Append(IDKey1.ToString() + ",");
            sb.Append(IDKey2.ToString());
            for (int i = 0; i < AESKey.Length; i++)
            {
                sb.Append("," + AESKey[i].ToString());
            }

            return sb.ToString();
        }
        public void deserializeData(string data)
        {
            // Fewer than three fields throws IndexOutOfRangeException. An unparsable field sets
            // its value to 0, because TryParse writes the default on failure.
            string[] ss = data.Split(',');

            uint.TryParse(ss[0], out GRIDID);
            ushort.TryParse(ss[1], out IDKey1);
            ushort.TryParse(ss[2], out IDKey2);
            for (int i = 0; i < AESKey.Length; i++)
            {
                // A string with fewer key fields stops early and leaves the remaining AESKey bytes
                // as they were.
                if (i + 3 >= ss.Length)
                {
                    return;
                }
                byte.TryParse(ss[i + 3], out AESKey[i]);
            }
        }
    }
}
