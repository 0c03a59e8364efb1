/*
 * Holds one output-failure flag that is read from, and written back to, bit 0x01 of a status byte;
 * all other bits are dropped.
 */
namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// 参考iec62386-207-6.8.4
    /// </summary>
    public class DALI206AnalogFailureState
    {
        public bool OutputFailure=false;
        public void CopyFromByte(byte bb) { 
            OutputFailure=((bb&0x01)!=0);
        }
        public byte ToAsByte() { 
            return (byte)(0 |
                (OutputFailure ? 0x01 : 0x00));
        }
    }
}
