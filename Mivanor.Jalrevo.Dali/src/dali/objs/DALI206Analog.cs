/*
 * Holds the state of a DALI-to-analog gear unit and round-trips it through a comma-separated
 * string. serializeSave writes three status bytes and two levels, and deserializeSave reads them
 * back in the same order. hasdownloaded is not part of the string.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class DALI206Analog
    {
        public DALI206AnalogFailureState FaultState = new DALI206AnalogFailureState();
        public DALI206AnalogFeatures Features = new DALI206AnalogFeatures();
        public DALI206AnalogStatus AnalogStatus = new DALI206AnalogStatus();
        public bool hasdownloaded = false;
        public ushort OutputLevel = 0;
        public ushort PhysicalMinLevel = 0;
        public string serializeSave()
        {
            // Field order is fault, features, status, output level, then physical minimum;
            // deserializeSave depends on this order.
            return FaultState.ToAsByte().ToString() + "," + Features.ToAsByte().ToString() + "," + AnalogStatus.ToAsByte().ToString() + "," +
                OutputLevel.ToString() + "," + PhysicalMinLevel.ToString();
        }

        public void deserializeSave(string str)
        {
            string[] ss = str.Split(',');
            // With fewer than five fields nothing changes; any field that fails to parse keeps its
            // current value.
            if (ss.Length < 5) return;
            int n = 0;
            if (int.TryParse(ss[0], out n))
            {
                // The cast keeps only the low eight bits, so 300 becomes 44.
                FaultState.CopyFromByte((byte)n);
            }
            if (int.TryParse(ss[1], out n))
            {
                Features.CopyFromByte((byte)n);
            }
            if (int.TryParse(ss[2], out n))
            {
                AnalogStatus.CopyFromByte((byte)n);
            }
            if (int.TryParse(ss[3], out n))
            {
                // Negative input wraps, so -1 becomes 65535.
                OutputLevel = (ushort)n;
            }
            if (int.TryParse(ss[4], out n))
            {
                PhysicalMinLevel = (ushort)n;
            }
        }
    }
}
