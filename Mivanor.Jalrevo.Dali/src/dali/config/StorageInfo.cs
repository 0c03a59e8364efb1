/*
 * Holds four storage figures and converts them to and from dot-separated text in field order, so
 * the values 4096, 256, 16 and 8 become "4096.256.16.8".
 */
using System;
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config
{
    public class StorageInfo
    {
        public int FlashStorageSize;
        public int FlashStoragePageSize;
        public int RAMVariableCount;
        public int NVMVariableCount;

        public string serializeSave()
        {
            return FlashStorageSize.ToString() + "." + FlashStoragePageSize.ToString() + "." + RAMVariableCount.ToString() + "." + NVMVariableCount.ToString();
        }
        public void deserializeSave(string sbb)
        {
            string[] sks = sbb.Split('.');
            // With fewer than four parts, every field keeps its old value; a part that fails to
            // parse sets its field to 0.
            if (sks.Length < 4)
                return;
            int.TryParse(sks[0], out FlashStorageSize);
            int.TryParse(sks[1], out FlashStoragePageSize);
            int.TryParse(sks[2], out RAMVariableCount);
            int.TryParse(sks[3], out NVMVariableCount);
        }
    }
}
