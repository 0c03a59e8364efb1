// Stand-in gateway (a device we do not have): the V4 frame protocol the access layers of
// Mivanor.Jalrevo.Dali/src/implement (serial, smpip, ble) speak, and the device it describes:
// identity, settings, sign-in, clock, smart engine storage (flash, variables, threads) and the
// external flash of MivanorExternalFlash. Request: D5 D5 LEN CH SNlo SNhi payload D5, or the long
// form D5 D5 FF LENhi LENlo CH SNlo SNhi payload D5; replies echo the form with CH | 0x80.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.smpip;

namespace mivanor.jalrevo.standin
{
    /// <summary>One client connection, its sign-in and the bus events its own requests caused, not yet sent.</summary>
    public class V4Session
    {
        public readonly string Kind;
        public bool SignedIn;
        /// <summary>Sends an unsolicited frame (bus events) to this client.</summary>
        public Action<byte[]> Push;
        public readonly List<byte[]> Held = new List<byte[]>();
        public int Requests;

        public V4Session(string kind)
        {
            Kind = kind;
        }
    }

    public class V4Device
    {
        public readonly List<DaliChannel> Channels;
        public string Name, BleName, Password;
        public bool SigninRequired, UsbGrid, BleGridEvents, DaliPlusUdp, BusPower = true, ApplicationController, Paused;
        public int DownTemperature = 85, RestoreTemperature = 70;
        /// <summary>How many more engine-information queries are answered; later ones go unanswered.</summary>
        public int EngineInformationReplies = int.MaxValue;
        public readonly ulong Uuid1, Uuid2;
        public uint VersionCode = 0x04020103, VersionDate = 20250912;
        public ulong Mac;
        public uint Ip = 0x7F000001, Mask = 0xFF000000, GatewayIp = 0x7F000001;
        public byte[] Ip6 = new byte[16], Ip6Gateway = new byte[16], CloudIp6 = new byte[16], MqttIp6 = new byte[16];
        public int Ip6Prefix = 64, TimeZoneMinutes, GridMaxChannel, GridChannelId, CloudPort = 8018, MqttPort = 1883;
        public uint GridGroupKey;
        private TimeSpan clockOffset = TimeSpan.Zero;
        /// <summary>Set by Enable_Firmware_Update (empty) and then by Complete_Firmware_Update (version, date).</summary>
        private uint[] newFirmware;
        private readonly byte[] flash = Enumerable.Repeat((byte)0xFF, 256 * 1024).ToArray();
        private readonly uint[] ram = new uint[1024], nvm = new uint[256];
        private const int MaxThreads = 16, MaxActive = 8, LocalSize = 64;
        private readonly byte[][] threads = Enumerable.Range(0, MaxThreads).Select(i => new byte[22]).ToArray();
        private readonly uint[][] threadVars = Enumerable.Range(0, MaxThreads).Select(i => new uint[LocalSize]).ToArray();
        private readonly bool[] running = new bool[MaxThreads];
        public readonly NandFlash ExternalFlash = new NandFlash();
        private readonly List<V4Session> sessions = new List<V4Session>();
        /// <summary>The most bus events a session is sent for one pause in its requests.</summary>
        public const int EventQueue = 64;
        /// <summary>Bus events of the request being processed (null between requests).</summary>
        private List<byte[]> caused;
        /// <summary>Asked to close every connection after a reboot frame was answered.</summary>
        public event Action Rebooted;

        public V4Device(List<DaliChannel> channels, string name, string password, bool signin, int seed)
        {
            Channels = channels;
            Name = name;
            BleName = name.Length > 16 ? name.Substring(0, 16) : name;
            Password = password;
            SigninRequired = signin;
            Random r = new Random(seed);
            Uuid1 = (ulong)r.Next() << 32 | (uint)r.Next();
            Uuid2 = (ulong)r.Next() << 32 | (uint)r.Next();
            Mac = 0x02A0C0000000UL | (uint)(r.Next() & 0xFFFFFF);
            GridMaxChannel = channels.Count;
            foreach (DaliChannel c in channels) c.Traffic += busEvent;
        }

        public void addSession(V4Session s) { lock (sessions) sessions.Add(s); }
        public void removeSession(V4Session s) { lock (sessions) sessions.Remove(s); }

        /// <summary>Bus event frame for every open session: LEN 11, CH 0xC0|n, byte 6 0xFF, direction|bits, collision, data right-aligned.</summary>
        private void busEvent(DaliChannel c, int bits, uint data, bool outgoing, bool collided)
        {
            byte[] ev = frame(false, 0xC0 | c.Number, 0, new byte[] { 0xFF, (byte)((outgoing ? 0x80 : 0) | bits), (byte)(collided ? 0x80 : 0),
                (byte)(data >> 24), (byte)(data >> 16), (byte)(data >> 8), (byte)data }, false);
            lock (sessions) if (caused != null) { caused.Add(ev); return; }
            push(ev, null);
        }

        private bool open(V4Session s) => (s.SignedIn || !SigninRequired) && s.Push != null;

