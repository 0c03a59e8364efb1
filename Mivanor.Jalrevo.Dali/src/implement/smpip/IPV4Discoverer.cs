/*
 * Finds gateways on the network by sending a fixed 38-byte UDP request and decoding replies of at
 * least 80 bytes into gateway objects. The constructor picks the destination: IPv4 broadcast on
 * the search port, or the unicast list from the MIVANOR_DISCOVERY_TARGET environment variable.
 * startSearchLORBETOR4SimpleIPServer stores the callback, lazily creates one shared socket through
 * setupSocket, and sends the request. echoMessage resends it, but only once a callback is set.
 * ReceiveCallbackBRD handles replies and re-arms itself on the same socket until stopSearch closes
 * it and clears the callback, handing each decoded gateway to the callback.
 */
using System.Text;
using System.Net.Sockets;
using System.Net;
using System;
using System.Linq;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;

namespace mivanor.jalrevo.implement.smpip
{
    /// <summary>
    /// Pairs the socket with the endpoint that EndReceive overwrites with each sender's address;
    /// one instance is passed as the async state and reused for every re-armed receive.
    /// </summary>
    public class UdpState
    {
        public UdpClient udpclient;
        public IPEndPoint ip;
        public UdpState(UdpClient udpclient, IPEndPoint ip)
        {
            this.udpclient = udpclient;
            this.ip = ip;
        }
    }
    /// <summary>
    /// Discover all JALREVO Boards over Ethernet and WIFI too.
    /// </summary>
    public class IPV4Discoverer
    {

        public static readonly int LORBETOR4SearchPort = 2378;
        /// <summary>
        /// Destination used when no environment targets are configured: searchIP on the search
        /// port.
        /// </summary>
        private IPEndPoint sendEndPoint;
        private IPAddress searchIP = IPAddress.Broadcast;
        /// <summary>
        /// The one socket shared by sending and receiving; it is null until setupSocket runs, and
        /// null again after stopSearch or after a failed send on an unbound socket.
        /// </summary>
        private UdpClient udpBRD = null;
        public delegate void newGatewayFound(MivanorGateway gateway);
        /// <summary>
        /// Set by startSearchLORBETOR4SimpleIPServer and cleared by stopSearch; while it is null,
        /// echoMessage refuses to send and the receive loop closes its socket.
        /// </summary>
        private newGatewayFound callback = null;
        /// <summary>
        /// When true, each discovered gateway is briefly brought online to read its open device
        /// information before the callback sees it.
        /// </summary>
        private bool autoLoad = false;
        private string defultUser = "user";
        private string defultPassword = "pass";
        private bool IPV4Mode = true;//udp over subnet or multicast 
        /// <summary>
        /// Local port for the IPv4 socket; the constructor sets it to 0 when unicast targets are
        /// configured.
        /// </summary>
        private int bindPort = LORBETOR4SearchPort;

        /// <summary>
        /// Unicast destinations from the environment setting; when null, sends go to sendEndPoint
        /// alone.
        /// </summary>
        private IPEndPoint[] sendEndPoints;

        /// <summary>
        /// The setting MIVANOR_DISCOVERY_TARGET ("host" or "host:port", comma-separated, an
        /// environment variable) sends discovery to each address instead of broadcasting; null
        /// when it is not set.
        /// </summary>
        public static IPEndPoint[] settingTargets(int defaultPort)
        {
            string s = Environment.GetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET");
            if (String.IsNullOrEmpty(s))
            {
                return null;
            }
            return s.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e =>
            {
                string[] hp = e.Trim().Split(':');
                return new IPEndPoint(IPAddress.Parse(hp[0]), hp.Length > 1 ? int.Parse(hp[1]) : defaultPort);
            }).ToArray();
        }

        /// <summary>The first address of the setting, where UDP broadcasts go; null when it is not set.</summary>
        public static IPEndPoint settingTarget(int defaultPort)
        {
            IPEndPoint[] t = settingTargets(defaultPort);
            return t == null ? null : t[0];
        }

