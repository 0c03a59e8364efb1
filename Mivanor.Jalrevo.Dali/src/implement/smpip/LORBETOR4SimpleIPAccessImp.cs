/*
 * Sends framed command packets to a lighting gateway over a single TCP connection and matches the
 * gateway's replies back to each caller by channel and serial number. sendCodes opens the link
 * lazily through setupPort, which picks the local, NAT or cloud endpoint from workMode; in cloud
 * mode a handshake fills cloudMyKey, and every later frame in either direction is scrambled with
 * key bytes that change after each frame, so frames must be handled in exactly the order they
 * cross the wire. Incoming bytes build up in receiveBuffers, and readDataFromPort resynchronises
 * on 0xD5 0xD5 and cuts out whole frames. checkResponse and eventNotifier_checkEvents both pull
 * frames and park those not meant for them in buffedReplies/RepliesTick, which
 * eventNotifier_NotifyListeners drains for event frames. The DALI helper methods only build
 * payload bytes and hand them to sendCodes.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using static mivanor.jalrevo.dali.api.APIMivanorGateway;
using static mivanor.jalrevo.dali.api.APIMivanorGateway.DALIEventListener;

namespace mivanor.jalrevo.implement.smpip
{
    /// <summary>
    /// One instance owns one socket. lock(this) serialises connection setup, sending and close;
    /// lock(buffedReplies) guards the two parked-frame lists; lock(stream) guards raw reads and
    /// writes. Monitor locks are re-entrant, so nested calls on the same thread (sendCodes to
    /// setupPort to resignIn to sendCodes) do not deadlock.
    /// </summary>
    public class LORBETOR4SimpleIPAccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// Passed as the first argument to every event listener; it stays null until
        /// setMivanorGateway is called.
        /// </summary>
        private MivanorGateway ownerGateway = null;

        /// <summary>
        /// Written into byte 6 of the DALI 102 auto-addressing packets built below.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0;
        public static readonly int TARGET_GEAR_UNADDR = 0xFF;

        /// <summary>
        /// Written into byte 6 of the DALI 103 auto-addressing packet built below.
        /// </summary>
        public static readonly int TARGET_INPUT_ALL = 0xFF;
        public static readonly int TARGET_INPUT_UNADDR = 0x7F;

        /// <summary>
        /// connectTo reads these: a positive oneTimeWait is reset to 0 by the next connection
        /// attempt, and periodicWait is the fallback when it is not set.
        /// </summary>
        public double oneTimeWait = 0;
        public double periodicWait = 4;

        private string localIP = "";
        private int localPort = 8018;

        private string natIP = "";
        private int natPort;

        private string cloudIP = "";
        private int cloudPort = 8018;
        private ulong uuid1 = 0;
        private ulong uuid2 = 0;

        /// <summary>
        /// Applied as the TcpClient ReceiveTimeout in milliseconds, so each stream Read returns or
        /// throws within about 10 ms and the polling loops can re-check their own deadlines.
        /// </summary>
        private int ReadWaitTime = 10; //READ不需要等待，因爲 READ 逻辑上包含了一个TimeOut的等待
        /// <summary>
        /// Applied as SendTimeout in milliseconds on every connection that setupPort opens.
        /// </summary>
        private int WriteWaitTime = 100; //WRITE 需要一定的等待，一般提供100毫秒在誤碼率較低的情況下就可以了
        /// <summary>
        /// Bytes received from the socket occupy indexes [0, receivedCount); whole frames are
        /// always taken from the front and the remaining bytes are shifted down to index 0.
        /// </summary>
        private byte[] receiveBuffers = new byte[8192]; //临时接收buffer,因爲读取小于2的包实在是太没有效率了
        private int receivedCount = 0; //用于指定上面这个临时buffer的总大小

        /// <summary>
        /// connectTo replaces this, and closeConnection or a failed connect sets it back to null;
        /// setupPort treats a non-null, Connected client as reusable.
        /// </summary>
        private TcpClient client = null; //连接状态

        /// <summary>
        /// Holds the last issued serial number; getSerialNumber keeps it in 1..65535, so
        /// uint.MaxValue can serve as the send-failure marker.
        /// </summary>
        private int SerialNumberCount = 0; //读取到server的响应的时候需要查询的 seriolnumber, 从 1 开始，同时亦为返回0xffffffff表示连接通讯失败
        /// <summary>
        /// Filled from the cloud handshake reply in setupPort. Bytes 12..19 drive the scrambling of
        /// outgoing frames and bytes 20..27 the unscrambling of incoming ones, and each set is
        /// changed after every frame.
        /// </summary>
        private byte[] cloudMyKey = new byte[44];

        /// <summary>
        /// Set when a connection is made and after every successful write.
        /// </summary>
        public DateTime LastWriteTime = DateTime.MinValue;
        private NetworkStream stream = null;

        /// <summary>
        /// Chooses the endpoint in setupPort; the value 1 also switches on frame scrambling in both
        /// the encoder and the decoder.
        /// </summary>
        private int workMode = 0; //0=local; 1=cloud; 2=nat;
        /// <summary>
        /// Starts as true, so no connection is attempted and checkResponse fails until setOnline is
        /// called.
        /// </summary>
        private bool statusOffline = true;

        /// <summary>
        /// Unlike closeConnection, also discards partially received bytes by resetting
        /// receivedCount under the same lock.
        /// </summary>
        public void clearBuffers()
        {
            lock (buffedReplies)
            {
                buffedReplies.Clear();
                RepliesTick.Clear();
                receivedCount = 0;
            }
        }

        public string getLocalIP()
        {
            return this.localIP;
        }

        public int getLocalPort()
        {
            return this.localPort;
        }

        public DateTime getLastWriteTime()
        {
            return LastWriteTime;
        }

        /// <summary>
        /// resignIn replays lastPassword on every reconnect, but only after signIn has succeeded
        /// and set autoSignin.
        /// </summary>
        private string lastUserName = "";
        private string lastPassword = "";
        private bool autoSignin = false;



        public bool isOffline()
        {
            return statusOffline;
        }

        /// <summary>
        /// Closes the link before setting the flag; closeConnection takes lock(this), so this waits
        /// for any send in progress to finish.
        /// </summary>
        public void setOffline()
        {
            this.closeConnection();
            statusOffline = true;
        }
        /// <summary>
        /// Only clears the flag; the socket is opened lazily by the next sendCodes or sendTest.
        /// </summary>
        public void setOnline()
        {
            statusOffline = false;
        }

        /// <summary>
        /// The instance starts in local mode (workMode 0) with this endpoint, and it is offline
        /// until setOnline is called.
        /// </summary>
        public LORBETOR4SimpleIPAccessImp(string ip, int port)
        {
            this.localIP = ip;
            this.localPort = port;
        }
        /// <summary>
        /// Only stores the endpoint; an existing connection is kept until something closes it.
        /// </summary>
        public void changeLocalIPandPort(string ip, int port)
        {
            this.localIP = ip;
            this.localPort = port;
        }
        /// <summary>
        /// Stored only; changeToNATMode must be called to use this endpoint, and it refuses an
        /// empty IP.
        /// </summary>
        public void changeNATIPandPort(string ip, int port)
        {
            this.natIP = ip;
            natPort = port;
        }
        /// <summary>
        /// Stored only; enterCloudMode validates these values before switching to cloud mode.
        /// </summary>
        public void changeCloudIPandPort(string ip, int port, ulong uid1, ulong uid2)
        {
            this.cloudIP = ip;
            this.cloudPort = port;
            uuid1 = uid1;
            uuid2 = uid2;
            
        }

        public bool isCloudMode()
        {
            return workMode == 1;
        }

        public bool isLocalMode()
        {
            return workMode == 0;
        }

        public bool isNATMode()
        {
            return workMode == 2;
        }

        /// <summary>
        /// Closing the connection forces the next send to reconnect to the local endpoint.
        /// </summary>
        public void changeToEthernetMode()
        {
            workMode = 0;
            this.closeConnection();
        }
        public void enterCloudMode()
        {
            if (cloudIP == "" || cloudIP == "0.0.0.0" || cloudPort == 0 || cloudPort >= 65535 || uuid1 == 0 || uuid2 == 0)
            {
                //null data
            }
            else
            {
                workMode = 1;
            }
            this.closeConnection();
        }
        public void changeToNATMode()
        {
            // With no NAT address the mode and the connection are left unchanged.
            if (natIP == null || natIP == "")
            {
                return;
            }
            workMode = 2;
            this.closeConnection();
        }

        public void setMivanorGateway(MivanorGateway gw)
        {
            ownerGateway = gw;
        }

       
        /// <summary>
        /// Runs under lock(this), so it never tears down the socket in the middle of a sendCodes.
        /// Parked replies are dropped because their serials belong to the old session;
        /// receiveBuffers is left as it is.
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
                    if (this.stream != null)
                    {
                        this.stream.Close();
                    }
                    lock (buffedReplies)
                    {
                        buffedReplies.Clear();
                        RepliesTick.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // Errors from closing are ignored so that the fields below are always reset to
                    // null.
                    ex.ToString();
                }
                this.client = null;
                this.stream = null;
            }

        }
        /// <summary>
        /// TcpClient.Connected reflects the state at the last socket operation, so a peer that
        /// dropped silently still reads as connected until an I/O call fails.
        /// </summary>
        public bool isConnected()
        {
            try
            {
                if (this.client != null && this.client.Client != null && this.client.Connected == true)
                {
                    return true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
            return false;
        }

        /// <summary>
        /// Standard Modbus RTU CRC-16 (initial value 0xFFFF, reflected polynomial 0xA001) over
        /// data[0..len), stored low byte first at data[len] and data[len+1]; the array must hold
        /// len+2 bytes.
        /// </summary>
        private void ModBUSRTU_CRC(byte[] data, ushort len)
        {

            int i, j;

            ushort crcvalue = (ushort)0xffff;

            for (i = 0; i < len; i++)
            {

                crcvalue = (ushort)(crcvalue ^ data[i]);

                for (j = 8; j > 0; j--)
                {

                    if ((crcvalue & 0x0001) != 0)
                    {

                        crcvalue = (ushort)(crcvalue >> 1);

                        crcvalue = (ushort)(crcvalue ^ 0xA001);

                    }
                    else
                        crcvalue = (ushort)(crcvalue >> 1);
                }
            }

            data[len] = (byte)(crcvalue);

            data[len + 1] = (byte)(crcvalue >> 8);
        }
        /// <summary>
        /// Completes a frame in place before it is sent: it writes the 0xD5 0xD5 header and the
        /// trailing byte and, in cloud mode, scrambles the body. Callers must already have placed
        /// the length byte(s) and the payload.
        /// </summary>
        private void lorbetor4CRCCaculate(byte[] data, bool crctype)
        {
            // Bytes before cryptStart stay in clear text: indexes 0..4 for short frames and 0..6
            // for long frames, where 0xFF at index 2 is followed by a two-byte big-endian length.
            int cryptStart = 5;
            uint lastDat = 0;
            data[0] = 0xd5;
            data[1] = 0xd5;
            // The length counts the bytes after index 2 excluding the trailer, so the trailer sits
            // at length+2, the last index. For example, sendCodes with a 7-byte payload builds a
            // 14-byte array whose length byte is 11, so the trailer goes at index 13.
            int length = data[2] & 0xff;
            if (length == 0xff)
            {
                length = data[3] & 0xff;
                length = (length << 8) + (data[4] & 0xff);
                cryptStart = 7;
            }
            // Seeds the chaining value with the frame length, so the first scrambled byte depends
            // on it.
            lastDat = (uint)length;
            // When crctype is true the trailer is the fixed 0xD5 marker; otherwise it is the XOR
            // combined with the byte sum of the bytes from index 2 up to the trailer. Every caller
            // shown here passes true.
            if (crctype == true)
                data[length + 2] = 0xd5;
            else
            {
                byte xor = 0;
                byte add = 0;
                for (ushort k = 0; k < length ; ++k)
                {
                    xor ^= data[k + 2];
                    add += data[k + 2];
                }
                data[length + 2] = (byte)(xor ^ add);
            }
            if (workMode == 1) //云模式需要加密
            {
                // The low two bits of the first outgoing key byte choose one of four scrambling
                // variants, so the variant can change from frame to frame as the key evolves.
                int k = (cloudMyKey[12] & 0x03);
                // The sum covers the whole frame before scrambling, header and trailer included,
                // and later feeds the key update.
                uint add = 0;
                for (int h = 0; h < data.Length; ++h)
                {
                    add += data[h];
                }
                if (k == 0)
                {
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        byte s = data[h];
                        // Each byte becomes (plain + previous plain byte) XOR a key byte chosen by
                        // position, with the result truncated to a byte. For example, plain 0x10
                        // at index 5 of a frame of length 11 gives (0x10 + 0x0B) = 0x1B XOR
                        // cloudMyKey[17].
                        data[h] = (byte)((data[h] + lastDat) ^ cloudMyKey[12 + (h % 8)]);
                        lastDat = s;
                    }
                    // The key moves forward by the low byte of the pre-scramble sum, so the
                    // receiver has to decode the same frames in the same order to stay in step.
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[12 + h] = (byte)(cloudMyKey[12 + h] ^ add);
                    }
                }
                else if (k == 1)
                {
                    // otherKey is the sum of the eight key bytes; only its low byte survives the
                    // final byte cast.
                    uint otherKey = 0;
                    for (int h = 0; h < 8; ++h)
                    {
                        otherKey += cloudMyKey[12 + h];
                    }
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        byte s = data[h];
                        // Key bytes are picked with a rotation of 4 positions and then XORed with
                        // otherKey as well.
                        data[h] = (byte)((data[h] + lastDat) ^ cloudMyKey[12 + ((h+4) % 8)] ^ otherKey);
                        lastDat = s;
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[12 + h] =(byte)( cloudMyKey[12 + h] + (byte)add);
                    }
                }
                else if (k == 2)
                {
                    // The same as variant 0, but the key bytes are read in reverse order within
                    // each group of 8.
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        byte s = data[h];
                        data[h] = (byte)((data[h] + lastDat) ^ cloudMyKey[12 + (7 - (h % 8))]);
                        lastDat = s;
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[12 + h] = (byte)(cloudMyKey[12 + h] ^ add);
                    }
                }
                else if (k == 3)
                {
                    // Here otherKey is an XOR fold of the eight key bytes rather than their sum.
                    uint otherKey = 0;
                    for (int h = 0; h < 8; ++h)
                    {
                        otherKey ^= cloudMyKey[12 + h];
                    }
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        byte s = data[h];
                        // Addition binds tighter than XOR, so the key byte and otherKey are added
                        // first and that sum is XORed with (plain + previous byte).
                        data[h] = (byte)((data[h] + lastDat) ^ cloudMyKey[12 + (h % 8)] + otherKey);
                        lastDat = s;
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[12 + h] = (byte)(cloudMyKey[12 + h] + (byte)add);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the peer's scrambling in place on one whole frame, then checks the header and
        /// trailer. It always advances the incoming key state in cloud mode, so it must run exactly
        /// once per received frame, in arrival order.
        /// </summary>
        private bool lorbetor4CRCCDecode(byte[] data, bool crctype)
        {
            // Incoming frames start unscrambling at index 3 (or 5 for long frames), and the chain
            // is seeded with length+3, which is the total frame size.
            int cryptStart = 3;
            uint lastDat =0;
            int length = 0;
            int key = 0;

            // A frame without the 0xD5 0xD5 header returns before the key state is touched.
            if (data[0] != 0xd5 || data[1] != 0xd5)
            {
                return false;//除数校验
            }
            length = data[2] & 0xff;
            if (length == 0xff)
            {
                length = data[3] & 0xff;
                length = (length << 8) + (data[4] & 0xff);
                cryptStart = 5;
            }
            lastDat = (uint)(length + 3);

            if (workMode == 1) //云模式需要加密
            {
                // The variant comes from the first incoming key byte, which is independent of the
                // outgoing one at index 12.
                key = (cloudMyKey[20] & 0x03);
                if (key == 0)
                {
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        // This is the inverse step: XOR with the key, then subtract the previous
                        // byte; lastDat takes the recovered plain byte, matching how the sender
                        // chains.
                        data[h] = (byte)((data[h] ^ cloudMyKey[20 + (h % 8)]) - lastDat);
                        lastDat = data[h];
                    }
                    // Unlike the encoder, the key update uses the sum of the frame after
                    // unscrambling.
                    uint add = 0;
                    for (int h = 0; h < data.Length; ++h)
                    {
                        add += data[h];
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[20 + h] = (byte)(cloudMyKey[20 + h] ^ add);
                    }
                }
                else if (key == 1)
                {
                    uint otherKey = 0;
                    for (int h = 0; h < 8; ++h)
                    {
                        otherKey += cloudMyKey[20 + h];
                    }
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        data[h] = (byte)((data[h] ^ cloudMyKey[20 + ((h+4) % 8)]^otherKey) - lastDat);
                        lastDat = data[h];
                    }
                    uint add = 0;
                    for (int h = 0; h < data.Length; ++h)
                    {
                        add += data[h];
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[20 + h] += (byte)(add);
                    }
                }
                else if (key == 2)
                {
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        data[h] = (byte)((data[h] ^ cloudMyKey[20 + ((7 - (h % 8))) ]) - lastDat);
                        lastDat = data[h];
                    }
                    uint add = 0;
                    for (int h = 0; h < data.Length; ++h)
                    {
                        add += data[h];
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[20 + h] = (byte)(cloudMyKey[20 + h] ^ add);
                    }
                }
                else if (key == 3)
                {
                    uint otherKey = 0;
                    for (int h = 0; h < 8; ++h)
                    {
                        otherKey += cloudMyKey[20 + h];
                    }
                    for (int h = cryptStart; h < data.Length; ++h)
                    {
                        // As in the encoder, addition binds before XOR, so the key byte and
                        // otherKey are added first.
                        data[h] = (byte)((data[h] ^ cloudMyKey[20 + (h % 8)]+otherKey) - lastDat);
                        lastDat = data[h];
                    }
                    uint add = 0;
                    for (int h = 0; h < data.Length; ++h)
                    {
                        add += data[h];
                    }
                    for (int h = 0; h < 8; ++h)
                    {
                        cloudMyKey[20 + h] += (byte)(add);
                    }
                }
            }
            // The trailer is checked only after unscrambling, so it is compared in clear text.
            if (crctype == true)
            {
                if (data[length + 2] != 0xd5)
                    return false;
            }
            else
            {
                byte xor = 0;
                byte add = 0;
                for (ushort k = 0; k < length; ++k)
                {
                    xor ^= data[k + 4];
                    add += data[k + 4];
                }
                if (data[length + 2] != (byte)(xor ^ add))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Opens client to a literal IP address (host names fail TryParse and return false) and
        /// leaves stream set on success; on any failure client and stream end up null or closed and
        /// the method returns false.
        /// </summary>
        private bool connectTo(string tip, int tprt, int timeout)
        {
            IPAddress ipAddress;
            if( IPAddress.TryParse(tip,out ipAddress) == false)
            {
                return false;
            }

            client = new TcpClient(ipAddress.AddressFamily);
            try {
                // Keep-alive lets the OS detect a dead peer on an idle link; the IOControl below
                // tunes its timing.
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                int SIO_KEEPALIVE_VALUES = 4;
                byte[] optionValues = new byte[SIO_KEEPALIVE_VALUES * 3];

                // Fills the Windows tcp_keepalive structure as three 4-byte unsigned values: a
                // non-zero on-flag, 50000 ms of idle time before the first probe, and 50000 ms
                // between probes.
                System.Buffer.BlockCopy(BitConverter.GetBytes((uint)2), 0, optionValues, 0 * SIO_KEEPALIVE_VALUES, SIO_KEEPALIVE_VALUES);
                System.Buffer.BlockCopy(BitConverter.GetBytes((uint)(50000)), 0, optionValues, 1 * SIO_KEEPALIVE_VALUES, SIO_KEEPALIVE_VALUES);
                System.Buffer.BlockCopy(BitConverter.GetBytes((uint)(50000)), 0, optionValues, 2 * SIO_KEEPALIVE_VALUES, SIO_KEEPALIVE_VALUES);
                client.Client.IOControl(IOControlCode.KeepAliveValues, optionValues, null);

                // An asynchronous connect with WaitOne is used because TcpClient.Connect has no
                // timeout parameter.
                IAsyncResult result = client.BeginConnect(ipAddress, tprt, null, null);

                System.Threading.WaitHandle resultWaitle = result.AsyncWaitHandle;
                try
                {
                    // This consumes oneTimeWait: a positive value is cleared here, so it applies
                    // to a single connection attempt. The actual wait below uses the timeout
                    // argument.
                    double to = oneTimeWait;
                    if (to <= 0)
                        to = this.periodicWait;
                    else
                        oneTimeWait = 0;
                    if (to <= 0) to = 8;

                    bool succ = result.AsyncWaitHandle.WaitOne(timeout, false);
                    if (!succ)
                    {
                        // When the timeout passes, closing the client abandons the pending connect
                        // and the caller sees false.
                        client.Close();
                        return false;
                    }
                    if (client != null && client.Client != null)
                    {
                        // EndConnect throws if the connection was refused; the outer catch then
                        // clears client and stream.
                        client.EndConnect(result);
                    }
                
                }
                finally
                {
                    resultWaitle.Close();
                }

                    // These timeouts make every later stream Read return within ReadWaitTime ms,
                    // which the polling loops in readDataFromPort depend on.
                    client.ReceiveTimeout = ReadWaitTime;
                    client.SendTimeout = WriteWaitTime;
                    stream = client.GetStream();
                return true;
            }catch(Exception ex)
            {
                ex.ToString();
                client = null;
                stream = null;
                return false;
            }
        }

        /// <summary>
        /// Called at the start of every send: it returns true at once when a connection is already
        /// up, and otherwise reconnects in the current mode and signs in again. The default timeout
        /// is 15000 ms.
        /// </summary>
        private bool setupPort(int timeout = 15000)
        {
            // Offline mode blocks all reconnects, so sends fail with uint.MaxValue until setOnline
            // is called.
            if (statusOffline == true)
            {
                return false;
            }
            if (client != null && client.Client != null && client.Connected == true)
            {
                return true;
            }
           
            try
            {
                // A half-open client is discarded before a new connection is built.
                if (client != null)
                    client.Close();
                client = null;
                if (workMode == 1) //cloud part
                {
                                        // The cloud hello is 44 bytes: a fixed 12-byte prefix
                                        // followed by uuid1 and uuid2, each in little-endian
                                        // order.
                                        byte[] bary = new byte[44];
                    bary[0] = 0x11;
                    bary[1] = 0xf0;
                    bary[2] = 0xa3;
                    bary[3] = 0xf5;
                    bary[4] = (0x22);
                    bary[5] = (0x8f);
                    bary[6] = (0x3a);
                    bary[7] = (0x80);
                    bary[8] = (0xaa);
                    bary[9] = (0xee);
                    bary[10] = (0xcc);
                    bary[11] = (0xc1);
                    for (int i = 0; i<8; ++i)
                    {
                        // Byte i holds bits 8i..8i+7, so the least significant byte of each uuid
                        // comes first.
                        bary[12 + i] = (byte)(this.uuid1 >> (i * 8));
                        bary[20 + i] = (byte)(this.uuid2 >> (i * 8));
                    }
                    if (connectTo(this.cloudIP, this.cloudPort, timeout) == false)
                    {
                        return false;
                    }
                    this.client.ReceiveTimeout = ReadWaitTime;
                    this.client.SendTimeout = WriteWaitTime;
                    // The hello is sent in clear text before any key exists; the reply becomes the
                    // key state used for all later frames on this connection.
                    stream.Write(bary, 0, bary.Length);
                    stream.Flush();
                    // A single Read fills up to 44 bytes of cloudMyKey within the 10 ms
                    // ReadWaitTime.
                    stream.Read(cloudMyKey, 0, cloudMyKey.Length);
                }
                else if (workMode == 2)
                {
                    if (connectTo(this.natIP, this.natPort, timeout) == false)
                    {
              
                        return false;
                    }
                    this.client.ReceiveTimeout = ReadWaitTime;
                    this.client.SendTimeout = WriteWaitTime;
                }
                else 
                {
                    if (connectTo(this.localIP, this.localPort, timeout) == false)
                    {
             
                        return false;
                    }
                    this.client.ReceiveTimeout = ReadWaitTime;
                    this.client.SendTimeout = WriteWaitTime;
                }
                LastWriteTime = DateTime.Now;
                // resignIn sends through sendCodes, which calls setupPort again; the connection is
                // already up at this point, so that nested call returns true at once. A failed
                // sign-in drops the connection.
                if (resignIn() == false)
                {
                    this.closeConnection();
                    return false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                client = null;
                stream = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serials wrap after 65535 back to 1, skipping 0: 65535 + 1 = 65536, masked to 0, becomes
        /// 1. The value is not locked here; the callers in this class call it while holding
        /// lock(this).
        /// </summary>
        public uint getSerialNumber()
        {
            SerialNumberCount++;  
            SerialNumberCount = SerialNumberCount & 0xffff;
            if (SerialNumberCount == 0)
                SerialNumberCount = 1; //serialnumber = 0不允许
            return (uint)SerialNumberCount;
        }

        public uint sendCodes(ushort channel, List<byte> barys)
        {
            return sendCodes(channel, barys.ToArray());
        }

        /// <summary>
        /// Wraps payload bytes in a frame, sends it and returns the serial number to pass to
        /// checkResponse; uint.MaxValue means nothing was sent. Reply matching relies on the serial
        /// number and channel only, so callers must keep the returned value.
        /// </summary>
        public uint sendCodes(ushort channel, byte[] barys)
        {
            lock (this)
            {
                try
                {
                    // This may open the connection and sign in, all while this thread holds
                    // lock(this).
                    if (setupPort() == false)
                    {
   
                        return uint.MaxValue;
                    }
                    if (this.stream == null)
                    {
                  
                        return uint.MaxValue;
                    }
                    uint serialnumber = getSerialNumber();

                    // The long form is used when bit 15 of channel is set or the payload is 247
                    // bytes or more. For example, a 300-byte payload gives a 309-byte array with
                    // length 306 in bytes 3..4.
                    if ((channel & 0x8000) != 0 || barys.Length + 3 >= 250)
                    { 
                        //长包处理方式
                        byte[] realbs = new byte[barys.Length + 6 + 3];
                        // 0xFF in the length slot marks a long frame; the real length follows in
                        // big-endian order and counts payload + channel + serial + 3 more bytes.
                        realbs[2] = 0xff;
                        realbs[3] = (byte)((barys.Length + 6) >> 8);
                        realbs[4] = (byte)(barys.Length + 6);
                        // Only the low byte of channel is sent, so bit 15 affects the frame format
                        // and nothing else.
                        realbs[5] = (byte)(channel);
                        realbs[6] = (byte)(serialnumber);
                        realbs[7] = (byte)(serialnumber >> 8);
                        Array.Copy(barys, 0, realbs, 8, barys.Length);
                        // The header and trailer are written by the encoder; in cloud mode it also
                        // scrambles the frame and advances the key, so frames must leave in the
                        // order they are encoded, which lock(this) keeps.
                        lorbetor4CRCCaculate(realbs, true);
                        // Locking the stream keeps this write from interleaving with a read
                        // running in readDataFromPort.
                        lock (stream)
                        {
                            this.stream.Write(realbs, 0, realbs.Length);
                            this.stream.Flush();
                        }
                        LastWriteTime = DateTime.Now;
                    }
                    else
                    {
                        byte[] realbs = new byte[barys.Length + 4 + 3];
                        // Length byte = payload + 4 (channel, two serial bytes, trailer); the
                        // whole array is that value + 3, for the header and the length byte
                        // itself.
                        realbs[2] = (byte)(barys.Length + 4);
                        realbs[3] = (byte)channel;
                        // The serial goes low byte first, which is the order checkResponse reads
                        // back from indexes 4..5.
                        realbs[4] = (byte)(serialnumber);
                        realbs[5] = (byte)(serialnumber >> 8);

                        Array.Copy(barys, 0, realbs, 6, barys.Length);
                        lorbetor4CRCCaculate(realbs, true);

                        lock (stream)
                        {
                            this.stream.Write(realbs, 0, realbs.Length);
                            this.stream.Flush();
                        }
                        LastWriteTime = DateTime.Now;
                    }
                    return serialnumber;
                }
                catch (Exception)
                {
                    // Any failure drops the connection so that the next send reconnects from
                    // scratch.
                    try {
                        this.closeConnection();
                    }
                    catch (Exception) { }
                    return uint.MaxValue;
                }
            }
        }

        /// <summary>
        /// Probes the gateway with six zero bytes on channel 0xFF and reads the login state from
        /// the low two bits of reply byte 6: 2 means login required, 3 means login passed, and
        /// anything else means passed.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 3000)
        {
            byte[] testData = new byte[6]  ;
            testData[0] = 0;
            testData[1] = 0;
            testData[2] = 0;
            testData[3] = 0;
            testData[4] = 0;
            testData[5] = 0;
            byte[] replys;
            lock (this)
            {
                // Holding lock(this) across setup, send and wait keeps other senders from using
                // the connection during the probe.
                if (setupPort(timeout) == false)
                {
                    return TestConnectionResult.FAILED;
                }
                DateTime tm;
                uint serialNum = sendCodes(0xff, testData);
                // Channel -1 accepts a reply on any channel. A send failure returns uint.MaxValue,
                // which checkResponse rejects at once.
                if (checkResponse(-1, serialNum, out replys, out tm, timeout) == false)
                {
                    return TestConnectionResult.FAILED;
                }
            }
            // Replies shorter than 8 bytes are treated as failures before byte 6 is read.
            if (replys.Length < 8)
            {
                return TestConnectionResult.FAILED;
            }
            if ((replys[6] & 3) == 2)
            {
                return TestConnectionResult.LOGIN_REQUIRED;
            }
            else if ((replys[6] & 3) == 3)
            {
                return TestConnectionResult.LOGIN_PASSED;
            }
            else
            {
                return TestConnectionResult.PASSED;
            }
        }

        /// <summary>
        /// Returns at most one frame, decoded in place, or null when no complete frame is
        /// available. It first tries the buffered bytes, then reads the socket for up to timeout
        /// iterations or timeout*20 ms, whichever runs longer, and then tries the buffer again.
        /// </summary>
        private byte[] readDataFromPort(int timeout = 100)
        {
            if (stream == null)
            {
                return null;
            }

            // Resynchronises the buffer: bytes are dropped until it starts with 0xD5 0xD5 and a
            // length byte other than 0xD5. A length byte of 0xD5 (213) is therefore always read as
            // misalignment.
            while (receivedCount > 2)
            {
                if (receiveBuffers[0] != 0xd5 || receiveBuffers[1] != 0xd5 || receiveBuffers[2] == 0xd5)
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    continue;
                }
                if (receivedCount > 3 && receiveBuffers[2] != 0xff)
                {
                    //常规大小返回数据处理，先判断一下
                    int totalLast = (receiveBuffers[2] & 0xff)+3;
                    // A short frame is valid only if its total size (length byte + 3) is at most
                    // 240, so the length byte must be 237 or less; otherwise the 3-byte header is
                    // discarded.
                    if (totalLast < 2 || totalLast > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;     // 3 = d5 d5 n 这小的一段 crc不对
                        continue;
                    }
                }
                if (receivedCount > 5 && receiveBuffers[2] == 0xff)
                {
                    //长包处理方式
                    int total = (receiveBuffers[3] & 0xff);
                    total = (total << 8)+(receiveBuffers[4] & 0xff);//长度的字节顺序验证过了
                    total+=3;
                    // A long frame may total at most 4200 bytes; for example, 0xD5 0xD5 0xFF 0x01
                    // 0x02 gives 0x0102 + 3 = 261. Oversized headers lose their first 5 bytes.
                    if (total < 2 || total > 4200)
                    {//长度超出范围（由于CRC计算错误等原因），删除当前读取个数，重新判断
                        Array.Copy(receiveBuffers, 5, receiveBuffers, 0, receivedCount - 5);
                        receivedCount -= 5;     // 5 = d5 d5 ff n n 这小的一段 crc对不上
                        continue;
                    }
                }
                // Exactly 3 buffered bytes, or a long header shorter than 6, pass unchecked and
                // wait for more data.
                break;
            }

            // When a complete frame is already buffered it is returned without touching the
            // socket, so frames merged in one TCP read come out one per call.
            if (receivedCount > 2)
            {
                if (receiveBuffers[0] != 0xd5 || receiveBuffers[1] != 0xd5 || receiveBuffers[2] == 0xd5)
                {

                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    return null;
                }
                if (receivedCount > 3 && receiveBuffers[2] != 0xff)
                {
                    //常规大小返回数据处理，先判断一下
                    int totalLast = 0;
                    totalLast = (receiveBuffers[2] & 0xff)+3;//每个包后面需要加一个crc来计算

                    if (totalLast < 2 || totalLast > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;     // 3 = d5 d5 n 这小的一段 crc不对删掉
                        return null;
                    }
                    else
                    {
                        //完整的包，有可能出现的包合并的情况，如果出现再合并问题，就等待下次
                        if (receivedCount >= totalLast)
                        {//组成完整的包
                            // Example: buffer D5 D5 0B ... holding 20 bytes gives totalLast 14;
                            // those 14 bytes are returned and the remaining 6 move to the front.
                            byte[] toret = new byte[totalLast];
                            Array.Copy(receiveBuffers, 0, toret, 0, totalLast);

                            Array.Copy(receiveBuffers, totalLast, receiveBuffers, 0, receivedCount - totalLast);
                            receivedCount -= totalLast;
                            // The frame is decoded here exactly once, which keeps the incoming
                            // cloud key in step with the frames taken from the stream.
                            lorbetor4CRCCDecode(toret, true);
                            return toret;
                        }
                    }
                }
                if (receivedCount > 5 && receiveBuffers[2] == 0xff)
                {
                    //长包处理方式
                    int lastTotal = 0;
                    lastTotal = (receiveBuffers[3] & 0xff);
                    lastTotal = (lastTotal << 8) + (receiveBuffers[4] & 0xff);//长度的字节顺序验证过了
                    lastTotal += 3;
                    if (lastTotal < 2 || lastTotal > 4200)
                    {//长度超出范围（由于CRC计算错误等原因），删除当前读取个数，重新判断
                        Array.Copy(receiveBuffers, 5, receiveBuffers, 0, receivedCount - 5);
                        receivedCount -= 5;     // 5 = d5 d5 ff n n 这小的一段 crc不对删掉
                        return null;
                    }
                    else
                    {
                        //完整的包，取一个包出来
                        if (receivedCount >= lastTotal)
                        {//组成完整的包
                            byte[] toret = new byte[lastTotal];
                            Array.Copy(receiveBuffers, 0, toret, 0, lastTotal);

                            Array.Copy(receiveBuffers, lastTotal, receiveBuffers, 0, receivedCount - lastTotal);
                            receivedCount -= lastTotal;
                            lorbetor4CRCCDecode(toret, true);
                            return toret;
                        }
                    }
                }
            }


            // Example: timeout 10 gives a deadline of now + 200 ms, and the loop runs until both
            // at least 10 passes and the deadline are reached, unless data arrives first. With
            // timeout 0 the do-while makes a single pass.
            DateTime timeOutTm = DateTime.Now.AddMilliseconds(timeout * 20);//最大超时读取时间(1毫秒 等于 20 byte)
            // The lock keeps sendCodes from writing while the buffer is being filled.
            lock (stream)
            {
                int readCount = 0;
                int tm = 0;
                do
                {
                    try {
                        if (client == null) break;
                        // When nothing is reported as available, a 2-byte read is tried, which
                        // blocks for up to ReadWaitTime; the request is capped to the free space
                        // in receiveBuffers.
                        int expectCount = client.Available;
                        if (expectCount == 0)
                        {
                            expectCount = 2;
                        }
                        if (expectCount > this.receiveBuffers.Length - this.receivedCount)
                        {
                            expectCount = this.receiveBuffers.Length - this.receivedCount;
                        }

                        readCount = 0;
                        if (expectCount > 0)
                        {
                            // Read throws when ReceiveTimeout expires; the catch below swallows
                            // that, so an idle pass just counts as one iteration.
                            readCount = this.stream.Read(receiveBuffers, receivedCount, expectCount);
                        }

                        if (client == null) break;

                        if (readCount > 0)
                        {
                            this.receivedCount += readCount;
                            // The loop stops as soon as some bytes have arrived and the socket
                            // reports nothing more, instead of waiting out the whole timeout.
                            if (client.Available <= 0) break;
                        }
                    }
                    catch (Exception ex) { ex.ToString(); }
                    tm++;
                } while (tm < timeout || timeOutTm > DateTime.Now);
            }

            // The newly read bytes go through the same resynchronisation and extraction as the
            // buffered bytes above.
            while (receivedCount > 2)
            {
                if (receiveBuffers[0] != 0xd5 || receiveBuffers[1] != 0xd5 || receiveBuffers[2] == 0xd5)
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    continue;
                }
                if (receivedCount > 3 && receiveBuffers[2] != 0xff)
                {
                    //常规大小返回数据处理，先判断一下
                    int totalLast = (receiveBuffers[2] & 0xff)+3;
                    if (totalLast < 2 || totalLast > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;     // 3 = d5 d5 n 这小的一段 crc不对按错处理
                        continue;
                    }
                }
                if (receivedCount > 5 && receiveBuffers[2] == 0xff)
                {
                    //长包处理方式
                    int total = (receiveBuffers[3] & 0xff);
                    total = (total << 8) + (receiveBuffers[4] & 0xff);//长度的字节顺序验证过了
                    total += 3;
                    if (total < 2 || total > 4200)
                    {//长度超出范围（由于CRC计算错误等原因），删除当前读取个数，重新判断
                        Array.Copy(receiveBuffers, 5, receiveBuffers, 0, receivedCount - 5);
                        receivedCount -= 5;     // 5 = d5 d5 ff n n 这小的一段 crc不对按错处理
                        continue;
                    }
                }
                break;
            }

            if (receivedCount > 2)
            {
                if (receiveBuffers[0] != 0xd5 || receiveBuffers[1] != 0xd5 || receiveBuffers[2] == 0xd5)
                {

                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    return null;
                }
                if (receivedCount > 3 && receiveBuffers[2] != 0xff)
                {
                    //常规大小返回数据处理，先判断一下
                    int totalLast = 0;
                    totalLast = (receiveBuffers[2] & 0xff)+3;//每个包后面需要加一个crc来计算

                    if (totalLast < 2 || totalLast > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;     // 3 = d5 d5 n 这小的一段 crc不对删掉
                        return null;
                    }
                    else
                    {
                        //完整的包，有可能出现的包合并的情况，如果出现再合并问题，就等待下次
                        if (receivedCount >= totalLast)
                        {//组成完整的包
                            byte[] toret = new byte[totalLast];
                            Array.Copy(receiveBuffers, 0, toret, 0, totalLast);

                            Array.Copy(receiveBuffers, totalLast, receiveBuffers, 0, receivedCount - totalLast);
                            receivedCount -= totalLast;
                            lorbetor4CRCCDecode(toret, true);
                            return toret;
                        }
                    }
                }
                if (receivedCount > 5 && receiveBuffers[2] == 0xff)
                {
                    //长包处理方式
                    int lastTotal = 0;
                    lastTotal = (receiveBuffers[3] & 0xff);
                    lastTotal = (lastTotal << 8) + (receiveBuffers[4] & 0xff);//长度的字节顺序验证过了
                    lastTotal += 3;
                    if (lastTotal < 2 || lastTotal > 4200)
                    {//长度超出范围（由于CRC计算错误等原因），删除当前读取个数，重新判断
                        Array.Copy(receiveBuffers, 5, receiveBuffers, 0, receivedCount - 5);
                        receivedCount -= 5;     // 5 = d5 d5 ff n n 这小的一段 crc不对删掉
                        return null;
                    }
                    else
                    {
                        //完整的包，取一个包出来
                        if (receivedCount >= lastTotal)
                        {//组成完整的包
                            byte[] toret = new byte[lastTotal];
                            Array.Copy(receiveBuffers, 0, toret, 0, lastTotal);

                            Array.Copy(receiveBuffers, lastTotal, receiveBuffers, 0, receivedCount - lastTotal);
                            receivedCount -= lastTotal;
                            lorbetor4CRCCDecode(toret, true);
                            return toret;


                        }
                    }
                }
            }
            // No complete frame: the partial bytes stay in receiveBuffers for the next call.
            return null;
        }

        /// <summary>
        /// buffedReplies and RepliesTick are parallel lists (a frame and its arrival time) and are
        /// always changed together under lock(buffedReplies). BufferSize caps how many frames are
        /// kept.
        /// </summary>
        List<byte[]> buffedReplies = new List<byte[]>();
        List<DateTime> RepliesTick = new List<DateTime>();
        int BufferSize = 1024;


        /// <summary>
        /// 检查消息回复有没有，由于本类中的读取操作会读取 不属于所有线程的 消息, 所以需要由本线程缓存起来供所有线程调用
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="serialnumber"></param>
        /// <param name="data"></param>
        /// <param name="time"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 1000)
        {
            if (statusOffline == true)
            {

                data = null;
                time = DateTime.MinValue;
                return false;
            }
            DateTime tm = DateTime.Now;
            // DateTime ticks are 100 ns, so 10000 ticks make one millisecond. For example, timeout
            // 300 puts the deadline 3,000,000 ticks from now.
            long min = tm.Ticks + 10000L * timeout;
            int indx = 0;
            byte[] data_ = null;

            if (this.stream == null)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            if (serialnumber == uint.MaxValue) //非法serialnumber
            {
                data = null;
                time = DateTime.MinValue;
              
                return false;
            }
            int runcount = 0;
            // At least 5 rounds run even with a short timeout. Each round checks parked frames,
            // reads one frame from the socket, and sleeps 20 ms outside the lock.
            while (runcount < 5 || DateTime.Now.Ticks < min)
            {
                // The socket is read while this lock is held, so concurrent checkResponse callers
                // and the event poller take turns reading and parking frames.
                lock (buffedReplies)
                {
                    data_ = null;
                    try
                    {
                        if (indx >= buffedReplies.Count)
                        {
                            indx = 0;
                        }
                        for (int i = indx; i < buffedReplies.Count; ++i)
                        {
                            byte[] cmdDat = buffedReplies[i];
                            // Event frames are left for eventNotifier_NotifyListeners and never
                            // handed out as replies.
                            if (isResponse_Event(cmdDat) == true)
                                continue;
                            DateTime itm = RepliesTick[i];
                            uint thsSerialnumber = 0;
                            // The position of channel and serial depends on the frame form: a long
                            // frame has them at indexes 5 and 6..7, a short one at 3 and 4..5.
                            if ((cmdDat[2] & 0xff) == 0xff)
                            {//长包处理方式
                                // Parked long frames too short to hold a serial are discarded; --i
                                // rechecks the element that moved into this index.
                                if (cmdDat.Length < 8)
                                {
                                    buffedReplies.RemoveAt(i);
                                    RepliesTick.RemoveAt(i);
                                    --i;
                                    continue;
                                }
                                thsSerialnumber = ((uint)cmdDat[7 & 0xffff] << 8) | (uint)cmdDat[6 & 0xffff];
                                // A reply carries the request channel with bit 7 set; for example,
                                // a request on channel 1 is answered on 0x81. Channel -1 skips
                                // this check.
                                if (channel >= 0 && (cmdDat[5] != (channel | 128)))
                                {
                                    continue;//没对上通道
                                }

                                if (thsSerialnumber != serialnumber)
                                {
                                    continue;//没对上序列
                                }
                                // A matched frame is removed so that it is delivered only once.
                                // Frames are scanned from the oldest, so the earliest match wins.
                                buffedReplies.RemoveAt(i);
                                RepliesTick.RemoveAt(i);

                                data = cmdDat;
                                time = itm;
                                return true;
                            }
                            else
                            {
                             
                                // Short frames of 6 bytes or less cannot hold a channel and serial
                                // and are discarded.
                                if (cmdDat.Length <= 6) //头部的长度都没有，不是说不可能吧 , ** 有5个byte是不可能存在的 **
                                {
                                    buffedReplies.RemoveAt(i);
                                    RepliesTick.RemoveAt(i);--i;
                                    continue;
                                }

                                thsSerialnumber = (uint)(cmdDat[5] << 8) | cmdDat[4];
                                if (channel >= 0 && (cmdDat[3] != (channel | 128)))
                                {
                                    continue;//没对上通道
                                }
                                if (thsSerialnumber != serialnumber)
                                {
                                    continue;//没对上序列
                                }
                              
                                buffedReplies.RemoveAt(i);
                                RepliesTick.RemoveAt(i);
                                data = cmdDat;
                                time = itm;
                                return true;
                            }
                        }
                        indx = 0;
                        // Reads with timeout 10, so each round blocks for at most about 200 ms of
                        // socket waiting.
                        data_ = readDataFromPort(10);
                    }catch(Exception ex)
                    {
                        ex.ToString();
                    }
                        // A fresh frame goes straight to this caller when it matches; otherwise it
                        // is parked so that another thread's checkResponse or the event dispatcher
                        // can claim it.
                        if (data_ != null && data_.Length > 6)
                        {
                            uint thsSerialnumber = 0;
                            if ((data_[2] & 0xff) == 0xff)
                            {//长包处理方式
                             
                                thsSerialnumber = ((uint)data_[7 & 0xffff] << 8) | ((uint)data_[6 & 0xffff]);
                                if (isResponse_Event(data_) == false && (channel < 0 || (data_[5] == (channel | 128))) && thsSerialnumber == serialnumber)
                                {
                                    data = data_;
                                    time = DateTime.Now;
                                    return true;
                                }

                            }
                            else
                            {
                                thsSerialnumber = ((uint)data_[5 & 0xffff] << 8) | ((uint)data_[4 & 0xffff]);
                                if (isResponse_Event(data_) == false && (channel < 0 || data_[3] == (channel | 128)) && thsSerialnumber == serialnumber)
                                {
                                    data = data_;
                                    time = DateTime.Now;
                                    return true;
                                }
                            }
                            // Frames of 6 bytes or less never get here and are dropped; everything
                            // else waits in the lists with its arrival time.
                            buffedReplies.Add(data_);
                        RepliesTick.Add(DateTime.Now);
                        // When full, the oldest frames are discarded first, which can drop a reply
                        // another caller has not yet collected.
                        while (buffedReplies.Count >= BufferSize)
                        {
                            buffedReplies.RemoveAt(0);
                            RepliesTick.RemoveAt(0);
                        }
                    }

                }
                // The sleep runs after the lock is released, so other threads can claim parked
                // frames between rounds.
                Thread.Sleep(20);
                runcount++;
            }
            data = null;
            time = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Only the short-frame layout is checked: length byte 11, byte 6 = 0xFF, and the top three
        /// bits of byte 3 equal to 110 (values 0xC0..0xDF). Long frames have 0xFF at index 2 and
        /// can never count as events.
        /// </summary>
        private bool isResponse_Event(byte[] msg)
        {
            if (msg[2] == 11 && msg[6] == 255 && (msg[3] & 0xe0) == 0xc0)
            {
                return true;
            }
            return false;
        }

        private List<DALIEventListener> eventListeners = new List<DALIEventListener>();
        /// <summary>
        /// Duplicates are ignored. Setting the flag makes the dispatcher rebuild its listener
        /// snapshot on its next run.
        /// </summary>
        public void registerNotifyListeners(DALIEventListener listener)
        {
            lock (eventListeners)
            {
                if (eventListeners.Contains(listener))
                {
                    return;
                }
                eventListeners.Add(listener);
                eventListenersRenewed = true;
            }
        }

        public void unregisterNotifyListeners(DALIEventListener listener)
        {
            lock (eventListeners)
            {
                if (eventListeners.Remove(listener))
                {
                    eventListenersRenewed = true;
                }
            }
        }
        /// <summary>
        /// listeners is the snapshot the dispatcher iterates, so registering or unregistering never
        /// changes the array while a call is in progress.
        /// </summary>
        private DALIEventListener[] listeners = null;
        private bool eventListenersRenewed = false;
        /// <summary>
        /// Delivers parked event frames to every listener and removes each one once delivered. It
        /// is meant to be called repeatedly, alongside eventNotifier_checkEvents, which supplies
        /// the frames.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] data = null;
            DateTime dt = DateTime.MinValue;
            // Events parked more than 30 minutes before this call are discarded without being
            // delivered.
            DateTime exptm = DateTime.Now.AddMinutes(-30);
            try
            {
                int maxcount = 1;
                // The dispatch count is capped at the number of frames parked at entry, which
                // limits the work done per call.
                maxcount = buffedReplies.Count;
                if (eventListenersRenewed == true || listeners == null)
                {
                    lock (eventListeners)
                    {
                        eventListenersRenewed = false;
                        listeners = eventListeners.ToArray();
                    }
                }
                lock (buffedReplies)
                {
                    int i = 0;
                    while (i < buffedReplies.Count)
                    {
                        data = buffedReplies[i];
                        // Non-event frames are replies waiting for checkResponse and are skipped
                        // without being removed.
                        if (isResponse_Event(data) == false)
                        {
                            ///如果当前key不是Response Key,说明是其他线程的回心，那么不处理
                            ++i;
                            continue;
                        }

                        dt = RepliesTick[i];
                        if (data == null)
                        {
                            buffedReplies.RemoveAt(i);
                            RepliesTick.RemoveAt(i);
                            continue;
                        }
                        else
                        {
                            if (dt.CompareTo(exptm) < 0)
                            {
                                //超过30分钟的
                                buffedReplies.RemoveAt(i);
                                RepliesTick.RemoveAt(i);
                                continue;
                            }
                        }
                        if (data != null)
                        {
                            // Listeners run while lock(buffedReplies) is held, so a slow listener
                            // delays every checkResponse waiting for the lock.
                            foreach (DALIEventListener lis in listeners)
                            {
                                try
                                {
                                    lis(ownerGateway, data, dt);
                                }catch (Exception ex)
                                {
                                    ex.ToString();
                                    // A listener that throws is removed from the registered list.
                                    eventListeners.Remove(lis);
                                }
                            }
                        }
                        // The event is removed after all listeners have been called; continuing at
                        // the same index then reaches the next frame.
                        buffedReplies.RemoveAt(i);
                        RepliesTick.RemoveAt(i);
                        --maxcount;
                        if (maxcount <= 0) break;//尽量保持一个循环不超过1s
                    }
                    // Even after dispatch the lists are trimmed to BufferSize, dropping the oldest
                    // entries.
                    while (buffedReplies.Count >= BufferSize)
                    {
                        buffedReplies.RemoveAt(0);
                        RepliesTick.RemoveAt(0);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// One polling step for a background loop: it moves at most one frame from the socket into
        /// the parked lists, and sleeps briefly when there is nothing to read or the link is
        /// offline.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try {
                if (statusOffline == true)
                {
                    Thread.Sleep(1);
                    return;
                }
                lock (buffedReplies)
                { //休眠时间会锁死这个线程，所以在那之前解开
                    // Timeout 0 gives a single read pass, so the lock is held only briefly. Any
                    // frame, event or reply, is parked for the dispatcher or for checkResponse to
                    // claim.
                    byte[] data = readDataFromPort(0);
                    if (data != null)
                    {
                        buffedReplies.Add(data);
                        RepliesTick.Add(DateTime.Now);
                        return;
                    }
                }

                // Sleeping after the lock is released lets waiting checkResponse calls take their
                // turn.
                Thread.Sleep(3);
            }
            catch(Exception ex) { ex.ToString(); }


        }

        /// <summary>
        /// Builds the 7-byte DALI 102 payload: marker 0x01, opcode 0x10, a control byte, two zero
        /// parameters, the target and the command.
        /// </summary>
        public uint sendDALI102Command(ushort channel, byte DALI102Target, byte DALI102Command, short priorty = 2,short repeattimes = 0)
        {
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = 0x01;
            DALI102Commands[1] = 0x10; //opcode
            // Priority fills bits 0..2 and repeat count bits 3..5; for example, priority 2 with 1
            // repeat gives 0x02 | 0x08 = 0x0A.
            DALI102Commands[2] = (byte)(((priorty & 0x07) | ((repeattimes & 0x07) << 3)) & 0xff);
            DALI102Commands[3] = (byte)(0x00 & 0xff);//param 0
            DALI102Commands[4] = (byte)(0x00 & 0xff);//param 1
            DALI102Commands[5] = (byte)(DALI102Target & 0xff); //Control Gear Target
            DALI102Commands[6] = (byte)(DALI102Command & 0xff); // Control Gear Command
            return sendCodes(channel, DALI102Commands);
        }
        /// <summary>
        /// Builds a 9-byte payload that can load DTR0..DTR2 before the command and ask to read them
        /// back. A negative DTR value means the register is not set.
        /// </summary>
        public uint sendDALI102CommandWithDTRs(ushort channel, byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] DALI102Commands = new byte[9];

            DALI102Commands[0] = (0x20 & 0xff);
            // Bit 0 requests that the command be sent twice.
            DALI102Commands[1] = (byte)((twice == true ? 0x01 : 0) & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) & 0xff);
            // Bits 0..2 mark which DTR values are present and bits 4..6 which DTRs to query; for
            // example, DTR0 = 5 with queryDTR0 gives 0x01 | 0x10 = 0x11.
            DALI102Commands[3] = (byte)((
                (DTR0 >= 0 ? 0x01 : 0)
                | (DTR1 >= 0 ? 0x02 : 0)
                | (DTR2 >= 0 ? 0x04 : 0))
                | ((queryDTR0 == true ? 0x10 : 0)
                | (queryDTR1 == true ? 0x20 : 0)
                | (queryDTR2 == true ? 0x40 : 0)) & 0xff);
            // Unused DTR slots still carry a byte; -1 masked with 0xff becomes 0xFF, and the flag
            // byte tells the receiver to ignore it.
            DALI102Commands[4] = (byte)(DTR0 & 0xff);
            DALI102Commands[5] = (byte)(DTR1 & 0xff);
            DALI102Commands[6] = (byte)(DTR2 & 0xff);
            DALI102Commands[7] = (byte)(DALI102Target & 0xff);
            DALI102Commands[8] = (byte)(DALI102Command & 0xff);
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// Same layout as sendDALI102CommandWithDTRs, plus a device type byte before the target, 10
        /// bytes in all.
        /// </summary>
        public uint sendDALI102DeviceTypeCommandWithDTRs(ushort channel,
            byte DeviceType, 
            byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] DALI102Commands = new byte[10];

            DALI102Commands[0] = (0x20 & 0xff);
            // Bit 4 of this byte marks that a device type byte follows.
            DALI102Commands[1] = (byte)(((twice == true ? 0x01 : 0) | 0x10) & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) & 0xff);
            DALI102Commands[3] = (byte)((
                (DTR0 >= 0 ? 0x01 : 0)
                | (DTR1 >= 0 ? 0x02 : 0)
                | (DTR2 >= 0 ? 0x04 : 0))
                | ((queryDTR0 == true ? 0x10 : 0)
                | (queryDTR1 == true ? 0x20 : 0)
                | (queryDTR2 == true ? 0x40 : 0)) & 0xff);
            DALI102Commands[4] = (byte)(DTR0 & 0xff);
            DALI102Commands[5] = (byte)(DTR1 & 0xff);
            DALI102Commands[6] = (byte)(DTR2 & 0xff);
            DALI102Commands[7] = (byte)(DeviceType & 0xff);
            DALI102Commands[8] = (byte)(DALI102Target & 0xff);
            DALI102Commands[9] = (byte)(DALI102Command & 0xff);
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// DALI 103 form of the simple command: opcode 0x18, with the target, a category opcode and
        /// the command in bytes 4..6.
        /// </summary>
        public uint sendDALI103Command(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = (0x01 & 0xff);
            DALI102Commands[1] = (0x18 & 0xff); //opcode
            DALI102Commands[2] = (byte)(((priorty & 0x07) | ((repeattimes & 0x07) << 3)) & 0xff);
            DALI102Commands[3] = (byte)(0x00 & 0xff);//param 0
            DALI102Commands[4] = (byte)(DALI103Target & 0xff); //Control Gear Target
            DALI102Commands[5] = (byte)(DALI103OpCode & 0xff); // Main Category OpCode
            DALI102Commands[6] = (byte)(DALI103Command & 0xff); // Control Gear Command
            return sendCodes(channel, DALI102Commands);
        }
        /// <summary>
        /// DALI 103 form of the DTR command; the first byte is 0x30 instead of 0x20, and the
        /// target, opcode and command fill bytes 7..9.
        /// </summary>
        public uint sendDALI103CommandWithDTRs(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] DALI102Commands = new byte[10];

            DALI102Commands[0] = (byte)((0x20 | 0x10) & 0xff);
            DALI102Commands[1] = (byte)((twice == true ? 0x01 : 0) & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) & 0xff);
            DALI102Commands[3] = (byte)((
                (DTR0 >= 0 ? 0x01 : 0)
                | (DTR1 >= 0 ? 0x02 : 0)
                | (DTR2 >= 0 ? 0x04 : 0))
                | ((queryDTR0 == true ? 0x10 : 0)
                | (queryDTR1 == true ? 0x20 : 0)
                | (queryDTR2 == true ? 0x40 : 0)) & 0xff);
            DALI102Commands[4] = (byte)(DTR0 & 0xff);
            DALI102Commands[5] = (byte)(DTR1 & 0xff);
            DALI102Commands[6] = (byte)(DTR2 & 0xff);
            DALI102Commands[7] = (byte)(DALI103Target & 0xff);
            DALI102Commands[8] = (byte)(DALI103OpCode & 0xff);
            DALI102Commands[9] = (byte)(DALI103Command & 0xff);
            return sendCodes(channel, DALI102Commands);
        }


        /**
         * 
         * 从bank 中读取数据
         * 
         * @param target
         * @param bank  0, 1, 2 或255,
         * @param start
         * @param end  读取结束位置 包含在内读取 start 跟 end 里的东西
         * @return
         */
        public uint sendDALI102ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            // Opcode 0x81 reads a range from the bank; start and end are sent as single bytes, so
            // values above 255 keep only their low 8 bits.
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = (0x20 & 0xff);
            DALI102Commands[1] = (0x81 & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) & 0xff);
            DALI102Commands[3] = (byte)(DALI102Target & 0xff); //Control Gear Target
            DALI102Commands[4] = (byte)(bank & 0xff);
            DALI102Commands[5] = (byte)(start & 0xff);
            DALI102Commands[6] = (byte)(end & 0xff);
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// 从某个bank中读取全部信息
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="DALI102Target"></param>
        /// <param name="bank"></param>
        /// <param name="priorty"></param>
        /// <returns></returns>
        public uint sendDALI102ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            // Opcode 0x80 reads the whole bank, so both range bytes are 0.
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = (0x20 & 0xff);
            DALI102Commands[1] = (0x80 & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) ) ; ///repeat 0
            DALI102Commands[3] = (byte)(DALI102Target & 0xff); //Control Gear Target
            DALI102Commands[4] = (byte)(bank & 0xff);// bank
            DALI102Commands[5] = (byte)(0 & 0xff);
            DALI102Commands[6] = (byte)(0 & 0xff);
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// DALI 103中的读bank
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="DALI102Target"></param>
        /// <param name="bank"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="priorty"></param>
        /// <returns></returns>
        public uint sendDALI103ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            // The same read-range layout as the DALI 102 version, marked 0x30 for DALI 103.
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = (0x30 & 0xff);
            DALI102Commands[1] = (0x81 & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07) & 0xff);
            DALI102Commands[3] = (byte)(DALI102Target & 0xff); //Control Gear Target
            DALI102Commands[4] = (byte)(bank & 0xff);
            DALI102Commands[5] = (byte)(start & 0xff);
            DALI102Commands[6] = (byte)(end & 0xff);
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// DALI 103 读取整个bank
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="DALI102Target"></param>
        /// <param name="bank"></param>
        /// <param name="priorty"></param>
        /// <returns></returns>
        public uint sendDALI103ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            // The same whole-bank layout as the DALI 102 version, marked 0x30 for DALI 103.
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = (0x30 & 0xff);
            DALI102Commands[1] = (0x80 & 0xff);
            DALI102Commands[2] = (byte)((priorty & 0x07));///repeat 0
            DALI102Commands[3] = (byte)(DALI102Target & 0xff); //Control Gear Target
            DALI102Commands[4] = (byte)(bank & 0xff);// bank
            DALI102Commands[5] = (byte)(0 & 0xff);
            DALI102Commands[6] = (byte)(0 & 0xff);
            return sendCodes(channel, DALI102Commands);
        }
        /// <summary>
        /// Opcode 0x20 with the same control byte as sendDALI102Command; the four operands go out
        /// unchanged in bytes 3..6.
        /// </summary>
        public uint sendDALI105Command(ushort channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = 2, short repeattimes = 0)
        {
            byte[] DALI102Commands = new byte[7];

            DALI102Commands[0] = 0x01;
            DALI102Commands[1] = 0x20; //opcode dali 105
            DALI102Commands[2] = (byte)(((priorty & 0x07) | ((repeattimes & 0x07) << 3)) & 0xff);
            DALI102Commands[3] = (byte)(Op1 & 0xff);//param 0
            DALI102Commands[4] = (byte)(Op2 & 0xff);//param 1
            DALI102Commands[5] = (byte)(Op3 & 0xff); //param 2
            DALI102Commands[6] = (byte)(Op4 & 0xff); //param 3
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// A 2-byte payload with opcode 0xFF on the given channel.
        /// </summary>
        public uint stopAllRunningCommands(ushort channel)
        {
            byte[] DALI102Commands = new byte[2];

            DALI102Commands[0] = 0x00;
            DALI102Commands[1] = (byte)0xff; //opcode
            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// Builds a 7-byte header followed by one byte per address; a null or empty list becomes
        /// 0..63, 71 bytes in all. For example, addrs {3, 5} gives a 9-byte payload.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {

            byte[] DALI103Commands;
            if (addrs == null || addrs.Length == 0)
            {
                DALI103Commands = new byte[7 + 64];
            }
            else
            {
                DALI103Commands = new byte[7 + addrs.Length];
            }
            DALI103Commands[0] = (byte)(0x40 & 0xff);
            DALI103Commands[1] = (byte)(0x02 & 0xff);
            DALI103Commands[2] = (byte)(0xf9 & 0xff);
            DALI103Commands[3] = (byte)(0x01 & 0xff);
            DALI103Commands[4] = (byte)(0x00 & 0xff);
            DALI103Commands[5] = (byte)(0xfe & 0xff);
            // The DALI 103 variant targets TARGET_INPUT_ALL (0xFF), whereas the 102 variants use
            // TARGET_GEAR_ALL (0).
            DALI103Commands[6] = (byte)((TARGET_INPUT_ALL) & 0xff);
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; ++i)
                {
                    DALI103Commands[7 + i] = (byte)(i & 0xff);
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; ++i)
                {
                    DALI103Commands[7 + i] = (byte)(addrs[i] & 0xff);
                }
            }

            return sendCodes(channel, DALI103Commands);
        }

        /// <summary>
        /// Same shape as the DALI 103 auto-address packet, with byte 1 set to 0x01, byte 2 to 0xFF
        /// and target TARGET_GEAR_ALL; very long lists push sendCodes into the long frame form.
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] DALI102Commands;
            if (addrs == null || addrs.Length == 0)
            {
                DALI102Commands = new byte[7 + 64];
            }
            else
            {
                DALI102Commands = new byte[7 + addrs.Length];
            }
            DALI102Commands[0] = (byte)(0x40 & 0xff);
            DALI102Commands[1] = (byte)(0x01 & 0xff);
            DALI102Commands[2] = (byte)(0xff & 0xff);
            DALI102Commands[3] = (byte)(0x01 & 0xff);
            DALI102Commands[4] = (byte)(0x00 & 0xff);
            DALI102Commands[5] = (byte)(0xfe & 0xff);
            DALI102Commands[6] = (byte)((TARGET_GEAR_ALL) & 0xff);
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(i & 0xff);
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(addrs[i] & 0xff);
                }
            }

            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// Byte for byte the same packet as sendStart102AutoAddress.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] DALI102Commands;
            if (addrs == null || addrs.Length == 0)
            {
                DALI102Commands = new byte[7 + 64];
            }
            else
            {
                DALI102Commands = new byte[7 + addrs.Length];
            }
            DALI102Commands[0] = (byte)(0x40 & 0xff);
            DALI102Commands[1] = (byte)(0x01 & 0xff);
            DALI102Commands[2] = (byte)(0xff & 0xff);
            DALI102Commands[3] = (byte)(0x01 & 0xff);
            DALI102Commands[4] = (byte)(0x00 & 0xff);
            DALI102Commands[5] = (byte)(0xfe & 0xff);
            DALI102Commands[6] = (byte)((TARGET_GEAR_ALL) & 0xff);
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(i & 0xff);
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(addrs[i] & 0xff);
                }
            }

            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// The same packet as sendStart102AutoAddress_Partial1, except that byte 6 carries srcDev
        /// instead of TARGET_GEAR_ALL.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev,byte[] addrs)
        {
            byte[] DALI102Commands;
            if (addrs == null || addrs.Length == 0)
            {
                DALI102Commands = new byte[7 + 64];
            }
            else
            {
                DALI102Commands = new byte[7 + addrs.Length];
            }
            DALI102Commands[0] = (byte)(0x40 & 0xff);
            DALI102Commands[1] = (byte)(0x01 & 0xff);
            DALI102Commands[2] = (byte)(0xff & 0xff);
            DALI102Commands[3] = (byte)(0x01 & 0xff);
            DALI102Commands[4] = (byte)(0x00 & 0xff);
            DALI102Commands[5] = (byte)(0xfe & 0xff);
            DALI102Commands[6] = (byte)(srcDev & 0xff);
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(i & 0xff);
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(addrs[i] & 0xff);
                }
            }

            return sendCodes(channel, DALI102Commands);
        }

        /// <summary>
        /// Differs from the Partial1 packet only in byte 2, which is 0xC0 instead of 0xFF.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] DALI102Commands;
            if (addrs == null || addrs.Length == 0)
            {
                DALI102Commands = new byte[7 + 64];
            }
            else
            {
                DALI102Commands = new byte[7 + addrs.Length];
            }
            DALI102Commands[0] = (byte)(0x40 & 0xff);
            DALI102Commands[1] = (byte)(0x01 & 0xff);
            DALI102Commands[2] = (byte)(0xc0 & 0xff);
            DALI102Commands[3] = (byte)(0x01 & 0xff);
            DALI102Commands[4] = (byte)(0x00 & 0xff);
            DALI102Commands[5] = (byte)(0xfe & 0xff);
            DALI102Commands[6] = (byte)((TARGET_GEAR_ALL) & 0xff);
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(i & 0xff);
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; ++i)
                {
                    DALI102Commands[7 + i] = (byte)(addrs[i] & 0xff);
                }
            }

            return sendCodes(channel, DALI102Commands);
        }

        /**
         * 发多个dali102命令 到dali  并以 byte 为单位回复 第零周期或第一次电压回复的 value 0 - ff
         * @return sn channnel
         */
        public uint sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            // Holding lock(this) makes other threads' sendCodes calls wait until the whole batch
            // is finished. The result is returned as a serial number, which the caller then passes
            // to checkResponse.
            lock (this)
            {
                List<byte> datas = new List<byte>();
                ulong validflags = 0;
                byte[] replys;
                DateTime dt;
                byte rv = 0 & 0xff;
                bool okay = true;
                // mcds is read as (target, command) pairs; an odd trailing byte is ignored.
                for (int i = 0; i < (mcds.Length / 2); ++i)
                {
                    rv = 0;

                    uint sn = sendDALI102Command(channel, mcds[i * 2], mcds[(i * 2) + 1], priorty, 0);
                    // Each command waits up to the default 1000 ms for its own reply; the first
                    // one that gets none ends the batch and the whole result is reported as an
                    // error.
                    if (checkResponse(channel, sn, out replys, out dt) == false)
                    {
                        okay = false;
                        break;
                    }
                    else
                    {
                        AccessReply reply = new AccessReply(replys);
                        if (reply.isSuccessfullyProcessed() == true)
                        {
                            if (reply.isReplyValid(0) == true)
                            {
                                // Bit i marks that command i gave valid reply data. A command with
                                // no valid data still adds a 0 byte, so datas stays aligned with
                                // the command index.
                                validflags |= (1ul << i);
                                rv = reply.GetReplyData(0);
                            }
                        }
                        datas.Add(rv);
                    }
                }
                // A fresh serial identifies the synthetic reply assembled below; it is never sent
                // to the gateway.
                uint issued = getSerialNumber();
                byte[] aggre;

                // The synthetic frame follows the short reply layout that checkResponse matches
                // on: length at index 2, channel|0x80 at 3, serial at 4..5, status at 6..7. Bytes
                // 0..1 stay 0 and there is no trailer.
                if (okay == false)
                {
                    aggre = new byte[8];
                    aggre[2] = (byte)8;
                    aggre[3] = (byte)(channel | 0x80);
                    aggre[4] = (byte)(issued & 0xff);
                    aggre[5] = (byte)((issued >> 8) & 0xff);
                    aggre[6] = (byte)(AccessReply.ReplyError_BadData & 0xff);
                    aggre[7] = (byte)((AccessReply.ReplyError_BadData >> 8) & 0xff);
                }
                else
                {
                    // The success form holds status 0, 16 bits of validflags and one data byte per
                    // command; for example, 3 commands give a 13-byte frame with length byte 13.
                    aggre = new byte[10 + datas.Count];
                    aggre[2] = (byte)(10 + datas.Count);
                    aggre[3] = (byte)(channel | 0x80);
                    aggre[4] = (byte)(issued & 0xff);
                    aggre[5] = (byte)((issued >> 8) & 0xff);
                    aggre[6] = (byte)(0 & 0xff);
                    aggre[7] = (byte)((0 >> 8) & 0xff);
                    // Only the low 16 bits of validflags are stored, so valid bits for commands
                    // beyond the 16th are not carried.
                    aggre[8] = (byte)(validflags & 0xff);
                    aggre[9] = (byte)((validflags >> 8) & 0xff);
                    for (int i = 0; i < datas.Count; ++i)
                    {
                        aggre[10 + i] = datas[i];
                    }
                }

                // The lists are trimmed to 256 entries before the frame is added; the caller then
                // finds it with checkResponse(channel, returned serial).
                lock (buffedReplies)
                {
                    while (buffedReplies.Count > 256)
                    {
                        buffedReplies.RemoveAt(0);
                    }
                    while (RepliesTick.Count > 256)
                    {
                        RepliesTick.RemoveAt(0);
                    }
                    buffedReplies.Add(aggre);
                    RepliesTick.Add(DateTime.Now);
                }
                return issued;
            }
        }

        public bool supportMivanorAddressing()
        {
            return true;
        }

        public bool supportMivanorSmartEngine()
        {
            return true;
        }

        /**
        * 判断当前ipCommand是否需要登入
        */
        public bool isSignInRequired()
        {
            // Sends [0xF0, 2] on channel 255 and answers true when bit 1 (value 2) of reply byte 6
            // is set. No reply within 300 ms counts as not required.
            byte[] bi = new byte[2];

            bi[0] = 0xf0 & 0xff;
            bi[1] = 2 & 0xff;
            uint serialNumber = sendCodes(255, bi);
            byte[] r;
            DateTime dt;
            if (checkResponse(-1, serialNumber, out r, out dt, 300) == false)
            {
                return false;
            }
            if (r == null || r.Length < 6)
            {
                return false;
            }
            return (r[6] & 2) != 0;
        }
        /// <summary>
        /// Replays the stored password after a reconnect. It answers true at once when no
        /// successful signIn has happened yet, so connections without a login go ahead.
        /// </summary>
        private bool resignIn()
        {
            if (autoSignin == false)
            {
                return true;
            }
            byte[] bi = new byte[18];

            bi[0] = 0xf0 & 0xff;
            bi[1] = 1 & 0xff;

            // The password field is always 16 bytes: UTF-8 bytes are truncated or padded with
            // spaces (32). For example, "abc" becomes 'a' 'b' 'c' followed by 13 spaces.
            byte[] pbs = Encoding.UTF8.GetBytes(lastPassword);

            for (int i = 0; i < 16; ++i)
            {
                if (i < pbs.Length)
                    bi[2 + i] = (byte)(pbs[i] & 0xff);
                else
                    bi[2 + i] = 32;
            }
            uint serialNumber = sendCodes(255, bi);
            byte[] r;
            DateTime dt;
            if (checkResponse(-1, serialNumber, out r, out dt, 300) == false)
            {
                return false;
            }
            if (r == null || r.Length < 8)
            {
                return false;
            }
            // A sign-in is accepted only when reply bytes 6 and 7 are both 0.
            if (r[6] == 0 && r[7] == 0)
            {//密码正确
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends the same sign-in packet as resignIn. Only on success does it store the password
        /// and turn on automatic sign-in for later reconnects.
        /// </summary>
        public bool signIn(string username, string password)
        {
            // Cleared first, so a failed attempt also stops the old password from being replayed
            // on reconnect.
            autoSignin = false;
            byte[] bi = new byte[18];

            bi[0] = 0xf0 & 0xff;
            bi[1] = 1 & 0xff;

            byte[] pbs = Encoding.UTF8.GetBytes(password);

            for (int i = 0; i < 16; ++i)
            {
                if (i < pbs.Length)
                    bi[2 + i] = (byte)(pbs[i] & 0xff);
                else
                    bi[2 + i] = 32;
            }
            uint serialNumber = sendCodes(255, bi);
            byte[] r;
            DateTime dt;
            if (checkResponse(-1, serialNumber, out r, out dt, 300) == false)
            {
                return false;
            }
            if(r == null || r.Length < 8)
            {
                return false;
            }
            if(r[6] == 0 && r[7] == 0)
            {//密码正确
                autoSignin = true;
                lastUserName = username;
                lastPassword = password;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a time-stamped, masked challenge built from key1 and expRpl on channel 0, then
        /// checks the reply against three 16-bit values computed locally and against expRpl after
        /// unmasking reply bytes 12..19.
        /// </summary>
        public bool checkHandshaking(byte[] key1, byte[] expRpl)
        {
            // key2 is a 16-byte random mask applied to the challenge; it is never sent, and later
            // the same variable receives the reply bytes.
            byte[] key2 = new byte[16];
            using (RandomNumberGenerator rdm = RandomNumberGenerator.Create())
            {
                rdm.GetBytes(key2);
            }

            DateTime dt = DateTime.Now;
            
            List<byte> bi = new List<byte>();
            bi.Add(0xf0);
            bi.Add(0x03);
            // The time stamp takes bytes 2..9: year high and low, month, day, the low byte of day
            // of year, hour, minute and second.
            bi.Add((byte)(dt.Year >> 8));
            bi.Add((byte)(dt.Year));
            bi.Add((byte)(dt.Month));
            bi.Add((byte)(dt.Day));
            bi.Add((byte)(dt.DayOfYear));
            bi.Add((byte)(dt.Hour));
            bi.Add((byte)(dt.Minute));
            bi.Add((byte)(dt.Second));

            bi.AddRange(key1);

            // The time stamp and key1 are XORed with key2 repeating every 16 bytes, starting from
            // index 2; the 0xF0 0x03 prefix stays in clear text.
            for (int i = 2; i < bi.Count; ++i)
            {
                bi[i] ^= key2[(i - 2) % 16];
            }
            // expRpl is appended after masking, so it goes out unmasked.
            bi.AddRange(expRpl);
            int xor = 0;
            int add = 0;
            int mak = 0;
            int con = 0;
            // Runs four accumulators over every byte from index 2: a shifted XOR, a sum XORed with
            // 0x55aa, a sum with 0x3495 added and XORed per byte, and a plain sum. Only their low
            // 16 bits are compared later.
            for (int i = 2; i < bi.Count; ++i)
            {
                xor = xor << 1;
                xor = xor ^ bi[i];
                add = add + bi[i];
                add = add ^ 0x55aa;
                mak = mak + 0x3495;
                mak = mak ^ bi[i];
                con += bi[i];

            }
            
            // The final values come from combining these: add is recomputed from the mixed mak and
            // con.
            xor = xor ^ add;
            mak = mak ^ con;
            add = mak + con;

            uint ser = sendCodes(0,bi);
            // The reply must arrive on channel 0 within 1000 ms. The out parameter replaces key2
            // with the reply bytes.
            if (checkResponse(0, ser, out key2, out dt,1000) == false)
            {
                return false;
            }
            // At least 21 bytes are needed, because indexes 6..19 are read below.
            if (key2.Length <= 20) return false;
            bool pass = true;
            // Reply bytes 6..11 must hold xor, add and mak, each as a 16-bit little-endian value.
            pass &= (key2[6] == (byte)xor);
            pass &= (key2[7] == (byte)(xor >> 8));
            pass &= (key2[8] == (byte)add);
            pass &= (key2[9] == (byte)(add >> 8));
            pass &= (key2[10] == (byte)mak);
            pass &= (key2[11] == (byte)(mak >> 8));
            // These products can overflow int and wrap; their four bytes each, lowest first,
            // unmask reply bytes 12..19.
            con *= mak;
            add *= mak;
            key2[12] ^= (byte)con;
            key2[13] ^= (byte)(con >> 8);
            key2[14] ^= (byte)(con >> 16);
            key2[15] ^= (byte)(con >> 24);
            key2[16] ^= (byte)add;
            key2[17] ^= (byte)(add >> 8);
            key2[18] ^= (byte)(add >> 16);
            key2[19] ^= (byte)(add >> 24);
            // Up to 8 bytes of expRpl must equal the unmasked bytes 12..19; an empty expRpl leaves
            // only the checks on bytes 6..11.
            for(int i = 0; i < expRpl.Length && i < 8; ++i)
            {
                pass &= (expRpl[i] == key2[i + 6 + 6]);
            }
            return pass;

        }

    }
}
