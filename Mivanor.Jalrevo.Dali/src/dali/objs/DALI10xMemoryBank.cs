using System;
using System.Collections.Generic;
using System.Text;

namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// Cached content of one memory bank of a gear or an input device; Memory[i] holds location i.
    /// </summary>
    public class DALI10xMemoryBank
    {
        public List<byte> Memory = new List<byte>();
        public bool DataIsValid = false;
        public DateTime LastUpdateTime = DateTime.MinValue;

        /// <summary>
        /// The bytes as one hex string, two digits a byte.
        /// </summary>
        public string serializeSave()
        {
            StringBuilder sb = new StringBuilder(Memory.Count * 2);
            foreach (byte b in Memory)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reading stops at the first pair that is not hex, keeping the bytes before it.
        /// </summary>
        public void deserializeSave(string str)
        {
            Memory.Clear();
            if (str == null) return;
            for (int i = 0; i + 1 < str.Length; i += 2)
            {
                byte b;
                if (!byte.TryParse(str.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out b))
                {
                    break;
                }
                Memory.Add(b);
            }
        }

        /// <summary>
        /// The GTIN of bank 0, locations 3 to 8 big-endian; 0 when the bank is shorter.
        /// </summary>
        public ulong getASGTIN()
        {
            if (Memory.Count < 9) return 0;
            ulong res = 0;
            for (int i = 3; i <= 8; i++)
            {
                res = (res << 8) | Memory[i];
            }
            return res;
        }

        /// <summary>
        /// The 16-bit value at loc (low byte) and loc + 1 (high byte); 0 when the bank is shorter.
        /// </summary>
        public int getShortLE(int loc)
        {
            if (loc < 0 || Memory.Count < loc + 2) return 0;
            return Memory[loc] | (Memory[loc + 1] << 8);
        }
    }
}
