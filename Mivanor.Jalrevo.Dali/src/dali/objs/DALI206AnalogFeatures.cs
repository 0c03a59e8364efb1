/*
 * Unpacks an analog-output feature byte into eight flags, one per bit from 0x01
 * (ZeroTenSelectable) to 0x80 (PhysicalSelectOnSwitch). ToAsByte rebuilds the same byte, so the
 * two conversions invert each other for every byte value.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI206AnalogFeatures
    {
        public bool ZeroTenSelectable=false;
        public bool PullUpSelectable=false;
        public bool OutputFaultDetectable=false;
        public bool ContainsRelay=false;
        public bool OutputLevelQueryable=false;
        public bool NonLogarithmSupported=false;
        public bool PhysicalSelectOnLampFault=false;
        public bool PhysicalSelectOnSwitch=false;
        public void CopyFromByte(byte bb) { 
            ZeroTenSelectable=((bb&0x01)!=0);
            PullUpSelectable = ((bb & 0x02) != 0);
            OutputFaultDetectable = ((bb & 0x04) != 0);
            ContainsRelay = ((bb & 0x08) != 0);
            OutputLevelQueryable = ((bb & 0x10) != 0);
            NonLogarithmSupported = ((bb & 0x20) != 0);
            PhysicalSelectOnLampFault= ((bb & 0x40) != 0);
            PhysicalSelectOnSwitch = ((bb & 0x80) != 0);
        }
        /// <summary>
        /// Gathers the bits in an int and narrows to a byte only at the end. With ContainsRelay and
        /// OutputLevelQueryable set, the result is 0x18.
        /// </summary>
        public byte ToAsByte() {
            int vl = 0;
            if (ZeroTenSelectable) vl |= 0x01;
            if (PullUpSelectable) vl |= 0x02;
            if (OutputFaultDetectable) vl |= 0x04;
            if (ContainsRelay) vl |= 0x08;
            if (OutputLevelQueryable) vl |= 0x10;
            if (NonLogarithmSupported) vl |= 0x20;
            if (PhysicalSelectOnLampFault) vl |= 0x40;
            if (PhysicalSelectOnSwitch) vl |= 0x80;
            return (byte)vl;
        }
    }
}
