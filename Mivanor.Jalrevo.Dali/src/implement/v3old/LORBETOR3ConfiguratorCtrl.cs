using System.Collections.Generic;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3ConfiguratorCtrl
    {

        public static readonly int FUNC_TYPE_SERVERCONFIG = 1;/**< Function type --- configuration*/

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_SERVICEHOSTNAME = 0;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_SERVICEHOSTNAME = 1;

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_TIMECLOCK = 2;/**< Get the server time clock*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_TIMECLOCK = 3;/**< Set the server time clock*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_LOCK_SERVER = 4; /**< Lock driver interface*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_UNLOCK_SERVER = 5;/**< Unlock driver interface*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_PARAMETER = 6; /**< Get parameter*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_PARAMETER = 7; /**< Set parameter*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS = 8;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS = 9;
        public static readonly int FUNC_TYPE_SERVERCONFIG_RESTART = 10;/**< System restart*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_RESET_ALLVALUES = 11/**< Parameter reset*/;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_MAXCOMMANDSIZE = 12;


        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_GRID_COUNT = 13;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_GRID_SERVER = 14;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_GRID_SERVER = 15;
        public static readonly int FUNC_TYPE_SERVERCONFIG_ERASE_GRID_SERVER_DATA = 16;

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_CLOUD_SERVER = 17;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_CLOUD_SERVER = 18;


        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_TIMECLOCK_SERVER = 19;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_TIMECLOCK_SERVER = 20;


        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_CONFIGURE_VERSION = 21;
        public static readonly int FUNC_TYPE_SERVERCONFIG_RENEW_CONFIGURE_VERSION = 22;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_STATUS_VERSION = 23;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_STATUS_VERSION = 24;

        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_ROOT_USER = 25; /**< Reset the root user and password*/

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_POWER_SAVING_MODE = 26;/**< Get all modules energy consumption setting.*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_ENTER_SLEEP_MODE = 27; /**< Set all modules go to the energy saving mode.*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_ENTER_ACTIVE_MODE = 28;/**< Set all modules recover from energy saving mode, and restore normal mode*/

        public static readonly int FUNC_TYPE_SERVERCONFIG_UPDATE_FLASHCODE = 29;/**<Update NIOS Flash with the provided code*/
        public static readonly int FUNC_TYPE_SERVERCONFIG_PROCESS_FLASHCODE = 30;/**< Obtain the flash code*/

        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_ETHERNETIPS = 31; /**< Set eth IP address,in SD card*/

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USER_COUNT = 32;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_ACTIVE_USER_COUNT = 33;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USER_DATA = 34;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_USER_DATA = 35;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USERGROUP_FUNC_COUNT = 36;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USERGROUP_REGN_COUNT = 37;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USERGROUP_FUNCTION = 38;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_USERGROUP_FUNCTION = 39;
        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_USERGROUP_REGION = 40;
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_USERGROUP_REGION = 41;


        public static readonly int FUNC_TYPE_SERVERCONFIG_IS_CODE_PROTECT_ON = 62; /**< Check if this device has locked its code */
        public static readonly int FUNC_TYPE_SERVERCONFIG_TURN_CODE_PROTECT_ON = 63; /**< Lock the program in this this device */

        public static readonly int FUNC_TYPE_SERVERCONFIG_GET_SERVICEINSTANCENAME = 64; 
        public static readonly int FUNC_TYPE_SERVERCONFIG_SET_SERVERINSTANCENAME = 65;



        private LORBETOR3Server server;

        /// <summary>
        /// The controller holds no state besides the server, which it uses for random serial
        /// numbers and for the synchronous send-and-wait.
        /// </summary>
        public LORBETOR3ConfiguratorCtrl( LORBETOR3Server sv )
        {
            this.server = sv;
        }

        /// <summary>
        /// get the current time of the server
        /// </summary>
        /// <returns>Server Time</returns>
        public LORBETOR3ServerTime getServerDateTime()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            // The serial number is a random 16-bit value, truncated from Random.Next. Nothing in
            // this class prevents two requests that are in flight together from sharing one.
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_TIMECLOCK;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // The time is 8 bytes on the wire. A reply shorter than that is treated as a failure,
            // and a default LORBETOR3ServerTime is returned instead of throwing.
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 8)
            {
                LORBETOR3ServerTime st = new LORBETOR3ServerTime();
                /// Calculation and Return
                st.CopyFromChars(result.Content);
                return st;
            }
            return new LORBETOR3ServerTime();
        }

        /// <summary>
        ///  Set the time in server
        /// </summary>
        /// <param name="st">new time set in server</param>
        /// <returns>the time in server</returns>
        public LORBETOR3ServerTime setServerDateTime(LORBETOR3ServerTime st)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_TIMECLOCK;
            // The time is always encoded into exactly 8 bytes. A null st throws here, before
            // anything is sent.
            cmd.Content = new byte[8];
            st.CopyToChars(cmd.Content);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            //if time format is wrong reply code = 0000,so changes add 8 byte ckeck 20140828
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 8)
            {
                LORBETOR3ServerTime st2 = new LORBETOR3ServerTime();
                st2.CopyFromChars(result.Content);
                return st2;
            }
            return new LORBETOR3ServerTime();
        }

        /// <summary>
        /// get the service host name of the server
        /// </summary>
        /// <returns>Host Name（A string with max length of 128)</returns>
        public string getServiceHostName()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_SERVICEHOSTNAME;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // An empty string means failure or an empty name; the caller cannot distinguish the
            // two.
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 1)
            {
                /// Calculation and Return
                return result.asString(0, result.Content.Length);
            }
            return "";
        }


        /// <summary>
        /// set the service host name of the server
        /// 设置本机供访问的Http名字，本名最长为128个字符，既支持IP模式访问，也支持域名模式访问，
        /// 一般用域名模式访问时要联系DNS服务
        /// </summary>
        /// <param name="nName">Host Name（A string with max length of 128)</param>
        /// <returns>Host Name（A string with max length of 128)</returns>
        public string setServiceHostName(string nName)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_SERVICEHOSTNAME;
            // The host name is sent in a fixed 128-byte field, so longer names cannot fit into it.
            cmd.Content = new byte[128];
            cmd.setStringContent(0, 128, nName);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 1)
            {
                /// Calculation and Return
                return result.asString(0, result.Content.Length);
            }
            return "";
        }

        /// <summary>
        /// get the service instance name of the server
        /// </summary>
        /// <returns>Instance Name</returns>
        public string getServiceInstanceName()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_SERVICEINSTANCENAME;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 1)
            {
                /// Calculation and Return
                return result.asString(0, result.Content.Length);
            }
            return "";
        }


        /// <summary>
        /// set the service instance name of the server
        /// </summary>
        /// <param name="nName">Instance Name（A string with max length of 32)</param>
        /// <returns>Instance Name</returns>
        public string setServiceInstanceName(string nName)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_SERVERINSTANCENAME;
            // The instance name is sent in a fixed 32-byte field.
            cmd.Content = new byte[32];
            cmd.setStringContent(0, 32, nName);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 1)
            {
                /// Calculation and Return
                return result.asString(0, result.Content.Length);
            }
            return "";
        }


        /// <summary>
        /// get the current time of the server
        /// </summary>
        /// <returns>Server date type variable</returns>
        public LORBETOR3ServerTime getServerTime()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_TIMECLOCK;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 8)
            {
                LORBETOR3ServerTime ast = new LORBETOR3ServerTime();
                ast.CopyFromChars(result.Content);
                return ast;
            }
            return new LORBETOR3ServerTime();
        }

        /// <summary>
        /// set the current time of the server
        /// </summary>
        /// <param name="dt">new date time</param>
        /// <returns>Server date type variable</returns>
        public System.DateTime setServerTime(System.DateTime dt)
        {
            LORBETOR3ServerTime ast = new LORBETOR3ServerTime();
            ast.CopyFromDateTime(dt);
            // The returned DateTime is whatever the server echoed back. On failure it is the
            // conversion of a default LORBETOR3ServerTime.
            ast = this.setServerTime(ast);
            return ast.asDateTime();
        }

        /// <summary>
        /// set the current time of the server
        /// </summary>
        /// <param name="dt">new date time</param>
        /// <returns>Server time type variable</returns>
        public LORBETOR3ServerTime setServerTime(LORBETOR3ServerTime dt)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_TIMECLOCK;
            cmd.Content = new byte[8];

            dt.CopyToChars(cmd.Content);

            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            //if date format wrong ,there is not reply
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
            && result.Content.Length >= 8)
            {
                LORBETOR3ServerTime st = new LORBETOR3ServerTime();
                st.CopyFromChars(result.Content);
                return st;
            }

            return new LORBETOR3ServerTime();
        }

        /// <summary>
        /// get the MAC address of the server
        /// </summary>
        /// <returns>MAC address</returns>
        public ulong getMacAddressData()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            cmd.Content = new byte[4];
            // GET_PARAMETER and SET_PARAMETER take a 4-byte selector first. Selector 0 is unique
            // ID and version, 1 is security control, 3 is the MAC address, 4 is the cloud service
            // IDs and 5 is the EEPROM IP settings.
            cmd.setUINTContent(0, 3);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 8)
            {
                return result.asLong(0);
            }
            // On failure this returns the 48-bit all-ones value 0xFFFFFFFFFFFF. A device actually
            // reporting that address would look the same as a failure.
            return 0xFFFFFFFFFFFF;
        }

        /// <summary>
        /// Set the MAC address of the server
        /// </summary>
        /// <param name="addr">New MAC address</param>
        /// <returns>MAC address</returns>
        public ulong setMacAddressData(ulong addr)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[12];
            cmd.setUINTContent(0, 3);
            // The 64-bit address follows the 4-byte selector, which makes 12 bytes in total.
            cmd.setULLContent(4, addr);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 8)
            {
                return result.asLong(0);
            }
            return 0xFFFFFFFFFFFF;
        }

        /// <summary>
        /// Get security control configuration.
        /// </summary>
        /// <returns>Security control configuration</returns>
        public LORBETOR3SecurityControlStatus getSecurityControl()
        {
            LORBETOR3SecurityControlStatus ctrl = new LORBETOR3SecurityControlStatus();
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[4];
            // The status is one 32-bit word of flags after selector 1, and it is decoded by
            // LORBETOR3SecurityControlStatus.
            cmd.setUINTContent(0, 1);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 4)
            {
                /// Data Content
                ctrl.copyFromUInt(result.asInt(0));
                return ctrl;
            }
            return new LORBETOR3SecurityControlStatus();
        }

        /// <summary>
        /// Set security protection mechanism.
        /// </summary>
        /// <param name="conf">Security protection mechanism configuration</param>
        /// <returns>Security protection mechanism configuration</returns>
        public LORBETOR3SecurityControlStatus setSecurityControl(LORBETOR3SecurityControlStatus conf)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 1);
            cmd.setUINTContent(4, conf.copyToUInt());
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 4)
            {
                /// Data Content
                LORBETOR3SecurityControlStatus ctrl = new LORBETOR3SecurityControlStatus();
                ctrl.copyFromUInt(result.asInt(0));
                return ctrl;
            }
            return new LORBETOR3SecurityControlStatus();
        }

        /// <summary>
        /// Get AGCloud Saas Info.
        /// </summary>
        /// <returns>Saas service ID</returns>
        public ulong[] getCloudServiceID()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 4);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 32)
            {
                /// Data Content
                ulong[] ids = new ulong[4];
                ids[0] = result.asLong(0);
                ids[1] = result.asLong(8);
                ids[2] = result.asLong(16);
                ids[3] = result.asLong(24);

                return ids;
            }

            // This returns null on failure, unlike most getters here, which return an empty
            // object.
            return null;
        }

        /// <summary>
        /// Set AGCloud Saas Info.
        /// </summary>
        /// <param name="id">Saas service ID</param>
        /// <returns>Saas service ID</returns>
        public bool setCloudServiceID(ulong[] id)
        {
            // Exactly four IDs are sent. Any elements beyond the fourth are ignored.
            if (id == null || id.Length < 4)
            {
                return false;
            }
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[36];
            // The layout is selector 4, then four 64-bit IDs at 4, 12, 20 and 28, for 4 + 4*8 = 36
            // bytes. Success needs the device to echo back at least 32 bytes.
            cmd.setUINTContent(0, 4);
            cmd.setULLContent(4, id[0]);
            cmd.setULLContent(12, id[1]);
            cmd.setULLContent(20, id[2]);
            cmd.setULLContent(28, id[3]);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                 && result.Content.Length >= 32)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// require server to restart. 
        /// Requirement of server ready to receive new command after restart: 5 minutes
        /// </summary>
        public void restartServer()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_RESTART;
            /// Receiving Result
            server.sendCMDAndWaitReply(cmd);
        }

        /// <summary>
        /// Reset all configuration parameters
        /// </summary>
        /// <param name="lv">Reset level</param>
        public void resetServerParameters(int lv)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_RESET_ALLVALUES;
            /// Data Content
            cmd.Content = new byte[4];
            // The reset level is passed as a raw 32-bit value without validation. The reply is
            // ignored.
            cmd.setUINTContent(0, (uint)lv);
            /// Receiving Result
            server.sendCMDAndWaitReply(cmd);
        }

        public int getCommandMaxDataSize()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MAXCOMMANDSIZE;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return (int)result.asInt(0);
            }
            // -1 marks failure, since a valid size is never negative.
            return -1;
        }


        public LORBETOR3RemoteServerInfo getTimeSyncServer()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_TIMECLOCK_SERVER;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 28)
            {
                LORBETOR3RemoteServerInfo serverInfo = new LORBETOR3RemoteServerInfo();
                serverInfo.CopyFromChars(result.Content);
                return serverInfo;
            }
            /// Calculation and Return
            return new LORBETOR3RemoteServerInfo();
        }

        public LORBETOR3RemoteServerInfo setTimeSyncServer(LORBETOR3RemoteServerInfo cnf)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_TIMECLOCK_SERVER;
            // The server info is exchanged as a fixed 28-byte block in both directions. The
            // setters return null on failure, while the getters return an empty object.
            cmd.Content = new byte[28];
            cnf.CopyToChars(cmd.Content, 0);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 28)
            {
                LORBETOR3RemoteServerInfo serverInfo = new LORBETOR3RemoteServerInfo();
                serverInfo.CopyFromChars(result.Content);
                return serverInfo;
            }
            /// Calculation and Return
            return null;
        }

        public LORBETOR3RemoteServerInfo getCloudServer()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_CLOUD_SERVER;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 28)
            {
                LORBETOR3RemoteServerInfo serverInfo = new LORBETOR3RemoteServerInfo();
                serverInfo.CopyFromChars(result.Content);
                return serverInfo;
            }
            /// Calculation and Return
            return new LORBETOR3RemoteServerInfo();
        }

        public LORBETOR3RemoteServerInfo setCloudServer(LORBETOR3RemoteServerInfo cnf)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_CLOUD_SERVER;
            cmd.Content = new byte[28];
            cnf.CopyToChars(cmd.Content, 0);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 28)
            {
                LORBETOR3RemoteServerInfo serverInfo = new LORBETOR3RemoteServerInfo();
                serverInfo.CopyFromChars(result.Content);
                return serverInfo;
            }
            /// Calculation and Return
            return null;
        }

        public uint getConfigurationNo()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_CONFIGURE_VERSION;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return result.asInt(0);
            }
            // 0 doubles as the failure value for the configuration and status numbers.
            return 0;
        }


        public uint renewConfigurationNo()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_RENEW_CONFIGURE_VERSION;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return result.asInt(0);
            }
            return 0;
        }


        public uint getStatusNo()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_STATUS_VERSION;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return result.asInt(0);
            }
            return 0;
        }

        public uint setStatusNo(uint sno)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_STATUS_VERSION;
            /// Data Content
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, sno);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return result.asInt(0);
            }
            return 0;
        }

        /// <summary>
        /// 在网络配置器上面设置系统用户，此方法只能让第一个root用户被替换成新的用户名
        /// 在通常的情况下，不推荐使用此方法
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns>新用户名，这个名字一旦设定就不能再改</returns>
        public string setRootUser(string username, string password)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_ROOT_USER;
            /// Data Content
            cmd.Content = new byte[64];
            // A fresh byte array is already zero-filled. This loop only makes explicit that unused
            // bytes act as terminators.
            for (int i = 0; i < cmd.Content.Length; i++)
            {
                cmd.Content[i] = 0;
            }
            // The username fills bytes 0..31 and the password bytes 32..63 as raw UTF-8. Anything
            // longer than 32 bytes is cut off, possibly in the middle of a multi-byte character,
            // and a null argument throws.
            byte[] utf8 = System.Text.Encoding.UTF8.GetBytes(username);
            byte[] hmac = System.Text.Encoding.UTF8.GetBytes(password);
            //数据前32位存放用户名，后32位存放 HMAC keyt
            for (int i = 0; i < utf8.Length && i < 32; i++)
            {
                cmd.Content[i] = utf8[i];
            }
            for (int i = 0; i < hmac.Length && i < 32; i++)
            {
                cmd.Content[i + 32] = hmac[i];
            }
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 32)
            {
                // The returned name ends at the first zero byte, or at the end of the content if
                // there is none.
                for (int i = 0; i < result.Content.Length; i++)
                {
                    //枚举查找，碰到第一个空格的时候实际字符串截止
                    if (result.Content[i] == 0)
                    {
                        /// Calculation and Return
                        return System.Text.Encoding.UTF8.GetString(result.Content, 0, i);
                    }
                }

                return System.Text.Encoding.UTF8.GetString(result.Content, 0, result.Content.Length);
            }
            return "";
        }

        /// <summary>
        /// 智能电网服务配置器
        /// </summary>
        /// <returns></returns>
        public uint getGridServerCount()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_GRID_COUNT;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Calculation and Return
                return result.asInt(0);
            }
            return 0;
        }



        public LORBETOR3SmartGridServerConfig getGridServer(int index)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_GRID_SERVER;
            /// Data Content
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, (uint)index);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 64)
            {
                /// Data Content Getting
                LORBETOR3SmartGridServerConfig conf = new LORBETOR3SmartGridServerConfig();
                // The layout is a 4-byte grid ID, two 16-bit ID keys at 4 and 6, and a 32-byte key
                // at 8. The request echoes this layout starting at offset 4, after the index.
                conf.GRIDID = result.asInt(0);
                conf.IDKey1 = result.asShort(4);
                conf.IDKey2 = result.asShort(6);
                conf.AESKey = result.asBytes(8, 32);
                return conf;
            }
            return null;
        }

        public LORBETOR3SmartGridServerConfig setGridServer(int index, LORBETOR3SmartGridServerConfig cnf)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_GRID_SERVER;
            cmd.Content = new byte[68];
            cmd.setUINTContent(0, (uint)index);
            cmd.setUINTContent(4, cnf.GRIDID);
            cmd.setUSHORTContent(8, cnf.IDKey1);
            cmd.setUSHORTContent(10, cnf.IDKey2);
            // The key is copied to offset 12 with its own length. A key longer than 56 bytes
            // overruns the 68-byte frame and throws, and a null key throws as well.
            System.Array.Copy(cnf.AESKey, 0, cmd.Content, 12, cnf.AESKey.Length);

            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // The reply is checked for 28 bytes, but a 32-byte key is read from offset 8, so a
            // reply of 28 to 39 bytes would throw inside asBytes.
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 28)
            {
                /// Data Content Getting
                LORBETOR3SmartGridServerConfig conf = new LORBETOR3SmartGridServerConfig();
                conf.GRIDID = result.asInt(0);
                conf.IDKey1 = result.asShort(4);
                conf.IDKey2 = result.asShort(6);
                conf.AESKey = result.asBytes(8, 32);
                return conf;
            }
            return null;
        }

        public bool clearAllGridServers()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ERASE_GRID_SERVER_DATA;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // Only the status is checked here; the reply may carry no data.
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /** @name Sleeping *///@{
        /** @brief Event bit: Set all DALI channels into sleeping mode
        */
        public bool enterFullSleepMode()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ENTER_SLEEP_MODE;
            /// Data Content
            cmd.Content = new byte[20];
            // All five 32-bit masks are set to all ones to select every channel and module.
            // enterSelectiveSleepMode uses the same 20-byte layout.
            cmd.setUINTContent(0, 0xFFFFFFFF);
            cmd.setUINTContent(4, 0xFFFFFFFF);
            cmd.setUINTContent(8, 0xFFFFFFFF);
            cmd.setUINTContent(12, 0xFFFFFFFF);
            cmd.setUINTContent(16, 0xFFFFFFFF);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }


        /** @brief Event bit: Set the selected DALI channels and modules into sleeping mode
        */
        public bool enterSelectiveSleepMode(int[] CtrChnlToSleep, int[] ModuleToSleep)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ENTER_SLEEP_MODE;
            /// Data Content
            cmd.Content = new byte[20];
            // The first word stays all ones, as in enterFullSleepMode; only the channel and module
            // masks narrow the selection. The last word is always sent as 0 here.
            cmd.setUINTContent(0, 0xFFFFFFFF);

            uint li1 = 0;
            uint li2 = 0;

            if (CtrChnlToSleep != null)
            {
                for (int i = 0; i < CtrChnlToSleep.Length; i++)
                {
                    // Channel numbers 0..31 go to the first mask and 32..63 to the second. Numbers
                    // 64 and above are dropped silently. Example: channels {3, 35} give li1 = 0x8
                    // and li2 = 0x8.
                    if (CtrChnlToSleep[i] < 32)
                        li1 |= (uint)1 << CtrChnlToSleep[i];
                    else if (CtrChnlToSleep[i] < 64)
                        li2 |= (uint)1 << (CtrChnlToSleep[i] - 32);
                }
            }

            cmd.setUINTContent(4, li1);
            cmd.setUINTContent(8, li2);

            li1 = 0;
            if (ModuleToSleep != null)
            {
                for (int i = 0; i < ModuleToSleep.Length; i++)
                {
                    // Module numbers are not range-checked. C# masks a uint shift count to 5 bits,
                    // so module 33 sets the same bit as module 1, and a negative number also wraps
                    // onto some bit.
                    li1 |= (uint)1 << ModuleToSleep[i];
                }
            }


            cmd.setUINTContent(12, li1);

            li1 = 0;
            cmd.setUINTContent(16, li1);

            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /** @brief Event bit: Recover all DALI channels from sleeping mode
        */
        public bool enterActiveMode()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ENTER_ACTIVE_MODE;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        //@}

        public bool isProgramProtected()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_IS_CODE_PROTECT_ON;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 1);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // A missing reply reads as "not protected", and so does any reply whose first word is
            // 0.
            return (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4 && result.asInt(0) != 0);
        }

        public bool turnonProgramProtection()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_TURN_CODE_PROTECT_ON;
            cmd.Content = new byte[4];
            // The request payload is the value 1, and any OK reply counts as success.
            cmd.setUINTContent(0, 1);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        public LORBETOR3ServerUIDAndVersion GetUniqueIDAndVersion()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 0);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            // The reply must hold at least 32 bytes before loadFromResult parses it. The firmware
            // and hardware versions also read from this 32-byte block.
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 32)
            {
                LORBETOR3ServerUIDAndVersion uidAndVersion = new LORBETOR3ServerUIDAndVersion();
                uidAndVersion.loadFromResult(result);
                return uidAndVersion;
            }
            return null;
        }

        public LORBETOR3UpdateKey obtainUpdateKeys()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_UPDATE_FLASHCODE;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 2);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                LORBETOR3UpdateKey updateKeys = new LORBETOR3UpdateKey();
                // The three keys are taken from fixed offsets, Key1 at 0, Key2 at 16 and Key3 at
                // 48, with lengths from LORBETOR3UpdateKey. The reply length is never checked, so a
                // short reply throws IndexOutOfRangeException here.
                for (int i = 0; i < updateKeys.Key1.Length; i++)
                {
                    updateKeys.Key1[i] = result.Content[i];
                }
                for (int i = 0; i < updateKeys.Key2.Length; i++)
                {
                    updateKeys.Key2[i] = result.Content[i + 16];
                }
                for (int i = 0; i < updateKeys.Key3.Length; i++)
                {
                    updateKeys.Key3[i] = result.Content[i + 16 + 32];
                }

                return updateKeys;
            }
            return null;
        }

        /// <summary>
        /// The delegate receives a fraction between 0 and 1, not a value out of 100.
        /// </summary>
        public delegate void informPercentageDone(double percent);

        public bool uploadFlash(byte[] code, informPercentageDone infm = null)
        {
            // Images must be a multiple of 512 bytes, even though each frame carries 256. This
            // guarantees that every 256-byte Array.Copy below stays inside the code array. A null
            // code throws here rather than returning false.
            if (code.Length % 512 != 0)
                return false;

            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)(server.random.Next());
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_UPDATE_FLASHCODE;
            // The layout is a 12-byte header followed by one 256-byte chunk: sub-command 1 at 0,
            // byte offset at 4, chunk length at 8, and data from 12. The same command object is
            // reused for every chunk, and only the offset and data change.
            cmd.Content = new byte[12 + 256];
            cmd.setUINTContent(0, 1);
            cmd.setUINTContent(8, 256);
            for (int i = 0; i < code.Length; i += 256)
            {
                cmd.setUINTContent(4, (uint)i);
                System.Array.Copy(code, i, cmd.Content, 12, 256);
                LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
                // During upload, a plain OK without reply data is accepted as well as
                // OK_WITH_REPLY. The first failed or missing reply aborts the upload, so the
                // device may be left with a partial image.
                if (result != null && (result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY || result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK))
                { }
                else
                {
                    return false;
                }
                if (infm != null)
                {
                    // Progress is reported after each chunk as a fraction from 0 up to just below
                    // 1, not as a percentage. For a 1024-byte image the calls are 0, 0.25, 0.5 and
                    // 0.75, and 1.0 is never reported.
                    infm(((double)i) / code.Length);
                }
            }
            return true;
        }

        public List<byte> downloadFlash()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)(server.random.Next());
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_PROCESS_FLASHCODE;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 1);
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                /// skipping
            }
            else return null;
            ///Got img size and reading flash
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_PROCESS_FLASHCODE;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 2);
            cmd.setUINTContent(4, 0);
            // The first reply's leading 4 bytes give the image size in bytes. It is read in steps
            // of 512, so a size of 1000 takes two requests, at offsets 0 and 512.
            uint flaSize = result.asInt(0);
            List<byte> content = new List<byte>();
            for (int i = 0; i < flaSize; i += 512)
            {
                cmd.setUINTContent(4, (uint)i);
                result = server.sendCMDAndWaitReply(cmd);
                if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
                {
                    // Each reply is appended whole, and anything beyond flaSize is trimmed after
                    // the loop. If a block fails, null is returned.
                    content.AddRange(result.Content);
                }
                else return null;
            }
            if (content.Count > flaSize)
                content.RemoveRange((int)flaSize, content.Count - (int)flaSize);
            return content;

        }

        public uint[] getChannleTemperatures()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 3);
            // Target 0 of group 3 returns four 32-bit temperatures. If the reply is short this
            // returns an empty array, whereas getDALIChannelOverheatState returns four zeros.
            cmd.setUINTContent(4, 0); /// target 0: get the DALI temperature of each DALI Ctr
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                /// Data Content
                return new uint[] { result.asInt(0), result.asInt(4), result.asInt(8), result.asInt(12) };
            }
            /// As error
            return new uint[0];
        }

        /** @brief 温度封锁状态每个通道返回的数据没有意义，只要有一个返回的数据不是0，就认为是过热状态
        工作模式：命令
        */
        public uint[] getDALIChannelOverheatState()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 3);
            // Target 1 of group 3 returns four words. Only whether any of them is non-zero
            // matters, and getDALIChannelFanStatus ORs the same four words together.
            cmd.setUINTContent(4, 1);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                /// Data Content
                return new uint[] { result.asInt(0), result.asInt(4), result.asInt(8), result.asInt(12) };
            }
            /// As error
            return new uint[4];
        }

        /** @brief Check the over heat of a DALI channel
        @return />Whether over heated
        工作模式：命令
        */
        public bool getDALIChannelFanStatus()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 3);
            cmd.setUINTContent(4, 1);/// Send 1 to target
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                /// Data Content
                uint li = result.asInt(0) | result.asInt(4) | result.asInt(8) | result.asInt(12);
                if (li != 0) return true;
            }
            return false;
        }

        /** @brief  Get the AG-IDALI-DR program firmware version NO.
        @return AG-IDALI-DR Code version information
        工作模式：命令
        */
        public string getFirmwareVersion()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 0);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 32)
            {
                // The build date is packed into one 32-bit value as year*384 + month*32 + day (384
                // = 12*32). Example: 2014-08-28 packs as 2014*384 + 8*32 + 28 = 773660. Dividing
                // by 384 gives 2014, the remainder 284 divided by 32 gives 8, and what is left
                // gives the day, 28. Bytes 4..5 hold the low half and bytes 6..7 the high half.
                int adat = (result.asShort(6) << 16) + result.asShort(4);
                uint y = (uint)adat / (12 * 32);
                uint m = ((uint)adat - y * 12 * 32) / 32;
                // A packed December date leaves no month remainder, so it would come out as month
                // 0 of the following year. Example: 2014-12-05 packs as 2014*384 + 12*32 + 5 =
                // 773765, which divides into 2015 with month 0. Borrowing one year back gives 2014
                // with month 12, and the day then comes out as 5.
                if (m == 0) { m = 12; y--; }
                uint d = (uint)adat - (y * 12 * 32) - (m * 32);
                // The first two 16-bit words are the major and minor version and are printed in
                // hex. The date follows as yyyyMMdd, so a reply of 2, 10 and the packed value
                // 773660 reads "2.A.20140828".
                return result.asShort(0).ToString("X") + "." + result.asShort(2).ToString("X") + "." +
                    y.ToString("0000") + m.ToString("00") + d.ToString("00");
            }
            /// As error
            return "";
        }

        /** @brief 通过SD卡重设以太网IP，复杂操作，但是执行后能理即生效，不用重新启动，执行后服务器将直接关闭网络连接
        @param str new network settings
        @return />调用是否成功
        工作模式：命令
        */
        public bool setEthernetIPSinSDCard(string str)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_ETHERNETIPS;
            /// Data Content
            cmd.Content = System.Text.Encoding.UTF8.GetBytes(str);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        public string getEthernetIPSinSDCard()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            // This reader sends the SET_ETHERNETIPS opcode with no content, and the reply is
            // decoded whole as UTF-8.
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_ETHERNETIPS;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return System.Text.Encoding.UTF8.GetString(result.Content);
            }
            return "";
        }




        public bool setEthernetIPSinEEPROM(uint ip, uint gp, uint mk)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[4 * 4];
            cmd.setUINTContent(0, 5);
            cmd.setUINTContent(4, ip);
            cmd.setUINTContent(8, gp);
            cmd.setUINTContent(12, mk);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        public bool getEthernetIPSinEEPROM(out uint ip, out uint gp, out uint mk)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            /// Data Content
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 5);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 3 * 4)
            {
                /// Extracting Data
                ip = result.asInt(0);
                gp = result.asInt(4);
                mk = result.asInt(8);
                return true;
            }
            /// As is error
            ip = 0xFFFFFFFF;
            gp = 0xFFFFFFFF;
            mk = 0xFFFFFFFF;
            return false;
        }



        /** @brief  Get the AG-IDALI-DR hardware No.
        @return AG-IDALI-DR Code version information
        工作模式：命令
        */
        public string getHardwareVersion()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_PARAMETER;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, 0);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 32)
            {
                // This uses the same date packing and December correction as the firmware version.
                // Here the words sit at 24..31 of the same GET_PARAMETER 0 reply: the version
                // words at 24 and 26, and the date halves at 28 (low) and 30 (high).
                int adat = (result.asShort(30) << 16) + result.asShort(28);
                uint y = (uint)adat / (12 * 32);
                uint m = ((uint)adat - y * 12 * 32) / 32;
                if (m == 0) { m = 12; y--; }
                uint d = (uint)adat - (y * 12 * 32) - (m * 32);
                return result.asShort(24).ToString("X") + "." + result.asShort(26).ToString("X") + "." +
                    y.ToString("0000") + m.ToString("00") + d.ToString("00");
            }
            /// As error
            return "";
        }

        /** @brief 获取DALI通道温度过热保护相关参数
        */
        public LORBETOR3DALIChannelThermalBoundary getChannleThermalBoundary()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, 3);
            cmd.setUINTContent(4, (uint)2);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                LORBETOR3DALIChannelThermalBoundary boundary = new LORBETOR3DALIChannelThermalBoundary();
                boundary.copyFromReply(result);
                return boundary;
            }
            return new LORBETOR3DALIChannelThermalBoundary();
        }


        /** @brief Set the thermal protection parameters of the DALI channels
        @return />Whether the call succeeded
        工作模式：命令
        */
        public bool setChannleThermalBoundary(LORBETOR3DALIChannelThermalBoundary boundary)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS;
            cmd.Content = new byte[40];
            cmd.setUINTContent(0, 3);
            // The target here is 2 (thermal boundary), with the SET_MODULE_PARAMETERS opcode.
            // The value at offset 20 and the bytes from 28 to 39 are left zero.
            cmd.setUINTContent(4, 2);/// Send 2 to target
            cmd.setUINTContent(8, boundary.RecoverPoint);
            cmd.setUINTContent(12, boundary.OverheatPoint);
            cmd.setUINTContent(16, boundary.FanTurnOffPoint);
            cmd.setUINTContent(24, boundary.FanTurnOnPoint);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }



        /** @brief  Get the ModBusTCP connect delay for AGDALI
        @return />the delay of connection in second.
        @note Return 0 and all parameters not changed if failed.
        工作模式：命令
        */
        public uint getModBusTCPDelay()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_MODULE_PARAMETERS;
            cmd.Content = new byte[8];
            // Selector 0x1000 chooses the ModBusTCP parameter group, unlike selector 3 used for
            // the DALI thermal readings. setModBusTCPDelay uses the same pair, 0x1000 and 2.
            cmd.setUINTContent(0, 0x1000);
            cmd.setUINTContent(4, 2);/// Reading 2 as the delays of ModBusTCP
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 4)
            {
                /// Extracting Data
                return result.asInt(0);
            }
            /// As is error
            return 0;
        }


        /** @brief Set the ModBusTCP connect delay for AGDALI
        @return />Success or failed.
        工作模式：命令
        */
        public bool setModBusTCPDelay(uint delay)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_SET_MODULE_PARAMETERS;
            cmd.Content = new byte[12];
            cmd.setUINTContent(0, 0x1000);
            cmd.setUINTContent(4, 2);
            cmd.setUINTContent(8, delay);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            /// As is error
            return false;
        }

        //@}  Channel control

        /** @brief Event bit: Get all DALI Ctr channel running into low power status
        工作模式：命令
        */
        public uint getChannelPowerSaving()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_GET_POWER_SAVING_MODE;
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                // The reply must hold 16 bytes, but only the first word, the channel mask, is
                // returned. 0 means either no channel is sleeping or the call failed.
                return result.asInt(0);
            }
            return 0;
        }


        /** @brief Event bit: Set all DALI Ctr channel running into low power status
        @param  SleepChnl 每个bit对应一个DALI通道，1=进入低功耗节约模式
        @return Bit fields to indicate the new power mode setting of each DALI Ctr
        bit 0: 1 Sleeping, 0 ulfilled.
        工作模式：命令
        */
        public bool setChannelPowerSaving(uint SleepChnl)
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ENTER_SLEEP_MODE;
            // This uses the same ENTER_SLEEP_MODE opcode as enterFullSleepMode but a shorter
            // 16-byte frame. Only the first word carries SleepChnl and the rest stay zero.
            cmd.Content = new byte[16];
            cmd.setUINTContent(0, SleepChnl);
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                return true;
            }
            return false;
        }

        /** @brief Event bit: Set all DALI Ctr channel running into active status
        @return Bit fields to indicate the new power mode setting of each DALI Ctr
        bit 0: 1 Sleeping, 0 working normally.
        工作模式：命令
        */
        public bool setChannelActive()
        {
            /// Sending Command
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            /// Sending Command
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_SERVERCONFIG;
            cmd.OpCode = (ushort)FUNC_TYPE_SERVERCONFIG_ENTER_ACTIVE_MODE;
            // The 20 bytes are all zero. Success requires at least 16 bytes of reply data, while
            // enterActiveMode accepts any OK reply.
            cmd.Content = new byte[20];
            /// Receiving Result
            LORBETOR3ReplyData result = server.sendCMDAndWaitReply(cmd);
            if (result != null && result.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && result.Content.Length >= 16)
            {
                return true;
            }
            return false;
        }
    }
}
