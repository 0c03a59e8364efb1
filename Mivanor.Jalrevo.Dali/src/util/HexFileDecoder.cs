/*
 * Reads Intel HEX text into byte blocks at absolute addresses. decodeFile has decodeOneLine split
 * each record into a 16-bit address, a type and data bytes. It keeps the upper address half from
 * type 04 records and merges data records into CodeFileLine blocks. appendData zero-fills gaps and
 * overwrites overlaps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace mivanor.jalrevo.util
{
    /// <summary>
    /// Intel 标准的HEX数据段，支持EXT LINEAR模式
    /// </summary>
    public class CodeFileLine
    {
        /// <summary>
        /// 设备的地址FLASH使用EXT MODE做出运算它有16MB,这种方式能兼容现有出货的GATEWAY下载更新
        /// </summary>
        public UInt32 LineAddress = 0;
        /// <summary>
        /// 数据内容，大小可以是1-255byte
        /// </summary>
        public List<byte> Data = new List<byte>();
        /// <summary>
        /// 增加一个数据到此行里
        /// </summary>
        /// <param name="saddr"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool appendData(UInt32 saddr, List<byte> dt)
        {
            // The subtraction is unsigned, so an address below LineAddress wraps to a huge offset
            // and fails the 16 MB bound. Example: LineAddress 0x1000, Data.Count 8 and saddr
            // 0x1010 give offset 16, so 8 zero bytes are added before dt lands at index 16.
            UInt32 stepaddr = saddr - LineAddress;
            if (stepaddr >= 1024 * 1024 * 16)
            {
                return false;
            }
            while (stepaddr > Data.Count)
            {
                Data.Add(0);
            }
            for (int i = 0; i < dt.Count; i++)
            {
                // Bytes past the end are appended and bytes inside existing data replace it, so
                // the later record wins on overlap.
                if (i + stepaddr >= Data.Count)
                {
                    Data.Add(dt[i]);
                }
                else
                {
                    Data[(int)(i + stepaddr)] = dt[i];
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 通过 Datalink-HexFile解析类
    /// </summary>
    public class HexFileDecoder
    {
        public static readonly string START_CODE = ":";

        
        public static readonly string RECORD_TYPE_DATA = "00";
        public static readonly string RECORD_TYPE_END = "01";
        public static readonly string RECORD_TYPE_EXT_SEG = "02";
        public static readonly string RECORD_TYPE_START_SEG = "03";
        public static readonly string RECORD_TYPE_EXT_LINEAR = "04";
        public static readonly string RECORD_TYPE_START_LINEAR = "05";

        public List<string> StringLines = new List<string>();

        private static byte[] parseToBytes(string str)
        {
            // An odd trailing hex digit is dropped by the division, and a non-hex pair makes
            // int.Parse throw.
            byte[] bar = new byte[str.Length / 2];
            for (int i = 0; i < bar.Length; i++)
            {
                string n1s = str.Substring(i * 2, 2);
                bar[i] = (byte)int.Parse(n1s, System.Globalization.NumberStyles.HexNumber);
            }
            return bar;
        }

        /// <summary>
        /// 解码一个HexFile
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<CodeFileLine> decodeFile(StreamReader data)
        {
            List<CodeFileLine> ret = new List<CodeFileLine>();
            if(data== null)
            {
                return ret;
            }
            string line = data.ReadLine();

            UInt32 ext_addr_seg = 0;
            List<byte> dt = new List<byte>();
            while (line != null)
            {
                dt.Clear();
                if (decodeOneLine(line, out UInt32 caddr, out int type, dt))
                {
                    // Type 04 carries the upper 16 bits of the address in its first two data
                    // bytes. Example: 00 01 gives 0x00010000, which is added to each later
                    // record's address until the next type 04.
                    if (type == 4)
                    {
                        ext_addr_seg = dt[0];
                        ext_addr_seg = (ext_addr_seg << 8) | dt[1];
                        ext_addr_seg = ext_addr_seg << 16;

                        line = data.ReadLine();
                        continue;
                    }
                    else
                    {
                        bool find = false;
                        // Types other than 00 and 04, the 01 end record included, store nothing,
                        // and reading goes on with the next line.
                        caddr += ext_addr_seg;
                        // Record data goes into the first block whose start is at or below the
                        // address.
                        for (int i = 0; i < ret.Count; i++)
                        {
                            if (ret[i].LineAddress <= caddr && type == 0)
                            {
                                ret[i].appendData(caddr, dt);
                                find = true;
                                break;
                            }
                        }
                        // A data record that no block matched starts a new block.
                        if (!find && type == 0)
                        {
                            CodeFileLine nct = new CodeFileLine();
                            nct.LineAddress = caddr;
                            nct.appendData(caddr, dt);
                            ret.Add(nct);
                        }
                        line = data.ReadLine();
                    }
                }
                else
                {
                    // A blank, short or non-':' line ends decoding, and the blocks found so far
                    // are returned.
                    break;
                }
            }
            return ret;
        }
        public static bool decodeOneLine(string data, out UInt32 addr, out int rtype, List<byte> odata)
        {
            

            // Eleven characters is the shortest record: ':' plus count, address, type and checksum
            // fields.
            if (data == null || data.Length < 11 || !data.StartsWith(START_CODE))
            {
                addr = 0;
                rtype = 1;
                return false;
            }
            byte[] real_data = parseToBytes(data.Substring(1));
            string n1s = data.Substring(1, 2);
            string addr16s = data.Substring(3, 4);
            string tystr = data.Substring(7, 2);
            
            // The data length comes from the line length, not the count field. Example:
            // :02010000AABB99 gives address 0x0100, type 0 and data AA BB, with 99 left out.
            string bys = data.Substring(9, data.Length - 11);

            // The type field is read as a decimal number, and anything that is not decimal digits
            // is treated as 1.
            if (!int.TryParse(tystr, out rtype))
            {
                rtype = 1;
            }

            if (!UInt32.TryParse(addr16s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out addr))
            {
                addr = 0;
            }

            // The count field is only checked to be valid hex; its value is not used.
            try
            {
                int n1 = int.Parse(n1s, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                return false;
            }

            odata.AddRange(parseToBytes(bys));

            return true;
        }
        
    }
}