        /// <summary>Sends a bus event to every open session but one.</summary>
        private void push(byte[] ev, V4Session but)
        {
            V4Session[] to;
            lock (sessions) to = sessions.Where(s => s != but && open(s)).ToArray();
            foreach (V4Session s in to) { try { s.Push(ev); } catch (Exception) { } }
        }

        /// <summary>A reply (or event) frame; long when asked for or when the body does not fit a short one.</summary>
        public static byte[] frame(bool longForm, int ch, int sn, byte[] body, bool reply = true)
        {
            int c = reply ? (ch & 0x7F) | 0x80 : ch;
            if (!longForm && body.Length + 4 == 0xD5) body = body.Concat(new byte[1]).ToArray();
            if (!longForm && body.Length + 4 <= 237)
            {
                byte[] s = new byte[body.Length + 7];
                s[0] = s[1] = 0xD5; s[2] = (byte)(body.Length + 4); s[3] = (byte)c; s[4] = (byte)sn; s[5] = (byte)(sn >> 8);
                body.CopyTo(s, 6);
                s[s.Length - 1] = 0xD5;
                return s;
            }
            byte[] l = new byte[body.Length + 9];
            l[0] = l[1] = 0xD5; l[2] = 0xFF; l[3] = (byte)((body.Length + 6) >> 8); l[4] = (byte)(body.Length + 6);
            l[5] = (byte)c; l[6] = (byte)sn; l[7] = (byte)(sn >> 8);
            body.CopyTo(l, 8);
            l[l.Length - 1] = 0xD5;
            return l;
        }

        /// <summary>
        /// Takes the complete frames at the front of a byte stream (dropping bytes that start none)
        /// and returns them; the rest stays in the buffer.
        /// </summary>
        public static List<byte[]> takeFrames(List<byte> buf)
        {
            List<byte[]> frames = new List<byte[]>();
            while (buf.Count >= 3)
            {
                if (buf[0] != 0xD5 || buf[1] != 0xD5 || buf[2] == 0xD5) { buf.RemoveAt(0); continue; }
                int total;
                if (buf[2] != 0xFF) total = buf[2] + 3;
                else if (buf.Count >= 5) total = (buf[3] << 8 | buf[4]) + 3;
                else break;
                if (total < 7 || total > 4200) { buf.RemoveAt(0); continue; }
                if (buf.Count < total) break;
                frames.Add(buf.GetRange(0, total).ToArray());
                buf.RemoveRange(0, total);
            }
            return frames;
        }

        /// <summary>
        /// The replies to one request frame (several for a whole memory bank, none when refused).
        /// The bus events the request caused go to the other open sessions at once and to its own
        /// session once that has sent no request for 20 ms: the access layers read replies and
        /// events from one stream and wait 20 ms on each frame that is not their reply. A session
        /// is sent at most the last EventQueue of them, as a gateway's event queue overflows on
        /// the frames of a whole memory bank (the access layers keep 1024 frames unread at most).
        /// </summary>
        public List<byte[]> process(byte[] f, V4Session s)
        {
            lock (this)
            {
                lock (sessions) caused = new List<byte[]>();
                List<byte[]> replies = processFrame(f, s), events;
                lock (sessions) { events = caused; caused = null; }
                foreach (byte[] ev in events.Skip(events.Count - EventQueue)) push(ev, s);
                if (!open(s)) return replies;
                int request;
                lock (s.Held)
                {
                    s.Held.AddRange(events);
                    s.Held.RemoveRange(0, Math.Max(0, s.Held.Count - EventQueue));
                    request = ++s.Requests;
                }
                Task.Delay(20).ContinueWith(t =>
                {
                    byte[][] due;
                    lock (s.Held) { if (s.Requests != request) return; due = s.Held.ToArray(); s.Held.Clear(); }
                    foreach (byte[] ev in due) { try { s.Push(ev); } catch (Exception) { } }
                });
                return replies;
            }
        }

