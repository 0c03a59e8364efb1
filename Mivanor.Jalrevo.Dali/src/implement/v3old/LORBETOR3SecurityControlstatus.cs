/*
 * Packs eight security switches into the low eight bits of a uint and unpacks them again, with bit
 * values 1, 2, 4 up to 128 in the order the fields are declared. copyFromUInt and copyToUInt use
 * the same mapping, so bits 0 to 7 round-trip through them.
 */
namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3SecurityControlStatus
    {
        public bool DisableSecurity;
        public bool AllowUnencryptedCommands;
        public bool AllowInternetUser;
        public bool AllowInternetRootUser;
        public bool AllowInternetUpdate;
        public bool AllowInternetSensitiveData;
        public bool AllowModbusTCPClient;
        public bool AllowSimpleTCPConnection;

        /// <summary>
        /// Overwrites every field from the matching bit; bits above 128 are ignored, so 0x1FF and
        /// 0xFF give the same result.
        /// </summary>
        public void copyFromUInt(uint t)
        {
            this.DisableSecurity = (t & 1) != 0;
            this.AllowUnencryptedCommands = (t & 2) != 0;
            this.AllowInternetUser = (t & 4) != 0;
            this.AllowInternetRootUser = (t & 8) != 0;
            this.AllowInternetUpdate = (t & 16) != 0;
            this.AllowInternetSensitiveData = (t & 32) != 0;
            this.AllowModbusTCPClient = (t & 64) != 0;
            this.AllowSimpleTCPConnection = (t & 128) != 0;
        }
        public uint copyToUInt()
        {
            // Starting from zero means the result never has bits above 128; for example,
            // DisableSecurity and AllowModbusTCPClient alone give 1 + 64 = 65.
            uint t = 0;
            if (this.DisableSecurity)
            {
                t |= 1;
            }
            if (this.AllowUnencryptedCommands)
            {
                t |= 2;
            }
            if (this.AllowInternetUser)
            {
                t |= 4;
            }
            if (this.AllowInternetRootUser)
            {
                t |= 8;
            }
            if (this.AllowInternetUpdate)
            {
                t |= 16;
            }
            if (this.AllowInternetSensitiveData)
            {
                t |= 32;
            }
            if (this.AllowModbusTCPClient)
            {
                t |= 64;
            }
            if (this.AllowSimpleTCPConnection)
            {
                t |= 128;
            }

            return t;
        }
    }
}
