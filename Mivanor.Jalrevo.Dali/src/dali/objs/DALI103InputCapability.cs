/*
 * Packs three input-device capability flags into bits 0x01, 0x02 and 0x04 of one value.
 * CopyFromByte and ToAsByte convert to and from a raw byte, and serializeSave and deserializeSave
 * store the same bits as a decimal string.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI103InputCapability
    {
        /// <summary>
        /// Device是否支持application controller
        /// </summary>
        public bool HasApplicationController = true;
        /// <summary>
        /// Device是否支持input controller，device可以像device后补10一样
        /// 在母设备补0110
        /// </summary>
        public bool HasInputUnits = false;
        /// <summary>
        /// applicationccontroller总是保持应答事件，避免产生事件冲突
        /// </summary>
        public bool ApplicationControllerAlwaysOn = false;
        /// <summary>
        /// Bits above 0x04 are ignored, and every call overwrites all three flags, including the
        /// true default of HasApplicationController.
        /// </summary>
        public void CopyFromByte(byte bb) { 
            HasApplicationController=((bb&0x01)!=0);
            HasInputUnits = ((bb & 0x02) != 0);
            ApplicationControllerAlwaysOn = ((bb & 0x04) != 0);
        }
        public byte ToAsByte() { 
            return (byte)(0   |
                (HasApplicationController?0x01:0x00)|
                (HasInputUnits?0x02:0x00)|
                (ApplicationControllerAlwaysOn? 0x04 : 0x00));
        }
        public string serializeSave() {
            int iflg=0;
            iflg = (byte)(0 |
                (HasApplicationController ? 0x01 : 0x00) |
                (HasInputUnits ? 0x02 : 0x00) |
                (ApplicationControllerAlwaysOn ? 0x04 : 0x00));
            return iflg.ToString();
        }
        public void deserializeSave(string sbb) {
            int iflg = 0;
            // A string that does not parse leaves iflg at 0, which clears all three flags; e.g.
            // "5" sets only the application-controller and always-on flags.
            int.TryParse(sbb, out iflg);
            HasApplicationController = ((iflg & 0x01) != 0);
            HasInputUnits = ((iflg & 0x02) != 0);
            ApplicationControllerAlwaysOn = ((iflg & 0x04) != 0);
        }
    }
}