        private List<byte[]> processFrame(byte[] f, V4Session s)
        {
            bool lng = f[2] == 0xFF;
            int ch = lng ? f[5] : f[3], sn = lng ? (f[6] | f[7] << 8) : (f[4] | f[5] << 8);
            byte[] p = lng ? f.Skip(8).Take((f[3] << 8 | f[4]) - 6).ToArray() : f.Skip(6).Take(f[2] - 4).ToArray();
            List<byte[]> replies = new List<byte[]>();
            Action<byte[]> send = body => replies.Add(frame(lng, ch, sn, body));
            if (p.Length < 2) return replies;
            bool open = !SigninRequired || s.SignedIn;
            if (p[0] == 0x00 && p[1] == 0x00)
                send(new byte[] { (byte)(SigninRequired ? (s.SignedIn ? 3 : 2) : 0), 0 });
            else if (p[0] == 0xF0 && p[1] == 0x01)
            {
                s.SignedIn = p.Length >= 18 && Encoding.UTF8.GetString(p, 2, 16) == fixedText(Password, 16);
                send(new byte[] { (byte)(s.SignedIn ? 0 : 1), 0 });
            }
            else if (p[0] == 0xF0 && p[1] == 0x02)
                send(new byte[] { (byte)(SigninRequired ? 2 : 0), 0 });
            else if (p[0] == (byte)LORBETOR4DaliBusCommand.Control_Device && p[1] == (byte)LORBETOR4BlckID_DataAccess.Read_Device_Open_Information)
                send(deviceInformation(s).Take(70).ToArray());
            else if (!open)
                send(status(AccessReply.ReplyError_Procced));
            else if (p[0] == (byte)LORBETOR4DaliBusCommand.Control_Device)
                controlDevice(p, s, send);
            else if (p[0] == (byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD)
                smartEngine(p, send);
            else if (p[0] == (byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory)
            {
                if (lng) ExternalFlash.process(p, send);
                else dataAccess(p, send);
            }
            else
                dali(ch, p, send);
            return replies;
        }

        private static byte[] status(uint code) => new byte[] { (byte)code, (byte)(code >> 8) };

        private static string fixedText(string s, int size)
        {
            byte[] b = Encoding.UTF8.GetBytes(s ?? "");
            return Encoding.UTF8.GetString(Enumerable.Range(0, size).Select(i => i < b.Length ? b[i] : (byte)' ').ToArray());
        }

        private static byte[] fixedBytes(string s, int size) => Encoding.UTF8.GetBytes(fixedText(s, size));

        private static byte[] le(ulong v, int n) => Enumerable.Range(0, n).Select(i => (byte)(v >> (8 * i))).ToArray();
        private static byte[] be(ulong v, int n) => Enumerable.Range(0, n).Select(i => (byte)(v >> (8 * (n - 1 - i)))).ToArray();
        private static uint rdLe(byte[] p, int o, int n) { uint v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | p[o + i]; return v; }
        private static ulong rdBe(byte[] p, int o, int n) { ulong v = 0; for (int i = 0; i < n; i++) v = v << 8 | p[o + i]; return v; }

        #region DALI frames

        private void dali(int ch, byte[] p, Action<byte[]> send)
        {
            DaliChannel c = ch < Channels.Count ? Channels[ch] : null;
            if (p[0] == 0x00 && p[1] == 0xFF) { send(status(0)); return; }
            if (c == null) { send(status(AccessReply.ReplyError_BadData)); return; }
            Func<int, byte[]> pair = a => a < 0 ? new byte[] { 0, 0 } : a == DaliChannel.Collision ? new byte[] { 0xFF, 0xFF } : new byte[] { 1, (byte)a };
            Func<byte, byte, bool, int> s16 = (a, b, t) => BusPower ? c.send16(a, b, t) : -1;
            Func<byte, byte, byte, bool, int> s24 = (a, b, d, t) => BusPower ? c.send24(a, b, d, t) : -1;
            if (p[0] == 0x01 && p.Length >= 7)
            {
                bool twice = ((p[2] >> 3) & 7) > 0;
                int a = p[1] == 0x10 ? s16(p[5], p[6], twice) : p[1] == 0x18 ? s24(p[4], p[5], p[6], twice) : BusPower ? c.send32((uint)rdBe(p, 3, 4), twice) : -1;
                send(status(0).Concat(pair(a)).ToArray());
            }
            else if ((p[0] == 0x20 || p[0] == 0x30) && (p[1] & 0x80) != 0 && p.Length >= 7)
                readBank(p, p[0] == 0x30, s16, s24, send);
            else if ((p[0] == 0x20 || p[0] == 0x30) && p.Length >= ((p[1] & 0x10) != 0 || p[0] == 0x30 ? 10 : 9))
            {
                bool gear = p[0] == 0x20, twice = (p[1] & 1) != 0, dt = gear && (p[1] & 0x10) != 0;
                byte[] dtrs = { 0xA3, 0xC3, 0xC5 };
                for (int i = 0; i < 3; i++)
                    if ((p[3] & (1 << i)) != 0) { if (gear) s16(dtrs[i], p[4 + i], false); else s24(0xC1, (byte)(0x30 + i), p[4 + i], false); }
                int o = dt ? 8 : 7;
                if (dt) s16(0xC1, p[7], false);
                List<byte> body = new List<byte>(status(0));
                body.AddRange(pair(gear ? s16(p[o], p[o + 1], twice) : s24(p[o], p[o + 1], p[o + 2], twice)));
                byte target = (byte)(p[o] | 1);
                for (int i = 0; i < 3; i++)
                    if ((p[3] & (0x10 << i)) != 0) body.AddRange(pair(gear ? s16(target, (byte)(i == 0 ? 0x98 : 0x9B + i), false) : s24(target, 0xFE, (byte)(0x36 + i), false)));
                send(body.ToArray());
            }
            else if (p[0] == 0x40 && p.Length >= 7)
                send(status(0).Concat(new byte[] { (byte)autoAddress(c, p[1] == 0x01, p[6], p.Skip(7).ToArray()) }).ToArray());
            else
                send(status(AccessReply.ReplyError_Unknown));
        }

        /// <summary>
        /// Memory bank reads through DTR1 (bank), DTR0 (offset) and READ MEMORY LOCATION. A part
        /// read of byte 6 locations (at most 16) from offset byte 5 answers a 16-bit mask and the
        /// bytes; a whole bank comes in 64-byte chunks, each with an 8-byte mask, all but the last
        /// marked partial (status 8); a bank that does not answer comes as one chunk, its mask empty.
        /// </summary>
        private void readBank(byte[] p, bool input, Func<byte, byte, bool, int> s16, Func<byte, byte, byte, bool, int> s24, Action<byte[]> send)
        {
            byte target = (byte)(p[3] | 1);
            Func<int, int> read = offset =>
            {
                if (input) { s24(0xC1, 0x31, p[4], false); s24(0xC1, 0x30, (byte)offset, false); return s24(target, 0xFE, 0x3C, false); }
                s16(0xC3, p[4], false); s16(0xA3, (byte)offset, false); return s16(target, 0xC5, false);
            };
            if (p[1] == 0x81)
            {
                int count = Math.Min(16, (int)p[6]);
                int mask = 0;
                byte[] data = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    int v = read(p[5] + i);
                    if (v >= 0 && v <= 0xFF) { mask |= 1 << i; data[i] = (byte)v; }
                }
                send(status(0).Concat(le((ulong)mask, 2)).Concat(data).ToArray());
                return;
            }
            int last = read(0);
            if (last < 0 || last > 0xFF) { send(status(0).Concat(new byte[8 + 64]).ToArray()); return; }
            for (int chunk = 0; chunk * 64 <= last; chunk++)
            {
                byte[] bitmap = new byte[8], data = new byte[64];
                for (int i = 0; i < 64 && chunk * 64 + i <= last; i++)
                {
                    int v = read(chunk * 64 + i);
                    if (v >= 0 && v <= 0xFF) { bitmap[i / 8] |= (byte)(1 << (i % 8)); data[i] = (byte)v; }
                }
                send(status((uint)((chunk + 1) * 64 <= last ? 8 : 0)).Concat(bitmap).Concat(data).ToArray());
            }
        }

        /// <summary>
        /// The gateway's own addressing: INITIALISE (all gear, or only those without a short
        /// address for target 0xFF), RANDOMISE, then a binary search that gives each device found the
        /// next address of the list. Returns how many were addressed.
        /// </summary>
        private int autoAddress(DaliChannel c, bool gear, byte target, byte[] addresses)
        {
            Func<byte, byte, int> cmd = (op, data) => gear ? c.send16(op, data, op == 0xA5 || op == 0xA7) : c.send24(0xC1, op, data, op == 0x01 || op == 0x02);
            byte[] ops = gear ? new byte[] { 0xA1, 0xA5, 0xA7, 0xA9, 0xAB, 0xB1, 0xB3, 0xB5, 0xB7 } : new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            cmd(ops[0], 0);
            cmd(ops[1], gear ? (byte)(target == 0xFF ? 0xFF : 0) : (byte)(target == 0x7F ? 0x7F : 0xFF));
            cmd(ops[2], 0);
            int found = 0;
            while (found < addresses.Length)
            {
                uint low = 0, high = 0xFFFFFF;
                Func<uint, bool> any = a => { cmd(ops[5], (byte)(a >> 16)); cmd(ops[6], (byte)(a >> 8)); cmd(ops[7], (byte)a); return cmd(ops[3], 0) >= 0; };
                if (!any(high)) break;
                while (low < high) { uint mid = (low + high) / 2; if (any(mid)) high = mid; else low = mid + 1; }
                any(low);
                cmd(ops[8], gear ? (byte)(addresses[found] << 1 | 1) : addresses[found]);
                cmd(ops[4], 0);
                found++;
            }
            cmd(ops[0], 0);
            return found;
        }

        #endregion

        #region Device control and information

        private byte[] deviceInformation(V4Session s)
        {
            List<byte> b = new List<byte>();
            b.AddRange(le(Uuid1, 8)); b.AddRange(le(Uuid2, 8));
            b.AddRange(le(VersionCode, 4)); b.AddRange(le(VersionDate, 4));
            b.AddRange(fixedBytes(Name, 32));
            b.Add((byte)((s.SignedIn ? 1 : 0) | (SigninRequired ? 2 : 0) | (UsbGrid ? 4 : 0) | (BleGridEvents ? 8 : 0) | 0x10
                | (s.Kind == "serial" ? 0x20 : 0) | (s.Kind == "ble" ? 0x40 : 0) | (Paused ? 0x80 : 0)));
            b.Add((byte)(DaliPlusUdp ? 1 : 0));
            b.AddRange(new byte[2]);
            b.Add((byte)((BusPower ? 1 : 0) | 0x80));
            b.Add((byte)DownTemperature); b.Add((byte)RestoreTemperature);
            b.AddRange(new byte[5]);
            b.AddRange(le((ulong)flash.Length, 4)); b.AddRange(le(128, 4)); b.AddRange(le((ulong)ram.Length, 4)); b.AddRange(le((ulong)nvm.Length, 4));
            b.AddRange(le(MaxThreads, 2)); b.AddRange(le(MaxActive, 2)); b.AddRange(le(LocalSize, 2)); b.AddRange(le(100000, 4));
            b.Add(0);
            return b.ToArray();
        }

        private void controlDevice(byte[] p, V4Session s, Action<byte[]> send)
        {
            byte id = p[1];
            int target = p.Length > 2 ? p[2] : 0;
            if (id == (byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power || id == (byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power)
            {
                bool on = id == (byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power;
                if (target == 6) { send(new byte[] { 0, 0, 0x7E, (byte)(ApplicationController ? 1 : 0) }); return; }
                if (target == 0) setBusPower(on);
                if (target == 5) ApplicationController = on;
                send(status(0));
            }
            else if (id == (byte)LORBETOR4BlckID_ControlDevice.Monitor_DALI_Bus_Signals && p.Length >= 6)
            {
                uint catalog = (uint)rdBe(p, 2, 4);
                if (catalog != 0xFFFFFFFF) { send(status(0).Concat(p.Skip(2).Take(4)).ToArray()); return; }
                // Bus levels (16 V high, 0.5 V low in 43500/4096 steps) and half-bit timings of 416.7 us and 833.3 us.
                List<byte> q = new List<byte>(status(0));
                q.AddRange(be(BusPower ? 1506UL : 0, 4)); q.AddRange(be(BusPower ? 47UL : 0, 4));
                for (int i = 0; i < 16; i++) q.AddRange(be(i % 3 == 2 ? 26666UL : 13333UL, 2));
                send(q.ToArray());
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Read_Device_Information) send(deviceInformation(s));
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Read_Extended_Information) send(fixedBytes(BleName, 16));
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Read_Channel_State && p.Length >= 4)
            {
                int n = p[2] | p[3] << 8;
                int load = n < Channels.Count ? Channels[n].Gears.Count + Channels[n].Inputs.Count : 0;
                // Bus temperature in tenths of a degree: 30 °C and one more for each device on the channel.
                send(be((ulong)(300 + 10 * load), 2).Concat(new byte[] { (byte)DownTemperature, (byte)RestoreTemperature, 5, 10 }).ToArray());
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Change_Device_Name && p.Length >= 34) { Name = Encoding.UTF8.GetString(p, 2, 32).Trim(); send(status(0)); }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Change_BLE_Module_Name && p.Length >= 18) { BleName = Encoding.UTF8.GetString(p, 2, 16).Trim(); send(status(0)); }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Change_Password && p.Length >= 18) { Password = Encoding.UTF8.GetString(p, 2, 16).TrimEnd(' '); send(status(0)); }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Read_Ethernet_Parameters)
            {
                List<byte> b = new List<byte>(be(Mac, 6));
                b.AddRange(be(Ip, 4)); b.AddRange(be(Mask, 4)); b.AddRange(be(GatewayIp, 4));
                b.AddRange(Ip6); b.Add((byte)Ip6Prefix); b.AddRange(Ip6Gateway.Skip(1));
                b.AddRange(new byte[26]);
                send(b.ToArray());
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Write_Ethernet_Parameters && p.Length >= 2 + 50)
            {
                Mac = rdBe(p, 2, 6); Ip = (uint)rdBe(p, 8, 4); Mask = (uint)rdBe(p, 12, 4); GatewayIp = (uint)rdBe(p, 16, 4);
                Ip6 = p.Skip(20).Take(16).ToArray(); Ip6Prefix = p[36];
                Ip6Gateway = new byte[] { Ip6[0] }.Concat(p.Skip(37).Take(15)).ToArray();
                send(status(0));
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Read_Cloud_and_Grid_Parameters)
            {
                List<byte> b = new List<byte>(be((ulong)(ushort)TimeZoneMinutes, 2));
                b.Add((byte)GridMaxChannel); b.Add((byte)GridChannelId); b.AddRange(le(GridGroupKey, 4));
                b.AddRange(be((ulong)CloudPort, 2)); b.AddRange(CloudIp6); b.AddRange(be((ulong)MqttPort, 2)); b.AddRange(MqttIp6);
                send(b.ToArray());
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Write_Cloud_and_Grid_Parameters && p.Length >= 46)
            {
                TimeZoneMinutes = (short)rdBe(p, 2, 2); GridMaxChannel = p[4]; GridChannelId = p[5]; GridGroupKey = rdLe(p, 6, 4);
                CloudPort = (int)rdBe(p, 10, 2); CloudIp6 = p.Skip(12).Take(16).ToArray();
                MqttPort = (int)rdBe(p, 28, 2); MqttIp6 = p.Skip(30).Take(16).ToArray();
                send(status(0));
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Update_Device_Parameters && p.Length >= 12)
            {
                uint flags = rdLe(p, 2, 4);
                SigninRequired = (flags & 2) != 0; UsbGrid = (flags & 4) != 0; BleGridEvents = (flags & 8) != 0; DaliPlusUdp = (flags & 0x100) != 0;
                setBusPower((p[6] & 1) != 0);
                DownTemperature = p[7]; RestoreTemperature = p[8];
                send(status(0));
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Enable_Firmware_Update || id == (byte)LORBETOR4BlckID_DataAccess.Reboot)
            {
                if (!ownKey(p.Skip(2).ToArray())) return;
                send(status(0));
                if (id == (byte)LORBETOR4BlckID_DataAccess.Reboot) reboot();
                else newFirmware = new uint[0];
            }
            else if (id == (byte)LORBETOR4BlckID_DataAccess.Complete_Firmware_Update && newFirmware != null && p.Length >= 2 + 16 + 6)
            {
                // After the image's 16-byte device key comes its closing block: the version (major,
                // minor) and date (yyyymmdd, little-endian) the image runs as from the reboot on.
                newFirmware = new uint[] { (uint)(p[18] << 24 | p[19] << 16), rdLe(p, 20, 4) };
                send(status(0));
            }
            else send(status(AccessReply.ReplyError_Unknown));
        }

