/*
 * Plain data holder for a script thread: its code bytes, an auto-start flag, start address and
 * size, an extended-attribute region, a checksum and a version string.
 */
using System.Collections.Generic;

namespace mivanor.jalrevo.dali.config
{
    public class NXX_ScriptThreads
    {
        public List<byte> codes = new List<byte>();
        public bool AutoStart;
        public int CodeStartAddr;
        public int CodeSize;
        public int ExtAttributeAddr;
        public int ExtAttributeSize;
        public ulong CodeCheckSum;
        public string CodeVersion;
    }
}
