// Stand-in gateway (a device we do not have): one simulated DALI gateway answering on 127.0.0.1
// only. It serves the V4 frame protocol over TCP, over UDP ("AR4G" envelope, with the discovery
// reply on the same port), over the BLE bridge of the WinRT stand-in and over a pseudo-terminal
// for the serial access layer; the V3 protocol over TCP with its mDNS announcement (unicast); and
// ZenriVan Modbus TCP; and the firmware server V3 updates ask (FirmwareServer). Tests start it
// in-process; Program starts it from the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Tmds.MDns;

namespace mivanor.jalrevo.standin
{
    public class StandInGateway
    {
        /// <summary>Ports to listen on; 0 picks a free port (read back after Start), -1 leaves the service off.</summary>
        public int TcpPort = 8018, UdpPort = 2378, BlePort = 8019, MdnsPort = 5353, V3Port = 8020, ModbusPort = 502, FirmwarePort = 8078;
        /// <summary>Path of the link to the pseudo-terminal (a name SerialPort.GetPortNames lists); null for none.</summary>
        public string SerialLink;
        public string Name = "Stand-in DALI Gateway", Password = "pass", V3Instance = "StandIn-V3", Hostname = "standin-gateway";
        public bool SigninRequired = true;
        public int Seed = 1;
        /// <summary>One spec per channel, see parseChannel.</summary>
        public List<string> ChannelSpecs = new List<string> { "G0,G1,G2,G3c,I0:11,I1:34", "G0,G1c,G-,I0:4,I-:1" };
        public List<DaliChannel> Channels;
        public V4Device Device;
        /// <summary>Messages for the console (listeners that could not start, the serial link).</summary>
        public Action<string> Log = s => { };

        private volatile bool running;
        private readonly List<IDisposable> closers = new List<IDisposable>();
        private readonly List<Socket> streams = new List<Socket>();
        private V3Server v3;
        /// <summary>Device types of the gear letters in a channel spec; gear without a letter are LED (6).</summary>
        private static readonly Dictionary<char, int> gearTypes = new Dictionary<char, int> { { 'c', 8 }, { 'e', 1 }, { 'a', 5 } };

        /// <summary>
        /// A channel spec lists devices, comma-separated: G5 LED (DT6) gear at short address 5, G5c
        /// colour (DT8), G5e emergency (DT1) and G5a 1-10 V converter (DT5) gear, G- gear without
        /// short address, I5:134 input device at 5 with instances of types 1 (push button), 3
        /// (occupancy) and 4 (light sensor), I-:1 without short address.
        /// A device may name its product, the GTIN in bank 0 (G5@4718008310361), and have more
        /// memory banks: /B:N is bank B of N locations, 0xFF but for its size at 0 and any O=V
        /// that sets location O; G5@4718008310385/3:16:1=10 is gear whose bank 3 of 16 bytes has
        /// 10 at location 1, I3:1@4718008310323/4:64:1=16 an input device with a bank 4 of 64.
        /// </summary>
        public static DaliChannel parseChannel(int number, string spec, int seed)
        {
            DaliChannel c = new DaliChannel(number);
            int n = 0;
            foreach (string item in spec.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()))
            {
                int s = seed * 1000 + number * 100 + n++;
                string[] banks = item.Split('/'), product = banks[0].Split('@');
                string[] parts = product[0].Substring(1).Split(':');
                string a = parts[0];
                int type;
                if (gearTypes.TryGetValue(char.ToLower(a.Last()), out type)) a = a.Substring(0, a.Length - 1);
                else type = 6;
                int address = a == "-" ? DaliDevice.MASK : int.Parse(a);
                if (address != DaliDevice.MASK && (address < 0 || address > 63)) throw new ArgumentException("short address out of range: " + item);
                DaliDevice d;
                if (char.ToUpper(item[0]) == 'G')
                    c.Gears.Add((DaliGear)(d = new DaliGear(address, type, s)));
                else if (char.ToUpper(item[0]) == 'I')
                    c.Inputs.Add((DaliInputDevice)(d = new DaliInputDevice(c, address, (parts.Length > 1 ? parts[1] : "1").Select(t => t - '0'), s)));
                else throw new ArgumentException("unknown device: " + item);
                Dictionary<int, int[]> more = new Dictionary<int, int[]>();
                foreach (string[] f in banks.Skip(1).Select(b => b.Split(':')))
                {
                    int bank = int.Parse(f[0]), size = f.Length > 1 ? int.Parse(f[1]) : 0;
                    if (bank < 1 || bank > 255 || size < 3 || size > 256) throw new ArgumentException("memory bank out of range: " + item);
                    int[] m = Enumerable.Repeat(0xFF, size).ToArray();
                    m[0] = size - 1;
                    foreach (int[] ov in f.Skip(2).Select(x => x.Split('=').Select(int.Parse).ToArray()))
                    {
                        if (ov.Length != 2 || ov[0] < 1 || ov[0] >= size || ov[1] < 0 || ov[1] > 255) throw new ArgumentException("memory location out of range: " + item);
                        m[ov[0]] = ov[1];
                    }
                    more[bank] = m;
                }
                ulong? gtin = product.Length > 1 ? ulong.Parse(product[1]) : (ulong?)null;
                if (gtin >= 1UL << 48) throw new ArgumentException("GTIN longer than 6 bytes: " + item);
                d.setProduct(gtin, more);
            }
            return c;
        }

