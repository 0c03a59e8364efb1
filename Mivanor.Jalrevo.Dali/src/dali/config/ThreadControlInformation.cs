/*
 * Holds four thread limits, decoded from binary by copyFrom and kept as dot-separated text by
 * serializeSave and deserializeSave. Fewer than four text parts changes nothing, and an unparsable
 * part becomes 0.
 */
using System;
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config
{
    public class ThreadControlInformation
    {
        public int MaxThread;
        public int MaxActiveThread;
        public int LocalAttributeSize;
        public int Performance;

        public bool copyFrom(byte[] buf, int offset)
        {
            // Values are read at offsets 0, 2 and 4, and Performance at offset 6, with no length
            // check; the method always returns true.
            MaxThread = SerializeDecoder.getShortFromBytesBLE(buf, offset);

            MaxActiveThread = SerializeDecoder.getShortFromBytesBLE(buf, offset + 2);

            LocalAttributeSize = SerializeDecoder.getShortFromBytesBLE(buf, offset + 4);

            Performance = (int)SerializeDecoder.getIntFromBytesBLE(buf, offset + 6);

            return true;
        }

        public string serializeSave()
        {
            return MaxThread.ToString()  + "." + MaxActiveThread.ToString() + "." + LocalAttributeSize.ToString() + "." + Performance.ToString();
        }
        public void deserializeSave(string sbb)
        {
            string[] sks = sbb.Split('.');
            if (sks.Length < 4)
                return;
            int.TryParse(sks[0], out MaxThread);
            int.TryParse(sks[1], out MaxActiveThread);
            int.TryParse(sks[2], out LocalAttributeSize);
            int.TryParse(sks[3], out Performance);
        }
    }
}
