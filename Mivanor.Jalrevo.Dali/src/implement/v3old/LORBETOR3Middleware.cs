/*
 * Decodes binary reply frames from a gateway, wraps its user-session commands, and declares the
 * abstract server that carries them. A session call builds a LORBETOR3CMD with a serial number
 * drawn from the server's shared Random, an operation type and code, and an optional payload. It
 * hands the command to one of the server's abstract send methods and reads the returned
 * LORBETOR3ReplyData through its little-endian accessors. Every wrapper turns a null reply into a
 * fallback value. The server builds its sub-controllers in its constructor and passes itself to
 * each, so they share its transport, sign-in state and Random.
 */
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// Holds one decoded reply: the 16-byte header fields and the payload that follows them.
    /// ResponseStatus is compared against the FUNC_STATE values.
    /// </summary>
    public class LORBETOR3ReplyData
    {
        /// <summary>
        /// Header fields are 16-bit little-endian. TotalLength and PlainLength keep only 15 bits,
        /// because the top bit of their high byte is masked off.
        /// </summary>
        public ushort TotalLength;
        public ushort PlainLength;
        public ushort OpCodeType;
        public ushort OpCode;
        public ushort SerialNo;
        public ushort ResponseStatus;
        public ushort ReplySize;
        /// <summary>
        /// Starts empty rather than null, so Content.Length checks in callers work before any frame
        /// is decoded.
        /// </summary>
        public byte[] Content = new byte[0];

        public static readonly uint FUNC_STATE_OK = 0x00000000;
        public static readonly uint FUNC_STATE_OK_WITH_REPLY = 0x00000001;
        public static readonly uint FUNC_STATE_OK_NOT_ENOUGHT_WITH_REPLY = 0x00000002;
        public static readonly uint FUNC_STATE_WAIT_LONG_PROCESSING_TIME = 0x00000FFF;
        public static readonly uint FUNC_STATE_BUS_TRACE_DATA = 0x00000FFE;


        public static readonly uint FUNC_STATE_DALI_TRACE_GEAR_REPORT = 0x0000FFFD;

        /// <summary>
        /// Equals 0x0FFE with bit 15 added, so it carries the failure bit described below even
        /// though it is a trace code.
        /// </summary>
        public static readonly uint FUNC_STATE_BUS_TRACE_DATA_WITH_COLLISION = 0x00008FFE;

        // Function Execution Error Code:  bit fifteen set true, it means FAILED execution
        public static readonly uint FUNC_STATE_ERROR = 0x00008000;                  // FAILED with no more description
        public static readonly uint FUNC_STATE_ERROR_NO_FUNCTION = 0x00008001;
        public static readonly uint FUNC_STATE_ERROR_PARAMETER_ERROR = 0x00008002;
        public static readonly uint FUNC_STATE_ERROR_SIZE = 0x00008003;
        public static readonly uint FUNC_STATE_ERROR_PERMISSION = 0x00008004;
        public static readonly uint FUNC_STATE_ERROR_TIMEOUT = 0x00008005;
        public static readonly uint FUNC_STATE_ERROR_COLLISION = 0x00008006;
        public static readonly uint FUNC_STATE_ERROR_STATE = 0x00008007;
        public static readonly uint FUNC_STATE_ERROR_UNSUPPORT = 0x00008008;           // due to configuration
        public static readonly uint FUNC_STATE_ERROR_MODULE_DOWN = 0x00008009;         // If a module is required for this function, and the module is down, then it will return this error code.
        public static readonly uint FUNC_STATE_ERROR_NOT_FOUND = 0x00008009;
        public static readonly uint FUNC_STATE_ERROR_EXIST = 0x0000800A;
        public static readonly uint FUNC_STATE_ERROR_COLLISION_WITH_REPLY = 0x0000800B;
        public static readonly uint FUNC_STATE_ERROR_INTERNAL_WITH_REPLY = 0x0000800C;
        public static readonly uint FUNC_STATE_ERROR_TIMEOUT_WITH_REPLY = 0x0000800D;
        public static readonly uint FUNC_STATE_ERROR_RESOURCE_OUT = 0x0000800E;


        /// <summary>
        /// These are the characters asString strips from both ends: NUL, space, tab, CR and LF.
        /// </summary>
        public static char[] trimchar = new char[] { (char)0, ' ', '\t', '\r', '\n' };

        public LORBETOR3ReplyData()
        {

        }

        /// <summary>
        /// Fills the fields from a raw frame and returns whether it is well formed. Layout: bytes
        /// 0-1 total length, 2 XOR checksum, 3 additive checksum, 4-5 plain length, 6-15 the
        /// remaining header fields, payload from byte 16. Returns false if the buffer is shorter
        /// than the header or than any declared length, or if either checksum differs.
        /// </summary>
        public bool CopyFromChars(byte[] tmp)
        {
            if (tmp.Length < 16)
                return false;
            // Example: tmp[0]=0x12 and tmp[1]=0x80 give (0x00*256)+0x12 = 18, because the high bit
            // of tmp[1] is dropped.
            TotalLength = (ushort)(((tmp[1] & 0x7F) * 256) + (tmp[0] & 0xFF));
            PlainLength = (ushort)(((tmp[5] & 0x7F) * 256) + (tmp[4] & 0xFF));
            OpCodeType = (ushort)(((tmp[7] & 0xFF) * 256) + (tmp[6] & 0xFF));
            OpCode = (ushort)(((tmp[9] & 0xFF) * 256) + (tmp[8] & 0xFF));
            SerialNo = (ushort)(((tmp[11] & 0xFF) * 256) + (tmp[10] & 0xFF));
            ResponseStatus = (ushort)(((tmp[13] & 0xFF) * 256) + (tmp[12] & 0xFF));
            ReplySize = (ushort)(((tmp[15] & 0xFF) * 256) + (tmp[14] & 0xFF));
            if (TotalLength > tmp.Length)
                return false;
            // The checksummed span runs from byte 4 to byte PlainLength+5, so the buffer must hold
            // PlainLength+6 bytes.
            if (PlainLength + 6 > tmp.Length)
                return false;
            if (ReplySize > tmp.Length - 16)
                return false;
            // Content is replaced here, before the span is checked against TotalLength and before
            // the checksum test. A false result can therefore still leave the new payload and
            // header fields set.
            Content = new byte[ReplySize];
            Array.Copy(tmp, 16, Content, 0, ReplySize);
            if (PlainLength + 6 > TotalLength)
                return false;
            int xor = 0;
            int sum = 0;
            // Example: PlainLength 12 covers bytes 4 to 17, that is header bytes 4-15 and two
            // payload bytes. Both checksums are taken over that same range.
            for (int i = 4; i < PlainLength + 6; i++)
            {
                xor ^= tmp[i];
                sum += tmp[i];
            }

            // Only the low byte of each is compared, so the sum wraps modulo 256.
            xor = xor & 0xFF;
            sum = sum & 0xFF;

            if (tmp[2] != xor || tmp[3] != sum)
                return false;

            return true;
        }

        /// <summary>
        /// Reads eight payload bytes at inx as a little-endian unsigned value. Returns 0 when they
        /// run past Content, which a caller cannot tell from a real zero.
        /// </summary>
        public UInt64 asLong(int inx)
        {
            if (Content == null || Content.Length < inx + 8)
                return 0;
            return ((((((((((((((UInt64)Content[inx + 7] << 8) + Content[inx + 6]) << 8) + Content[inx + 5]) << 8) + Content[inx + 4]) << 8) + Content[inx + 3]) << 8) + Content[inx + 2]) << 8) + Content[inx + 1]) << 8) + Content[inx];
        }
        /// <summary>
        /// Little-endian like asLong: bytes 0x01,0x02,0x00,0x00 at inx give 0x0201 = 513. Returns 0
        /// when fewer than four bytes remain.
        /// </summary>
        public UInt32 asInt(int inx)
        {
            if (Content == null || Content.Length < inx + 4)
                return 0;
            return ((((((UInt32)Content[inx + 3] << 8) + Content[inx + 2]) << 8) + Content[inx + 1]) << 8) + Content[inx]; ;
        }
        /// <summary>
        /// Reads two bytes, little-endian, and returns 0 when they run past Content.
        /// </summary>
        public ushort asShort(int inx)
        {
            if (Content == null || Content.Length < inx + 2)
                return 0;
            return (ushort)(((UInt16)Content[inx + 1] << 8) + Content[inx]); ;
        }

        /// <summary>
        /// Copies size bytes from inx. When the range goes beyond Content it returns an empty
        /// array, not a partial copy.
        /// </summary>
        public byte[] asBytes(int inx, int size)
        {
            if (Content == null || Content.Length < inx + size)
                return new byte[0];
            byte[] rslt = new byte[size];
            Array.Copy(Content, inx, rslt, 0, size);
            return rslt;
        }
        /// <summary>
        /// Decodes a fixed-width UTF-8 field. It stops at the first zero byte inside the window,
        /// otherwise takes len bytes or whatever remains of Content, then trims with trimchar.
        /// Example: bytes "ab\0cd" with len 5 give "ab".
        /// </summary>
        public string asString(int inx, int len)
        {
            for (int i = inx; i < inx + len && i < Content.Length; i++)
            {
                if (Content[i] == 0)
                {
                    return Encoding.UTF8.GetString(Content, inx, i - inx).Trim(trimchar);
                }
            }
            return Encoding.UTF8.GetString(Content, inx, Math.Min(len, Content.Length - inx)).Trim(trimchar);
        }
    }
    /// <summary>
    /// Wraps the user-session operations. Every command uses operation type FUNC_TYPE_USERSESSION,
    /// selects the action by OpCode and goes through the owning server.
    /// </summary>
    public class LORBETOR3SecurityCtrl
    {
        /// <summary>
        /// The type and the sign-in opcode are both 0x0000. They fill different header fields
        /// (OpCodeType and OpCode), so the equal values do not clash.
        /// </summary>
        public static readonly int FUNC_TYPE_USERSESSION = 0x0000;                                // Multiple, so OPcode is required
        public static readonly int FUNC_TYPE_USERSESSION_SIGNIN = 0x0000;                                    // Sign into the Gateway Service. If the application has logged in, then this operation is ignored.
        public static readonly int FUNC_TYPE_USERSESSION_VERIFY = 0x0001;
        public static readonly int FUNC_TYPE_USERSESSION_CHANGE_PASSWORD = 0x0002;
        public static readonly int FUNC_TYPE_USERSESSION_GUARDON = 0x0003;
        public static readonly int FUNC_TYPE_USERSESSION_VERIFY_ENHANCED = 0x0004;
        public static readonly int FUNC_TYPE_USERSESSION_CHANGE_USERNAME = 0x0005;
        public static readonly int FUNC_TYPE_USERSESSION_GET_SERVICEINSTANCENAME = 0x000F;
        public static readonly int FUNC_TYPE_USERSESSION_GET_SERVICEHOSTNAME = 0x0010;
        public static readonly int FUNC_TYPE_USERSESSION_GET_CONFIGURE_VERSION = 0x0011;
        public static readonly int FUNC_TYPE_USERSESSION_GET_STATUS_VERSION = 0x0012;

        public static readonly int FUNC_TYPE_USERSESSION_GET_SERVER_GROUP_TYPE = 0x0013;
        public static readonly int FUNC_TYPE_USERSESSION_GET_SERVER_UUID = 0x0014;
        public static readonly int FUNC_TYPE_USERSESSION_GET_SERVER_HARDWARES = 0x0015;

        /// <summary>
        /// The transport every command is sent through, and also the source of serial numbers and
        /// sign-in state.
        /// </summary>
        private LORBETOR3Server server;
        public LORBETOR3SecurityCtrl(LORBETOR3Server sv)
        {
            server = sv;
        }
        /// <summary>
        /// These are the results of isLoginRequired. NO_CONNECTION means no reply at all; UNKNOWN
        /// means a reply without the expected status or at least four payload bytes.
        /// </summary>
        public enum LOGINREQUIREMENT
        {
            NO_LOGIN_REQUIRED, LOGIN_REQUIRED,
            LOGIN_PASSED,
            UNKNOWN,
            NO_CONNECTION
        }
        /// <summary>
        /// Asks whether the gateway's guard is on, using the plain-data send path. A nonzero first
        /// 32-bit value means login is needed. The method then calls the parameterless signIn once
        /// if not signed in, and reports LOGIN_PASSED only if signed in afterwards, so this call
        /// can change the session state.
        /// </summary>
        public LOGINREQUIREMENT isLoginRequired()
        {
            LORBETOR3CMD gcmd = new LORBETOR3CMD();
            // The cast keeps the low 16 bits of the non-negative random int as the serial number.
            gcmd.SerialNo = (ushort)server.random.Next();
            gcmd.OpCodeType = (ushort)FUNC_TYPE_USERSESSION;
            gcmd.OpCode = (ushort)FUNC_TYPE_USERSESSION_GUARDON;
            LORBETOR3ReplyData ret = server.sendCMDAndWaitReplyByPlainData(gcmd);
            if (ret == null)
                return LOGINREQUIREMENT.NO_CONNECTION;
            if (ret.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && ret.Content.Length >= 4)
            {
                if (ret.asInt(0) != 0)
                {
                    if (!server.isSignedIn())
                    {
                        server.signIn();
                    }
                    if (!server.isSignedIn())
                        return LOGINREQUIREMENT.LOGIN_REQUIRED;
                    return LOGINREQUIREMENT.LOGIN_PASSED;
                }
                else
                    return LOGINREQUIREMENT.NO_LOGIN_REQUIRED;
            }
            return LOGINREQUIREMENT.UNKNOWN;
        }
        /// <summary>
        /// Sends a 64-byte payload: old password in bytes 0-31, new password in 32-63, each
        /// zero-padded. Inputs longer than 32 bytes are cut to 32, and an empty array becomes 32
        /// zero bytes. Returns true only for status FUNC_STATE_OK_WITH_REPLY.
        /// </summary>
        public bool changeCurrentUserPassword(byte[] oldpass, byte[] newpass) // empty if no password
        {
            LORBETOR3CMD gcmd = new LORBETOR3CMD();
            gcmd.SerialNo = (ushort)server.random.Next();
            gcmd.OpCodeType = (ushort)FUNC_TYPE_USERSESSION;
            gcmd.OpCode = (ushort)FUNC_TYPE_USERSESSION_CHANGE_PASSWORD;
            gcmd.Content = new byte[64];

            for (int i = 0; i < 32; i++)
            {
                if (i < oldpass.Length)
                    gcmd.Content[i] = oldpass[i];
                else
                    gcmd.Content[i] = 0;
                if (i < newpass.Length)
                    gcmd.Content[i + 32] = newpass[i];
                else
                    gcmd.Content[i + 32] = 0;
            }
            LORBETOR3ReplyData ret = server.sendCMDAndWaitReply(gcmd);
            if (ret != null && ret.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Uses the same layout and result rule as changeCurrentUserPassword, with the old and new
        /// names in the two 32-byte halves.
        /// </summary>
        public bool changeCurrentUsername(byte[] oldname, byte[] newname)
        {
            LORBETOR3CMD gcmd = new LORBETOR3CMD();
            gcmd.SerialNo = (ushort)server.random.Next();
            gcmd.OpCodeType = (ushort)FUNC_TYPE_USERSESSION;
            gcmd.OpCode = (ushort)FUNC_TYPE_USERSESSION_CHANGE_USERNAME;
            gcmd.Content = new byte[64];

            for (int i = 0; i < 32; i++)
            {
                if (i < oldname.Length)
                    gcmd.Content[i] = oldname[i];
                else
                    gcmd.Content[i] = 0;
                if (i < newname.Length)
                    gcmd.Content[i + 32] = newname[i];
                else
                    gcmd.Content[i + 32] = 0;
            }
            LORBETOR3ReplyData ret = server.sendCMDAndWaitReply(gcmd);
            if (ret != null && ret.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Sends GET_SERVER_UUID and decodes the whole payload as UTF-8, without the NUL trimming
        /// that asString does. Returns an empty string on no reply, any other status, or fewer than
        /// four bytes.
        /// </summary>
        public string getServerModelID()
        {
            LORBETOR3CMD gcmd = new LORBETOR3CMD();
            gcmd.SerialNo = (ushort)server.random.Next();
            gcmd.OpCodeType = (ushort)FUNC_TYPE_USERSESSION;
            gcmd.OpCode = (ushort)FUNC_TYPE_USERSESSION_GET_SERVER_UUID;
            
            LORBETOR3ReplyData ret = server.sendCMDAndWaitReply(gcmd);
            if (ret != null && ret.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && ret.Content.Length >= 4)
            {
                return Encoding.UTF8.GetString(ret.Content);
            }
            else
                return "";
        }
        /// <summary>
        /// Sends GET_SERVER_HARDWARES and returns the first 16-bit little-endian value of the
        /// reply. It needs at least four payload bytes although it reads two, and returns 0 on any
        /// failure.
        /// </summary>
        public uint getDALIChannelCount()
        {
            LORBETOR3CMD gcmd = new LORBETOR3CMD();
            gcmd.SerialNo = (ushort)server.random.Next();
            gcmd.OpCodeType = (ushort)FUNC_TYPE_USERSESSION;
            gcmd.OpCode = (ushort)FUNC_TYPE_USERSESSION_GET_SERVER_HARDWARES;

            LORBETOR3ReplyData ret = server.sendCMDAndWaitReply(gcmd);
            if (ret != null && ret.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && ret.Content.Length >= 4)
            {
                return ret.asShort(0);
            }
            else
                return 0;
        }
    }
    /// <summary>
    /// Base for a gateway connection. Subclasses supply the transport, sign-in and server queries,
    /// while this class owns the sub-controllers and the shared Random.
    /// </summary>
    public abstract class LORBETOR3Server
    {
        public static readonly string MDNSADDR_V4 = "224.0.0.251";

        public static int MDNSPORT_V4 = 5353;
        public static int MDNSPORT_V4_Local = 8053;
        /// <summary>
        /// SILENT and CLOSING are static, so every server instance shares one value of each.
        /// </summary>
        public static bool SILENT = false;

        public static bool CLOSING = false;

        /// <summary>
        /// Connection test results, as MivanorV3AccessImp.sendTest reports them.
        /// </summary>
        public const TestConnectionResult ConnectionAvailable = TestConnectionResult.PASSED;
        public const TestConnectionResult ConnectionReadOnly = TestConnectionResult.LOGIN_PASSED;
        public const TestConnectionResult ConnectionSignInRequired = TestConnectionResult.LOGIN_REQUIRED;
        public readonly LORBETOR3SecurityCtrl Security;
        public readonly LORBETOR3SmartDALITracerSubCtrl DALITracer;
        public readonly LORBETOR3ConfiguratorCtrl Configurator;
        public readonly LORBETOR3SmartGridCtrl SmartGrid;
        public readonly LORBETOR3FileController FileStorage;
        public readonly LORBETOR3SmartSceneCtrl SmartScene;
        public readonly LORBETOR3SmartTriggerSubCtrl SmartTrigger;
        /// <summary>
        /// Every controller that holds this server draws each command's serial number from this one
        /// instance.
        /// </summary>
        public Random random = new Random();

        protected string serverIP;
        protected int serverPort;

        /// <summary>
        /// Each sub-controller receives this instance while the base constructor runs, before any
        /// subclass constructor body. Anything set in such a body is not yet set while the
        /// sub-controllers are built.
        /// </summary>
        public LORBETOR3Server()
        {
            Security = new LORBETOR3SecurityCtrl(this);
            DALITracer = new LORBETOR3SmartDALITracerSubCtrl(this);
            Configurator = new LORBETOR3ConfiguratorCtrl(this);
            SmartGrid = new LORBETOR3SmartGridCtrl(this);
            FileStorage = new LORBETOR3FileController(this);
            SmartScene = new LORBETOR3SmartSceneCtrl(this);
            SmartTrigger = new LORBETOR3SmartTriggerSubCtrl(this);
        }

        public double oneTimeWait = 0;

        public abstract bool isConnectionAlive();


        public double periodicWait = 4;
        /// <summary>
        /// The wrappers above treat a null result from these send methods as a failed exchange.
        /// </summary>
        public abstract LORBETOR3ReplyData sendCMDAndWaitReply(LORBETOR3CMD cmd);
        public abstract bool sendCMDAndNoReply(LORBETOR3CMD cmd, bool cleanReadBuffer = false);

        public abstract List<LORBETOR3GridMSG> waitEventMessages(int wtime);


        public abstract LORBETOR3ReplyData waitMessageReturn(int wtime ,int srNo = -1);


        /// <summary>
        /// isLoginRequired uses this path. The other session commands use sendCMDAndWaitReply.
        /// </summary>
        public abstract LORBETOR3ReplyData sendCMDAndWaitReplyByPlainData(LORBETOR3CMD cmd);

        public abstract void signout();

        public abstract void closeConnection();

        /// <summary>
        /// isLoginRequired calls only the parameterless overload, and it judges success by
        /// isSignedIn afterwards rather than by the return value.
        /// </summary>
        public abstract bool signIn(string username, string password);

        public abstract bool signIn();

        public abstract bool isSignedIn();

        public abstract UInt32 getConfigurationNo();

        public abstract UInt32 getStatusNo();

        public abstract UInt32 getServerGroupType();

        public abstract String getServiceHostName();
        /**
         * A service instance name can be configured for human-friendly description.
         * The device's identification is by UUID and/or Service Host Name, not by this name.
         * @return
         */
        public abstract String getServiceInstanceName();

    }
}