        /// <summary>The 16-byte access key in either layout the library builds from UUID1 and UUID2.</summary>
        private bool ownKey(byte[] k)
        {
            if (k.Length < 16) return false;
            if (rdLe(k, 0, 4) == (uint)Uuid1 && rdLe(k, 4, 4) == (uint)(Uuid1 >> 32) && rdLe(k, 8, 4) == (uint)Uuid2 && rdLe(k, 12, 4) == (uint)(Uuid2 >> 32)) return true;
            return rdLe(k, 0, 4) == (uint)(Uuid2 >> 32) && rdLe(k, 4, 4) == (uint)Uuid2 && rdLe(k, 8, 4) == (uint)(Uuid1 >> 32) && rdLe(k, 12, 4) == (uint)Uuid1;
        }

        /// <summary>Bus power lost: gear go to their system failure level; back: to their power-on level.</summary>
        private void setBusPower(bool on)
        {
            if (on != BusPower) foreach (DaliChannel c in Channels) foreach (DaliGear g in c.Gears) g.busPower(on);
            BusPower = on;
        }

        /// <summary>A restart: a completed firmware update takes effect, RAM is cleared, threads marked auto-start run again, sign-ins end.</summary>
        public void reboot()
        {
            if (newFirmware != null && newFirmware.Length == 2) { VersionCode = newFirmware[0]; VersionDate = newFirmware[1]; }
            newFirmware = null;
            Array.Clear(ram, 0, ram.Length);
            for (int i = 0; i < MaxThreads; i++) { running[i] = (threads[i][0] & 1) != 0; Array.Clear(threadVars[i], 0, LocalSize); }
            Paused = false;
            Rebooted?.Invoke();
        }