        public void Start()
        {
            Channels = ChannelSpecs.Select((spec, i) => parseChannel(i, spec, Seed)).ToList();
            Device = new V4Device(Channels, Name, Password, SigninRequired, Seed);
            Device.Rebooted += () => new Thread(() => { Thread.Sleep(200); lock (streams) foreach (Socket s in streams.ToList()) s.Close(); }) { IsBackground = true }.Start();
            v3 = new V3Server(Device) { Hostname = Hostname, Instance = V3Instance };
            running = true;
            TcpPort = listen(TcpPort, "V4 TCP", s => v4Stream(s, "tcp", null));
            BlePort = listen(BlePort, "BLE bridge", s => v4Stream(s, "ble", "ble"));
            V3Port = listen(V3Port, "V3 TCP", s => v3.serve(s));
            ModbusPort = listen(ModbusPort, "Modbus TCP", modbus);
            FirmwarePort = listen(FirmwarePort, "firmware server", new FirmwareServer().serve);
            UdpPort = udp(UdpPort, "V4 UDP and discovery", v4Datagram);
            MdnsPort = udp(MdnsPort, "mDNS", mdns);
            if (SerialLink != null) startSerial();
        }

        public void Stop()
        {
            running = false;
            lock (closers) { foreach (IDisposable d in closers) { try { d.Dispose(); } catch (Exception) { } } closers.Clear(); }
            lock (streams) { foreach (Socket s in streams) s.Close(); streams.Clear(); }
        }

