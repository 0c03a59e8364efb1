/*
 * Pairs a gateway type value with a display label, and ToString returns the label stored at the
 * enum's integer position in DisplayText.
 */
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.forms.subform
{
    public class GatewayTypeCatalog
    {
        /// <summary>
        /// Order must match the GWTYPE declaration order: USB_SERIAL maps to index 0 and
        /// LORBETOR4SimpleIP to index 5.
        /// </summary>
        public static string[] DisplayText = { 
            "USB Serial Gateways",
            "BLE Serial Gateways", 
            "Mivanor SmartLink V3 Gateways", 
            "Mivanor SmartGeneration Gateway" ,
            "ZenriVan DLC-02 DALI Gateway",
            "Mivanor Smart IP Gateway"
        };

        public enum GWTYPE
        {
            /// <summary>
            /// Explicit -1 leaves the following members numbered from 0, so they line up with
            /// DisplayText.
            /// </summary>
            NONE =  -1,
            USB_SERIAL, BLE_SERIAL, LORBETOR3, JALREVO,
            MWDLC02,
            LORBETOR4SimpleIP
        }

        public GWTYPE GWType = GWTYPE.NONE;

        public GatewayTypeCatalog(GWTYPE gWType)
        {
            this.GWType = gWType;
        }

        public override string ToString()
        {
            // For NONE the index is -1, which throws IndexOutOfRangeException.
            return DisplayText[(int) GWType];
        }
    }
}
