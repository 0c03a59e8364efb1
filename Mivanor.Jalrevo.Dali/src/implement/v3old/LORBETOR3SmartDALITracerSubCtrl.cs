/*
 * Sends DALI trace commands through a LORBETOR3Server and reports whether the reply accepted them.
 * Each method builds a LORBETOR3CMD with op code type 12 and one of the sub op codes below, blocks
 * in sendCMDAndWaitReply, and turns the reply into a bool or a parsed parameter object. A null
 * reply means failure in every method. The static Target helpers only compute target codes and
 * send nothing.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.util;



namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3SmartDALITracerSubCtrl
    {
        /// <summary>
        /// Op code type shared by every command built here; the constants after it are sub op codes
        /// placed in OpCode.
        /// </summary>
        public static readonly int FUNC_TYPE_DALI_TRACE = 12;

        public static readonly int FUNC_TYPE_DALI_TRACE_SET_CONFIG = 0;
        public static readonly int FUNC_TYPE_DALI_TRACE_GET_CONFIG = 1;
        public static readonly int FUNC_TYPE_DALI_TRACE_REGISTER_MONITOR = 2;
        public static readonly int FUNC_TYPE_DALI_TRACE_UNREGISTER_MONITOR = 3;
        public static readonly int FUNC_TYPE_DALI_TRACE_REMOVE_ALL_MONITOR = 4;
        public static readonly int FUNC_TYPE_DALI_TRACE_CLEAN_MONITOR_CACHE = 5;

        public static readonly int FUNC_TYPE_DALI_TRACE_GET_DEVICE_ARC_LEVEL = 16;
        public static readonly int FUNC_TYPE_DALI_TRACE_GET_DEVICE_STATUS = 17;
        public static readonly int FUNC_TYPE_DALI_TRACE_GET_DEVICE_LED_FAILURE_STATUS = 18;
        public static readonly int FUNC_TYPE_DALI_TRACE_GET_INPUT_UNIT_VALUE = 19;

        /// <summary>
        /// None of the methods here sends these three as a request sub code; they sit at the top of
        /// the 16-bit range, apart from the request codes.
        /// </summary>
        public static readonly int FUNC_TYPE_DALI_TRACE_GEAR_REPORT = 65533;
        public static readonly int FUNC_TYPE_DALI_TRACE_NEW_STATE = 65534;
        public static readonly int FUNC_TYPE_DALI_TRACE_BUS_MESSAGE = 65535;

        /// <summary>
        /// Values are in milliseconds, matching the second counts in their names.
        /// </summary>
        public static readonly int ACTIVE_RETRIEVAL_INTERVAL_1S = 1000;
        public static readonly int ACTIVE_RETRIEVAL_INTERVAL_5S = 5000;
        public static readonly int ACTIVE_RETRIEVAL_INTERVAL_10S = 10000;
        public static readonly int ACTIVE_RETRIEVAL_INTERVAL_20S = 20000;
        public static readonly int ACTIVE_RETRIEVAL_INTERVAL_30S = 30000;

        /// <summary>
        /// Target codes: 65535 and 65534 are reserved; a group target sets bit 256 above the group
        /// number, and a device target is its short address, as the trace notices report them.
        /// </summary>
        public static int TargetAll()
        {
            return 65535;
        }
        public static int TargetUnaddressed()
        {
            return 65534;
        }
        public static int TargetGropup(int add)
        {
            // Only the low four bits of the group survive, so 17 gives 256 | 1 = 257; C# remainder
            // keeps the sign, so -1 gives 256 | -1 = -1.
            return 256 | (add % 16);
        }
        /// <summary>
        /// The address is reduced modulo 64, so 70 maps to 6.
        /// </summary>
        public static int TargetDevice(int add)
        {
            return add % 64;
        }

        /// <summary>
        /// Connection shared by all commands here; it supplies both the random serial numbers and
        /// the send-and-wait call.
        /// </summary>
        private LORBETOR3Server server;

        public LORBETOR3SmartDALITracerSubCtrl(LORBETOR3Server sv)
        {
            this.server = sv;
        }

        public bool setDALITracerConfig(LORBETOR3DALITracerParameters para)
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            // The serial number is the low 16 bits of a random int, so two requests can get the
            // same value.
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_SET_CONFIG;
            // The configuration payload is a fixed 136 bytes, written from offset 0 by the
            // parameter object.
            req.Content = new byte[136];
            para.CopyToChars(req.Content, 0);

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            // Only the exact status FUNC_STATE_OK_WITH_REPLY counts as success here, a stricter
            // test than the high-bit check used by the monitor calls below.
            if (ans != null && ans.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        public LORBETOR3DALITracerParameters getDALITracerConfig()
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_GET_CONFIG;

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            // Returns null on no reply, on any other status, or on content shorter than the 136
            // bytes CopyFromChars reads.
            if (ans != null
                && ans.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY
                && ans.Content.Length >= 136)
            {
                LORBETOR3DALITracerParameters para = new LORBETOR3DALITracerParameters();
                para.CopyFromChars(ans.Content, 0);
                return para;
            }
            return null;
        }

        public bool registerBusMonitor(bool collision, bool onebyte, bool twobyte, bool threebyte, bool send, bool receive, bool stChanged)
        {
            // Builds the flag word: collision 1, one byte 2, two byte 4, three byte 8, send 16,
            // receive 32, state change 256. This overload never sets bits 64 and 128. Collision
            // and receive alone give 33.
            uint flag = 0;
            if (collision)
            {
                flag |= 1;
            }
            if (onebyte)
            {
                flag |= 2;
            }
            if (twobyte)
            {
                flag |= 4;
            }
            if (threebyte)
            {
                flag |= 8;
            }
            if (send)
            {
                flag |= 16;
            }
            if (receive)
            {
                flag |= 32;
            }
            if (stChanged)
            {
                flag |= 256;
            }

            return registerBusMonitor(flag);
        }
        public bool registerBusMonitor(uint flags)
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_REGISTER_MONITOR;
            // The flags are sent as one 4-byte value at offset 0.
            req.Content = new byte[4];
            req.setUINTContent(0, flags);

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            // Success needs the status's 32768 bit clear, at least two bytes of content, and a
            // first 16-bit value other than 65535.
            if (ans != null
                && ((ans.ResponseStatus & 32768) == 0)
                && ans.Content.Length >= 2
                && ans.asShort(0) != 65535)
            {
                return true;
            }

            return false;
        }
        public bool unregisterBusMonitor()
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_UNREGISTER_MONITOR;

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            // Unlike registration, only the 32768 bit of the status is checked and the content is
            // not read; removeAllBusMonitors and cleanBusMonitorCache use the same test.
            if (ans != null
                && ((ans.ResponseStatus & 32768) == 0))
            {
                return true;
            }
            return false;
        }
        public bool removeAllBusMonitors()
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_REMOVE_ALL_MONITOR;

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            if (ans != null
                && ((ans.ResponseStatus & 32768) == 0))
            {
                return true;
            }
            return false;
        }
        public bool cleanBusMonitorCache()
        {
            LORBETOR3CMD req = new LORBETOR3CMD();
            req.SerialNo = (ushort)server.random.Next();
            req.OpCodeType = (ushort)FUNC_TYPE_DALI_TRACE;
            req.OpCode = (ushort)FUNC_TYPE_DALI_TRACE_CLEAN_MONITOR_CACHE;

            LORBETOR3ReplyData ans = server.sendCMDAndWaitReply(req);
            if (ans != null
                && ((ans.ResponseStatus & 32768) == 0))
            {
                return true;
            }
            return false;
        }
    }
}
