/*
 * Reads and writes a device's smart-grid settings through the server-config command group. Each
 * exchange sends FUNC_TYPE_SERVERCONFIG with the GET or SET_MODULE_PARAMETERS op code and an
 * 8-byte selector: 1 at offset 0 and an item number from 0 to 3 at offset 4. Set calls place the
 * new value after the selector, from offset 8. Getters return 0 or null unless the reply is OK and
 * long enough, while setters return true on an OK status without reading the reply body. The four
 * grid-server list methods at the end only forward to the server's Configurator.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// SmartGrid Configurator for LORBETOR3 V3
    /// </summary>
    public class LORBETOR3SmartGridCtrl
    {
        /// <summary>
        /// Connection used for every exchange and for the random serial. The grid-server list calls
        /// reach its Configurator.
        /// </summary>
        private LORBETOR3Server server;
        public LORBETOR3SmartGridCtrl(LORBETOR3Server sv)
        {
            this.server = sv;
        }
        /// <summary>
        /// Get Enableness of smart grid
        /// </summary>
        public uint getSmartGridEnableness()
        {
            // Returns the 32-bit reply value at offset 0 unchanged. A failed or short reply also
            // yields 0.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 0);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_GET_ENALBE
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Get IP group of smart grid
        /// In IPv4, the IP looks like 192.168.100.3
        /// In IPv6, the IP looks like NNNN:NNNN:NNNN:NNNN:NNNN:NNNN:NNNN:NNNN
        /// </summary>
        public string getSmartGridIPGroup()
        {
            // The reply needs at least 20 bytes: a 32-bit address type at offset 0 and a 16-byte
            // address field from offset 4. Type 4 gives dotted decimal from bytes 4 to 7, so C0 A8
            // 64 03 becomes 192.168.100.3. Type 6 gives eight colon-separated groups, each two
            // bytes as four uppercase hex digits, so 20 01 0D B8 starts 2001:0DB8, with no
            // shortening of zero groups. Any other type, or any failure, returns null.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_GET_IP
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 20)
            {
                UInt32 type = rp.asInt(0);
                if (type == 4) // ipv4
                {
                    return "" + rp.Content[4] + "." + rp.Content[5] + "." + rp.Content[6] + "." + rp.Content[7];
                }
                else if (type == 6) // ipv6
                {
                    string ss = "";
                    for (int i = 0; i < 16; i += 2)
                    {
                        if (i != 0)
                        {
                            ss += ":";
                        }
                        ss = ss + rp.Content[4 + i].ToString("X2");
                        ss = ss + rp.Content[4 + i + 1].ToString("X2");
                    }
                    return ss;
                }
            }
            return null;
        }
        /// <summary>
        /// Get the port of smart grid
        /// </summary>
        public uint getSmartGridPort()
        {
            // Returns the 32-bit value at reply offset 0, or 0 on failure.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 2);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_GET_PORT
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Get my SmartGrid configuration. The configuration item 
        /// means that the position in all smart grid servers.
        /// </summary>
        public LORBETOR3SmartGridServerConfig getMySmartGridConfiguration()
        {
            // Needs a reply of at least 64 bytes. GRIDID is the 32-bit value at offset 0, the two
            // ID keys are 16-bit values at offsets 4 and 6, and AESKey is 32 bytes copied from
            // offset 8. Bytes 40 to 63 are not read, and failure returns null.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 3);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_GET_MYGRID
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 64)
            {
                LORBETOR3SmartGridServerConfig ret = new LORBETOR3SmartGridServerConfig
                {
                    GRIDID = rp.asInt(0),
                    IDKey1 = rp.asShort(4),
                    IDKey2 = rp.asShort(6),
                    AESKey = rp.asBytes(8, 32)
                };
                return ret;
            }
            return null;
        }
        /// <summary>
        /// Set Enableness of smart grid
        /// </summary>
        public bool setSmartGridEnableness(uint k)
        {
            // The new value is a third 32-bit field at offset 8. Success depends only on the OK
            // status; the reply length is not checked.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS;
            cmd.Content = new byte[12];
            cmd.setUINTContent(0, 1);//FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 0);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_SET_ENALBE
            cmd.setUINTContent(8, k);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set IP group of smart grid
        /// In IPv4, the IP looks like 192.168.100.3
        /// In IPv6, the IP looks like NNNN:NNNN:NNNN:NNNN:NNNN:NNNN:NNNN:NNNN
        /// </summary>
        public bool setSmartGridIPGroup(string ip)
        {
            // Text that IPAddress.TryParse rejects returns false without contacting the device.
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(ip, out address))
            {
                return false;
            }
            byte[] bytes = address.GetAddressBytes();
            // The body is laid out as getSmartGridIPGroup reads it: the address type (4 or 6),
            // then the address bytes in a 16-byte field.
            LORBETOR3CMD cmd = new LORBETOR3CMD
            {
                SerialNo = (ushort)server.random.Next(),
                OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG,
                OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS,
                Content = new byte[12 + 16]
            };
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_SET_IP
            // GetAddressBytes gives 4 bytes for IPv4 and 16 for IPv6, so the type is derived from
            // the byte count. For an IPv4 address the last 12 bytes of the address field stay
            // zero.
            cmd.setUINTContent(8, bytes.Length == 4 ? 4u : 6u);
            Array.Copy(bytes, 0, cmd.Content, 12, bytes.Length);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            return rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY;
        }
        /// <summary>
        /// Set the port of smart grid
        /// </summary>
        public bool setSmartGridPort(uint por)
        {
            // The port goes out as a full 32-bit field at offset 8, exactly as given, and any OK
            // reply counts as success.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS;
            cmd.Content = new byte[12];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 2);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_SET_PORT
            cmd.setUINTContent(8, por);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set my SmartGrid configuration. The configuration item 
        /// means that the position in all smart grid servers.
        /// </summary>
        public bool setMySmartGrid(LORBETOR3SmartGridServerConfig cnf)
        {
            // Uses the getMySmartGridConfiguration layout shifted 8 bytes to sit behind the
            // selector: GRIDID at 8, IDKey1 at 12, IDKey2 at 14 and AESKey from 16. The 72-byte
            // body leaves 56 bytes for AESKey, so a longer key makes Array.Copy throw and a
            // shorter one is followed by zeros. A null cnf or key throws.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)LORBETOR3ConfiguratorCtrl.FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS;
            cmd.Content = new byte[8 + 64];
            cmd.setUINTContent(0, 1);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID
            cmd.setUINTContent(4, 3);// FUNC_TYPE_SERVERCONFIG_MODULE_SMARTGRID_SET_MYGRID
            
            cmd.setUINTContent(8, cnf.GRIDID);
            cmd.setUSHORTContent(12, cnf.IDKey1);
            cmd.setUSHORTContent(14, cnf.IDKey2);
            Array.Copy(cnf.AESKey, 0, cmd.Content, 16, cnf.AESKey.Length);

            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Get the configurations outside LORBETOR. The configuration item 
        /// means that the position in all smart grid servers.
        /// </summary>
        public uint getGridServerCount()
        {
            // This and the three methods below add nothing beyond forwarding the call to the
            // server's Configurator with the same arguments.
            return this.server.Configurator.getGridServerCount();
        }
        public LORBETOR3SmartGridServerConfig getGridServer(int index)
        {
            return this.server.Configurator.getGridServer(index);
        }
        public LORBETOR3SmartGridServerConfig setGridServer(int index, LORBETOR3SmartGridServerConfig cnf)
        {
            return this.server.Configurator.setGridServer(index, cnf);
        }
        public bool clearAllGridServers()
        {
            return this.server.Configurator.clearAllGridServers();
        }
    }
}
