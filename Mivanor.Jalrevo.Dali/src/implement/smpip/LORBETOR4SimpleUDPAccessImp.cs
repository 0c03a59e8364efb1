/*
 * Sends DALI commands to a gateway as UDP datagrams and collects its replies and event frames.
 * sendCodes wraps each payload in a 9-byte header and a length-prefixed frame that carries a
 * channel byte and a 16-bit serial number, and checkResponse later matches replies on that serial
 * number. readDataFromPort strips the header from incoming datagrams, appends the rest to
 * receiveBuffers and cuts frames from it. Frames nobody is waiting for go into the
 * buffedReplies/RepliesTick pair. checkResponse takes replies from that pair, and
 * eventNotifier_NotifyListeners takes event frames from it and hands them to registered listeners.
 * setupPort opens the socket lazily on the first send after setOnline, and after a successful
 * signIn every reconnect resends the password.
 */
namespace mivanor.jalrevo.implement.smpip
{
    using mivanor.jalrevo.dali;
    using mivanor.jalrevo.dali.api;
    using mivanor.jalrevo.dali.objs;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Three locks are used. lock(this) serializes sends and multi-step exchanges such as sendTest
    /// and sendDALI102MultipleCodes. lock(buffedReplies) guards the two reply lists. The client's
    /// monitor keeps a send and a Receive on the socket from overlapping.
    /// </summary>
    public class LORBETOR4SimpleUDPAccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// Target bytes for the auto-address payloads: TARGET_GEAR_ALL fills byte 6 of the 102
        /// forms and TARGET_INPUT_ALL fills byte 6 of the 103 form.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0;
        public static readonly int TARGET_GEAR_UNADDR = 255;
        public static readonly int TARGET_INPUT_ALL = 255;
        public static readonly int TARGET_INPUT_UNADDR = 0x7f;
        private MivanorGateway ownerGateway;
        public double oneTimeWait;
        public double periodicWait = 4.0;
        private string broadcastIP = "";
        /// <summary>
        /// Default only; the constructor sets it from its port argument.
        /// </summary>
        private int broadcastPort = 0x1f4a;
        /// <summary>
        /// Local port bound in connectTo: the constructor's port, or 0 (any free port) when a
        /// discovery target replaces the broadcast address.
        /// </summary>
        private int bindPort;
        /// <summary>
        /// Written into header bytes 7–8 of every datagram sent; changeChannelID replaces it.
        /// </summary>
        private int TargetChannelID;
        /// <summary>
        /// Written into header bytes 5–6 of every send. readDataFromPort rejects incoming datagrams
        /// whose byte 5 or byte 6 equals the matching byte of this value.
        /// </summary>
        private int MyChannelID = 0xffff;
        private IPEndPoint broadcastEndpoint;
        /// <summary>
        /// Socket receive timeout in milliseconds, applied in connectTo and setupPort.
        /// </summary>
        private int ReadWaitTime = 10;
        private int WriteWaitTime = 100;
        /// <summary>
        /// Reassembly buffer of 8192 bytes. Payloads of accepted datagrams are appended after the
        /// first receivedCount bytes, and readDataFromPort cuts complete frames from its front. A
        /// datagram that doesn't fit in the space left is discarded.
        /// </summary>
        private byte[] receiveBuffers = new byte[0x2000];
        /// <summary>
        /// Counters of the datagrams readDataFromPort keeps or rejects.
        /// </summary>
        private ulong acceptedDatagrams;
        private ulong discardedDatagrams;
        private byte[] cloudMyKey = new byte[0x2c];
        private UdpClient client;
        /// <summary>
        /// Last serial number handed out; see getSerialNumber for its range.
        /// </summary>
        private uint SerialNumberCount;
        /// <summary>
        /// Updated after each send that goes out and on each reconnect in setupPort.
        /// </summary>
        public DateTime LastWriteTime = DateTime.MinValue;
        private int receivedCount;
        /// <summary>
        /// Starts true, so no socket is opened and no reply is awaited until setOnline is called.
        /// </summary>
        private bool statusOffline = true;
        private string lastUserName = "";
        private string lastPassword = "";
        /// <summary>
        /// Set by a successful signIn; while true, each reconnect in setupPort repeats the sign-in
        /// with lastPassword.
        /// </summary>
        private bool autoSignin;
        /// <summary>
        /// Frames read but not yet claimed, with RepliesTick holding each frame's arrival time at
        /// the same index. Both lists must be changed together so their indexes stay aligned; the
        /// code locks buffedReplies for this.
        /// </summary>
        private List<byte[]> buffedReplies = new List<byte[]>();
        private List<DateTime> RepliesTick = new List<DateTime>();
        /// <summary>
        /// Array copy of eventListeners that eventNotifier_NotifyListeners iterates; it is rebuilt
        /// when eventListenersRenewed is set or when no copy exists yet.
        /// </summary>
        private APIMivanorGateway.DALIEventListener[] listeners;
        private List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();
        private bool eventListenersRenewed = false;
        /// <summary>
        /// Cap for the reply lists: checkResponse and eventNotifier_NotifyListeners drop the oldest
        /// entries once the count reaches 1024.
        /// </summary>
        private int BufferSize = 0x400;

        /// <summary>
        /// The port is both the destination and, normally, the local port bound. IPAddress.Parse
        /// throws for a string that is not an address, so construction fails before any socket
        /// exists. No socket is opened here; setupPort opens one on the first send.
        /// </summary>
        public LORBETOR4SimpleUDPAccessImp(string ip, int port, int channlID)
        {
            this.broadcastIP = ip;
            this.broadcastPort = port;
            this.bindPort = port;
            this.TargetChannelID = channlID;
            this.broadcastEndpoint = new IPEndPoint(IPAddress.Parse(this.broadcastIP), this.broadcastPort);
            // A broadcast goes to the discovery setting's address instead when it is set.
            if (this.broadcastEndpoint.Address.Equals(IPAddress.Broadcast) && IPV4Discoverer.settingTarget(port) != null)
            {
                this.broadcastEndpoint = IPV4Discoverer.settingTarget(port);
                this.bindPort = 0;
            }
        }

        /// <summary>
        /// Closing the socket makes the next sendCodes reopen it through setupPort, which also
        /// repeats a successful sign-in. Frames sent afterwards carry newID in header bytes 7–8.
        /// </summary>
        public void changeChannelID(int newID)
        {
            this.TargetChannelID = newID;
            this.closeConnection();
        }

        /// <summary>
        /// Drops all buffered frames, and also the partial bytes in receiveBuffers by zeroing
        /// receivedCount, all under the reply-list lock.
        /// </summary>
        public void clearBuffers()
        {
            lock (this.buffedReplies)
            {
                this.buffedReplies.Clear();
                this.RepliesTick.Clear();
                this.receivedCount = 0;
            }
        }

        /// <summary>
        /// Errors from Close are ignored and client is set to null in every case, so isConnected
        /// turns false and the next send reconnects.
        /// </summary>
        public void closeConnection()
        {
            lock (this)
            {
                try
                {
                    if (this.client != null)
                    {
                        this.client.Close();
                    }
                    this.buffedReplies.Clear();
                    this.RepliesTick.Clear();
                }
                catch (Exception)
                {
                }
                this.client = null;
            }
        }

