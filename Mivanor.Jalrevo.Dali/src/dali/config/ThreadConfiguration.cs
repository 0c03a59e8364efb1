/*
 * Describes one thread's code block and start flags, and moves it between a little-endian binary
 * record and a named text form. copyFrom reads the binary record and copyTo appends a 22-byte one;
 * saveToStream writes the text form and loadFromTokenStream reads it back. The binary form carries
 * the flags, addresses, sizes and version but not ThreadID or the code bytes. The text form adds
 * ThreadID and the codes as a hex string. Neither form stores the owner references or
 * RAMVariables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using mivanor.jalrevo.util;
using System.IO;
using System.Net.Sockets;
using elrenex.jalrevo.dali.config.codegen;

namespace mivanor.jalrevo.dali.config
{
    public class ThreadConfiguration
    {
        public int ThreadID = 0;

        public MivanorGateway OwnerGateway = null;
        public DALIChannelControl OwnerChannel = null;

        public int CodeStartAddress;
        public int CodeSize;
        public int CodeVersion;

        public int ExtendRAMAddress = 0;
        public int ExtendRAMCount = 0;

        public readonly List<UInt32> RAMVariables = new List<uint>();

        public bool AutoStart = false;
        public bool ResetLocalVars = false;
        public bool LocalCode = false;


        public List<byte> codes = new List<byte>();

        /// <summary>
        /// Decodes from buf at offset with no length check and always returns true. Multi-byte
        /// fields are little-endian and are built from the highest byte down: bytes 1-4 = 00 10 00
        /// 00 give CodeStartAddress 0x1000 = 4096.
        /// </summary>
        public bool copyFrom(byte[] buf, int offset)
        {
            AutoStart = ((buf[offset] & 1) != 0);
            ResetLocalVars = ((buf[offset] & 2) != 0);
            LocalCode = ((buf[offset] & 4) != 0);

            CodeStartAddress = buf[(offset) + 4];
            CodeStartAddress = (CodeStartAddress << 8) | buf[(offset) + 3];
            CodeStartAddress = (CodeStartAddress << 8) | buf[(offset) + 2];
            CodeStartAddress = (CodeStartAddress << 8) | buf[(offset) + 1];

            CodeSize = buf[(offset) + 8];
            CodeSize = (CodeSize << 8) | buf[(offset) + 7];
            CodeSize = (CodeSize << 8) | buf[(offset) + 6];
            CodeSize = (CodeSize << 8) | buf[(offset) + 5];

            ExtendRAMAddress = buf[(offset) + 12];
            ExtendRAMAddress = (ExtendRAMAddress << 8) | buf[(offset) + 11];
            ExtendRAMAddress = (ExtendRAMAddress << 8) | buf[(offset) + 10];
            ExtendRAMAddress = (ExtendRAMAddress << 8) | buf[(offset) + 9];

            // ExtendRAMCount comes from the two bytes 13-14; bytes 15-16 are not read.
            ExtendRAMCount = buf[(offset) + 14];
            ExtendRAMCount = (ExtendRAMCount << 8) | buf[(offset) + 13];

            // CodeVersion takes the three bytes 17-19, so it stays between 0 and 16777215.
            CodeVersion = buf[(offset) + 19];
            CodeVersion = (CodeVersion << 8) | buf[(offset) + 18];
            CodeVersion = (CodeVersion << 8) | buf[(offset) + 17];
            

            return true;
        }
        /// <summary>
        /// Appends the layout copyFrom reads: the flag byte, then four bytes each for start
        /// address, size, extension address and extension count, then three version bytes and two
        /// zero bytes. Always returns true.
        /// </summary>
        public bool copyTo(List<byte> buf)
        {
            // AutoStart, ResetLocalVars and LocalCode are packed into bits 0, 1 and 2 of this
            // byte, matching copyFrom.
            byte bx = (byte)((AutoStart?1:0) | (ResetLocalVars?2:0) | (LocalCode?4:0));
            buf.Add(bx);
            buf.Add((byte)(CodeStartAddress));
            buf.Add((byte)((CodeStartAddress) >> 8));
            buf.Add((byte)((CodeStartAddress) >> 16));
            buf.Add((byte)((CodeStartAddress) >> 24));
            buf.Add((byte)(CodeSize));
            buf.Add((byte)((CodeSize) >> 8));
            buf.Add((byte)((CodeSize) >> 16));
            buf.Add((byte)((CodeSize) >> 24));
            buf.Add((byte)(ExtendRAMAddress));
            buf.Add((byte)((ExtendRAMAddress) >> 8));
            buf.Add((byte)((ExtendRAMAddress) >> 16));
            buf.Add((byte)((ExtendRAMAddress) >> 24));
            buf.Add((byte)(ExtendRAMCount));
            buf.Add((byte)((ExtendRAMCount) >> 8));
            buf.Add((byte)((ExtendRAMCount) >> 16));
            buf.Add((byte)((ExtendRAMCount) >> 24));
            buf.Add((byte)(CodeVersion));
            buf.Add((byte)((CodeVersion) >> 8));
            buf.Add((byte)((CodeVersion) >> 16));
            buf.Add((byte)0);
            buf.Add((byte)0);
            return true;
        }

        public void saveToStream(StreamWriter otBuf)
        {
            // The key names must match those read in loadFromTokenStream, including
            // ExtendAttributeAddress and ExtendAttributeSize for the two ExtendRAM fields.
            SerializeSaver.saveToStream(otBuf, "ThreadID", ThreadID.ToString(), true);

            SerializeSaver.saveToStream(otBuf, "CodeStartAddress", CodeStartAddress.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "CodeSize", CodeSize.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "CodeVersion", CodeVersion.ToString(), true);

            SerializeSaver.saveToStream(otBuf, "ExtendAttributeAddress", ExtendRAMAddress.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "ExtendAttributeSize", ExtendRAMCount.ToString(), true);


            SerializeSaver.saveToStream(otBuf, "AutoStart", AutoStart?"1":"0", true);
            SerializeSaver.saveToStream(otBuf, "ResetLocalVars", ResetLocalVars ? "1" : "0", true);
            SerializeSaver.saveToStream(otBuf, "LocalCode", LocalCode ? "1" : "0", true);

            StringBuilder sbb = new StringBuilder();

            // Each code byte becomes two uppercase hex digits, so the bytes 0x0A and 0xFF give
            // "0AFF", and an empty list gives an empty string.
            for (int i = 0; i < codes.Count; i++)
            {
                sbb.Append(codes[i].ToString("X2"));
            }

            SerializeSaver.saveToStream(otBuf, "Codes",    sbb.ToString().ToUpper(), false);

        }

        /// <summary>
        /// Reads each field under the key saveToStream used; a flag is true for any nonzero number.
        /// </summary>
        public void loadFromTokenStream(SerialTokens tks)
        {
            ThreadID = tks.getSubTokenIntByName("ThreadID", 0);

            CodeStartAddress = tks.getSubTokenIntByName("CodeStartAddress", 0);
            CodeSize = tks.getSubTokenIntByName("CodeSize", 0);
            CodeVersion = tks.getSubTokenIntByName("CodeVersion", 0);

            ExtendRAMAddress = tks.getSubTokenIntByName("ExtendAttributeAddress", 0);
            ExtendRAMCount = tks.getSubTokenIntByName("ExtendAttributeSize", 0);

            AutoStart = tks.getSubTokenIntByName("AutoStart", 0)!=0;
            ResetLocalVars = tks.getSubTokenIntByName("ResetLocalVars", 0) != 0;
            LocalCode = tks.getSubTokenIntByName("LocalCode", 0) != 0;

            // codes is emptied first, so when the Codes token is missing it ends up empty instead
            // of keeping its old bytes.
            codes.Clear();
            SerialTokens stk = tks.findSubTokenByName("Codes");
            if (stk != null)
            {
                // Integer division drops a trailing odd digit. A pair that is not hex throws
                // inside the try and adds 0, so "0AZZ1F3" yields 0x0A, 0x00, 0x1F.
                int len = stk.value.Length / 2;
                for (int i = 0; i < len; i++)
                {
                    byte bb=0;
                    try
                    {
                         bb = (byte)(int.Parse(stk.value.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber));
                    }
                    catch(Exception) { }
                    codes.Add(bb);
                    
                }
            }
        }
    }
}
