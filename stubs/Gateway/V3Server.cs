// Stand-in gateway (a device we do not have): the V3 TCP protocol as LORBETOR3ServerTCP speaks it.
// Request: u16 total, u8 XOR, u8 SUM (bytes 4..end), u16 plain length, u16 opcode type, u16
// opcode, u16 serial, u16 response type, content (DALI commands, type 10, carry u16 channel and
// u16 frame size first). Reply: the same head with u16 status and u16 size before the content.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace mivanor.jalrevo.standin
{
    public class V3Server
    {
        public const ushort OK = 0, OK_WITH_REPLY = 1, BUS_TRACE = 0x0FFE, BUS_TRACE_COLLISION = 0x8FFE,
            ERROR_NO_FUNCTION = 0x8001, ERROR_PARAMETER = 0x8002, ERROR_PERMISSION = 0x8004, ERROR_COLLISION_WITH_REPLY = 0x800B;
        private readonly V4Device device;
        public string UserName = "belnovan";

        public V3Server(V4Device device, string name)
        {
            this.device = device;
        }

        private class Request
        {
            public ushort Type, Op, Serial;
            public byte[] Content;
            public int Channel, FrameSize;
        }

        private class Session
        {
            public bool SignedIn;
            public uint MonitorFlags;
            public Action<byte[]> Send;
        }

        public static byte[] reply(ushort type, ushort op, ushort serial, ushort status, byte[] content)
        {
            byte[] f = new byte[16 + content.Length];
            Action<int, int> u16 = (o, v) => { f[o] = (byte)v; f[o + 1] = (byte)(v >> 8); };
            u16(0, f.Length); u16(4, f.Length - 6); u16(6, type); u16(8, op); u16(10, serial); u16(12, status); u16(14, content.Length);
            content.CopyTo(f, 16);
            int x = 0, s = 0;
            for (int i = 4; i < f.Length; i++) { x ^= f[i]; s += f[i]; }
            f[2] = (byte)x; f[3] = (byte)s;
            return f;
        }

        /// <summary>Serves one connection until it closes.</summary>
        public void serve(Socket socket)
        {
            NetworkStream ns = new NetworkStream(socket);
            Session session = new Session();
            session.Send = f => { lock (ns) ns.Write(f, 0, f.Length); };
            Action<DaliChannel, int, uint, bool, bool> trace = (c, bits, data, outgoing, collided) =>
            {
                uint flags = session.MonitorFlags;
                int size = bits / 8;
                if (flags == 0 || (flags & (outgoing ? 16u : 32u)) == 0 || (flags & (size == 1 ? 2u : size == 2 ? 4u : 8u)) == 0) return;
                byte[] rec = { (byte)c.Number, (byte)size, (byte)(collided ? 1 : 0), (byte)(outgoing ? 0x10 : 0x20), 0, 0, 0, 0 };
                for (int i = 0; i < size && i < 4; i++) rec[4 + i] = (byte)(data >> (8 * (size - 1 - i)));
                try { session.Send(reply(12, 0xFFFF, 0, collided ? BUS_TRACE_COLLISION : BUS_TRACE, rec)); } catch (Exception) { }
            };
            foreach (DaliChannel c in device.Channels) c.Traffic += trace;
            try
            {
                byte[] head = new byte[2];
                while (readFully(ns, head, 2))
                {
                    int total = head[0] | head[1] << 8;
                    if (total < 14 || total > 65000) return;
                    byte[] f = new byte[total];
                    f[0] = head[0]; f[1] = head[1];
                    if (!readFully(ns, f, total - 2, 2)) return;
                    Request r = new Request { Type = (ushort)(f[6] | f[7] << 8), Op = (ushort)(f[8] | f[9] << 8), Serial = (ushort)(f[10] | f[11] << 8) };
                    int at = 14;
                    if (r.Type == 10 && total >= 18) { r.Channel = f[14] | f[15] << 8; r.FrameSize = f[16] | f[17] << 8; at = 18; }
                    r.Content = f.Skip(at).ToArray();
                    ushort status;
                    byte[] content = handle(r, session, out status);
                    if (content != null) session.Send(reply(r.Type, r.Op, r.Serial, status, content));
                }
            }
            finally
            {
                foreach (DaliChannel c in device.Channels) c.Traffic -= trace;
            }
        }

        private static bool readFully(Stream s, byte[] buf, int count, int offset = 0)
        {
            while (count > 0)
            {
                int n = s.Read(buf, offset, count);
                if (n <= 0) return false;
                offset += n; count -= n;
            }
            return true;
        }

        private static uint u32(byte[] c, int o) => c.Length >= o + 4 ? BitConverter.ToUInt32(c, o) : 0;
        private static string text(byte[] c, int o, int n) => c.Length >= o + n ? Encoding.UTF8.GetString(c, o, n).TrimEnd('\0') : "";

        /// <summary>The content of the reply (null for none) and its status.</summary>
        private byte[] handle(Request r, Session s, out ushort status)
        {
            status = OK_WITH_REPLY;
            if (r.Type == 0 && r.Op == 0)
            {
                s.SignedIn = text(r.Content, 0, 32) == UserName && text(r.Content, 32, 32) == device.Password;
                status = s.SignedIn ? OK_WITH_REPLY : ERROR_PERMISSION;
                return new byte[0];
            }
            if (r.Type == 0 && r.Op == 3) return BitConverter.GetBytes(device.SigninRequired ? 1u : 0u);
            if (device.SigninRequired && !s.SignedIn) { status = ERROR_PERMISSION; return new byte[0]; }
            if (r.Type == 10 && r.Op == 1) return dali(r, out status);
            if (r.Type == 12)
            {
                if (r.Op == 2) s.MonitorFlags = u32(r.Content, 0);
                else if (r.Op == 3 || r.Op == 4) s.MonitorFlags = 0;
                else if (r.Op != 5) { status = ERROR_NO_FUNCTION; return new byte[0]; }
                return new byte[4];
            }
            status = ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>
        /// Custom DALI commands: the frames go out in order, one (state, data) pair each. A frame
        /// repeated straight after itself is one send-twice command, as the access layer means it.
        /// </summary>
        private byte[] dali(Request r, out ushort status)
        {
            status = OK_WITH_REPLY;
            int size = r.FrameSize;
            if (r.Channel >= device.Channels.Count || size < 2 || size > 4) { status = ERROR_PARAMETER; return new byte[0]; }
            DaliChannel c = device.Channels[r.Channel];
            List<byte> pairs = new List<byte>();
            byte[] b = r.Content;
            for (int i = 0; i + size <= b.Length; i += size)
            {
                bool twice = i + 2 * size <= b.Length && b.Skip(i).Take(size).SequenceEqual(b.Skip(i + size).Take(size));
                int a = !device.BusPower ? -1 : size == 2 ? c.send16(b[i], b[i + 1], twice) : size == 3 ? c.send24(b[i], b[i + 1], b[i + 2], twice) : c.send32(BitConverter.ToUInt32(b.Skip(i).Take(4).Reverse().ToArray(), 0));
                byte[] pair = a < 0 ? new byte[] { 0, 0 } : a == DaliChannel.Collision ? new byte[] { 0xFF, 0 } : new byte[] { 1, (byte)a };
                if (a == DaliChannel.Collision) status = ERROR_COLLISION_WITH_REPLY;
                pairs.AddRange(pair);
                if (twice) { pairs.AddRange(pair); i += size; }
            }
            return pairs.ToArray();
        }
    }
}