        private int listen(int port, string what, Action<Socket> serve)
        {
            if (port < 0) return port;
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            try { l.Start(); }
            catch (SocketException e) { Log(what + ": port " + port + " not available (" + e.Message + ")"); return -1; }
            lock (closers) closers.Add(new Closer(l.Stop));
            thread(() =>
            {
                while (running)
                {
                    Socket s;
                    try { s = l.AcceptSocket(); } catch (Exception) { return; }
                    lock (streams) streams.Add(s);
                    thread(() => { try { serve(s); } catch (Exception) { } finally { lock (streams) streams.Remove(s); s.Close(); } });
                }
            });
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        private int udp(int port, string what, Action<UdpClient, IPEndPoint, byte[]> handle)
        {
            if (port < 0) return port;
            UdpClient u = new UdpClient();
            try
            {
                u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                u.Client.Bind(new IPEndPoint(IPAddress.Loopback, port));
            }
            catch (SocketException e) { Log(what + ": port " + port + " not available (" + e.Message + ")"); u.Close(); return -1; }
            lock (closers) closers.Add(u);
            thread(() =>
            {
                while (running)
                {
                    IPEndPoint from = null;
                    byte[] d;
                    try { d = u.Receive(ref from); } catch (SocketException) { if (running) continue; return; } catch (ObjectDisposedException) { return; }
                    try { handle(u, from, d); } catch (Exception) { }
                }
            });
            return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        private static void thread(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        private class Closer : IDisposable
        {
            private readonly Action close;
            public Closer(Action close) { this.close = close; }
            public void Dispose() { close(); }
        }

        /// <summary>
        /// A V4 byte stream (TCP, BLE bridge). The BLE bridge first greets with "address name".
        /// Bus events and replies go out at once, not held back for the peer's acknowledgement.
        /// </summary>
        private void v4Stream(Socket s, string kind, string greeting)
        {
            s.NoDelay = true;
            NetworkStream ns = new NetworkStream(s);
            V4Session session = new V4Session(kind);
            session.Push = f => { lock (ns) ns.Write(f, 0, f.Length); };
            if (greeting != null)
            {
                byte[] g = Encoding.UTF8.GetBytes(((uint)Device.Mac).ToString("x8") + " " + Device.BleName + "\n");
                ns.Write(g, 0, g.Length);
            }
            Device.addSession(session);
            try { pump(b => ns.Read(b, 0, b.Length), session); }
            finally { Device.removeSession(session); }
        }

        /// <summary>Reads frames from a stream and writes every reply back.</summary>
        private void pump(Func<byte[], int> read, V4Session session)
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[4096];
            int n;
            while (running && (n = read(chunk)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                foreach (byte[] f in V4Device.takeFrames(buf))
                    foreach (byte[] r in Device.process(f, session)) session.Push(r);
            }
        }

        private readonly Dictionary<string, V4Session> udpSessions = new Dictionary<string, V4Session>();

        /// <summary>
        /// The discovery request ("AR]]") gets the 80-byte announcement; an "AR4G" datagram for this
        /// gateway's GRID channel (or 0xFFFF) carries a V4 frame whose D5 D5 is replaced by DA DA.
        /// </summary>
        private void v4Datagram(UdpClient u, IPEndPoint from, byte[] d)
        {
            if (d.Length >= 6 && d[0] == 'A' && d[1] == 'R' && d[2] == ']' && d[3] == ']')
            {
                byte[] a = announcement();
                u.Send(a, a.Length, from);
                return;
            }
            if (d.Length < 14 || Encoding.ASCII.GetString(d, 0, 4) != "AR4G" || d[4] != 1) return;
            int target = d[7] << 8 | d[8];
            if (target != Device.GridChannelId && target != 0xFFFF) return;
            V4Session session;
            lock (udpSessions)
                if (!udpSessions.TryGetValue(from.ToString(), out session))
                {
                    udpSessions[from.ToString()] = session = new V4Session("udp");
                    session.Push = f => { byte[] e = envelope(f, d); lock (u) u.Send(e, e.Length, from); };
                    Device.addSession(session);
                }
            byte[] frame = new byte[] { 0xD5, 0xD5 }.Concat(d.Skip(11)).ToArray();
            foreach (byte[] f in V4Device.takeFrames(frame.ToList()))
                foreach (byte[] r in Device.process(f, session)) session.Push(r);
        }

        private byte[] envelope(byte[] frame, byte[] request)
        {
            byte[] e = new byte[9 + frame.Length];
            Encoding.ASCII.GetBytes("AR4G").CopyTo(e, 0);
            e[4] = 2;
            e[5] = (byte)(Device.GridChannelId >> 8); e[6] = (byte)Device.GridChannelId;
            e[7] = request[5]; e[8] = request[6];
            frame.CopyTo(e, 9);
            return e;
        }

        /// <summary>The discovery announcement that IPV4Discoverer decodes.</summary>
        private byte[] announcement()
        {
            byte[] a = new byte[80];
            Encoding.ASCII.GetBytes("AR]]LB4G").CopyTo(a, 0);
            BitConverter.GetBytes(Device.Uuid1).Reverse().Concat(BitConverter.GetBytes(Device.Uuid2).Reverse()).ToArray().CopyTo(a, 8);
            Encoding.UTF8.GetBytes(Device.BleName.PadRight(16).Substring(0, 16)).CopyTo(a, 24);
            new byte[] { 127, 0, 0, 1 }.CopyTo(a, 40);
            Encoding.UTF8.GetBytes(Device.Name.PadRight(8).Substring(0, 8)).CopyTo(a, 44);
            new byte[] { 127, 0, 0, 1 }.CopyTo(a, 53);
            a[73] = (byte)(TcpPort >> 8); a[74] = (byte)TcpPort;
            a[75] = (byte)(UdpPort >> 8); a[76] = (byte)UdpPort;
            a[77] = 4;
            a[78] = (byte)Device.GridMaxChannel;
            a[79] = (byte)Device.GridChannelId;
            return a;
        }

        /// <summary>Answers one-shot mDNS queries for the V3 service types with PTR, SRV, TXT and A records.</summary>
        private void mdns(UdpClient u, IPEndPoint from, byte[] d)
        {
            MDnsMessage q = MDnsMessage.Decode(d);
            if (q.IsResponse || V3Port < 0) return;
            MDnsMessage r = new MDnsMessage { Id = q.Id, IsResponse = true };
            foreach (var question in q.Questions.Where(x => x.Value == MDnsRecord.PTR))
            {
                string type = string.Join(".", question.Key.Labels);
                if (type != "_agstt._tcp.local") continue;
                Name instance = new Name(v3.Instance + "." + type), host = new Name(v3.Hostname + ".local");
                r.Questions.Add(question);
                r.Records.Add(new MDnsRecord { Name = question.Key, Type = MDnsRecord.PTR, Target = instance });
                r.Records.Add(new MDnsRecord { Name = instance, Type = MDnsRecord.SRV, Port = (ushort)V3Port, Target = host });
                MDnsRecord txt = new MDnsRecord { Name = instance, Type = MDnsRecord.TXT };
                txt.Txt.AddRange(new[] { "dalichnl=" + Channels.Count, "id=" + Device.Uuid1.ToString("X16"), "md=" + v3.Model, "pv=3.0", "c#=1", "s#=1", "a@tcp=" + V3Port, "company=Stand-in" });
                r.Records.Add(txt);
                r.Records.Add(new MDnsRecord { Name = host, Type = MDnsRecord.A, Address = IPAddress.Loopback });
            }
            if (r.Records.Count == 0) return;
            byte[] b = r.Encode();
            u.Send(b, b.Length, from);
        }

        /// <summary>
        /// ZenriVan Modbus TCP: function 0x17 writes one DALI command ([1] gear, [2] channel + 1,
        /// [3] 0x10 twice, [4] 0 for 16-bit or 1 for 24-bit, [5..7] frame) and reads back four
        /// registers whose bytes 3 (answered) and 7 (answer) the access layer reads; function 3
        /// reads the gateway registers (channel count and version at 33001, event counters).
        /// </summary>
        private void modbus(Socket s)
        {
            NetworkStream ns = new NetworkStream(s);
            byte[] req = new byte[260];
            while (running)
            {
                int n = ns.Read(req, 0, req.Length);
                if (n < 12) return;
                byte[] data;
                if (req[7] == 0x17 && n >= 17 + 8)
                {
                    byte[] c = req.Skip(17).Take(req[16]).ToArray();
                    int ch = c[2] - 1, a = -1;
                    if (ch >= 0 && ch < Channels.Count && Device.BusPower)
                        a = c[4] == 0 ? Channels[ch].send16(c[6], c[7], (c[3] & 0x10) != 0) : Channels[ch].send24(c[5], c[6], c[7], (c[3] & 0x10) != 0);
                    data = new byte[] { 0, (byte)(ch + 1), 0, (byte)(a < 0 ? 0 : a == DaliChannel.Collision ? 2 : 1), 0, 0, 0, (byte)(a < 0 ? 0 : a) };
                }
                else if (req[7] == 0x03)
                {
                    int reg = req[8] << 8 | req[9], count = req[10] << 8 | req[11];
                    data = new byte[2 * count];
                    if (reg == 33001 && count >= 2) { data[1] = (byte)Channels.Count; data[2] = (byte)(Device.VersionCode >> 24); data[3] = (byte)(Device.VersionCode >> 16); }
                }
                else data = null;
                byte[] reply = data == null
                    ? new byte[] { req[0], req[1], 0, 0, 0, 3, req[6], (byte)(req[7] | 0x80), 1 }
                    : req.Take(4).Concat(new byte[] { (byte)((data.Length + 3) >> 8), (byte)(data.Length + 3), req[6], req[7], (byte)data.Length }).Concat(data).ToArray();
                ns.Write(reply, 0, reply.Length);
            }
        }

        #region Serial port through a pseudo-terminal

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] private static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll(int[] fds, uint nfds, int timeout);

        /// <summary>
        /// Opens a pseudo-terminal, keeps its slave side open in raw mode (so the master never sees
        /// a hang-up between clients) and links SerialLink to the slave. Mono's SerialPort needs the
        /// ptyserial.so preload (built beside this program) to open a pseudo-terminal.
        /// </summary>
        private void startSerial()
        {
            const int O_RDWR = 2, O_NOCTTY = 0x100;
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) { Log("serial: no pseudo-terminal"); return; }
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            int keep = open(slave, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[256];
            tcgetattr(keep, tio); cfmakeraw(tio); tcsetattr(keep, 0, tio);
            unlink(SerialLink);
            if (symlink(slave, SerialLink) != 0) Log("serial: cannot link " + SerialLink + " (errno " + Marshal.GetLastWin32Error() + "); the port is " + slave);
            else Log("serial: " + SerialLink + " -> " + slave);
            string link = SerialLink;
            lock (closers) closers.Add(new Closer(() => { unlink(link); close(keep); close(master); }));
            V4Session session = new V4Session("serial");
            session.Push = f => { lock (session) write(master, f, (IntPtr)f.Length); };
            Device.addSession(session);
            thread(() =>
            {
                try
                {
                    pump(b =>
                    {
                        int[] pfd = { master, 1 };
                        while (running) if (poll(pfd, 1, 200) > 0) return (int)read(master, b, (IntPtr)b.Length);
                        return 0;
                    }, session);
                }
                finally { Device.removeSession(session); }
            });
        }

        #endregion
    }
}
