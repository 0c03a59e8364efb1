/*
 * Reads a firmware upgrade text file and splits it at the first dashed separator line into summary
 * lines and code lines. The summary lines give Description, DescriptionLine1, VersionDate and
 * VersionCode. parsBlocks turns each code line into a block number and a byte array. If the first
 * block's bytes match one of two header layouts, they fill the bk0 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace mivanor.jalrevo.configurator.util
{
    /// <summary>
    /// The firmware upgrade file decoder used to decode the file into normal information and the byte array used to push into the gateway.
    /// </summary>
    public class Firmware105FileDecoder
    {
        /// <summary>
        /// Here is an example firmware upgrade file:
        /// =============================
        /// LORBETOR4G-105/1725612 Level V
        /// 2019-05-24 17:19:10
        /// 02.00.00-2904
        /// --------------------
        /// 01 &lt;hex block data&gt;
        /// </summary>

        public string Description = "";
        /// <summary>
        /// Holds the first summary line that still has text after trimming spaces, tabs, CR and LF.
        /// If there is no such line, it holds the whole Description instead.
        /// </summary>
        public string DescriptionLine1 = "";
        public List<string> Blocks = new List<string>();
        /// <summary>
        /// Holds one byte array per parsed code line, at the same index as the matching entry in
        /// BlockNumber.
        /// </summary>
        public List<byte[]> BlockByteData = new List<byte[]>();

        public List<int> BlockNumber = new List<int>();
        /// <summary>
        /// Lines before the first separator are summary lines and lines after it are code lines.
        /// Separator lines are never kept, and any later separator leaves codeLine true.
        /// </summary>
        public void decodeFirmwareFile(TextReader reader)
        {
            List<string> lines = new List<string>();
            List<string> summary = new List<string>();
            List<string> codes = new List<string>();
            bool codeLine = false;
            while(true)
            {
                string line = reader.ReadLine();
                if (line == null)
                    break;
                else if (line == "--------------------")
                    codeLine = true;
                else
                {
                    if (codeLine)
                        codes.Add(line);
                    else
                        summary.Add(line);
                    lines.Add(line);
                }
            }
            StringBuilder strB = new StringBuilder();
            DescriptionLine1 = null;
            foreach (var item in summary)
            {
                // Blank lines are passed over when picking DescriptionLine1, but they are still
                // appended to Description.
                if (item.Trim(trims).Length > 0 && DescriptionLine1 == null)
                    DescriptionLine1 = item;
                strB.AppendLine(item);
            }
            Description = strB.ToString();
            // When the summary has no lines at all, this sets DescriptionLine1 to an empty string.
            if (DescriptionLine1 == null)
                DescriptionLine1 = Description;

            bool dateFound = false;
            bool versionFound = false;
            foreach (var summaryLine in summary)
            {
                // The first summary line whose first word has at least three '-' parts gives the
                // date. For example, "2019-05-24 17:19:10" becomes 2019*10000+5*100+24 = 20190524.
                // A part that fails to parse counts as 0.
                string[] getTags = summaryLine.Split(new char[] { ' ' });
                string[] getTags1 = getTags[0].Split(new char[] { '-' });
                if (getTags1.Length >= 3 && !dateFound)
                {
                    int y = 0;
                    int m = 0;
                    int d = 0;
                    int.TryParse(getTags1[0], out y);
                    int.TryParse(getTags1[1], out m);
                    int.TryParse(getTags1[2], out d);
                    VersionDate = (uint)(y * 10000 + m * 100 + d);
                    dateFound = true;
                }
                // The first summary line whose last word has at least two '.' parts gives the
                // version. For example, "02.00.00-2904" gives vh=2 and vl=0, so the code is
                // ((2<<8)+0)<<16 = 0x02000000. Lines such as "LORBETOR4G-105/1725612 Level V" end
                // in a word with no dot, so they are not matched.
                getTags1 = getTags[getTags.Length - 1].Split(new char[] { '.' });
                if (getTags1.Length >= 2 && !versionFound)
                {
                    int vh = 0;
                    int vl = 0;
                    int.TryParse(getTags1[0], out vh);
                    int.TryParse(getTags1[1], out vl);
                    // When vh and vl each fit in a byte, vh sits in bits 24 to 31 and vl in bits
                    // 16 to 23. The low 16 bits are always zero.
                    VersionCode = (uint)(((vh << 8) + vl) << 16);
                    versionFound = true;
                }
            }

            // for the application code.
            strB.Clear();
            foreach (var item in codes)
            {
                Blocks.Add(item);
            }
            // parsBlocks clears BlockByteData and BlockNumber before it fills them, so only the
            // blocks from this call remain there.
            parsBlocks(codes);
            if (BlockByteData.Count > 0)
            {
                // Only the first parsed block is checked for header fields.
                byte[] testData = BlockByteData[0];
                uint bk0Data0 = 0;
                ulong bk0Data2 = 0;
                string bk0hwMax = "";
                string bk0hwMin = "";
                string bk0fwMin = "";
                string bk0fwMax = "";
                ulong bk0IdMin = 0;
                ulong bk0IdMax = 0;
                string bk0Session = "";
                string bk0DeviceKey = "";

                // In this layout all multi-byte values are big-endian. Bytes 2 to 4 give the total
                // block count, so 00 01 2C gives 300. Bytes 5 to 10 give the GTIN, and bytes 11 to
                // 18 give four "major.minor" pairs. Bytes 19 to 34 hold two 8-byte IDs, bytes 35
                // to 42 the session, and bytes 43 to 58 the device key. bk0DeviceKeyByte is not
                // set here.
                if (testData.Length >= 61 && testData[0] == 0x3D)
                {
                    bk0Data0 = ((uint)testData[2] << 16) + ((uint)testData[3] << 8) + testData[4];
                    bk0Data2 = ((ulong)testData[5] << 40) + ((ulong)testData[6] << 32) + ((ulong)testData[7] << 24) + ((ulong)testData[8] << 16) + ((ulong)testData[9] << 8) + ((ulong)testData[10]);
                    bk0hwMin = testData[11] + "." + testData[12];
                    bk0hwMax = testData[13] + "." + testData[14];
                    bk0fwMin = testData[15] + "." + testData[16];
                    bk0fwMax = testData[17] + "." + testData[18];
                    bk0IdMin = ((ulong)testData[19] << 56) + ((ulong)testData[20] << 48) + ((ulong)testData[21] << 40) + ((ulong)testData[22] << 32) + ((ulong)testData[23] << 24) + ((ulong)testData[24] << 16) + ((ulong)testData[25] << 8) + ((ulong)testData[26]);
                    bk0IdMax = ((ulong)testData[27] << 56) + ((ulong)testData[28] << 48) + ((ulong)testData[29] << 40) + ((ulong)testData[30] << 32) + ((ulong)testData[31] << 24) + ((ulong)testData[32] << 16) + ((ulong)testData[33] << 8) + ((ulong)testData[34]);

                    strB.Clear();
                    for (int i = 35; i < 35 + 8; i++)
                    {
                        strB.Append(testData[i].ToString("X2"));
                    }
                    bk0Session = strB.ToString();
                    strB.Clear();
                    for (int i = 43; i < 43 + 16; i++)
                    {
                        strB.Append(testData[i].ToString("X2"));
                    }
                    bk0DeviceKey = strB.ToString();
                }
                else if (testData.Length >= 65 && testData[0] == 0x00 && testData[1] == 0x41)
                {
                    bk0Data0 = ((uint)testData[14] << 16) + ((uint)testData[15] << 8) + testData[16];
                    bk0Data2 = ((ulong)testData[17] << 40) + ((ulong)testData[18] << 32) + ((ulong)testData[19] << 24) + ((ulong)testData[20] << 16) + ((ulong)testData[21] << 8) + ((ulong)testData[22]);
                    bk0hwMin = testData[23] + "." + testData[24];
                    bk0hwMax = testData[25] + "." + testData[26];
                    bk0fwMin = testData[27] + "." + testData[28];
                    bk0fwMax = testData[29] + "." + testData[30];
                    bk0IdMin = 0;
                    bk0IdMax = 0;
                    // Each step shifts in one more byte, which builds big-endian 8-byte values
                    // from bytes 31 to 38 and bytes 39 to 46.
                    for (int i = 0; i < 8; i ++)
                    {
                        bk0IdMin = (bk0IdMin << 8) | testData[31 + i];
                        bk0IdMax = (bk0IdMax << 8) | testData[39 + i];
                    }

                    strB.Clear();
                    for (int i = 2; i < 2 + 8; i++)
                    {
                        strB.Append(testData[i].ToString("X2"));
                    }
                    bk0Session = strB.ToString();
                    // Only this layout fills bk0DeviceKeyByte. It copies bytes 47 to 62 both as
                    // raw bytes and as hex text.
                    bk0DeviceKeyByte = new byte[16];
                    strB.Clear();
                    for (int i = 47; i < 47 + 16; i++)
                    {
                        bk0DeviceKeyByte[i - 47] = testData[i];
                        strB.Append(testData[i].ToString("X2"));
                    }
                    bk0DeviceKey = strB.ToString();
                }

                // When neither layout matches, the numeric fields become "0" and the version, key
                // and session fields become "". When no block was parsed at all, these fields keep
                // their earlier values.
                bk0GTIN = bk0Data2.ToString();
                bk0TotalBLK = bk0Data0.ToString();
                bk0FWMin = bk0fwMin.ToString();
                bk0FWMax = bk0fwMax.ToString();
                bk0HWMax = bk0hwMax.ToString();
                bk0HWMin = bk0hwMin.ToString();
                bk0IDMax = bk0IdMax.ToString();
                bk0IDmin = bk0IdMin.ToString();
                // The locals share their names with the fields, so this. is needed to write to the
                // fields.
                this.bk0DeviceKey = bk0DeviceKey;
                this.bk0Session = bk0Session;
            }
        }
        public string bk0GTIN;
        public string bk0TotalBLK;
        public string bk0FWMin;
        public string bk0FWMax;

        public string bk0HWMax;
        public string bk0HWMin;
        public string bk0IDMax;
        public string bk0IDmin;
        public string bk0DeviceKey;
        public string bk0Session;

        public byte[] bk0DeviceKeyByte;

        public uint VersionCode;
        public uint VersionDate;
        /// <summary>
        /// An structure array to each block
        /// </summary>
        private void parsBlocks(List<string> codes)
        {
            // The first word of a line is read as a hex block index. A non-hex index throws an
            // exception that is not caught here. Lines that are empty or have only one word are
            // skipped before anything is added, so BlockNumber and BlockByteData stay aligned.
            // Only the second word is read as data.
            BlockByteData.Clear();
            BlockNumber.Clear();
            List<byte> data = new List<byte>();
            for (int i = 0; i < codes.Count; i++)
            {
                if (codes[i] == "")
                    continue;
                string[] tags = codes[i].Split(new char[] { ' ' });
                if (tags.Length < 2)
                    continue;
                int blkIdx = Convert.ToInt32(tags[0], 16);
                BlockNumber.Add(blkIdx);
                data.Clear();
                // Hex digits are read two at a time. A pair that is not valid hex is dropped. A
                // single leftover digit makes Substring throw, that exception is caught, and the
                // digit is dropped.
                for (int n = 0; n < tags[1].Length; n += 2)
                {
                    try
                    {
                        int pv = Convert.ToInt32(tags[1].Substring(n, 2), 16);
                        data.Add((byte)(pv));
                    }
                    catch (Exception) { }
                }
                // Zero bytes are appended until the length is a multiple of three, so 7 bytes
                // become 9. Empty data stays at length 0.
                while ((data.Count / 3) * 3 != data.Count)
                    data.Add((byte)(0));
                BlockByteData.Add(data.ToArray());
            }
        }
        /// <summary>
        /// Field initializers run before any method call, so decodeFirmwareFile can always use this
        /// array.
        /// </summary>
        private char[] trims = new char[] { ' ', '\t', '\r', '\n' };
    }
}
