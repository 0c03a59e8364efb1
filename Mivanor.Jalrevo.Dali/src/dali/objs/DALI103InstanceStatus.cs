/*
 * Maps an instance status byte to two flags, bit 0 to IsInstanceError and bit 1 to
 * IsInstanceActive. ToAsByte rebuilds the byte and drops bits 2 to 7.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI103InstanceStatus
    {
        public bool IsInstanceError = false;
        public bool IsInstanceActive = false;

        public void CopyFromByte(byte bb)
        {
            IsInstanceError = (bb & 0x01) != 0;
            IsInstanceActive = (bb & 0x02) != 0;
        }

        public byte ToAsByte()
        {
            return (byte)(0
                | (IsInstanceError ? 0x01 : 0)
                | (IsInstanceActive ? 0x02 : 0)
            );
        }
    }
}
