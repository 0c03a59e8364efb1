/*
 * Describes a remote server and converts it between a 28-byte binary record and a comma-separated
 * configuration string. The binary form holds the type, IPv4 address, port and four 16-bit
 * parameters, little-endian. Bytes 6 to 17 are neither read nor written, and the NAT fields exist
 * only in the string form.
 */
using System;
using System.Net;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3RemoteServerInfo
    {
        public string ServerIP = "" ;
        public string NATIP = "" ;

        public int ServerType ;
        public int ServerPort ;
        public int NATPort ;
        public int Parameter1 ;
        public int Parameter2 ;
        public int Parameter3 ;
        public int Parameter4 ;

        public bool CopyFromChars(byte[] Content)
        {
            if (Content.Length < 28) return false;
    	    // Reads from offset 0 only, unlike CopyToChars. Bit 15 of the type is masked off, so
    	    // bytes 0x05 and 0x80 give type 5.
    	    ServerType = (ushort)(((Content[1] & 0x7f) << 8) + ((Content[0] & 0xff)));
            ServerIP = (Content[ 2] & 0xff) + "." + (Content[ 3] & 0xff) + "." + (Content[ 4] & 0xff) + "." + (Content[ 5] & 0xff);
            ServerPort = ((Content[19] & 0xff) << 8) + ((Content[18] & 0xff));
            Parameter1 = ((Content[21] & 0xff) << 8) + ((Content[20] & 0xff));
            Parameter2 = ((Content[23] & 0xff) << 8) + ((Content[22] & 0xff));
            Parameter3 = ((Content[25] & 0xff) << 8) + ((Content[24] & 0xff));
            Parameter4 = ((Content[27] & 0xff) << 8) + ((Content[26] & 0xff));
    	    return true ;
        }
        public bool CopyToChars(byte[] Content, int offset)
        {
            if (Content.Length < 28 + offset) return false ;
            IPAddress add = null ;
            // When ServerIP does not parse, the address and type bytes are written as zeros. The
            // port and parameters are written either way.
            if (IPAddress.TryParse(ServerIP, out add))
            {
                Byte[] p1 = add.GetAddressBytes();
                Content[2 + offset] = p1[0] ;
                Content[3 + offset] = p1[1] ;
                Content[4 + offset] = p1[2] ;
                Content[5 + offset] = p1[3] ;
                Content[0 + offset] = (byte) ServerType;
                Content[1 + offset] = (byte) (ServerType >> 8);
            }
            else
            {
                Content[2 + offset] = 0 ;
                Content[3 + offset] = 0 ;
                Content[4 + offset] = 0 ;
                Content[5 + offset] = 0 ;
                Content[0 + offset] = 0 ;
                Content[1 + offset] = 0 ;
            }
            // Only the low 16 bits of the port and parameters are kept; for example, port 70000 is
            // written as 4464.
            Content[18 + offset] = (byte)ServerPort;
            Content[19 + offset] = (byte)(ServerPort >> 8);
            Content[20 + offset] = (byte)Parameter1;
            Content[21 + offset] = (byte)(Parameter1 >> 8);
            Content[22 + offset] = (byte)Parameter2;
            Content[23 + offset] = (byte)(Parameter2 >> 8);
            Content[24 + offset] = (byte)Parameter3;
            Content[25 + offset] = (byte)(Parameter3 >> 8);
            Content[26 + offset] = (byte)Parameter4;
            Content[27 + offset] = (byte)(Parameter4 >> 8);
            return true ;
        }

        public string asConfigureString()
        {
            // Field order matches what asFromString expects: seven fields, then the optional NAT
            // address and port.
            return ServerType +"," + ServerIP + "," + ServerPort + "," + Parameter1 + "," + Parameter2 + "," + Parameter3 + "," + Parameter4 + "," + NATIP + "," + NATPort;
        }
        public bool asFromString(string str)
        {
            // Fewer than seven parts leaves every field unchanged. Numbers that fail to parse
            // become 0, and the NAT fields are read only when at least nine parts exist.
            string[] ps = str.Split(',') ;
            if (ps.Length < 7) return false ;

            int.TryParse(ps[0], out ServerType);
            ServerIP = ps[1] ;
            int.TryParse(ps[2], out ServerPort) ;
            int.TryParse(ps[3], out Parameter1) ;
            int.TryParse(ps[4], out Parameter2) ;
            int.TryParse(ps[5], out Parameter3) ;
            int.TryParse(ps[6], out Parameter4) ;
            if (ps.Length < 9) return true ;
            NATIP = ps[7] ;
            int.TryParse(ps[8], out NATPort) ;
            return true ;
        }
    }
}