        /// <summary>
        /// Creates a broadcast-enabled UDP socket with address reuse and binds it to bindPort. The
        /// bind is outside the try, so a bind failure throws to the caller; setupPort catches it
        /// and returns false.
        /// </summary>
        private bool connectTo(int timeout)
        {
            this.client = new UdpClient();
            this.client.EnableBroadcast = true;
            this.client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.client.Client.EnableBroadcast = true;
            // Binds the broadcast port on all interfaces with ReuseAddress, so replies to the
            // broadcast arrive on the same port that is sent from, and other sockets can share it. A
            // target from the discovery setting answers the sender, so a free port is bound then.
            this.client.Client.Bind(new IPEndPoint(IPAddress.Any, this.bindPort));
            try
            {
                // The 10 ms ReceiveTimeout bounds each Receive in readDataFromPort.
                this.client.Client.ReceiveTimeout = this.ReadWaitTime;
                return true;
            }
            catch (Exception)
            {
                this.client = null;
                return false;
            }
        }

        /// <summary>
        /// True whenever a client object exists. No traffic is exchanged, so a silent gateway still
        /// reads as connected.
        /// </summary>
        public bool isConnected()
        {
            try
            {
                if ((this.client != null) && (this.client.Client != null))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public string getBroadcastIP()
        {
            return this.broadcastIP;
        }

        public int getBroadcastPort()
        {
            return this.broadcastPort;
        }

        public DateTime getLastWriteTime()
        {
            return this.LastWriteTime;
        }

        public bool isOffline()
        {
            return this.statusOffline;
        }

        /// <summary>
        /// Asks over the broadcast service channel 0xff and reads bit 1 of reply byte 6. No reply,
        /// or a reply shorter than 7 bytes, counts as not required.
        /// </summary>
        public bool isSignInRequired()
        {
            byte[] data = new byte[2];
            data[0] = 240;
            data[1] = 2;
            uint reqSN = this.sendCodes(0xff, data);
            DateTime now = DateTime.Now;
            byte[] reply = null;
            // A failed send returns uint.MaxValue, which checkResponse rejects at once. Channel -1
            // accepts a reply from any channel.
            if (!this.checkResponse(-1, reqSN, out reply, out now, 300))
            {
                return false;
            }
            if ((reply == null) || (reply.Length < 7))
            {
                return false;
            }
            return ((reply[6] & 2) != 0);
        }

        public void setMivanorGateway(MivanorGateway gw)
        {
            this.ownerGateway = gw;
        }

        /// <summary>
        /// Closes the socket before marking the link offline. While offline, setupPort refuses to
        /// reopen the socket and checkResponse returns false at once.
        /// </summary>
        public void setOffline()
        {
            this.closeConnection();
            this.statusOffline = true;
        }

        /// <summary>
        /// Only clears the flag; the next send opens the socket.
        /// </summary>
        public void setOnline()
        {
            this.statusOffline = false;
        }
        public bool supportMivanorAddressing()
        {
            return true;
        }

        public bool supportMivanorSmartEngine()
        {
            return true;
        }

        /// <summary>
        /// Sends the command bytes 240, 1 with the password as a 16-byte field on channel 0xff. The
        /// reply is accepted only when status bytes 6 and 7 are both zero. On success the
        /// credentials are remembered so setupPort can repeat the sign-in after a reconnect. The
        /// username is stored but not sent.
        /// </summary>
        public bool signIn(string username, string password)
        {
            // Clearing autoSignin first matters when this call's sendCodes opens a new socket:
            // setupPort's resignIn then returns at once instead of resending an old password. A
            // failed sign-in leaves the flag cleared.
            this.autoSignin = false;
            byte[] data = new byte[0x12];
            data[0] = 240;
            data[1] = 1;
            byte[] bytes = Encoding.UTF8.GetBytes(password);
            // The password's UTF-8 bytes fill the 16-byte field, cut after 16 bytes and padded
            // with spaces (0x20). For example "abc" becomes 61 62 63 followed by 13 bytes of 0x20.
            // A multi-byte character can be split at the 16-byte limit.
            for (int i = 0; i < 0x10; i++)
            {
                if (i < bytes.Length)
                {
                    data[2 + i] = bytes[i];
                }
                else
                {
                    data[2 + i] = 0x20;
                }
            }
            uint reqSN = this.sendCodes(0xff, data);
            DateTime now = DateTime.Now;
            byte[] reply = null;
            if (!this.checkResponse(-1, reqSN, out reply, out now, 300))
            {
                return false;
            }
            if ((reply == null) || (reply.Length < 8))
            {
                return false;
            }
            this.autoSignin = (reply[6] == 0) && (reply[7] == 0);
            if (this.autoSignin)
            {
                this.lastUserName = username;
                this.lastPassword = password;
            }
            return this.autoSignin;
        }

        /// <summary>
        /// Returns true without sending when no earlier signIn succeeded. Otherwise it rebuilds the
        /// same 18-byte request from lastPassword and waits up to 300 ms. A missing reply, or one
        /// whose bytes 6–7 are not both zero, returns false, and setupPort then drops the new
        /// socket.
        /// </summary>
        private bool resignIn()
        {
            if (!this.autoSignin)
            {
                return true;
            }
            byte[] data = new byte[0x12];
            data[0] = 240;
            data[1] = 1;
            byte[] bytes = Encoding.UTF8.GetBytes(this.lastPassword);
            for (int i = 0; i < 0x10; i++)
            {
                if (i < bytes.Length)
                {
                    data[2 + i] = bytes[i];
                }
                else
                {
                    data[2 + i] = 0x20;
                }
            }
            uint reqSN = this.sendCodes(0xff, data);
            DateTime now = DateTime.Now;
            byte[] reply = null;
            if (!this.checkResponse(-1, reqSN, out reply, out now, 300))
            {
                return false;
            }
            if ((reply == null) || (reply.Length < 8))
            {
                return false;
            }
            return ((reply[6] == 0) && (reply[7] == 0));
        }

        public bool checkHandshaking(byte[] key1, byte[] expRpl)
        {
            // Sixteen random bytes used as a XOR mask over the time fields and key1; the mask
            // itself is not put into the request. The same variable later receives the reply
            // through checkResponse's out parameter.
            byte[] buffer = new byte[0x10];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(buffer);
            }
            DateTime now = DateTime.Now;
            List<byte> mycharys = new List<byte>();
            mycharys.Add(240);
            mycharys.Add(3);
            // Date and time take eight bytes: the year big-endian, month, day, the day of year cut
            // to one byte (day 365 gives 109), hour, minute and second.
            mycharys.Add((byte)(now.Year >> 8));
            mycharys.Add((byte)now.Year);
            mycharys.Add((byte)now.Month);
            mycharys.Add((byte)now.Day);
            mycharys.Add((byte)now.DayOfYear);
            mycharys.Add((byte)now.Hour);
            mycharys.Add((byte)now.Minute);
            mycharys.Add((byte)now.Second);
            mycharys.AddRange(key1);
            // The mask starts at index 2 and repeats every 16 bytes, so index 18 uses mask byte 0
            // again. The command bytes 240, 3 are not masked.
            for (int i = 2; i < mycharys.Count; i++)
            {
                mycharys[i] = (byte)(mycharys[i] ^ buffer[(i - 2) % buffer.Length]);
            }
            // expRpl is appended after masking, so it is sent unmasked.
            mycharys.AddRange(expRpl);
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            // Four accumulators run over every byte from index 2, masked bytes and expRpl alike.
            // int arithmetic wraps on overflow, and only low bytes are compared later.
            for (int j = 2; j < mycharys.Count; j++)
            {
                num2 = (num2 << 1) ^ mycharys[j];
                num3 = (num3 + mycharys[j]) ^ 0x55aa;
                num4 = (num4 + 0x3495) ^ mycharys[j];
                num5 = num5 + mycharys[j];
            }
            // num3 is replaced by num4 + num5 only after the final num4 is formed. num2, num3 and
            // num4 now hold the three values the reply must echo.
            num2 = num2 ^ num3;
            num4 = num4 ^ num5;
            num3 = num4 + num5;
            uint reqSN = this.sendCodes(0, mycharys);
            // Sent on channel 0, so a matching short reply must have 0x80 at byte 3. The wait is
            // 1000 ms, and the reply must be at least 21 bytes long.
            if (this.checkResponse(0, reqSN, out buffer, out now, 0x3e8) && (buffer.Length > 20))
            {
                bool pass = true;
                // Reply bytes 6–11 must carry num2, num3 and num4 as little-endian 16-bit values.
                // A mismatch makes pass false, but the remaining checks still run.
                pass &= buffer[6] == (byte)num2;
                pass &= buffer[7] == (byte)(num2 >> 8);
                pass &= buffer[8] == (byte)num3;
                pass &= buffer[9] == (byte)(num3 >> 8);
                pass &= buffer[10] == (byte)num4;
                pass &= buffer[11] == (byte)(num4 >> 8);
                // Reply bytes 12–19 are unmasked with num5 * num4 and num3 * num4, each as four
                // little-endian bytes. The result must begin with expRpl, up to its first 8 bytes.
                num5 = num5 * num4;
                num3 = num3 * num4;
                buffer[12] = (byte)(buffer[12] ^ (byte)num5);
                buffer[13] = (byte)(buffer[13] ^ (byte)(num5 >> 8));
                buffer[14] = (byte)(buffer[14] ^ (byte)(num5 >> 16));
                buffer[15] = (byte)(buffer[15] ^ (byte)(num5 >> 24));
                buffer[0x10] = (byte)(buffer[0x10] ^ (byte)num3);
                buffer[0x11] = (byte)(buffer[0x11] ^ (byte)(num3 >> 8));
                buffer[0x12] = (byte)(buffer[0x12] ^ (byte)(num3 >> 16));
                buffer[0x13] = (byte)(buffer[0x13] ^ (byte)(num3 >> 24));
                for (int m = 0; (m < expRpl.Length) && (m < 8); m++)
                {
                    pass &= expRpl[m] == buffer[m + 6 + 6];
                }
                return pass;
            }
            return false;
        }

        /// <summary>
        /// Returns one frame, starting at its 0xd5 0xd5 sync bytes, from the bytes gathered in
        /// receiveBuffers, or null. It first tries the bytes already buffered, so a datagram
        /// holding several frames is handed out one frame per call. Only when no complete frame is
        /// present does it wait for one datagram, strip its 9-byte header, append the rest and try
        /// again. Both callers hold the buffedReplies lock around the call.
        /// </summary>
        private byte[] readDataFromPort(int timeout = 50)
        {
            if (this.client == null)
            {
                return null;
            }
            // Resync: one byte is dropped at a time until the buffer starts with 0xd5 0xd5 and a
            // third byte other than 0xd5. A start of d5 d5 d5 0b loses one byte and becomes d5 d5
            // 0b. A short length byte that gives more than 240 total bytes drops three bytes, and
            // an extended length over 0x1068 (4200) drops five. The loop stops at a plausible
            // start or when too few bytes remain to judge.
            while (this.receivedCount > 2)
            {
                if (((this.receiveBuffers[0] != 0xd5) || (this.receiveBuffers[1] != 0xd5)) || (this.receiveBuffers[2] == 0xd5))
                {
                    Array.Copy(this.receiveBuffers, 1, this.receiveBuffers, 0, this.receivedCount - 1);
                    this.receivedCount--;
                    continue;
                }
                if ((this.receivedCount > 3) && (this.receiveBuffers[2] != 0xff))
                {
                    int totalLast = (this.receiveBuffers[2] & 0xff) + 3;
                    if ((totalLast < 2) || (totalLast > 240))
                    {
                        Array.Copy(this.receiveBuffers, 3, this.receiveBuffers, 0, this.receivedCount - 3);
                        this.receivedCount -= 3;
                        continue;
                    }
                }
                if ((this.receivedCount <= 5) || (this.receiveBuffers[2] != 0xff))
                {
                    break;
                }
                int total = this.receiveBuffers[3] & 0xff;
                total = (total << 8) + (this.receiveBuffers[4] & 0xff);
                total += 3;
                if ((total >= 2) && (total <= 0x1068))
                {
                    break;
                }
                Array.Copy(this.receiveBuffers, 5, this.receiveBuffers, 0, this.receivedCount - 5);
                this.receivedCount -= 5;
            }
            // Extraction: a short frame is its length byte plus 3 bytes long, so 0x0b gives 14. An
            // extended frame is the big-endian value at 3–4 plus 3, so 0x01 0x00 gives 259. With
            // 20 bytes buffered and length byte 0x0b, 14 bytes are returned and the other 6 move
            // to the front. A frame not yet complete stays buffered for the next datagram.
            if (this.receivedCount > 2)
            {
                if (((this.receiveBuffers[0] != 0xd5) || (this.receiveBuffers[1] != 0xd5)) || (this.receiveBuffers[2] == 0xd5))
                {
                    Array.Copy(this.receiveBuffers, 1, this.receiveBuffers, 0, this.receivedCount - 1);
                    this.receivedCount--;
                    return null;
                }
                if ((this.receivedCount > 3) && (this.receiveBuffers[2] != 0xff))
                {
                    int totalLast = (this.receiveBuffers[2] & 0xff) + 3;
                    if ((totalLast < 2) || (totalLast > 240))
                    {
                        Array.Copy(this.receiveBuffers, 3, this.receiveBuffers, 0, this.receivedCount - 3);
                        this.receivedCount -= 3;
                        return null;
                    }
                    if (this.receivedCount >= totalLast)
                    {
                        byte[] frame = new byte[totalLast];
                        Array.Copy(this.receiveBuffers, 0, frame, 0, totalLast);
                        Array.Copy(this.receiveBuffers, totalLast, this.receiveBuffers, 0, this.receivedCount - totalLast);
                        this.receivedCount -= totalLast;
                        this.lorbetor4CRCCDecode(frame, true);
                        return frame;
                    }
                }
                if ((this.receivedCount > 5) && (this.receiveBuffers[2] == 0xff))
                {
                    int total = this.receiveBuffers[3] & 0xff;
                    total = (total << 8) + (this.receiveBuffers[4] & 0xff);
                    total += 3;
                    if ((total < 2) || (total > 0x1068))
                    {
                        Array.Copy(this.receiveBuffers, 5, this.receiveBuffers, 0, this.receivedCount - 5);
                        this.receivedCount -= 5;
                        return null;
                    }
                    if (this.receivedCount >= total)
                    {
                        byte[] frame = new byte[total];
                        Array.Copy(this.receiveBuffers, 0, frame, 0, total);
                        Array.Copy(this.receiveBuffers, total, this.receiveBuffers, 0, this.receivedCount - total);
                        this.receivedCount -= total;
                        this.lorbetor4CRCCDecode(frame, true);
                        return frame;
                    }
                }
            }
            // Waits up to timeout passes of a 5-tick sleep request for a datagram, so timeout
            // counts passes, not milliseconds. With timeout 0 the socket is checked once without
            // waiting.
            for (int i = 0; (i < timeout) && (this.client.Available == 0); i++)
            {
                Thread.Sleep(TimeSpan.FromTicks(5L));
            }
            if (this.client.Available == 0)
            {
                return null;
            }
            // Receive runs under the client's monitor, which sendCodes also takes. Any exception
            // returns null with nothing appended.
            lock (this.client)
            {
                try
                {
                    IPEndPoint remoteEP = null;
                    byte[] datagram = this.client.Receive(ref remoteEP);
                    // A datagram is kept only if it is longer than its 9-byte header, carries the
                    // "AR4G" magic, and has a direction byte other than 1 (the value this class
                    // writes into its own sends). Both channel-ID bytes must also differ from this
                    // side's ID, and the datagram must fit in the space left in receiveBuffers.
                    // Anything else is discarded and counted in discardedDatagrams.
                    bool accepted = (datagram != null) && (datagram.Length > 9);
                    if (accepted)
                    {
                        accepted &= datagram[0] == 'A';
                        accepted &= datagram[1] == 'R';
                        accepted &= datagram[2] == '4';
                        accepted &= datagram[3] == 'G';
                        accepted &= datagram[4] != 1;
                        accepted &= datagram[5] != ((byte)(this.MyChannelID >> 8));
                        accepted &= datagram[6] != ((byte)this.MyChannelID);
                        accepted &= (datagram.Length - 9) <= (this.receiveBuffers.Length - this.receivedCount);
                    }
                    if (accepted)
                    {
                        this.acceptedDatagrams += (ulong)1;
                        // Only the bytes after the 9-byte header are stored, so a 32-byte datagram
                        // adds 23 bytes.
                        Array.Copy(datagram, 9, this.receiveBuffers, this.receivedCount, datagram.Length - 9);
                        this.receivedCount += datagram.Length - 9;
                    }
                    else
                    {
                        this.discardedDatagrams += (ulong)1;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
            // The same resync and extraction as above now run over the buffer, which now holds the
            // new datagram's bytes.
            while (this.receivedCount > 2)
            {
                if (((this.receiveBuffers[0] != 0xd5) || (this.receiveBuffers[1] != 0xd5)) || (this.receiveBuffers[2] == 0xd5))
                {
                    Array.Copy(this.receiveBuffers, 1, this.receiveBuffers, 0, this.receivedCount - 1);
                    this.receivedCount--;
                    continue;
                }
                if ((this.receivedCount > 3) && (this.receiveBuffers[2] != 0xff))
                {
                    int totalLast = (this.receiveBuffers[2] & 0xff) + 3;
                    if ((totalLast < 2) || (totalLast > 240))
                    {
                        Array.Copy(this.receiveBuffers, 3, this.receiveBuffers, 0, this.receivedCount - 3);
                        this.receivedCount -= 3;
                        continue;
                    }
                }
                if ((this.receivedCount <= 5) || (this.receiveBuffers[2] != 0xff))
                {
                    break;
                }
                int total = this.receiveBuffers[3] & 0xff;
                total = (total << 8) + (this.receiveBuffers[4] & 0xff);
                total += 3;
                if ((total >= 2) && (total <= 0x1068))
                {
                    break;
                }
                Array.Copy(this.receiveBuffers, 5, this.receiveBuffers, 0, this.receivedCount - 5);
                this.receivedCount -= 5;
            }
            if (this.receivedCount > 2)
            {
                if (((this.receiveBuffers[0] != 0xd5) || (this.receiveBuffers[1] != 0xd5)) || (this.receiveBuffers[2] == 0xd5))
                {
                    Array.Copy(this.receiveBuffers, 1, this.receiveBuffers, 0, this.receivedCount - 1);
                    this.receivedCount--;
                    return null;
                }
                if ((this.receivedCount > 3) && (this.receiveBuffers[2] != 0xff))
                {
                    int totalLast = (this.receiveBuffers[2] & 0xff) + 3;
                    if ((totalLast < 2) || (totalLast > 240))
                    {
                        Array.Copy(this.receiveBuffers, 3, this.receiveBuffers, 0, this.receivedCount - 3);
                        this.receivedCount -= 3;
                        return null;
                    }
                    if (this.receivedCount >= totalLast)
                    {
                        byte[] frame = new byte[totalLast];
                        Array.Copy(this.receiveBuffers, 0, frame, 0, totalLast);
                        Array.Copy(this.receiveBuffers, totalLast, this.receiveBuffers, 0, this.receivedCount - totalLast);
                        this.receivedCount -= totalLast;
                        this.lorbetor4CRCCDecode(frame, true);
                        return frame;
                    }
                }
                if ((this.receivedCount > 5) && (this.receiveBuffers[2] == 0xff))
                {
                    int total = this.receiveBuffers[3] & 0xff;
                    total = (total << 8) + (this.receiveBuffers[4] & 0xff);
                    total += 3;
                    if ((total < 2) || (total > 0x1068))
                    {
                        Array.Copy(this.receiveBuffers, 5, this.receiveBuffers, 0, this.receivedCount - 5);
                        this.receivedCount -= 5;
                        return null;
                    }
                    if (this.receivedCount >= total)
                    {
                        byte[] frame = new byte[total];
                        Array.Copy(this.receiveBuffers, 0, frame, 0, total);
                        Array.Copy(this.receiveBuffers, total, this.receiveBuffers, 0, this.receivedCount - total);
                        this.receivedCount -= total;
                        this.lorbetor4CRCCDecode(frame, true);
                        return frame;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the 7-byte payload 0x01 0x10, an option byte, two zero bytes, the target and the
        /// command. It returns sendCodes' serial number, which the caller passes to checkResponse.
        /// </summary>
        public uint sendDALI102Command(ushort channel, byte DALI102Target, byte DALI102Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] barys = new byte[7];
            barys[0] = 0x01;
            barys[1] = 0x10;
            // Option byte: priority in bits 0–2 and repeat count in bits 3–5, each cut to 3 bits.
            // Priority 2 with one repeat gives 0x0a, and priority 9 is sent as 1.
            barys[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            barys[3] = 0x00;
            barys[4] = 0x00;
            barys[5] = DALI102Target;
            barys[6] = DALI102Command;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Payload: 0x20, the twice flag, the priority, the DTR flags, three DTR values, the target
        /// and the command. A DTR counts as supplied only when its argument is 0 or more.
        /// </summary>
        public uint sendDALI102CommandWithDTRs(ushort channel, byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] barys = new byte[9];
            barys[0] = 0x20;
            barys[1] = (byte)(twice ? 1 : 0);
            barys[2] = (byte)(priorty & 0x7);
            // Bits 0–2 mark DTR0–DTR2 as supplied, and bits 4–6 ask for them back. For example
            // DTR0 = 5 with queryDTR2 set gives 0x41.
            barys[3] = (byte)((DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0));
            barys[3] |= (byte)((queryDTR0 ? 16 : 0) | (queryDTR1 ? 32 : 0) | (queryDTR2 ? 64 : 0));
            // An absent DTR (-1) is still written, as 0xff, and a value above 255 keeps only its
            // low byte.
            barys[4] = (byte)DTR0;
            barys[5] = (byte)DTR1;
            barys[6] = (byte)DTR2;
            barys[7] = DALI102Target;
            barys[8] = DALI102Command;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same layout as sendDALI102CommandWithDTRs, with the device type inserted before the
        /// target and byte 1 set to 16 or 17 instead of 0 or 1. The payload is therefore one byte
        /// longer.
        /// </summary>
        public uint sendDALI102DeviceTypeCommandWithDTRs(ushort channel, byte DeviceType, byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            byte[] barys = new byte[10];
            barys[0] = 0x20;
            barys[1] = (byte)(twice ? 17 : 16);
            barys[2] = (byte)(priorty & 0x7);
            barys[3] = (byte)((DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0));
            barys[3] |= (byte)((queryDTR0 ? 16 : 0) | (queryDTR1 ? 32 : 0) | (queryDTR2 ? 64 : 0));
            barys[4] = (byte)DTR0;
            barys[5] = (byte)DTR1;
            barys[6] = (byte)DTR2;
            barys[7] = DeviceType;
            barys[8] = DALI102Target;
            barys[9] = DALI102Command;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same 7-byte form as sendDALI102Command, with 0x18 in byte 1 and target, opcode and
        /// command in bytes 4–6, so only byte 3 is zero.
        /// </summary>
        public uint sendDALI103Command(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] barys = new byte[7];
            barys[0] = 0x01;
            barys[1] = 0x18;
            barys[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            barys[3] = 0x00;
            barys[4] = DALI103Target;
            barys[5] = DALI103OpCode;
            barys[6] = DALI103Command;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Counterpart of sendDALI102CommandWithDTRs with kind byte 0x30 and the opcode placed
        /// between target and command.
        /// </summary>
        public uint sendDALI103CommandWithDTRs(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] barys = new byte[10];
            barys[0] = 0x30;
            barys[1] = (byte)(twice ? 1 : 0);
            barys[2] = (byte)(priorty & 0x7);
            barys[3] = (byte)((DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0));
            barys[3] |= (byte)((queryDTR0 ? 16 : 0) | (queryDTR1 ? 32 : 0) | (queryDTR2 ? 64 : 0));
            barys[4] = (byte)DTR0;
            barys[5] = (byte)DTR1;
            barys[6] = (byte)DTR2;
            barys[7] = DALI103Target;
            barys[8] = DALI103OpCode;
            barys[9] = DALI103Command;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Requests bytes start to end of a memory bank: 0x20 0x81, priority, target, bank, start,
        /// end. Bank, start and end are cut to their low byte.
        /// </summary>
        public uint sendDALI102ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] barys = new byte[7];
            barys[0] = 0x20;
            barys[1] = 0x81;
            barys[2] = (byte)((priorty & 0x7) | 0);
            barys[3] = DALI102Target;
            barys[4] = (byte)bank;
            barys[5] = (byte)start;
            barys[6] = (byte)end;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same as sendDALI102ReadBank but with 0x80 in byte 1 and start and end sent as zero.
        /// </summary>
        public uint sendDALI102ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] barys = new byte[7];
            barys[0] = (0x20);
            barys[1] = (0x80);
            barys[2] = (byte)((priorty & 0x7) | 0);
            barys[3] = DALI102Target;
            barys[4] = (byte)bank;
            barys[5] = (byte)0;
            barys[6] = (byte)0;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same layout as sendDALI102ReadBank with kind byte 0x30 instead of 0x20.
        /// </summary>
        public uint sendDALI103ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] barys = new byte[7];
            barys[0] = (0x30);
            barys[1] = (0x81);
            barys[2] = (byte)((priorty & 0x7) | 0);
            barys[3] = DALI102Target;
            barys[4] = (byte)bank;
            barys[5] = (byte)start;
            barys[6] = (byte)end;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same layout as sendDALI102ReadWholeBank with kind byte 0x30 instead of 0x20.
        /// </summary>
        public uint sendDALI103ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] barys = new byte[7];
            barys[0] = 0x30;
            barys[1] = 0x80;
            barys[2] = (byte)((priorty & 0x7) | 0);
            barys[3] = DALI102Target;
            barys[4] = (byte)bank;
            barys[5] = (byte)0;
            barys[6] = (byte)0;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Passes the four operand bytes through unchanged after 0x01 0x20 and an option byte built
        /// as in sendDALI102Command.
        /// </summary>
        public uint sendDALI105Command(ushort channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = 2, short repeattimes = 0)
        {
            byte[] barys = new byte[7];
            barys[0] = 0x01;
            barys[1] = 0x20;
            barys[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            barys[3] = Op1;
            barys[4] = Op2;
            barys[5] = Op3;
            barys[6] = Op4;
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Sends the two-byte payload 0x00 0xff on the given channel.
        /// </summary>
        public uint stopAllRunningCommands(ushort channel)
        {
            byte[] barys = new byte[2];
            barys[0] = (0);
            barys[1] = (0xff);
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Payload: 0x40 0x02, 0xf9, 0x01, 0x00, 0xfe, the target byte TARGET_INPUT_ALL (255), then
        /// the address list. A null or empty list is replaced by the 64 addresses 0 to 63, giving a
        /// 71-byte payload. Otherwise each given byte is copied, so three addresses make 10 bytes.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] barys;
            if ((addrs == null) || (addrs.Length == 0))
            {
                barys = new byte[71];
            } else
            {
                barys = new byte[7 + addrs.Length];
            }
            barys[0] = 0x40;
            barys[1] = 0x02;
            barys[2] = (0xf9);
            barys[3] = 0x01;
            barys[4] = 0x00;
            barys[5] = (0xfe);
            barys[6] = (byte)TARGET_INPUT_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    barys[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    barys[7 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, barys);
        }
        /// <summary>
        /// Payload form with byte 1 = 0x01, byte 2 = 0xff and target byte TARGET_GEAR_ALL (0). The
        /// address-list rules match sendStart103AutoAddress.
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] barys;
            if ((addrs == null) || (addrs.Length == 0))
            {
                barys = new byte[71];
            }
            else
            {
                barys = new byte[7 + addrs.Length];
            }
            barys[0] = 0x40;
            barys[1] = 0x01;
            barys[2] = (0xff);
            barys[3] = 0x01;
            barys[4] = 0x00;
            barys[5] = (0xfe);
            barys[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    barys[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    barys[7 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Builds the same bytes as sendStart102AutoAddress for any addrs.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] barys;
            if ((addrs == null) || (addrs.Length == 0))
            {
                barys = new byte[71];
            }
            else
            {
                barys = new byte[7 + addrs.Length];
            }
            barys[0] = 0x40;
            barys[1] = 0x01;
            barys[2] = (0xff);
            barys[3] = 0x01;
            barys[4] = 0x00;
            barys[5] = (0xfe);
            barys[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    barys[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    barys[7 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same as sendStart102AutoAddress_Partial1, except that byte 6 carries srcDev instead of
        /// TARGET_GEAR_ALL.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev, byte[] addrs)
        {
            byte[] barys;
            if ((addrs == null) || (addrs.Length == 0))
            {
                barys = new byte[71];
            }
            else
            {
                barys = new byte[7 + addrs.Length];
            }
            barys[0] = 0x40;
            barys[1] = 0x01;
            barys[2] = (0xff);
            barys[3] = 0x01;
            barys[4] = 0x00;
            barys[5] = (0xfe);
            barys[6] = srcDev;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    barys[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    barys[7 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Same as sendStart102AutoAddress, except that byte 2 is 0xc0 instead of 0xff.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] barys;
            if ((addrs == null) || (addrs.Length == 0))
            {
                barys = new byte[71];
            }
            else
            {
                barys = new byte[7 + addrs.Length];
            }
            barys[0] = 0x40;
            barys[1] = 0x01;
            barys[2] = (0xC0);
            barys[3] = 0x01;
            barys[4] = 0x00;
            barys[5] = (0xfe);
            barys[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    barys[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    barys[7 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, barys);
        }

        /// <summary>
        /// Sends the (target, command) pairs in mcds one after another on the channel, waiting up
        /// to 1000 ms for each reply. It then builds one combined short frame, queues it in the
        /// reply lists under a new serial number and returns that number. The caller collects the
        /// frame with checkResponse(channel, number). lock(this) keeps other sends from
        /// interleaving with the sequence.
        /// </summary>
        public uint sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            lock (this)
            {
                List<byte> barys = new List<byte>();
                ulong validFlags = 0;
                byte[] buffer;
                DateTime now;
                byte rpvl = 0;
                bool okay = true;
                // Takes mcds.Length / 2 pairs; a trailing odd byte is ignored.
                for (int i = 0; i < (mcds.Length / 2); i++)
                {
                    rpvl = (byte)0;
                    uint reqsn = this.sendDALI102Command(channel, mcds[i * 2], mcds[(i * 2) + 1], priorty, 0);
                    if (!this.checkResponse(channel, reqsn, out buffer, out now))
                    {
                        okay = false;
                        break;
                    }
                    // A reply counts only when it was processed successfully and its reply 0 is
                    // valid. Otherwise 0 is stored for that command and its flag bit stays clear.
                    AccessReply replies = new AccessReply(buffer);
                    if (replies.isSuccessfullyProcessed() &&
                        replies.isReplyValid(0))
                    {
                        validFlags |= ((ulong)1) << i;
                        rpvl = replies.GetReplyData(0);
                    }
                    barys.Add(rpvl);
                }
                // The combined frame's serial number is drawn after all commands have gone out.
                uint sn1 = this.getSerialNumber();
                byte[] mcdReplies;
                // When a reply is missing, the combined frame is 8 bytes long, with
                // AccessReply.ReplyError_BadData low byte first in bytes 6–7. Data already
                // received in the loop is not reported.
                if (!okay)
                {
                    mcdReplies = new byte[8];
                    mcdReplies[2] = (byte)8;
                    mcdReplies[3] = (byte)(channel | 0x80);
                    mcdReplies[4] = (byte)sn1;
                    mcdReplies[5] = (byte)(sn1 >> 8);
                    mcdReplies[6] = (byte)AccessReply.ReplyError_BadData;
                    mcdReplies[7] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    // On success bytes 6–7 are zero, bytes 8–9 hold the low 16 bits of the valid
                    // flags, and one data byte per command follows from byte 10. Take two commands
                    // where only the first gives a valid reply, with data 0x7f: the frame is 12
                    // bytes, with flags 01 00 and data 7f 00.
                    mcdReplies = new byte[10 + barys.Count];
                    mcdReplies[2] = (byte)(10 + barys.Count);
                    mcdReplies[3] = (byte)(channel | 0x80);
                    mcdReplies[4] = (byte)sn1;
                    mcdReplies[5] = (byte)(sn1 >> 8);
                    mcdReplies[6] = 0;
                    mcdReplies[7] = 0;
                    mcdReplies[8] = (byte)validFlags;
                    mcdReplies[9] = (byte)(validFlags >> 8);
                    for (int i = 0; i < barys.Count; i++)
                    {
                        mcdReplies[10 + i] = barys[i];
                    }
                }
                lock (this.buffedReplies)
                {
                    // Before queueing, both lists are cut to their newest 256 entries.
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(mcdReplies);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return sn1;
            }
        }

        /// <summary>
        /// One polling step for a caller's loop. While online it reads at most one frame without
        /// waiting for data and appends it, with its arrival time, to the reply lists. Otherwise it
        /// sleeps 1 ms so the loop doesn't spin. Exceptions are swallowed so the loop keeps
        /// running.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try
            {
                if (this.statusOffline)
                {
                    Thread.Sleep(1);
                }
                else
                {
                    lock (this.buffedReplies)
                    {
                        byte[] buffer = this.readDataFromPort(0);
                        if (buffer != null)
                        {
                            this.buffedReplies.Add(buffer);
                            this.RepliesTick.Add(DateTime.Now);
                            return;
                        }
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delivers event frames from the reply lists to every listener in the snapshot, passing
        /// the owner gateway, the frame and its arrival time, and then removes each frame.
        /// Exceptions are swallowed so a caller loop can keep calling it.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] freply = null;
            DateTime time = DateTime.MinValue;
            // Cutoff 30 minutes before this call; events buffered earlier are discarded
            // undelivered.
            DateTime expireTime = DateTime.Now.AddMinutes(-30.0);
            try
            {
                // maxCount ends up as the list size at entry, so one call delivers at most that
                // many events.
                int maxCount = 1;
                maxCount = this.buffedReplies.Count;
                // The snapshot is rebuilt under the eventListeners lock. Listeners therefore run
                // without holding that lock, and registrations made during delivery don't change
                // the array being iterated.
                if (this.eventListenersRenewed || (this.listeners == null))
                {
                    lock (this.eventListeners)
                    {
                        this.eventListenersRenewed = false;
                        this.listeners = this.eventListeners.ToArray();
                    }
                }
                lock (this.buffedReplies)
                {
                    int index = 0;
                    while (index < this.buffedReplies.Count)
                    {
                        freply = this.buffedReplies[index];
                        // Reply frames stay where they are for checkResponse; only event frames
                        // are delivered or dropped.
                        if (!this.isResponse_Event(freply))
                        {
                            index++;
                            continue;
                        }
                        time = this.RepliesTick[index];
                        if (freply == null)
                        {
                            this.buffedReplies.RemoveAt(index);
                            this.RepliesTick.RemoveAt(index);
                            continue;
                        }
                        if (time.CompareTo(expireTime) < 0)
                        {
                            this.buffedReplies.RemoveAt(index);
                            this.RepliesTick.RemoveAt(index);
                            continue;
                        }
                        if (freply != null)
                        {
                            // Listeners run inside the buffedReplies lock, so a slow listener
                            // delays checkResponse and the event poller.
                            foreach (APIMivanorGateway.DALIEventListener listener in this.listeners)
                            {
                                try
                                {
                                    listener(this.ownerGateway, freply, time);
                                }
                                catch (Exception exception)
                                {
                                    exception.ToString();
                                    // A listener that throws is removed from the registered list;
                                    // the remaining listeners are still called for the same frame.
                                    this.eventListeners.Remove(listener);
                                }
                            }
                        }
                        this.buffedReplies.RemoveAt(index);
                        this.RepliesTick.RemoveAt(index);
                        // After a removal the index stays the same, so the scan continues with the
                        // next entry until maxCount events have been delivered.
                        if (--maxCount > 0)
                        {
                            continue;
                        }
                        break;
                    }
                    // Drops the oldest entries until fewer than BufferSize remain.
                    while (this.buffedReplies.Count >= this.BufferSize)
                    {
                        this.buffedReplies.RemoveAt(0);
                        this.RepliesTick.RemoveAt(0);
                    }
                }
                
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Counts from 1 to 65535 and then wraps to 1, skipping 0: after 65535 the masked value is
        /// 0, which is replaced by 1. The result never equals uint.MaxValue, which sendCodes
        /// reserves for failure. sendCodes and sendDALI102MultipleCodes call it while holding
        /// lock(this).
        /// </summary>
        public uint getSerialNumber()
        {
            this.SerialNumberCount = (this.SerialNumberCount + 1) & 0xffff;
            if (this.SerialNumberCount == 0)
            {
                this.SerialNumberCount = 1;
            }
            return this.SerialNumberCount;
        }

        /// <summary>
        /// Event frames are short frames with length byte 0x0b, byte 6 equal to 255, and a channel
        /// byte whose top three bits are 110. For example 0xc3 passes and 0x83 does not.
        /// </summary>
        private bool isResponse_Event(byte[] msg)
        {
            return (((msg[2] == 0x0b) && (msg[6] == 255)) && ((msg[3] & 0xe0) == 0xc0));
        }

        /// <summary>
        /// Adds a listener once; registering an equal delegate again is ignored. Setting
        /// eventListenersRenewed makes the next eventNotifier_NotifyListeners call rebuild its
        /// snapshot.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                if (!this.eventListeners.Contains(listener))
                {
                    this.eventListeners.Add(listener);
                    this.eventListenersRenewed = true;
                }
            }
        }

        /// <summary>
        /// Fills the 9-byte header that readDataFromPort's magic and direction checks apply to,
        /// with direction byte 1 and both channel IDs. It then writes the frame's trailer at
        /// data[length + 11], the last byte of a buffer sized by sendCodes. length is the byte at
        /// index 11, or the big-endian value at 12–13 when that byte is 0xff.
        /// </summary>
        private void lorbetor4CRCCaculate(byte[] data, bool crctype)
        {
            data[0] = 0x41;
            data[1] = 0x52;
            data[2] = 0x34;
            data[3] = 0x47;
            data[4] = 1;
            data[5] = (byte)(this.MyChannelID >> 8);
            data[6] = (byte)this.MyChannelID;
            data[7] = (byte)(this.TargetChannelID >> 8);
            data[8] = (byte)this.TargetChannelID;
            // Outgoing frames lead with 0xda 0xda; frames arriving from the gateway are expected
            // to lead with 0xd5 0xd5.
            data[9] = 0xda;
            data[10] = 0xda;
            int length = data[11] & 0xff;
            if (length == 0xff)
            {
                length = (int)(((uint)(data[12] & 0xff)) << 8);
                length = (length + (data[13] & 0xff));
            }
            // With crctype true, as sendCodes passes, the trailer is the fixed byte 0xd5.
            // Otherwise it is the XOR of the running XOR and the byte sum over length bytes from
            // index 11. For example 03 01 02 give XOR 0x00 and sum 0x06, so the trailer is 0x06.
            if (crctype)
            {
                data[length + 11] = 0xd5;
            }
            else
            {
                byte xor = 0;
                byte add = 0;
                for (int i = 0; i < length; i++)
                {
                    xor = (byte)(xor ^ data[i + 11]);
                    add = (byte)(add + data[i + 11]);
                }
                data[length + 11] = (byte)(xor ^ add);
            }
        }

        /// <summary>
        /// Computes the standard CRC-16/MODBUS (start 0xFFFF, reflected polynomial 0xA001) over the
        /// first len bytes and stores it low byte first at data[len] and data[len + 1], so data
        /// needs len + 2 bytes. For the ASCII bytes "123456789" the CRC is 0x4B37, written as 0x37,
        /// 0x4B.
        /// </summary>
        private void ModBUSRTU_CRC(byte[] data, ushort len)
        {
            int i;
            int j;
            ushort crcvalue = 0xffff;
            for (i = 0; i < len; i++)
            {
                crcvalue = (ushort)(crcvalue ^ data[i]);
                for (j = 8; j > 0; j--)
                {
                    if ((crcvalue & 1) > 0)
                    {
                        crcvalue = (ushort)(crcvalue >> 1);
                        crcvalue = (ushort)(crcvalue ^ 0xa001);
                    }
                    else
                    {
                        crcvalue = (ushort)(crcvalue >> 1);
                    }
                }
            }
            data[len] = (byte)crcvalue;
            data[len + 1] = (byte)(crcvalue >> 8);
        }

        /// <summary>
        /// Checks a received frame that starts at its sync bytes and returns false on a wrong sync
        /// or a wrong trailer. length comes from index 2, or from big-endian bytes 3–4 when index 2
        /// is 0xff, so the trailer is at index length + 2, the frame's last byte.
        /// </summary>
        private bool lorbetor4CRCCDecode(byte[] data, bool crctype)
        {
            if ((data[0] != 0xd5) || (data[1] != 0xd5))
            {
                return false;
            }
            int length = data[2] & 0xff;
            if (length == 0xff)
            {
                length = (int)(((uint)(data[3] & 0xff)) << 8);
                length = (length + (data[4] & 0xff));
            }
            if (crctype)
            {
                if (data[length + 2] != 0xd5)
                {
                    return false;
                }
            }
            else
            {
                // With crctype false the expected trailer is the XOR of the running XOR and the
                // byte sum over length bytes starting at index 4.
                byte xor = 0;
                byte add = 0;
                for (int i = 0; i < length; i++)
                {
                    xor = (byte)(xor ^ data[i + 4]);
                    add = (byte)(add + data[i + 4]);
                }
                if (data[length + 2] != ((byte)(xor ^ add)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Waits for the reply with the given serial number on the given channel, or on any channel
        /// when channel is negative. It returns the reply and its arrival time, or false with null
        /// and DateTime.MinValue. Non-matching frames read along the way stay buffered for other
        /// waiters and for the event notifier.
        /// </summary>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 0x3e8)
        {
            if (this.statusOffline)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            // timeout is in milliseconds at 10,000 ticks each, so the default 0x3e8 (1000 ms) sets
            // a deadline 10,000,000 ticks ahead.
            long deadline = DateTime.Now.Ticks + (10000L * timeout);
            int startIndex = 0;
            byte[] received = null;
            // uint.MaxValue is what sendCodes returns on failure, so a failed send ends the wait
            // at once instead of timing out.
            if ((this.client == null) || (serialnumber == uint.MaxValue))
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            // Runs at least five passes even when the deadline has already passed. Each pass scans
            // the buffered frames, then reads one frame from the socket, then sleeps 20 ms.
            for (int i = 0; (i < 5) || (DateTime.Now.Ticks < deadline); i++)
            {
                lock (this.buffedReplies)
                {
                    received = null;
                    try
                    {
                        // startIndex is where the scan starts. It is set back to 0 after each pass,
                        // because entries may be removed and others appended while the lock is
                        // released. It also resets to 0 when the list has shrunk below it.
                        if (startIndex >= this.buffedReplies.Count)
                        {
                            startIndex = 0;
                        }
                        for (int j = startIndex; j < this.buffedReplies.Count; j++)
                        {
                            byte[] reply = this.buffedReplies[j];
                            if (this.isResponse_Event(reply))
                            {
                                continue;
                            }
                            DateTime replyTime = this.RepliesTick[j];
                            uint replySN = 0;
                            // Extended frames (length byte 0xff) carry the channel at index 5 and
                            // the little-endian serial number at 6–7. A match is removed from both
                            // lists, so no other waiter can take it too.
                            if (reply[2] == 0xff)
                            {
                                replySN = (uint)((reply[7] & 0xff) << 8);
                                replySN += reply[6];
                                if (((channel >= 0) && (reply[5] != (channel | 0x80))) || (replySN != serialnumber))
                                {
                                    continue;
                                }
                                this.buffedReplies.RemoveAt(j);
                                this.RepliesTick.RemoveAt(j);
                                data = reply;
                                time = replyTime;
                                return true;
                            }
                            // Short frames carry the channel at index 3 and the serial number at
                            // 4–5. A request on channel 3 matches only a reply with 0x83 at byte 3
                            // and the serial number, low byte first, at bytes 4–5.
                            replySN = (uint)((reply[5] & 0xff) << 8);
                            replySN += reply[4];
                            if ((((channel >= 0) && (reply[3] != (channel | 0x80))) || (replySN != serialnumber)) || this.isResponse_Event(reply))
                            {
                                continue;
                            }
                            this.buffedReplies.RemoveAt(j);
                            this.RepliesTick.RemoveAt(j);
                            data = reply;
                            time = replyTime;
                            return true;
                        }
                        startIndex = 0;
                        // readDataFromPort may return a frame already in receiveBuffers, or wait
                        // up to 50 short pauses for a new datagram.
                        received = this.readDataFromPort(50);
                    }
                    catch (Exception)
                    {
                    }
                    // A socket frame that matches is returned with the current time. Frames of 6
                    // bytes or fewer are dropped here without being buffered.
                    if ((received != null) && (received.Length > 6))
                    {
                        uint receivedSN = 0;
                        if (received[2] == 0xff)
                        {
                            receivedSN = (uint)((received[7] & 0xff) << 8);
                            receivedSN += received[6];
                            if ((!this.isResponse_Event(received) && ((channel < 0) || (received[5] == (channel | 0x80)))) && (receivedSN == serialnumber))
                            {
                                data = received;
                                time = DateTime.Now;
                                return true;
                            }
                        }
                        else
                        {
                            receivedSN = (uint)((received[5] & 0xff) << 8);
                            receivedSN += received[4];
                            if (!this.isResponse_Event(received) && ((channel < 0) || (received[3] == (channel | 0x80))))
                            {
                                if (receivedSN == serialnumber)
                                {
                                    data = received;
                                    time = DateTime.Now;
                                    return true;
                                }
                            }
                        }
                        // Another request's reply, or an event, is kept for the other waiter or
                        // the notifier, and the oldest entries go once BufferSize is reached.
                        this.buffedReplies.Add(received);
                        this.RepliesTick.Add(DateTime.Now);
                        while (this.buffedReplies.Count >= this.BufferSize)
                        {
                            this.buffedReplies.RemoveAt(0);
                            this.RepliesTick.RemoveAt(0);
                        }
                    }
                }
                // The sleep is outside the lock, so the event poller and other waiters can use the
                // reply lists between passes.
                Thread.Sleep(20);
            }
            data = null;
            time = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Copies the list into an array and sends it as the array overload does.
        /// </summary>
        public uint sendCodes(ushort channel, List<byte> barys)
        {
            return this.sendCodes(channel, barys.ToArray());
        }

        /// <summary>
        /// Opens the socket if needed, takes a new serial number, wraps barys in a frame and sends
        /// it to broadcastEndpoint. It returns the serial number for checkResponse, or
        /// uint.MaxValue when the port can't be set up or sending throws.
        /// </summary>
        public uint sendCodes(ushort channel, byte[] barys)
        {
            lock (this)
            {
                uint reqsn;
                try
                {
                    // setupPort returns false while offline, so nothing is sent before setOnline.
                    if (!this.setupPort())
                    {
                        return uint.MaxValue;
                    }
                    reqsn = this.getSerialNumber();
                    // Bit 15 of channel, or a payload of 245 bytes or more, selects the extended
                    // frame with a 16-bit length. Bit 15 itself is not sent, because only the low
                    // byte of channel goes into the frame: 0x8003 sends channel byte 0x03.
                    if (((channel & 0x8000) != 0) || ((barys.Length + 5) >= 250))
                    {
                        // Extended layout: 9 header bytes, 0xda 0xda, 0xff, the big-endian length
                        // n + 6, channel, serial low and high, the n payload bytes and the
                        // trailer, n + 18 bytes in all. For n = 245 that is 263 bytes with length
                        // 0x00fb.
                        byte[] buffer = new byte[(barys.Length + 6) + 7 + 5];
                        buffer[11] = 255;
                        buffer[12] = (byte)((barys.Length + 6) >> 8);
                        buffer[13] = (byte)(barys.Length + 6);
                        buffer[14] = (byte)channel;
                        buffer[15] = (byte)reqsn;
                        buffer[16] = (byte)(reqsn >> 8);
                        Array.Copy(barys, 0, buffer, 17, barys.Length);
                        this.lorbetor4CRCCaculate(buffer, true);
                        // Sending holds the client's monitor, the same one readDataFromPort takes
                        // around Receive, so a send and a receive on this socket don't overlap.
                        UdpClient client = this.client;
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(client, ref lockTaken);
                            this.client.Send(buffer, buffer.Length, this.broadcastEndpoint);
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(client);
                            }
                        }
                        this.LastWriteTime = DateTime.Now;
                        return reqsn;
                    }
                    // Short layout: 9 header bytes, 0xda 0xda, length byte n + 4, channel, serial
                    // low and high, the payload and the trailer, n + 16 bytes in all. A 7-byte
                    // command becomes a 23-byte datagram with length byte 11 and the trailer at
                    // index 22.
                    byte[] dst = new byte[(barys.Length + 4) + 7 + 5];
                    dst[11] = (byte)(barys.Length + 4);
                    dst[12] = (byte)channel;
                    dst[13] = (byte)reqsn;
                    dst[14] = (byte)(reqsn >> 8);
                    Array.Copy(barys, 0, dst, 15, barys.Length);
                    this.lorbetor4CRCCaculate(dst, true);
                    UdpClient client2 = this.client;
                    bool lockTaken2 = false;
                    try
                    {
                        Monitor.Enter(client2, ref lockTaken2);
                        this.client.Send(dst, dst.Length, this.broadcastEndpoint);
                    }
                    finally
                    {
                        if (lockTaken2)
                        {
                            Monitor.Exit(client2);
                        }
                    }
                    this.LastWriteTime = DateTime.Now;
                }
                catch (Exception)
                {
                    // Closing drops the socket so the next send rebuilds it; an error while
                    // closing is ignored, and the failure value is still returned.
                    try
                    {
                        this.closeConnection();
                    }
                    catch (Exception)
                    {
                    }
                    return uint.MaxValue;
                }
                return reqsn;
            }
        }

        /// <summary>
        /// Sends six zero bytes on channel 0xff and classifies the reply by the low two bits of
        /// byte 6: 2 means sign-in required, 3 means signed in, and any other value means plain
        /// success. No reply, or a reply under 8 bytes, gives FAILED. For example byte 6 = 0x07
        /// gives 3 and LOGIN_PASSED.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 0xbb8)
        {
            byte[] barys = new byte[6];
            byte[] reply = null;
            // lock(this) keeps setup, send and wait together, so sends from other threads can't
            // run in between.
            lock (this)
            {
                barys[0] = 0;
                barys[1] = 0;
                barys[2] = 0;
                barys[3] = 0;
                barys[4] = 0;
                barys[5] = 0;
                if (!this.setupPort(timeout))
                {
                    return TestConnectionResult.FAILED;
                }
                uint reqSN = this.sendCodes(0xff, barys);
                DateTime now = DateTime.Now;
                if (!this.checkResponse(-1, reqSN, out reply, out now, timeout))
                {
                    return TestConnectionResult.FAILED;
                }
            }
            if (reply.Length < 8)
            {
                return TestConnectionResult.FAILED;
            }
            if ((reply[6] & 3) == 2)
            {
                return TestConnectionResult.LOGIN_REQUIRED;
            }
            if ((reply[6] & 3) == 3)
            {
                return TestConnectionResult.LOGIN_PASSED;
            }
            return TestConnectionResult.PASSED;
        }

        /// <summary>
        /// Returns true at once when a socket already exists. Otherwise it opens a new one and, if
        /// an earlier signIn succeeded, resends the password through resignIn. resignIn's own
        /// sendCodes call re-enters here, finds the new client and returns at once.
        /// </summary>
        private bool setupPort(int timeout = 0x3a98)
        {
            if (this.statusOffline)
            {
                return false;
            }
            // An existing socket is reused without checking that the gateway still answers.
            if ((this.client != null) && (this.client.Client != null))
            {
                return true;
            }
            try
            {
                if (this.client != null)
                {
                    this.client.Close();
                }
                this.client = null;
                // connectTo returns false only when setting the receive timeout fails. A bind
                // failure throws and is caught below, which also gives false.
                if (this.connectTo(timeout))
                {
                    this.client.Client.ReceiveTimeout = this.ReadWaitTime;
                }
                else
                {
                    return false;
                }
                this.LastWriteTime = DateTime.Now;
                if (!this.resignIn())
                {
                    this.closeConnection();
                    return false;
                }
            }
            catch (Exception)
            {
                this.client = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requests a snapshot rebuild only when the listener was actually registered.
        /// </summary>
        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                if (this.eventListeners.Remove(listener))
                {
                    this.eventListenersRenewed = true;
                }
            }
        }
    }
}