        #endregion

        #region Smart engine, storage and clock

        private byte[] engineInformation() => le(MaxThreads, 2).Concat(le(MaxActive, 2)).Concat(le(LocalSize, 2)).Concat(le(100000, 4)).ToArray();

        public DateTime Clock => DateTime.Now + clockOffset;

        public void setClock(DateTime t)
        {
            clockOffset = t - DateTime.Now;
        }

        private void smartEngine(byte[] p, Action<byte[]> send)
        {
            LORBETOR4BlckID_SmartEngine id = (LORBETOR4BlckID_SmartEngine)p[1];
            int tid = p.Length >= 4 ? (p[2] | p[3] << 8) : 0;
            bool valid = tid < MaxThreads;
            switch (id)
            {
                case LORBETOR4BlckID_SmartEngine.Read_Smart_Engine_Information: if (EngineInformationReplies-- > 0) send(engineInformation()); return;
                case LORBETOR4BlckID_SmartEngine.Suspend_Smart_Engine: Paused = true; send(engineInformation()); return;
                case LORBETOR4BlckID_SmartEngine.Resume_Smart_Engine: Paused = false; send(engineInformation()); return;
                case LORBETOR4BlckID_SmartEngine.Restart_Smart_Engine:
                    Paused = false;
                    for (int i = 0; i < MaxThreads; i++) { running[i] = (threads[i][0] & 1) != 0; Array.Clear(threadVars[i], 0, LocalSize); }
                    send(engineInformation());
                    return;
                case LORBETOR4BlckID_SmartEngine.Read_Thread_Config: if (valid) send(threads[tid]); return;
                case LORBETOR4BlckID_SmartEngine.Save_Thread_Config:
                    if (valid && p.Length >= 26) { Array.Copy(p, 4, threads[tid], 0, 22); send(threads[tid]); }
                    return;
                case LORBETOR4BlckID_SmartEngine.Start_Smart_Thread:
                    if (!valid || p.Length < 20) return;
                    Array.Copy(p, 4, threads[tid], 1, 12);
                    Array.Copy(p, 16, threads[tid], 13, 2);
                    running[tid] = true;
                    send(threads[tid]);
                    return;
                case LORBETOR4BlckID_SmartEngine.Stop_Smart_Thread:
                    if (!valid || p.Length < 5) return;
                    if (tid == 0 && p[4] == 0) for (int i = 0; i < MaxThreads; i++) running[i] = false;
                    else { running[tid] = p[4] == 2; if (p[4] == 2) Array.Clear(threadVars[tid], 0, LocalSize); }
                    send(threads[tid]);
                    return;
                case LORBETOR4BlckID_SmartEngine.Read_Smart_Thread_State:
                    if (valid && p.Length >= 8)
                        send(Enumerable.Range((int)rdLe(p, 4, 3), p[7]).SelectMany(i => le(i < LocalSize ? threadVars[tid][i] : 0, 4)).ToArray());
                    return;
                case LORBETOR4BlckID_SmartEngine.Change_Smart_Thread_State:
                    if (!valid || p.Length < 8) return;
                    for (int i = 0, o = (int)rdLe(p, 4, 3); i < p[7] && 8 + 4 * i + 4 <= p.Length && o + i < LocalSize; i++) threadVars[tid][o + i] = rdLe(p, 8 + 4 * i, 4);
                    send(status(0));
                    return;
                case LORBETOR4BlckID_SmartEngine.Read_Device_Clock: send(clock()); return;
                case LORBETOR4BlckID_SmartEngine.Write_Device_Clock:
                    if (p.Length < 12) return;
                    try
                    {
                        DateTime t = new DateTime((int)rdBe(p, 10, 2), p[9], p[8], p[6], p[5], p[4], (int)rdBe(p, 2, 2) % 1000);
                        setClock(t);
                        send(clock());
                    }
                    catch (ArgumentException) { send(status(AccessReply.ReplyError_BadData)); }
                    return;
            }
            send(status(AccessReply.ReplyError_Unknown));
        }