        public IPV4Discoverer(bool autoloading,string dpassword) 
        {
            this.autoLoad = autoloading;
            // Only the password is set here; the user name keeps its field default, and both are
            // passed to every gateway created from a reply.
            this.defultPassword = dpassword;
            if (IPV4Mode)
            {
                this.searchIP = IPAddress.Broadcast;
            }
            else
            {
                this.searchIP = IPAddress.Parse("FF02::3:0000:0001");
            }
            this.sendEndPoint = new IPEndPoint(this.searchIP, LORBETOR4SearchPort);
            // A unicast target answers the sender, so the socket then takes a free port.
            if (settingTargets(LORBETOR4SearchPort) != null)
            {
                this.sendEndPoints = settingTargets(LORBETOR4SearchPort);
                this.bindPort = 0;
            }
        }


        private void setupSocket()
        {
            if (this.IPV4Mode)
            {
                // The socket is created once and reused by later calls, so repeated searches share
                // one receive loop.
                if (this.udpBRD == null)
                {
                    //ipv4 mode UDP SUBNET STRATEGY BY DEFAULT
                    this.udpBRD = new UdpClient();
                    this.udpBRD.EnableBroadcast = true;
                    // Turning off exclusive use before Bind lets other sockets bind the same port.
                    this.udpBRD.ExclusiveAddressUse = false;
                    this.udpBRD.Client.EnableBroadcast = true;
                    this.udpBRD.Client.ExclusiveAddressUse = false;
                    // Binding happens before BeginReceive; the port is the search port unless
                    // unicast targets set bindPort to 0.
                    this.udpBRD.Client.Bind(new IPEndPoint(IPAddress.Any, this.bindPort));
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, LORBETOR4SearchPort);
                    UdpState state = new UdpState(this.udpBRD, endPoint);
                    // Starts the receive loop; ReceiveCallbackBRD re-arms it with the same state
                    // after each datagram.
                    this.udpBRD.BeginReceive(new AsyncCallback(this.ReceiveCallbackBRD), state);
                }
            }
            else
            {
                if (this.udpBRD == null)
                {
                    //ipv6 mode UDP MULTICAST STRATEGY
                    this.udpBRD = new UdpClient(AddressFamily.InterNetworkV6);
                    this.udpBRD.EnableBroadcast = true;
                    this.udpBRD.ExclusiveAddressUse = false;
                    this.udpBRD.Client.EnableBroadcast = true;
                    this.udpBRD.Client.ExclusiveAddressUse = false;

                    //**This allows you to send multicast over all broadcast domains of all network interfaces
                    var mcastOption = new IPv6MulticastOption(this.searchIP);
                    this.udpBRD.Client.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, mcastOption);

                    // This branch binds to the search port directly and does not use bindPort.
                    this.udpBRD.Client.Bind(new IPEndPoint(IPAddress.IPv6Any, LORBETOR4SearchPort));
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.IPv6Any, LORBETOR4SearchPort);
                    UdpState state = new UdpState(this.udpBRD, endPoint);
                    this.udpBRD.BeginReceive(new AsyncCallback(this.ReceiveCallbackBRD), state);
                }
            }
            
        }


        public bool echoMessage()
        {
            // Without a callback no reply could be delivered, so nothing is sent until a search
            // has started.
            if (this.callback == null)
            {
                return false;
            }
            try
            {
                this.setupSocket();

                // The request has a four-byte header followed by 0xFF in bytes 4 through 37. It is
                // sent once to each unicast target, or to the broadcast endpoint when there are
                // none.
                byte[] sendBytes = new byte[38];
                sendBytes[0] = 0x41;
                sendBytes[1] = 0x52;
                sendBytes[2] = 0x5D;
                sendBytes[3] = 0x5D;
                sendBytes[4] = 0xFF;
                sendBytes[5] = 0xFF;
                for (int i = 6; i < 38; i++)
                {
                    sendBytes[i] = 0xFF;
                }

                //send packet
                foreach (IPEndPoint ep in this.sendEndPoints ?? new IPEndPoint[] { sendEndPoint })
                    this.udpBRD.Send(sendBytes, sendBytes.Length, ep);
                return true;
            }
            catch (Exception x)
            {
                // A socket that never bound is dropped so the next call builds a fresh one; a
                // bound socket is kept with its receive loop still running.
                if (this.udpBRD != null && this.udpBRD.Client != null && !this.udpBRD.Client.IsBound) { this.udpBRD.Close(); this.udpBRD = null; }
                GC.Collect();
                x.ToString();
                return false;
            }
        }

        public void startSearchLORBETOR4SimpleIPServer(newGatewayFound cback)
        {
            try
            {
                // The callback is stored before the socket starts receiving so the first reply
                // already finds it.
                this.callback = cback;
                this.setupSocket();

                byte[] sendBytes = new byte[38];
                sendBytes[0] = 0x41;
                sendBytes[1] = 0x52;
                sendBytes[2] = 0x5D;
                sendBytes[3] = 0x5D;
                sendBytes[4] = 0xFF;
                sendBytes[5] = 0xFF;

                for (int i = 6; i < 38; i++)
                {
                    sendBytes[i] = 0xFF;
                }

                //send packet
                foreach (IPEndPoint ep in this.sendEndPoints ?? new IPEndPoint[] { sendEndPoint })
                    this.udpBRD.Send(sendBytes, sendBytes.Length, ep);
            }
            catch (Exception x)
            {
                // As in echoMessage, only an unbound socket is discarded; a bound one keeps
                // receiving.
                if (this.udpBRD != null && this.udpBRD.Client != null && !this.udpBRD.Client.IsBound) { this.udpBRD.Close(); this.udpBRD = null; }
                GC.Collect();
                x.ToString();
            }
        }

        public void stopSearch()
        {
            try
            {
                if (this.udpBRD != null)
                {
                    // Closing completes the pending receive, after which ReceiveCallbackBRD either
                    // sees the null callback or fails in EndReceive; in both cases it does not
                    // re-arm. Setting udpBRD to null lets a later start build a new socket.
                    this.udpBRD.Close();
                    this.callback = null;
                    this.udpBRD = null;
                }
            }
            catch (Exception z)
            {
                z.ToString();
            }
        }

        /// <summary>
        ///  UDP BROADCAST CALLBACK
        /// </summary>
        /// <param name="ar"></param>
        public void ReceiveCallbackBRD(IAsyncResult ar)
        {
            try
            {
                UdpState us = ar.AsyncState as UdpState;
                if (us != null)
                {
                    UdpClient client = us.udpclient;
                    IPEndPoint ep = us.ip;
                    // After stopSearch the callback is null, so the socket is closed and the loop
                    // ends without re-arming.
                    if (this.callback == null)
                    {
                        client.Close();
                        return;
                    }
                    // EndReceive writes the sender's address into the local ep; the ip field of
                    // the shared state keeps its original value.
                    byte[] receivedBytes = client.EndReceive(ar, ref ep);
                    // Re-arming before any parsing keeps the loop alive even when this datagram is
                    // too short or its decoding throws.
                    client.BeginReceive(new AsyncCallback(this.ReceiveCallbackBRD), us);
                    // Discard datagrams too short to hold a board announcement
                    if (receivedBytes == null || receivedBytes.Length < 80)
                    {
                        return;
                    }
                    //Decode  JALREVO Message transportation
                    string mC = Encoding.UTF8.GetString(receivedBytes, 4, 4);
                    // Bytes 8 to 23 form four big-endian 32-bit words; for example 0x00 0x11 0x22
                    // 0x33 becomes 0x00112233. Index 79 is the last byte read, which is why
                    // replies must be at least 80 bytes.
                    ulong[] MACADDRESS = new ulong[4];
                    for (int i = 0; i < 4; i++)
                    {
                        MACADDRESS[i] = (((ulong)receivedBytes[i * 4 + 8]) & 0xFF);
                        MACADDRESS[i] = (MACADDRESS[i] << 8) + (((ulong)receivedBytes[i * 4 + 9]) & 0xFF);
                        MACADDRESS[i] = (MACADDRESS[i] << 8) + (((ulong)receivedBytes[i * 4 + 10]) & 0xFF);
                        MACADDRESS[i] = (MACADDRESS[i] << 8) + (((ulong)receivedBytes[i * 4 + 11]) & 0xFF);
                    }
                    // The fields below are fixed-width and read by offset: bytes 24-39 hold user
                    // text, 40-43 a dotted IPv4 address and 44-51 the device name, while byte 52
                    // is skipped. Text fields keep any padding bytes as characters.
                    string User = Encoding.UTF8.GetString(receivedBytes, 24, 16);
                    string IP = receivedBytes[40].ToString() + "." + receivedBytes[41].ToString();
                    IP = IP + "." + receivedBytes[42].ToString() + "." + receivedBytes[43].ToString();
                    string proj = Encoding.UTF8.GetString(receivedBytes, 44, 8);//device name
                    string ip = receivedBytes[53] + "." + receivedBytes[54] + "." + receivedBytes[55] + "." + receivedBytes[56];
                    // Bytes 57-72 become eight colon-separated groups of four uppercase hex
                    // digits, with no zero compression.
                    string ipv6 = receivedBytes[57].ToString("X2") + receivedBytes[58].ToString("X2") + ":" + receivedBytes[59].ToString("X2") + receivedBytes[60].ToString("X2") + ":" + receivedBytes[61].ToString("X2") + receivedBytes[62].ToString("X2") + ":" + receivedBytes[63].ToString("X2") + receivedBytes[64].ToString("X2") + ":" + receivedBytes[65].ToString("X2") + receivedBytes[66].ToString("X2") + ":" + receivedBytes[67].ToString("X2") + receivedBytes[68].ToString("X2") + ":" + receivedBytes[69].ToString("X2") + receivedBytes[70].ToString("X2") + ":" + receivedBytes[71].ToString("X2") + receivedBytes[72].ToString("X2");
                    // Ports are big-endian: bytes 0x1F and 0x90 give 8080.
                    int tcpport = ((receivedBytes[73] & 0xFF) << 8) | (receivedBytes[74] & 0xFF);
                    int udpport = ((receivedBytes[75] & 0xFF) << 8) | (receivedBytes[76] & 0xFF);
                    byte ttype = receivedBytes[77];
                    // Bytes 78 and 79 hold the grid channel count and this board's grid channel,
                    // each in the range 0-255.
                    int gridSupportChls = (receivedBytes[78] & 0xFF);
                    int gridChl = (receivedBytes[79] & 0xFF);
                    string usable_ip = ip;
                    // When this matches, the connection uses the IPv6 text from bytes 57-72
                    // instead.
                    if (usable_ip == "0.0.0.0" || usable_ip.StartsWith("169.254."))//invalid APIPA bound
                    {
                        usable_ip = ipv6;
                    }

                    //connect with mivanor gateway over a simple ip connection with the features that are supported.
                    MivanorGateway gateway = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP(usable_ip, tcpport, this.defultUser, this.defultPassword, gridSupportChls);
                    // A null gateway drops only this reply; the receive loop is already re-armed.
                    if (gateway == null)
                    {
                        return;
                    }
                    // The IPv6 text, both ports and the channel count are stored in the gateway's
                    // configuration alongside the address it connects to.
                    gateway.Configurations.Add(APIMivanorGateway.CONFIGURATOR_CONNECTIONV6, ipv6.ToString());
                    gateway.Configurations.Add(APIMivanorGateway.CONFIGURATOR_TCPPORT, tcpport.ToString());
                    gateway.Configurations.Add(APIMivanorGateway.CONFIGURATOR_UDPPORT, udpport.ToString());

                    gateway.Configurations.Add(APIMivanorGateway.CONFIGURATOR_GRIDCHNLS, gridSupportChls.ToString());
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.ActiveConnectionIP = usable_ip;
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.ActiveConnectionIP = usable_ip;
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID = (uint)gridChl;
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = (uint)gridSupportChls;

                    // With autoLoad, a board whose open device information cannot be read is
                    // discarded, and a board that is kept is disconnected again before delivery.
                    if (this.autoLoad)
                    {
                        gateway.AccessLayer.setOnline();
                        if (!gateway.SmartEngineV4.readDeviceOpenInformation(gateway.Cache.DeviceInformation))
                        {
                            gateway.closeConnection();
                            gateway = null;
                        }
                        else
                        {
                            gateway.closeConnection();
                        }
                    }
                    if (this.callback != null && gateway != null)
                    {
                        // The callback runs on the thread that completed the receive, while
                        // holding the gateway's lock.
                        lock (gateway)
                        {
                            this.callback(gateway);
                        }
                    }
                }
            }
            catch (Exception bv)
            {
                // Any decoding or connection error drops only this reply; if it happens after
                // re-arming, later replies still arrive.
                bv.ToString();
            }
        }

    }
}
