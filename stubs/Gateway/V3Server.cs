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
using mivanor.jalrevo.implement.v3old;

namespace mivanor.jalrevo.standin
{
    public class V3Server
    {
        private readonly V4Device device;
        public string UserName = "belnovan";
        /// <summary>The model name announced over mDNS: one the configurator's firmware update supports (CommonAttributes.VarServerModel).</summary>
        public string Model = "INTILLIGENT Belnovan DALI Controller";

        public V3Server(V4Device device)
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

        /// <summary>A reply is laid out as a request (LORBETOR3CMD) whose response type holds the status and whose content starts with its size.</summary>
        public static byte[] reply(ushort type, ushort op, ushort serial, uint status, byte[] content)
        {
            LORBETOR3CMD r = new LORBETOR3CMD { OpCodeType = type, OpCode = op, SerialNo = serial, ResponseType = (ushort)status, Content = BitConverter.GetBytes((ushort)content.Length).Concat(content).ToArray() };
            byte[] f = new byte[16 + content.Length];
            r.CopyToChars(f);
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
                try { session.Send(reply(12, 0xFFFF, 0, collided ? LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA_WITH_COLLISION : LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA, rec)); } catch (Exception) { }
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
                    uint status;
                    byte[] content = handle(r, session, out status);
                    if (content != null) session.Send(reply(r.Type, r.Op, r.Serial, status, content));
                }
            }
            finally
            {
                foreach (DaliChannel c in device.Channels) c.Traffic -= trace;
            }
        }

        public static bool readFully(Stream s, byte[] buf, int count, int offset = 0)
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
        private byte[] handle(Request r, Session s, out uint status)
        {
            status = LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY;
            if (r.Type == 0 && r.Op == 0)
            {
                s.SignedIn = text(r.Content, 0, 32) == UserName && text(r.Content, 32, 32) == device.Password;
                status = s.SignedIn ? LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY : LORBETOR3ReplyData.FUNC_STATE_ERROR_PERMISSION;
                return new byte[0];
            }
            if (r.Type == 0 && r.Op == 3) return BitConverter.GetBytes(device.SigninRequired ? 1u : 0u);
            if (device.SigninRequired && !s.SignedIn) { status = LORBETOR3ReplyData.FUNC_STATE_ERROR_PERMISSION; return new byte[0]; }
            byte[] c = r.Content;
            lock (this)
            {
                switch (r.Type)
                {
                    case 0: return session(r.Op, c, ref status);
                    case 1: return configuration(r.Op, c, ref status);
                    case 2: return files(r.Op, c, ref status);
                    case 3: return scenes(r.Op, c, ref status);
                    case 4: return triggers(r.Op, c, ref status);
                    case 10: if (r.Op == 1) return dali(r, out status); break;
                    case 12:
                        if (r.Op == 2) s.MonitorFlags = u32(c, 0);
                        else if (r.Op == 3 || r.Op == 4) s.MonitorFlags = 0;
                        else if (r.Op != 5) break;
                        return new byte[4];
                }
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        private readonly Dictionary<string, byte[]> store = new Dictionary<string, byte[]>();
        private readonly Dictionary<uint, byte[]> fileData = new Dictionary<uint, byte[]>(), sceneData = new Dictionary<uint, byte[]>();
        private readonly List<byte> firmware = new List<byte>();
        private byte[] imageVersion;
        private readonly List<uint[]> running = new List<uint[]>();
        private uint configurationNo = 1, statusNo = 1, sleeping;
        private bool codeProtected;
        public string Hostname, Instance;

        private byte[] get(string key, int size) { byte[] v; return store.TryGetValue(key, out v) ? v : new byte[size]; }
        private byte[] put(string key, byte[] value) { store[key] = value; return value; }
        private static byte[] bytes(string t, int size) { byte[] b = new byte[size]; byte[] u = Encoding.UTF8.GetBytes(t); Array.Copy(u, b, Math.Min(size, u.Length)); return b; }
        private static byte[] words(params uint[] v) => v.SelectMany(BitConverter.GetBytes).ToArray();
        private static byte[] tail(byte[] c, int from) => c.Skip(from).ToArray();

        /// <summary>The V3 clock in the library's LORBETOR3ServerTime wire form.</summary>
        private byte[] clock()
        {
            LORBETOR3ServerTime t = new LORBETOR3ServerTime();
            t.CopyFromDateTime(device.Clock);
            byte[] b = new byte[8];
            t.CopyToChars(b);
            return b;
        }

        private byte[] session(ushort op, byte[] c, ref uint status)
        {
            switch (op)
            {
                case 1: case 4: return new byte[4];
                case 2:
                    if (text(c, 0, 32) != device.Password) { status = LORBETOR3ReplyData.FUNC_STATE_ERROR_PERMISSION; return new byte[0]; }
                    device.Password = text(c, 32, 32);
                    return new byte[4];
                case 5:
                    if (text(c, 0, 32) != UserName) { status = LORBETOR3ReplyData.FUNC_STATE_ERROR_PERMISSION; return new byte[0]; }
                    UserName = text(c, 32, 32);
                    return new byte[4];
                case 0x0F: return Encoding.UTF8.GetBytes(Instance);
                case 0x10: return Encoding.UTF8.GetBytes(Hostname);
                case 0x11: return words(configurationNo);
                case 0x12: return words(statusNo);
                case 0x13: return words(3);
                case 0x14: return Encoding.UTF8.GetBytes("DALI-V3-" + device.Channels.Count);
                case 0x15: return words((uint)device.Channels.Count);
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>Server configuration (type 1): settings are kept as the client writes them.</summary>
        private byte[] configuration(ushort op, byte[] c, ref uint status)
        {
            string key = "p" + u32(c, 0), module = "m" + u32(c, 0) + "." + u32(c, 4);
            switch (op)
            {
                case 0: return Encoding.UTF8.GetBytes(Hostname);
                case 1: Hostname = text(c, 0, 128); return Encoding.UTF8.GetBytes(Hostname);
                case 64: return Encoding.UTF8.GetBytes(Instance);
                case 65: Instance = text(c, 0, 32); return Encoding.UTF8.GetBytes(Instance);
                case 2: return clock();
                case 3:
                    LORBETOR3ServerTime d = new LORBETOR3ServerTime();
                    if (!d.CopyFromChars(c)) break;
                    device.setClock(d.asDateTime());
                    return clock();
                case 6:
                    if (store.ContainsKey(key)) return store[key];
                    switch (u32(c, 0))
                    {
                        case 0:
                            // Firmware 30.1 and hardware 1.0 with their dates as year * 384 + month * 32 + day; after a
                            // restart that followed a firmware upload, the image's version (its first 8 bytes).
                            uint v = device.VersionDate, date = v / 10000 * 384 + v / 100 % 100 * 32 + v % 100;
                            return (imageVersion ?? words(0x00010030, date)).Concat(words((uint)(device.Uuid1 >> 32), (uint)device.Uuid1, (uint)(device.Uuid2 >> 32), (uint)device.Uuid2))
                                .Concat(words(0x00000001, 2022 * 384 + 6 * 32 + 1)).ToArray();
                        case 3: return BitConverter.GetBytes(device.Mac);
                        case 5: return words(device.Ip, device.GatewayIp, device.Mask);
                    }
                    return new byte[64];
                case 7: return put(key, tail(c, 4));
                case 8:
                    if (c.Length > 8) return put(module, tail(c, 8));
                    if (store.ContainsKey(module)) return store[module];
                    if (u32(c, 0) == 3 && u32(c, 4) == 0) return words(device.Channels.Select(ch => (uint)(30 + ch.Gears.Count + ch.Inputs.Count)).Concat(new uint[4]).Take(4).ToArray());
                    if (u32(c, 0) == 3 && u32(c, 4) == 2) return words((uint)device.RestoreTemperature, (uint)device.DownTemperature, 40, 50);
                    return new byte[64];
                case 9: return put(module, tail(c, 8));
                case 10:
                    if (firmware.Count >= 8) imageVersion = firmware.Take(8).ToArray();
                    device.reboot();
                    return new byte[4];
                case 11: store.Clear(); return new byte[4];
                case 12: return words(1024);
                case 13: return words(16);
                case 14: return get("g" + u32(c, 0), 64);
                case 15: return put("g" + u32(c, 0), tail(c, 4));
                case 16: foreach (string k in store.Keys.Where(k => k.StartsWith("g")).ToList()) store.Remove(k); return new byte[4];
                case 17: return get("cloud", 28);
                case 18: return put("cloud", c);
                case 19: return get("time", 28);
                case 20: return put("time", c);
                case 21: return words(configurationNo);
                case 22: return words(++configurationNo);
                case 23: return words(statusNo);
                case 24: statusNo = u32(c, 0); return words(statusNo);
                case 25: UserName = text(c, 0, 32); device.Password = text(c, 32, 32); return bytes(UserName, 32);
                case 26: return words(sleeping, 0, 0, 0);
                case 27: sleeping = u32(c, 0) == 0xFFFFFFFF ? u32(c, 4) : u32(c, 0); return words(sleeping, 0, 0, 0);
                case 28: sleeping = 0; return words(sleeping, 0, 0, 0);
                case 29:
                    if (u32(c, 0) == 2) { byte[] keys = new byte[64]; new Random((int)device.Uuid1).NextBytes(keys); return keys; }
                    int at = (int)u32(c, 4), n = (int)Math.Min(u32(c, 8), (uint)Math.Max(0, c.Length - 12));
                    while (firmware.Count < at + n) firmware.Add(0xFF);
                    for (int i = 0; i < n; i++) firmware[at + i] = c[12 + i];
                    return words((uint)n);
                case 30:
                    if (u32(c, 0) == 1) return words((uint)firmware.Count);
                    return firmware.Skip((int)u32(c, 4)).Take(512).ToArray();
                case 31: return c.Length > 0 ? put("sdips", c) : get("sdips", 0);
                case 62: return words(codeProtected ? 1u : 0u);
                case 63: codeProtected = true; return words(1);
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>Reads and writes within a sized buffer: the write answers how many bytes it took.</summary>
        private static byte[] read(byte[] data, uint start, uint length) => data == null ? new byte[0] : data.Skip((int)start).Take((int)Math.Min(length, 1024)).ToArray();

        private static byte[] write(byte[] data, uint start, byte[] src, int from, int length)
        {
            int n = data == null ? 0 : Math.Max(0, Math.Min(length, data.Length - (int)start));
            if (n > 0) Array.Copy(src, from, data, start, n);
            return words((uint)n);
        }

        private static byte[] resize(Dictionary<uint, byte[]> d, uint id, uint size)
        {
            byte[] old;
            byte[] b = new byte[size];
            if (d.TryGetValue(id, out old)) Array.Copy(old, b, Math.Min(old.Length, b.Length));
            d[id] = b;
            return words(size);
        }

        /// <summary>File storage (type 2): numbered files, the configuration file and 128-byte parameters.</summary>
        private byte[] files(ushort op, byte[] c, ref uint status)
        {
            const uint Conf = 0xFFFFFFFF, MaxSize = 4 * 1024 * 1024;
            byte[] f;
            fileData.TryGetValue(u32(c, 0), out f);
            switch (op)
            {
                case 0: return BitConverter.GetBytes((ulong)64 * 1024 * 1024);
                case 1: return BitConverter.GetBytes((ulong)64 * 1024 * 1024 - (ulong)fileData.Values.Sum(x => x.LongLength));
                case 2: return words((uint)fileData.Keys.Count(k => k != Conf));
                case 3: return words(u32(c, 0));
                case 4: return read(f, u32(c, 4), u32(c, 8));
                case 5: return write(f, u32(c, 4), c, 12, Math.Min((int)u32(c, 8), c.Length - 12));
                case 6: return words(f == null ? 0 : (uint)f.Length);
                case 7: return resize(fileData, u32(c, 0), Math.Min(u32(c, 4), MaxSize));
                case 8: return words(MaxSize);
                case 9: return read(fileData.ContainsKey(Conf) ? fileData[Conf] : null, u32(c, 0), u32(c, 4));
                case 10: return write(fileData.ContainsKey(Conf) ? fileData[Conf] : null, u32(c, 0), c, 8, Math.Min((int)u32(c, 4), c.Length - 8));
                case 11: return words(fileData.ContainsKey(Conf) ? (uint)fileData[Conf].Length : 0);
                case 12: return resize(fileData, Conf, Math.Min(u32(c, 0), MaxSize));
                case 13: return words(256);
                case 14: return get("f" + u32(c, 0), 128);
                case 15: put("f" + u32(c, 0), tail(c, 4).Concat(new byte[128]).Take(128).ToArray()); return words(128);
                case 16: fileData.Clear(); return BitConverter.GetBytes((ulong)64 * 1024 * 1024);
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>
        /// Smart scenes (type 3): scene programs, their settings and variables are stored; a started
        /// scene is listed as running until stopped (the stand-in does not execute scene programs).
        /// </summary>
        private byte[] scenes(ushort op, byte[] c, ref uint status)
        {
            uint sid = u32(c, 0);
            byte[] sc;
            sceneData.TryGetValue(sid, out sc);
            Func<string, int, uint[]> vars = (k, n) => { byte[] b = get(k, n * 4); return Enumerable.Range(0, b.Length / 4).Select(i => BitConverter.ToUInt32(b, 4 * i)).ToArray(); };
            Func<string, int, int, byte[]> setVars = (k, n, from) =>
            {
                uint[] v = vars(k, n);
                for (int i = 0; 8 + 4 * i + 4 <= c.Length && from + i < n; i++) v[from + i] = u32(c, 8 + 4 * i);
                return put(k, words(v));
            };
            switch (op)
            {
                case 0: return get("sceneMax", 0).Length > 0 ? get("sceneMax", 0) : words(65536);
                case 1: return put("sceneMax", words(sid));
                case 2: return words(sc == null ? 0 : (uint)sc.Length);
                case 3: return read(sc, u32(c, 4), u32(c, 8));
                case 4: return resize(sceneData, sid, Math.Min(u32(c, 4), 65536));
                case 5: return write(sc, u32(c, 4), c, 8, c.Length - 8);
                case 6: return words(64);
                case 7: return words(vars("dv" + sid, 64).Skip((int)u32(c, 4)).Take((int)u32(c, 8)).ToArray());
                case 9: setVars("dv" + sid, 64, (int)u32(c, 4)); return new byte[4];
                case 8: return get("sp" + sid, 128);
                case 10: put("sp" + sid, tail(c, 4)); return new byte[4];
                case 11: return get("s32", 256 * 4);
                case 12: { uint[] v = vars("s32", 256); if (sid < 256) v[sid] = u32(c, 4); put("s32", words(v)); return new byte[4]; }
                case 13: return get("s64", 64 * 8);
                case 14: { byte[] v = get("s64", 64 * 8); if (sid < 64 && c.Length >= 16) Array.Copy(c, 8, v, sid * 8, 8); put("s64", v); return new byte[4]; }
                case 15: return get("nvm", 256 * 4);
                case 16: { uint[] v = vars("nvm", 256); if (sid < 256) v[sid] = u32(c, 4); put("nvm", words(v)); return new byte[4]; }
                case 17:
                    // One 4-byte slot (state, scene id) per running index, from index 0.
                    int slots = running.Count == 0 ? 0 : (int)running.Max(x => x[0]) + 1;
                    return Enumerable.Range(0, slots).SelectMany(i => running.Where(x => x[0] == i).Select(x => new ushort[] { 1, (ushort)x[1] }).DefaultIfEmpty(new ushort[2]).First())
                        .SelectMany(v => BitConverter.GetBytes(v)).ToArray();
                case 18:
                    uint scene = u32(c, 4);
                    if (u32(c, 0) == 1 && running.Any(x => x[1] == scene)) return words(running.First(x => x[1] == scene)[0]);
                    uint index = running.Count == 0 ? 1 : running.Max(x => x[0]) + 1;
                    running.Add(new uint[] { index, scene });
                    put("rv" + index, get("dv" + scene, 64 * 4));
                    return words(index);
                case 19:
                    if (c.Length < 4) running.Clear();
                    else running.RemoveAll(x => (sid & 0x80000000) != 0 ? x[1] == (sid & 0x7FFFFFFF) : x[0] == sid);
                    return new byte[4];
                case 20: return words(vars("rv" + sid, 64).Skip((int)u32(c, 4)).Take((int)u32(c, 8)).ToArray());
                case 21:
                    if (c.Length == 12) { uint[] v = vars("rv" + sid, 64); if (u32(c, 4) < 64) v[u32(c, 4)] = u32(c, 8); put("rv" + sid, words(v)); }
                    else setVars("rv" + sid, 64, (int)u32(c, 4));
                    return new byte[4];
                case 22: case 25: case 27: return get("s" + op + "." + sid, 4);
                case 23: case 26: case 28: put("s" + (op - 1) + "." + sid, tail(c, 4)); return new byte[4];
                case 24: return get("s22." + sid, 4);
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>Smart triggers (type 4): one 24-byte trigger per scene, kept as written.</summary>
        private byte[] triggers(ushort op, byte[] c, ref uint status)
        {
            switch (op)
            {
                case 0: return get("tmax", 0).Length > 0 ? get("tmax", 0) : words(256);
                case 1: return put("tmax", words(u32(c, 0)));
                case 2: case 8: return get("t" + u32(c, 0), 24);
                case 3: return put("t" + u32(c, 0), tail(c, 4).Concat(new byte[24]).Take(24).ToArray());
                case 4: case 6: case 7: return new byte[4];
                case 5: return words(64);
            }
            status = LORBETOR3ReplyData.FUNC_STATE_ERROR_NO_FUNCTION;
            return new byte[0];
        }

        /// <summary>
        /// Custom DALI commands: the frames go out in order, one (state, data) pair each. A frame
        /// repeated straight after itself is one send-twice command, as the access layer means it,
        /// unless it answered: a query asked again (such as READ MEMORY LOCATION) goes out again.
        /// </summary>
        private byte[] dali(Request r, out uint status)
        {
            status = LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY;
            int size = r.FrameSize;
            if (r.Channel >= device.Channels.Count || size < 2 || size > 4) { status = LORBETOR3ReplyData.FUNC_STATE_ERROR_PARAMETER_ERROR; return new byte[0]; }
            DaliChannel c = device.Channels[r.Channel];
            List<byte> pairs = new List<byte>();
            byte[] b = r.Content;
            for (int i = 0; i + size <= b.Length; i += size)
            {
                bool twice = i + 2 * size <= b.Length && b.Skip(i).Take(size).SequenceEqual(b.Skip(i + size).Take(size));
                int a = !device.BusPower || (sleeping & (1u << r.Channel)) != 0 ? -1 : size == 2 ? c.send16(b[i], b[i + 1], twice) : size == 3 ? c.send24(b[i], b[i + 1], b[i + 2], twice) : c.send32(BitConverter.ToUInt32(b.Skip(i).Take(4).Reverse().ToArray(), 0), twice);
                byte[] pair = a < 0 ? new byte[] { 0, 0 } : a == DaliChannel.Collision ? new byte[] { 0xFF, 0 } : new byte[] { 1, (byte)a };
                if (a == DaliChannel.Collision) status = LORBETOR3ReplyData.FUNC_STATE_ERROR_COLLISION_WITH_REPLY;
                pairs.AddRange(pair);
                if (twice && a < 0) { pairs.AddRange(pair); i += size; }
            }
            return pairs.ToArray();
        }
    }
}
