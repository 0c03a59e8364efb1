using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// TCP transport to a V3 gateway. Requests are LORBETOR3CMD frames (14-byte header, or 18 bytes
    /// for LORBETOR3DALICMD) and every frame coming back is a LORBETOR3ReplyData frame (16-byte
    /// header) whose first two bytes give its length. A reader thread splits the stream into frames:
    /// bus monitor notices go to the event list, replies are matched to requests by serial number.
    /// The connection goes to the gateway itself (ethernet), to its NAT address, or through the
    /// cloud bridge, which first takes a 44-byte hello with the cloud IDs and echoes it back.
    /// </summary>
    public class LORBETOR3ServerTCP : LORBETOR3Server
    {
        private static readonly byte[] CLOUD_PREAMBLE = new byte[] { 0x11, 0xf0, 0xa3, 0xf5, 0x22, 0x8f, 0x3a, 0x80, 0xaa, 0xee, 0xcc, 0x11 };

        /// <summary>
        /// Milliseconds to wait for a reply.
        /// </summary>
        public int svrReadTimeout = 2000;
        public DateTime LastWriteTime = DateTime.MinValue;

        private string natIP = "";
        private int natPort;
        private string cloudIP = "";
        private int cloudPort;
        private ulong cloudID1, cloudID2, cloudCRC1, cloudCRC2;

        private int workMode = 0; //0=ethernet; 1=cloud; 2=nat;
        private bool statusOffline = true;

        private TcpClient client = null;
        private NetworkStream stream = null;
        private readonly List<LORBETOR3ReplyData> replies = new List<LORBETOR3ReplyData>();
        private readonly List<LORBETOR3ReplyData> notices = new List<LORBETOR3ReplyData>();

        private string userName = "";
        private string password = "";
        private bool signedIn = false;

        public LORBETOR3ServerTCP(string ip, int port)
        {
            this.serverIP = ip;
            this.serverPort = port;
        }

        public LORBETOR3ServerTCP(string lip, int lport, string NATip, int NATport, string cIP, int cPort,
            ulong cid1, ulong cid2, ulong crc1, ulong crc2)
        {
            changeServerConnection(lip, lport, NATip, NATport, cIP, cPort, cid1, cid2, crc1, crc2);
        }

        /// <summary>
        /// Takes the addresses, mode and credentials of old; the connection itself is opened anew.
        /// </summary>
        public LORBETOR3ServerTCP(LORBETOR3ServerTCP old)
        {
            changeServerConnection(old.serverIP, old.serverPort, old.natIP, old.natPort, old.cloudIP, old.cloudPort,
                old.cloudID1, old.cloudID2, old.cloudCRC1, old.cloudCRC2);
            this.workMode = old.workMode;
            this.statusOffline = old.statusOffline;
            this.userName = old.userName;
            this.password = old.password;
            this.svrReadTimeout = old.svrReadTimeout;
        }

        public void changeServerConnection(string lip, int lport, string NATip, int NATport, string cIP, int cPort,
            ulong cid1, ulong cid2, ulong crc1, ulong crc2)
        {
            closeConnection();
            this.serverIP = lip;
            this.serverPort = lport;
            this.natIP = NATip;
            this.natPort = NATport;
            this.cloudIP = cIP;
            this.cloudPort = cPort;
            this.cloudID1 = cid1;
            this.cloudID2 = cid2;
            this.cloudCRC1 = crc1;
            this.cloudCRC2 = crc2;
        }

        public bool isEthernetMode()
        {
            return workMode == 0;
        }

        public bool isCloudMode()
        {
            return workMode == 1;
        }

        public bool isNATMode()
        {
            return workMode == 2;
        }

        public void changeToEthernetMode()
        {
            workMode = 0;
            closeConnection();
        }

        /// <summary>
        /// Stays in the current mode when no cloud server or cloud ID is known.
        /// </summary>
        public void changeToCloudMode()
        {
            if (!String.IsNullOrEmpty(cloudIP) && cloudIP != "0.0.0.0" && cloudPort > 0 && cloudPort < 65535 && cloudID1 != 0 && cloudID2 != 0)
            {
                workMode = 1;
            }
            closeConnection();
        }

        public void changeToNATMode()
        {
            if (String.IsNullOrEmpty(natIP))
            {
                return;
            }
            workMode = 2;
            closeConnection();
        }

        public bool isOffline()
        {
            return statusOffline;
        }

        public void setOffline()
        {
            closeConnection();
            statusOffline = true;
        }

        public void setOnline()
        {
            statusOffline = false;
        }

        public override bool isConnectionAlive()
        {
            TcpClient c = client;
            try
            {
                return c != null && c.Client != null && c.Connected && !(c.Client.Poll(0, SelectMode.SelectRead) && c.Client.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reopens the connection when it has dropped; true when it is up afterwards.
        /// </summary>
        public bool loopCheck()
        {
            lock (this)
            {
                if (!isConnectionAlive())
                {
                    closeConnection();
                }
                return setupConnection();
            }
        }

        public override void closeConnection()
        {
            lock (replies)
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                client = null;
                stream = null;
                replies.Clear();
                Monitor.PulseAll(replies);
            }
        }

        private bool setupConnection()
        {
            if (statusOffline)
            {
                return false;
            }
            if (client != null && stream != null)
            {
                return true;
            }
            double to = oneTimeWait;
            if (to <= 0)
                to = periodicWait;
            else
                oneTimeWait = 0;
            if (to <= 0) to = 8;
            TcpClient c = new TcpClient();
            try
            {
                string ip = workMode == 1 ? cloudIP : (workMode == 2 ? natIP : serverIP);
                int port = workMode == 1 ? cloudPort : (workMode == 2 ? natPort : serverPort);
                IAsyncResult result = c.BeginConnect(ip, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(to)))
                {
                    c.Close();
                    return false;
                }
                c.EndConnect(result);
                c.NoDelay = true;
                NetworkStream s = c.GetStream();
                if (workMode == 1)
                {
                    byte[] hello = new byte[44];
                    Array.Copy(CLOUD_PREAMBLE, hello, CLOUD_PREAMBLE.Length);
                    ulong[] ids = new ulong[] { cloudID1, cloudID2, cloudCRC1, cloudCRC2 };
                    for (int i = 0; i < 32; i++)
                    {
                        hello[12 + i] = (byte)(ids[i / 8] >> (i % 8 * 8));
                    }
                    s.Write(hello, 0, hello.Length);
                    s.ReadTimeout = svrReadTimeout;
                    // The bridge echoes the hello once the gateway is joined.
                    if (!readFully(s, hello, 0, hello.Length))
                    {
                        c.Close();
                        return false;
                    }
                    s.ReadTimeout = Timeout.Infinite;
                }
                lock (replies)
                {
                    client = c;
                    stream = s;
                    replies.Clear();
                }
                Thread reader = new Thread(() => readFrames(c, s));
                reader.IsBackground = true;
                reader.Start();
            }
            catch (Exception ex)
            {
                ex.ToString();
                c.Close();
                return false;
            }
            // A sign-in belongs to one connection, so an accepted one is repeated on the new link.
            if (signedIn)
            {
                signedIn = exchangeSignIn(userName, password);
            }
            return true;
        }

        private static bool readFully(NetworkStream s, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, offset, count);
                if (n <= 0)
                {
                    return false;
                }
                offset += n;
                count -= n;
            }
            return true;
        }

        /// <summary>
        /// Reader thread of one connection: frames with bit 15 of the length set, or with bad checks,
        /// are dropped; bus trace notices go to the notice list and the rest to the reply list.
        /// </summary>
        private void readFrames(TcpClient c, NetworkStream s)
        {
            byte[] head = new byte[2];
            try
            {
                while (readFully(s, head, 0, 2))
                {
                    int len = (head[1] << 8) | head[0];
                    byte[] frame = new byte[Math.Max(len & 0x7FFF, 2)];
                    frame[0] = head[0];
                    frame[1] = head[1];
                    if (!readFully(s, frame, 2, frame.Length - 2))
                    {
                        break;
                    }
                    LORBETOR3ReplyData rd = new LORBETOR3ReplyData();
                    if ((len & 0x8000) != 0 || !rd.CopyFromChars(frame))
                    {
                        continue;
                    }
                    bool isNotice = rd.OpCodeType == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE
                        && rd.OpCode >= LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE_GEAR_REPORT;
                    List<LORBETOR3ReplyData> target = isNotice ? notices : replies;
                    lock (target)
                    {
                        target.Add(rd);
                        // The oldest unclaimed frames are dropped first.
                        while (target.Count > 2048)
                        {
                            target.RemoveAt(0);
                        }
                        Monitor.PulseAll(target);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            lock (replies)
            {
                if (client == c)
                {
                    client = null;
                    stream = null;
                }
                c.Close();
                Monitor.PulseAll(replies);
            }
        }

        private bool writeFrame(LORBETOR3CMD cmd, bool cleanReadBuffer)
        {
            return setupConnection() && writeRaw(cmd, cleanReadBuffer);
        }

        private bool writeRaw(LORBETOR3CMD cmd, bool cleanReadBuffer)
        {
            // 18 bytes covers the longer LORBETOR3DALICMD header.
            byte[] buf = new byte[(cmd.Content == null ? 0 : cmd.Content.Length) + 18];
            if (!cmd.CopyToChars(buf))
            {
                return false;
            }
            try
            {
                lock (replies)
                {
                    if (cleanReadBuffer)
                    {
                        replies.Clear();
                    }
                    stream.Write(buf, 0, cmd.TotalLength);
                    stream.Flush();
                }
                LastWriteTime = DateTime.Now;
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Takes the first reply with serial srNo (any reply for -1) out of the reply list, waiting up
        /// to wtime milliseconds; null when none came or the connection closed.
        /// </summary>
        public override LORBETOR3ReplyData waitMessageReturn(int wtime, int srNo = -1)
        {
            DateTime end = DateTime.Now.AddMilliseconds(wtime);
            lock (replies)
            {
                while (true)
                {
                    for (int i = 0; i < replies.Count; i++)
                    {
                        if (srNo < 0 || replies[i].SerialNo == (ushort)srNo)
                        {
                            LORBETOR3ReplyData rd = replies[i];
                            replies.RemoveAt(i);
                            return rd;
                        }
                    }
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0 || client == null)
                    {
                        return null;
                    }
                    Monitor.Wait(replies, left);
                }
            }
        }

        /// <summary>
        /// A reply that says the gateway is still working (FUNC_STATE_WAIT_LONG_PROCESSING_TIME)
        /// restarts the wait for the final one.
        /// </summary>
        public override LORBETOR3ReplyData sendCMDAndWaitReply(LORBETOR3CMD cmd)
        {
            lock (this)
            {
                if (!writeFrame(cmd, false))
                {
                    return null;
                }
                while (true)
                {
                    LORBETOR3ReplyData rd = waitMessageReturn(svrReadTimeout, cmd.SerialNo);
                    if (rd == null || rd.ResponseStatus != LORBETOR3ReplyData.FUNC_STATE_WAIT_LONG_PROCESSING_TIME)
                    {
                        return rd;
                    }
                }
            }
        }

        /// <summary>
        /// Commands go out unencrypted on this transport, so this is the same exchange.
        /// </summary>
        public override LORBETOR3ReplyData sendCMDAndWaitReplyByPlainData(LORBETOR3CMD cmd)
        {
            return sendCMDAndWaitReply(cmd);
        }

        public override bool sendCMDAndNoReply(LORBETOR3CMD cmd, bool cleanReadBuffer = false)
        {
            lock (this)
            {
                return writeFrame(cmd, cleanReadBuffer);
            }
        }

        /// <summary>
        /// Bus monitor notices received so far, waiting up to wtime milliseconds for the first one;
        /// each carries its 8-byte trace records as notices, with SourceIP set to the gateway address.
        /// </summary>
        public override List<LORBETOR3GridMSG> waitEventMessages(int wtime)
        {
            List<LORBETOR3GridMSG> msgs = new List<LORBETOR3GridMSG>();
            List<LORBETOR3ReplyData> got;
            lock (notices)
            {
                if (notices.Count == 0 && wtime > 0)
                {
                    Monitor.Wait(notices, wtime);
                }
                got = new List<LORBETOR3ReplyData>(notices);
                notices.Clear();
            }
            foreach (LORBETOR3ReplyData rd in got)
            {
                LORBETOR3GridMSG pack = new LORBETOR3GridMSG();
                pack.SourceIP = serverIP;
                pack.GRIDOpCode1 = (ushort)LORBETOR3MCastListener.GRIDMSGTYPE_NOTICE;
                pack.ReplyData = rd;
                pack.DALINotices = new List<LORBETOR3Notice>();
                if (rd.OpCode == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE_BUS_MESSAGE
                    && (rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA
                        || rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA_WITH_COLLISION))
                {
                    for (int i = 0; i + 4 <= rd.Content.Length; i += 8)
                    {
                        LORBETOR3DALITraceNotice ntc = new LORBETOR3DALITraceNotice();
                        ntc.CopyFromByte(rd.Content, i);
                        pack.DALINotices.Add(ntc);
                    }
                }
                msgs.Add(pack);
            }
            return msgs;
        }

        private LORBETOR3DALICMD customCommand(ushort channel, int frameSize, List<byte> codes)
        {
            LORBETOR3DALICMD cmd = new LORBETOR3DALICMD();
            cmd.OpCode = (ushort)LORBETOR3DALICMD.FUNC_TYPE_DALI_GEAR_CUSTOME_COMMANDS;
            cmd.SerialNo = (ushort)random.Next();
            cmd.TargetLoop = channel;
            cmd.TargetDevice = (ushort)frameSize;
            cmd.Content = codes.ToArray();
            return cmd;
        }

        /// <summary>
        /// The reply holds one (state, data) pair per DALI frame sent.
        /// </summary>
        private static LORBETOR3DirectCommandResult toDirectResult(LORBETOR3ReplyData rd)
        {
            LORBETOR3DirectCommandResult res = new LORBETOR3DirectCommandResult(rd.Content, 0, rd.Content.Length);
            res.SerialNumber = rd.SerialNo;
            res.ReplyCollision = rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_ERROR_COLLISION
                || rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_ERROR_COLLISION_WITH_REPLY;
            res.SendingCorrupted = !res.ReplyCollision && (rd.ResponseStatus & LORBETOR3ReplyData.FUNC_STATE_ERROR) != 0;
            return res;
        }

        /// <summary>
        /// Sends DALI frames of frameSize bytes each (2 gear, 3 control device, 4 DALI-105) on the
        /// channel and waits for their answers; null when the gateway did not answer.
        /// </summary>
        public LORBETOR3DirectCommandResult directCustomSend(ushort channel, int frameSize, List<byte> codes)
        {
            LORBETOR3ReplyData rd = sendCMDAndWaitReply(customCommand(channel, frameSize, codes));
            return rd == null ? null : toDirectResult(rd);
        }

        /// <summary>
        /// Returns the serial number to claim the answer with directCustomSendAtPost, or -1 when the
        /// frames could not be sent.
        /// </summary>
        public int directCustomSendNoWait(ushort channel, int frameSize, List<byte> codes)
        {
            LORBETOR3DALICMD cmd = customCommand(channel, frameSize, codes);
            return sendCMDAndNoReply(cmd) ? cmd.SerialNo : -1;
        }

        /// <summary>
        /// The answer to an earlier directCustomSendNoWait with serial srNo (the oldest one for -1),
        /// or null when none came within svrReadTimeout.
        /// </summary>
        public LORBETOR3DirectCommandResult directCustomSendAtPost(int srNo)
        {
            LORBETOR3ReplyData rd = waitMessageReturn(svrReadTimeout, srNo);
            return rd == null ? null : toDirectResult(rd);
        }

        /// <summary>
        /// The user name and password go as two zero-padded 32-byte fields.
        /// </summary>
        private bool exchangeSignIn(string username, string pass)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3SecurityCtrl.FUNC_TYPE_USERSESSION;
            cmd.OpCode = (ushort)LORBETOR3SecurityCtrl.FUNC_TYPE_USERSESSION_SIGNIN;
            cmd.Content = new byte[64];
            cmd.setStringContent(0, 32, username ?? "");
            cmd.setStringContent(32, 32, pass ?? "");
            if (!writeRaw(cmd, false))
            {
                return false;
            }
            LORBETOR3ReplyData rd = waitMessageReturn(svrReadTimeout, cmd.SerialNo);
            return rd != null && (rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK || rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY);
        }

        public override bool signIn(string username, string password)
        {
            lock (this)
            {
                this.userName = username;
                this.password = password;
                signedIn = false;
                signedIn = setupConnection() && exchangeSignIn(username, password);
                return signedIn;
            }
        }

        /// <summary>
        /// Signs in again with the last user name and password given.
        /// </summary>
        public override bool signIn()
        {
            return signIn(userName, password);
        }

        public override bool isSignedIn()
        {
            return signedIn && client != null;
        }

        /// <summary>
        /// The gateway ends a session with its connection.
        /// </summary>
        public override void signout()
        {
            signedIn = false;
            closeConnection();
        }

        public override uint getConfigurationNo()
        {
            return Configurator.getConfigurationNo();
        }

        public override uint getStatusNo()
        {
            return Configurator.getStatusNo();
        }

        public override uint getServerGroupType()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)random.Next();
            cmd.OpCodeType = (ushort)LORBETOR3SecurityCtrl.FUNC_TYPE_USERSESSION;
            cmd.OpCode = (ushort)LORBETOR3SecurityCtrl.FUNC_TYPE_USERSESSION_GET_SERVER_GROUP_TYPE;
            LORBETOR3ReplyData rd = sendCMDAndWaitReply(cmd);
            if (rd != null && rd.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rd.Content.Length >= 4)
            {
                return rd.asInt(0);
            }
            return 0;
        }

        public override string getServiceHostName()
        {
            return Configurator.getServiceHostName();
        }

        public override string getServiceInstanceName()
        {
            return Configurator.getServiceInstanceName();
        }
    }
}
