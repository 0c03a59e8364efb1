// Stand-in for the Tmds.MDns package (not served by the package registry): the ServiceBrowser and
// ServiceAnnouncementEventArgs that Mivanor.Jalrevo.Configurator/src/configurator/util/IPV3Discoverer.cs calls,
// and the Name type that Mivanor.Jalrevo.Configurator/src/Tmds/MDns/Nsswitch.cs declares fields of.
// No multicast: the browser sends one-shot mDNS queries (RFC 6762 5.5, DNS wire format) by unicast
// UDP to each address of the setting MIVANOR_MDNS_RESPONDERS (comma-separated host:port, default
// 127.0.0.1:5353), every three seconds while browsing. The stand-in gateway answers them with
// MDnsMessage, which this file also provides for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tmds.MDns
{
    /// <summary>A DNS name: its labels, compared without case.</summary>
    public class Name
    {
        public readonly string[] Labels;

        public Name(string dotted)
        {
            Labels = dotted.TrimEnd('.').Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public override string ToString() { return string.Join(".", Labels) + "."; }
        public override bool Equals(object obj) { return obj is Name && string.Equals(ToString(), obj.ToString(), StringComparison.OrdinalIgnoreCase); }
        public override int GetHashCode() { return ToString().ToLowerInvariant().GetHashCode(); }
    }

    /// <summary>One resource record; Data is a Name (PTR), an IPAddress (A), a string list (TXT) or a port and Name (SRV).</summary>
    public class MDnsRecord
    {
        public const ushort A = 1, PTR = 12, TXT = 16, SRV = 33;
        public Name Name;
        public ushort Type;
        public uint Ttl = 120;
        public Name Target;
        public ushort Port;
        public IPAddress Address;
        public List<string> Txt = new List<string>();
    }

    /// <summary>A DNS message with its questions (name, type) and all its records; names are written uncompressed.</summary>
    public class MDnsMessage
    {
        public ushort Id;
        public bool IsResponse;
        public List<KeyValuePair<Name, ushort>> Questions = new List<KeyValuePair<Name, ushort>>();
        public List<MDnsRecord> Records = new List<MDnsRecord>();

        public byte[] Encode()
        {
            MemoryStream m = new MemoryStream();
            Action<int> u16 = v => { m.WriteByte((byte)(v >> 8)); m.WriteByte((byte)v); };
            Action<Name> name = n => {
                foreach (string l in n.Labels) { byte[] b = Encoding.UTF8.GetBytes(l); m.WriteByte((byte)b.Length); m.Write(b, 0, b.Length); }
                m.WriteByte(0);
            };
            u16(Id); u16(IsResponse ? 0x8400 : 0); u16(Questions.Count); u16(IsResponse ? Records.Count : 0); u16(0); u16(0);
            foreach (var q in Questions) { name(q.Key); u16(q.Value); u16(1); }
            if (!IsResponse) return m.ToArray();
            foreach (MDnsRecord r in Records) {
                name(r.Name); u16(r.Type); u16(1); u16((int)(r.Ttl >> 16)); u16((int)r.Ttl);
                long lenAt = m.Position;
                u16(0);
                if (r.Type == MDnsRecord.PTR) name(r.Target);
                else if (r.Type == MDnsRecord.A) m.Write(r.Address.GetAddressBytes(), 0, 4);
                else if (r.Type == MDnsRecord.SRV) { u16(0); u16(0); u16(r.Port); name(r.Target); }
                else foreach (string t in r.Txt) { byte[] b = Encoding.UTF8.GetBytes(t); m.WriteByte((byte)b.Length); m.Write(b, 0, b.Length); }
                long end = m.Position;
                m.Position = lenAt; u16((int)(end - lenAt - 2)); m.Position = end;
            }
            return m.ToArray();
        }

        /// <summary>Reads a message; compressed names are followed. Throws on a malformed one.</summary>
        public static MDnsMessage Decode(byte[] d)
        {
            int p = 0;
            Func<int> u16 = () => { int v = (d[p] << 8) | d[p + 1]; p += 2; return v; };
            Func<Name> name = null;
            name = () => {
                List<string> labels = new List<string>();
                int at = p, end = -1, hops = 0;
                while (d[at] != 0) {
                    if ((d[at] & 0xC0) == 0xC0) {
                        if (end < 0) end = at + 2;
                        if (++hops > 64) throw new InvalidDataException();
                        at = ((d[at] & 0x3F) << 8) | d[at + 1];
                        continue;
                    }
                    labels.Add(Encoding.UTF8.GetString(d, at + 1, d[at]));
                    at += d[at] + 1;
                }
                p = end >= 0 ? end : at + 1;
                return new Name(string.Join(".", labels));
            };
            MDnsMessage msg = new MDnsMessage();
            msg.Id = (ushort)u16();
            msg.IsResponse = (u16() & 0x8000) != 0;
            int qd = u16(), rr = u16() + u16() + u16();
            for (int i = 0; i < qd; i++) { Name n = name(); msg.Questions.Add(new KeyValuePair<Name, ushort>(n, (ushort)u16())); u16(); }
            for (int i = 0; i < rr; i++) {
                MDnsRecord r = new MDnsRecord();
                r.Name = name(); r.Type = (ushort)u16(); u16(); r.Ttl = (uint)((u16() << 16) | u16());
                int len = u16(), end = p + len;
                if (r.Type == MDnsRecord.PTR) r.Target = name();
                else if (r.Type == MDnsRecord.A) r.Address = new IPAddress(new byte[] { d[p], d[p + 1], d[p + 2], d[p + 3] });
                else if (r.Type == MDnsRecord.SRV) { u16(); u16(); r.Port = (ushort)u16(); r.Target = name(); }
                else if (r.Type == MDnsRecord.TXT) while (p < end) { r.Txt.Add(Encoding.UTF8.GetString(d, p + 1, d[p])); p += d[p] + 1; }
                p = end;
                msg.Records.Add(r);
            }
            return msg;
        }
    }

    public class ServiceAnnouncement
    {
        public string Hostname { get; internal set; }
        public string Instance { get; internal set; }
        public string Type { get; internal set; }
        public ushort Port { get; internal set; }
        public IList<IPAddress> Addresses { get; internal set; }
        public IList<string> Txt { get; internal set; }
    }

    public class ServiceAnnouncementEventArgs : EventArgs
    {
        public ServiceAnnouncement Announcement { get; private set; }
        public ServiceAnnouncementEventArgs(ServiceAnnouncement announcement) { Announcement = announcement; }
    }

    /// <summary>Raises ServiceAdded once for each service instance that answers, while browsing.</summary>
    public class ServiceBrowser
    {
        /// <summary>
        /// Only ServiceAdded is raised. The real ServiceBrowser also has ServiceChanged and
        /// ServiceRemoved, which never fire here.
        /// </summary>
        public event EventHandler<ServiceAnnouncementEventArgs> ServiceAdded;
        private volatile bool browsing;
        private Thread worker;

        public bool IsBrowsing { get { return browsing; } }

        public void StartBrowse(IEnumerable<string> serviceTypes, bool useSynchronizationContext = true)
        {
            if (browsing) throw new InvalidOperationException("Already browsing");
            browsing = true;
            SynchronizationContext context = useSynchronizationContext ? SynchronizationContext.Current : null;
            string[] types = serviceTypes.ToArray();
            worker = new Thread(() => Browse(types, context));
            worker.IsBackground = true;
            worker.Start();
        }

        public void StopBrowse()
        {
            browsing = false;
        }

        private static IPEndPoint[] Responders()
        {
            string s = Environment.GetEnvironmentVariable("MIVANOR_MDNS_RESPONDERS");
            if (string.IsNullOrEmpty(s)) s = "127.0.0.1:5353";
            return s.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => {
                int c = e.LastIndexOf(':');
                return new IPEndPoint(IPAddress.Parse(e.Substring(0, c).Trim()), int.Parse(e.Substring(c + 1)));
            }).ToArray();
        }

        private void Browse(string[] types, SynchronizationContext context)
        {
            HashSet<Name> announced = new HashSet<Name>();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) {
                udp.Client.ReceiveTimeout = 300;
                while (browsing) {
                    MDnsMessage query = new MDnsMessage();
                    foreach (string t in types) query.Questions.Add(new KeyValuePair<Name, ushort>(new Name(t + ".local"), MDnsRecord.PTR));
                    byte[] q = query.Encode();
                    foreach (IPEndPoint ep in Responders()) {
                        try { udp.Send(q, q.Length, ep); } catch (SocketException) { }
                    }
                    DateTime until = DateTime.Now.AddSeconds(3);
                    while (browsing && DateTime.Now < until) {
                        MDnsMessage reply;
                        try {
                            IPEndPoint from = null;
                            reply = MDnsMessage.Decode(udp.Receive(ref from));
                        } catch (Exception) {
                            continue;
                        }
                        foreach (ServiceAnnouncement a in Announcements(reply, types)) {
                            // An instance is announced once for each StartBrowse, keyed by its
                            // full name without case. Record TTLs are never tracked, so a service
                            // that stops answering is never removed. Later changes to its port,
                            // addresses or TXT are never reported either.
                            if (!browsing || !announced.Add(new Name(a.Instance + "." + a.Type + ".local"))) continue;
                            ServiceAnnouncementEventArgs args = new ServiceAnnouncementEventArgs(a);
                            if (context != null) context.Post(o => ServiceAdded?.Invoke(this, args), null);
                            else ServiceAdded?.Invoke(this, args);
                        }
                    }
                }
            }
        }

        /// <summary>Each PTR of a browsed type with its instance's SRV, TXT and the host's A records.</summary>
        private static IEnumerable<ServiceAnnouncement> Announcements(MDnsMessage reply, string[] types)
        {
            if (!reply.IsResponse) yield break;
            foreach (MDnsRecord ptr in reply.Records.Where(r => r.Type == MDnsRecord.PTR)) {
                string type = types.FirstOrDefault(t => ptr.Name.Equals(new Name(t + ".local")));
                MDnsRecord srv = reply.Records.FirstOrDefault(r => r.Type == MDnsRecord.SRV && r.Name.Equals(ptr.Target));
                if (type == null || srv == null) continue;
                MDnsRecord txt = reply.Records.FirstOrDefault(r => r.Type == MDnsRecord.TXT && r.Name.Equals(ptr.Target));
                yield return new ServiceAnnouncement {
                    Type = type,
                    Instance = ptr.Target.Labels[0],
                    Hostname = srv.Target.Labels[0],
                    Port = srv.Port,
                    Addresses = reply.Records.Where(r => r.Type == MDnsRecord.A && r.Name.Equals(srv.Target)).Select(r => r.Address).ToList(),
                    Txt = txt == null ? new List<string>() : txt.Txt
                };
            }
        }
    }
}