        /// <summary>22 bytes: ms, s, min, h, weekday, day, month, year, shift rate, compare time (big-endian).</summary>
        private byte[] clock()
        {
            DateTime t = Clock;
            List<byte> b = new List<byte>(be((ulong)t.Millisecond, 2));
            b.AddRange(new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.DayOfWeek, (byte)t.Day, (byte)t.Month });
            b.AddRange(be((ulong)t.Year, 2)); b.AddRange(be(0, 4)); b.AddRange(be((ulong)(t.Ticks / 10000), 8));
            return b.ToArray();
        }

        private void dataAccess(byte[] p, Action<byte[]> send)
        {
            LORBETOR4BlckID_DataAccess id = (LORBETOR4BlckID_DataAccess)p[1];
            int addr = p.Length >= 6 ? (int)rdLe(p, 2, 4) : 0, vaddr = p.Length >= 5 ? (int)rdLe(p, 2, 3) : 0;
            switch (id)
            {
                case LORBETOR4BlckID_DataAccess.Read_Storage_Information:
                    send(le((ulong)flash.Length, 4).Concat(le(128, 4)).Concat(le((ulong)ram.Length, 4)).Concat(le((ulong)nvm.Length, 4)).ToArray());
                    return;
                case LORBETOR4BlckID_DataAccess.Read_Flash_Storage:
                case LORBETOR4BlckID_DataAccess.ToISP_Read_Flash_Storage:
                    if (p.Length < 7 || addr < 0 || addr >= flash.Length) break;
                    int n = id == LORBETOR4BlckID_DataAccess.Read_Flash_Storage ? p[6] : p[6] * 128;
                    send(flash.Skip(addr).Take(n).ToArray());
                    return;
                case LORBETOR4BlckID_DataAccess.Write_Flash_Storage:
                    if (p.Length < 6 || addr < 0 || addr + p.Length - 6 > flash.Length) break;
                    Array.Copy(p, 6, flash, addr, p.Length - 6);
                    send(status(0));
                    return;
                case LORBETOR4BlckID_DataAccess.Erase_Flash_Storage:
                    if (p.Length < 8) break;
                    for (int i = addr; i < addr + (p[6] | p[7] << 8) * 128 && i < flash.Length; i++) if (i >= 0) flash[i] = 0xFF;
                    send(status(0));
                    return;
                case LORBETOR4BlckID_DataAccess.Read_RAM_Variables:
                case LORBETOR4BlckID_DataAccess.Read_NVM_Variables:
                    if (p.Length < 6) break;
                    uint[] vars = id == LORBETOR4BlckID_DataAccess.Read_RAM_Variables ? ram : nvm;
                    send(Enumerable.Range(vaddr, p[5]).SelectMany(i => le(i < vars.Length ? vars[i] : 0, 4)).ToArray());
                    return;
                case LORBETOR4BlckID_DataAccess.Change_RAM_Variable:
                case LORBETOR4BlckID_DataAccess.Change_NVM_Variable:
                    uint[] target = id == LORBETOR4BlckID_DataAccess.Change_RAM_Variable ? ram : nvm;
                    for (int i = 0; 5 + 4 * i + 4 <= p.Length; i++) if (vaddr + i < target.Length) target[vaddr + i] = rdLe(p, 5 + 4 * i, 4);
                    send(status(0));
                    return;
            }
            send(status(AccessReply.ReplyError_BadData));
        }

        #endregion
    }

    /// <summary>
    /// The external NAND flash of MivanorExternalFlash: 2048 blocks of 64 pages of 2048 bytes,
    /// addressed in 1024-byte halves. It is formatted at start with the description table in
    /// block 0 (firmware 1, parameters 4, phone UI 8, configuration 136).
    /// </summary>
    public class NandFlash
    {
        public const int Blocks = 2048, Pages = 64, PageSize = 2048;
        private readonly Dictionary<int, byte[]> pages = new Dictionary<int, byte[]>();
        private readonly Dictionary<int, byte> blockFill = new Dictionary<int, byte>();
        private readonly Dictionary<int, byte[]> cache = new Dictionary<int, byte[]>();
        private int descriptionBlock;
        /// <summary>Blocks whose erase fails (result 1) and leaves their pages as they are.</summary>
        public readonly HashSet<int> WornBlocks = new HashSet<int>();

        public NandFlash()
        {
            byte[] table = Enumerable.Repeat((byte)0, PageSize).ToArray();
            int[] blocks = { 0, 1, 4, 8, 136 };
            for (int i = 0; i < blocks.Length; i++) BitConverter.GetBytes(blocks[i]).CopyTo(table, 512 + 4 * i);
            for (int i = 2000; i < PageSize; i++) table[i] = 0xFF;
            pages[0] = table;
        }

        private byte[] page(int n)
        {
            byte[] p;
            if (pages.TryGetValue(n, out p)) return p;
            byte fill;
            return Enumerable.Repeat(blockFill.TryGetValue(n / Pages, out fill) ? fill : (byte)0xFF, PageSize).ToArray();
        }

        private void erase(int block)
        {
            blockFill.Remove(block);
            for (int i = 0; i < Pages; i++) pages.Remove(block * Pages + i);
        }

        public byte[] readHalf(int half) => page(half / 2).Skip(half % 2 * 1024).Take(1024).ToArray();

        public void writeHalf(int half, byte[] data, int offset)
        {
            byte[] p = page(half / 2);
            Array.Copy(data, offset, p, half % 2 * 1024, 1024);
            pages[half / 2] = p;
        }

        /// <summary>Long-form requests after 0xC0: 0x28 info, 0x29 read, 0x2A write, 0x2B sub-commands.</summary>
        public void process(byte[] p, Action<byte[]> send)
        {
            byte[] header = new byte[8];
            Func<uint, byte[]> result = v => new byte[] { 0, 0, (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v, 0, 0 };
            uint arg = p.Length >= 6 ? BitConverter.ToUInt32(p, 2) : 0;
            uint arg3 = p.Length >= 7 ? BitConverter.ToUInt32(p, 3) : 0;
            lock (this)
            {
                switch (p[1])
                {
                    case 0x28:
                        send(header.Take(4).Concat(BitConverter.GetBytes(0xEF4019u)).Concat(BitConverter.GetBytes(1u)).Concat(BitConverter.GetBytes(2u)).Concat(BitConverter.GetBytes(descriptionBlock)).ToArray());
                        return;
                    case 0x29:
                        if (arg < Blocks * Pages * 2) send(header.Concat(readHalf((int)arg)).ToArray());
                        return;
                    case 0x2A:
                        if (arg < Blocks * Pages * 2 && p.Length >= 6 + 1024) { writeHalf((int)arg, p, 6); send(header); }
                        return;
                }
                if (p[1] != 0x2B || p.Length < 7) return;
                int start = (int)arg3;
                switch (p[2])
                {
                    case 0x00: if (WornBlocks.Contains(start / Pages)) { send(result(1)); return; } if (start / Pages < Blocks) erase(start / Pages); send(result(0)); return;
                    case 0x01: if (p.Length >= 6 + 1024) { cache[start] = p.Skip(6).Take(1024).ToArray(); send(header.Concat(new byte[4]).ToArray()); } return;
                    case 0x02: send(header.Concat(cache.ContainsKey(start) ? cache[start] : new byte[1024]).ToArray()); return;
                    case 0x04: cache[0] = readHalf(start * 2); cache[1] = readHalf(start * 2 + 1); send(header.Concat(new byte[] { 1 }).ToArray()); return;
                    case 0x05: send(header.Concat(Enumerable.Repeat((byte)0xFF, 128)).ToArray()); return;
                    case 0x80: descriptionBlock = start; send(header); return;
                    case 0xFA: for (int b = start; b < Blocks; b++) erase(b); send(result(0xFFFFFFFF)); return;
                    case 0xFC:
                        for (int b = start; b < Blocks; b++) { erase(b); blockFill[b] = 0; }
                        send(result(0xFFFFFFFF));
                        return;
                    case 0xFB:
                        int dirty = pages.Keys.Where(k => k / Pages >= start).DefaultIfEmpty(-1).Min();
                        if (blockFill.Keys.Any(b => b >= start)) dirty = Math.Min(dirty < 0 ? int.MaxValue : dirty, blockFill.Keys.Where(b => b >= start).Min() * Pages);
                        send(result(dirty < 0 ? 0xFFFFFFFF : (uint)dirty));
                        return;
                }
            }
        }
    }
}
