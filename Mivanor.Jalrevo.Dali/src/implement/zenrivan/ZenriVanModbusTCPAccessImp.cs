/*
 * Drives a DALI lighting gateway over Modbus TCP. Each DALI frame is packed into a
 * read/write-multiple-registers request (function 0x17) on one TcpClient, which is opened on
 * demand, and the gateway's answer comes back in the same exchange. Methods that return a serial
 * number do not hand back data directly: they store a small reply record in buffedReplies, stamped
 * in RepliesTick, and callers later take it out by serial with checkResponse. Composite operations
 * (DTR setup, memory-bank reads, command batches) chain several synchronous send102Code or
 * send103Code exchanges and then queue one or more summary records. Socket work is serialized with
 * lock(this), which is re-entrant, so the composite methods can call the low-level senders on the
 * same thread without blocking themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.implement.zenrivan
{
    /// <summary>
    /// One instance holds all per-connection state: the socket and stream, the serial counter, the
    /// reply queue and the event listeners.
    /// </summary>
    public class ZenriVanModbusTCPAccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// Passed as the first argument to every listener call in eventNotifier_NotifyListeners; it
        /// stays null until setMivanorGateway is called.
        /// </summary>
        MivanorGateway ownerGateway = null;
        // TCP client vars
        private string serverIP = "";
        /// <summary>
        /// 502 is the standard Modbus TCP port; the constructor overwrites it with its argument.
        /// </summary>
        private int portNumber = 502;
        private int ReadWaitTime = 10;
        private int WriteWaitTime = 20;

        /// <summary>
        /// client and ntstm are set together in setupPort2 and cleared together in closeConnection;
        /// every request is written to ntstm and every reply read from it.
        /// </summary>
        private TcpClient client = null;
        private NetworkStream ntstm = null;

        /// <summary>
        /// Holds the last serial handed out; getSerialNumber keeps it within 1..65535.
        /// </summary>
        private UInt32 SerialNumberCount = 0;

        byte[] receiveBuffers = new byte[2048];

        int receivedCount = 0;
        /// <summary>
        /// Starts true, so setupPort2 refuses to connect and every DALI send fails until setOnline
        /// is called.
        /// </summary>
        private bool statusOffline = true;

        /// <summary>
        /// Stamped after each socket write by the DALI, read and test senders; getLastWriteTime
        /// returns it.
        /// </summary>
        public DateTime LastWriteTime = DateTime.MinValue;
        /// <summary>
        /// Clears the reply queue and its timestamp list under the buffedReplies lock, so the two
        /// lists stay index-aligned. Any serials not yet collected are lost, and checkResponse then
        /// returns false for them.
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

        public DateTime getLastWriteTime()
        {
            return LastWriteTime;
        }

        public bool isOffline()
        {
            return statusOffline;
        }
        /// <summary>
        /// The flag is set before closing, so a later send that reaches setupPort2 gets false
        /// instead of reopening the socket.
        /// </summary>
        public void setOffline()
        {
            statusOffline = true;
            closeConnection();
        }
        /// <summary>
        /// Only clears the flag; the socket is opened by the next send that goes through
        /// setupPort2.
        /// </summary>
        public void setOnline()
        {
            statusOffline = false;
        }

        /// <summary>
        /// Close the connection on finalization
        /// </summary>
        ~ZenriVanModbusTCPAccessImp()
        {
            closeConnection();
        }

        /// <summary>
        /// buffedReplies and RepliesTick are parallel lists: entry i of one is a reply record and
        /// entry i of the other is its queue time, so every add and remove below touches both at
        /// the same index. Records share one layout: byte 2 is length, byte 3 channel, bytes 4-5
        /// the serial little-endian, bytes 6-7 an answer or error word, then the payload.
        /// </summary>
        List<byte[]> buffedReplies = new List<byte[]>();
        List<DateTime> RepliesTick = new List<DateTime>();

        /// <summary>
        /// Filled by registerNotifyListeners, which keeps it free of duplicates, and read as a
        /// snapshot by eventNotifier_NotifyListeners.
        /// </summary>
        List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();

        /// <summary>
        /// Only eventNotifier_NotifyListeners applies this cap; the trim done on each add elsewhere
        /// uses 256.
        /// </summary>
        int BufferSize = 1024;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tcpip"></param>
        /// <param name="port"></param>
        public ZenriVanModbusTCPAccessImp(string tcpip, int port)
        {
            // Only stores the endpoint; no socket is opened until the first send goes through
            // setupPort2.
            serverIP = tcpip;
            portNumber = port;
        }

        /// <summary>
        /// Change the connection information
        /// </summary>
        /// <param name="tcpip"></param>
        /// <param name="port"></param>
        public void changeConnection(string tcpip, int port)
        {
            // An open connection is left alone: setupPort2 returns early while isConnected() is
            // true, so the new endpoint is used only when the next client is created, after the
            // current one drops or closeConnection runs.
            serverIP = tcpip;
            portNumber = port;
        }


        /// <summary>
        /// Just the setter
        /// </summary>
        /// <param name="gw"></param>
        public void setMivanorGateway(MivanorGateway gw)
        {
            ownerGateway = gw;
        }

        /// <summary>
        /// Close the connection
        /// </summary>
        public void closeConnection()
        {
            // Uses the same monitor as the senders, so a close waits for a request in progress to
            // finish rather than removing its stream partway through.
            lock(this)
            {
                if(client == null)
                {
                    return;
                }

                if(client.Connected)
                {
                    client.Close();
                }
                client.Dispose();
                // ntstm is cleared with client; sendModbusTCPRead tests client for null and so
                // returns null instead of using the old stream.
                client = null;
                ntstm = null;
            }
        }

        /// <summary>
        /// Check if the network connection is still connected
        /// </summary>
        /// <returns></returns>
        public bool isConnected()
        {
            // TcpClient.Connected reflects the socket state as of the last send or receive, so a
            // peer that vanished silently still reads as connected until a write or read fails.
            if(client == null)
            {
                return false;
            }

            return client.Connected;
        }
       


        /// <summary>
        /// Setup the TCP connection to the DALI gateway
        /// </summary>
        /// <returns></returns>
        private bool setupPort2()
        {
            // While offline, any existing client is closed and dropped and the call fails, so
            // every sender returns its failure value without network traffic.
            if(statusOffline)
            {
                if(client != null)
                {
                    lock (this)
                    {
                        if (client != null)
                        {
                            client.Close();
                        }
                        client = null;
                    }
                }
                
                return false;
            }


            // A live connection is reused; a new socket is opened only when there is none or the
            // last I/O found it dropped.
            if(isConnected())
            {
                return true;
            }


            lock (this)
            {
                if (client != null)
                {
                    client = null;
                }

                client = new TcpClient();
                // BeginConnect plus a wait on its handle limits the connect attempt to two
                // seconds, instead of blocking for the operating system's connect timeout.
                IAsyncResult result = client.BeginConnect(serverIP, portNumber, null, null);


                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));
                // A connect that has not completed within two seconds, or that completed without a
                // connected socket, counts as failure; the client is discarded so the next send
                // starts a fresh attempt.
                if (!success || !result.IsCompleted || client == null || !client.Connected)
                {
                    client.Close();
                    client = null;
                    return false;
                }

                if (client == null)
                {
                    return false;
                }

                // The stream is taken once per connection and reused by every request until the
                // client is cleared.
                ntstm = client.GetStream();
                return true;
            }
        }


        /// <summary>
        /// Advances a 16-bit counter that wraps and skips zero: after 65535 the mask gives 0, which
        /// is replaced by 1, so serials run 1..65535. The value fits the two serial bytes of a
        /// reply record.
        /// </summary>
        public UInt32 getSerialNumber()
        {
           
            SerialNumberCount++;
            SerialNumberCount = SerialNumberCount & 0xffff;
            if (SerialNumberCount == 0)
            {
                SerialNumberCount = 1;
            }
            return SerialNumberCount;
        }

        /// <summary>
        /// Returns 0 and sends nothing. getSerialNumber never yields 0, so this result cannot be
        /// mistaken for a queued serial; the same holds for sendDALI105Command and
        /// stopAllRunningCommands.
        /// </summary>
        public UInt32 sendCodes(ushort channel, List<byte> barys)
        {
            return 0;
        }
        public UInt32 sendCodes(ushort channel, byte[] barys)
        {
            return 0;
        }

        /// <summary>
        /// Sends one DALI command block, queues the gateway's answer as a reply record and returns
        /// its serial. UInt32.MaxValue means no connection, a reply of the wrong size or a socket
        /// error, and in that case nothing is queued. The serial is drawn before sending, so a
        /// failed call still uses one up.
        /// </summary>
        public UInt32 modbusTCPZenriVanSendDirectDALI(byte[] data)
        {
            lock (this)
            {
                try
                {
                    if (!setupPort2())
                    {
                        return UInt32.MaxValue;
                    }


                    // The register count is data.Length / 2; the command builders here pass 12
                    // bytes, which gives 6 registers.
                    int dcnt = data.Length / 2;
                    // The literal values are written into the address fields as they stand: 30001
                    // goes out as 0x75 0x31 and 40001 as 0x9C 0x41.
                    int rstrt = 30001;  // register word start (30001)
                    int wstrt = 40001;  // register word start (40001)
                    UInt32 curserial = getSerialNumber();

                    // send data
                    byte[] sendup = new byte[4 * 16];
                    // The request is built in a 64-byte buffer, so data may hold at most 47 bytes
                    // after the 17 header bytes.
                    sendup[0] = 0x00;                   //        Transaction ID       ( 2 bytes )
                                                        //      00 00                  ( fixed value set by gateway )
                    sendup[1] = 0x02;
                    sendup[2] = 0x00;                   //        Protocol ID          ( 2 bytes )
                    sendup[3] = 0x00;                   //      00 00                  ( fixed value set )
                    sendup[4] = 0x00;                   //        Length Field         ( 2 bytes )
                    // The length counts everything after itself: unit ID, function, read address
                    // and count, write address and count and the byte count make 11, plus the
                    // data. With 12 data bytes this gives 23.
                    sendup[5] = (byte)(11 + data.Length);                   //      N + 5

                    sendup[6] = 0xff;       // default
                    sendup[7] = 0x17;
          
                    // read the write register and buffer
                    sendup[8] = (byte)(rstrt >> 8);
                    sendup[9] = (byte)(rstrt);
                    sendup[10] = 0x00;
                    // Four registers are read back in the same transaction, which is why the
                    // expected reply is 17 bytes long.
                    sendup[11] = 0x04;

                    // write the read register and buffer
                    sendup[12] = (byte)(wstrt >> 8);
                    sendup[13] = (byte)(wstrt);
                    sendup[14] = (byte)(dcnt >> 8);
                    sendup[15] = (byte)dcnt;
                    
                    // Byte count
                    sendup[16] = (byte)(data.Length);

                    // The payload starts at offset 17, directly after the byte-count field.
                    for (int i = 0; i < data.Length; i++)
                    {
                        sendup[17 + i] = data[i];
                    }
                    client.SendTimeout = 1000;
                    // If the receive timeout expires, NetworkStream.Read throws IOException, and
                    // the catch below turns it into the failure value.
                    client.ReceiveTimeout = 30000;
                    ntstm.Write(sendup, 0, 17 + data.Length);
                    LastWriteTime = System.DateTime.Now;

                    // The reply overwrites the request buffer, and only exactly 17 bytes from this
                    // single Read count as success: the 7-byte MBAP header, function, byte count
                    // and 8 register bytes. A zero at sendup[12], the low byte of the second
                    // register, queues a record with no answer; otherwise sendup[16], the low byte
                    // of the fourth register, is queued as the single answer.
                    int readCount = ntstm.Read(sendup, 0, sendup.Length);
                    if (readCount == 17)
                    {
                        // data[2] holds channel + 1 in every command built in this class, so
                        // subtracting 1 gives back the channel number for the record.
                        return this.packReplyMessage(data[2] - 1, curserial, sendup[12] == 0 ? null : new byte[] { sendup[16] });
                    }
                    else
                    {
                        return UInt32.MaxValue;
                    }
                }
                catch (Exception)
                {
                    return UInt32.MaxValue;
                }
            }
        }

        /// <summary>
        /// Builds and queues a reply record: 8 header bytes, then a (1, value) pair for each answer
        /// byte, or one (0, 0) pair when there is none. With zero or one answer the record is 10
        /// bytes, which matches the length byte. The serial is returned unchanged so senders can
        /// pass it straight to their callers. Example: channel 2, serial 0x0103 and answer 0x7F
        /// give 00 00 0A 02 03 01 00 00 01 7F.
        /// </summary>
        public UInt32 packReplyMessage(int channel, UInt32 serialno, byte[] replies)
        {
            lock (this)
            {
                List<byte> record = new List<byte>();
                record.Add(0);
                record.Add(0);
                record.Add((byte)(10));
                record.Add((byte)(channel));
                record.Add((byte)(serialno >> 0));
                record.Add((byte)(serialno >> 8));
                record.Add(0);
                record.Add(0);

                if (replies == null || replies.Length == 0)
                {
                    record.Add(0);
                    record.Add(0);
                }
                else
                {
                    for (int i = 0; i < replies.Length; i++)
                    {
                        record.Add((byte)1);
                        record.Add(replies[i]);
                    }
                }
                lock (buffedReplies)
                {
                    // The oldest entries are trimmed before the add, so each list holds at most
                    // 257 entries afterwards; old replies that were never collected are dropped
                    // silently. The bank and batch methods below repeat this same trim.
                    while (buffedReplies.Count > 256)
                    {
                        buffedReplies.RemoveAt(0);
                    }
                    while (RepliesTick.Count > 256)
                    {
                        RepliesTick.RemoveAt(0);
                    }
                    buffedReplies.Add(record.ToArray());
                    RepliesTick.Add(DateTime.Now);
                }
            }
            return serialno;
        }

        
        /// <summary>
        /// Uses the same frame and reply parsing as modbusTCPZenriVanSendDirectDALI, but returns
        /// the result directly instead of queuing it. The composite methods test res &gt;= 0x0fff
        /// to catch both no-answer and failure, and treat 0..255 as an answer byte.
        /// </summary>
        public UInt32 modbusTCPZenriVanSendDirectDALIWithReply(byte[] data)
        {
            lock (this)
            {
                try
                {
                    if (!setupPort2())
                    {
                        return 0xffff;
                    }


                    int dcnt = data.Length / 2;
                    int rstrt = 30001;  // register word start (30001)
                    int wstrt = 40001;  // register word start (40001)
                    UInt32 curserial = getSerialNumber();

                    // send data
                    byte[] sendup = new byte[4 * 16];
                    sendup[0] = 0x00;                   //        Transaction ID       ( 2 bytes )
                                                        //      00 00                  ( fixed value set by gateway )
                    sendup[1] = 0x02;
                    sendup[2] = 0x00;                   //        Protocol ID          ( 2 bytes )
                    sendup[3] = 0x00;                   //      00 00                  ( fixed value set )
                    sendup[4] = 0x00;                   //        Length Field         ( 2 bytes )
                    sendup[5] = (byte)(11 + data.Length);                   //      N + 5

                    sendup[6] = 0xff;       // default
                    sendup[7] = 0x17;
          
                    // read the write register and buffer
                    sendup[8] = (byte)(rstrt >> 8);
                    sendup[9] = (byte)(rstrt);
                    sendup[10] = 0x00;
                    sendup[11] = 0x04;

                    // write the read register and buffer
                    sendup[12] = (byte)(wstrt >> 8);
                    sendup[13] = (byte)(wstrt);
                    sendup[14] = (byte)(dcnt >> 8);
                    sendup[15] = (byte)dcnt;

                    // Byte count
                    sendup[16] = (byte)(data.Length);

                    for (int i = 0; i < data.Length; i++)
                    {
                        sendup[17 + i] = data[i];
                    }
                    client.SendTimeout = 1000;
                    client.ReceiveTimeout = 30000;
                    ntstm.Write(sendup, 0, 17 + data.Length);
                    LastWriteTime = System.DateTime.Now;

                    // Having read registers
                    int readCount = ntstm.Read(sendup, 0, sendup.Length);
                    if (readCount == 17)
                    {
                        // Example: a reply with sendup[12] = 1 and sendup[16] = 0x2A returns 42;
                        // the same reply with sendup[12] = 0 returns 0x0fff.
                        if(sendup[12] == 0)
                        {
                            return 0x0fff;
                        }else
                        {
                            return sendup[16]; 
                        }
                    }
                    else
                    {
                        return 0xffff;
                    }
                }
                catch (Exception)
                {
                    return 0xffff;
                }
            }
        }

        /// <summary>
        /// Issues a Modbus Read Holding Registers request on the existing connection without
        /// calling setupPort2. It returns null when there is no client, and an empty array for a
        /// reply of 10 bytes or fewer, which includes a 9-byte Modbus exception reply. Otherwise it
        /// returns bytes copied from offset 9, just after the MBAP header, function code and byte
        /// count. Socket exceptions are not caught here and reach the caller.
        /// </summary>
        public byte[] sendModbusTCPRead(int unid, int reg, int cnt)
        {
            lock (this)
            {
                if (client == null)
                {
                    return null;
                }

                int readCount = 0;
                // send data
                byte[] sendup = new byte[4 * 16];
                sendup[0] = 0;              //        Transaction ID       ( 2 bytes )
                                            //      00 00                  ( fixed value set by gateway )
                sendup[1] = 0x01;
                sendup[2] = 0;              //        Protocol ID          ( 2 bytes )
                sendup[3] = 0;              //      00 00                  ( fixed value set )
                sendup[4] = 0x00;           //        Length Field         ( 2 bytes )
                sendup[5] = 0x06;           //      N + 5

                sendup[6] = (byte)unid;     // default
                sendup[7] = 0x03;
                
                 
                // read the register and buffer
                sendup[8] = (byte)(reg >> 8);
                sendup[9] = (byte)(reg);
                sendup[10] = (byte)0;
                // Only the low byte of cnt is sent and the high byte of the quantity is always
                // zero, so a cnt above 255 is truncated.
                sendup[11] = (byte)cnt;

                client.SendTimeout = 2000;
                client.ReceiveTimeout = 5000;
                // The request is 12 bytes: the MBAP header plus unit ID, function, start register
                // and quantity.
                ntstm.Write(sendup, 0, 12);
                LastWriteTime = System.DateTime.Now;

                // Having read registers
                readCount = ntstm.Read(sendup, 0, sendup.Length);
                if (readCount <= 10)
                {
                    return new byte[0];
                }

                int bcnt = (readCount - 8);
                byte[] rtn = new byte[bcnt];
                for (int i = 0; i < bcnt; i++)
                {
                    rtn[i] = sendup[9 + i];
                }
                return rtn;
            }
        }

        /// <summary>
        /// Checks the link by reading four holding registers at the fixed address 0x80E9 on unit
        /// 0xFF; the result depends only on getting exactly 17 bytes back. timeout is the receive
        /// timeout in milliseconds, and a failed connect, an expired timeout or any exception all
        /// yield FAILED.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 1500)
        {
            lock (this)
            {
                try
                {
                    if (!setupPort2())
                    {
                        return TestConnectionResult.FAILED;
                    }

                    UInt32 curserial = getSerialNumber();
                    // send data
                    byte[] sendup = new byte[4 * 16];
                    sendup[0] = 0x00;                   //        Transaction ID       ( 2 bytes )
                                                        //      00 00                  ( fixed value set by gateway )
                    sendup[1] = 0x02;
                    sendup[2] = 0x00;                   //        Protocol ID          ( 2 bytes )
                    sendup[3] = 0x00;                   //      00 00                  ( fixed value set )
                    sendup[4] = 0x00;                   //        Length Field         ( 2 bytes )
                    sendup[5] = 0x06;                   //      N + 5

                    sendup[6] = 0xff;       // unid
                    sendup[7] = 0x03;       // function code READ holding registers

                    // read the write register and buffer
                    sendup[8] = 0x80;       // offset address
                    sendup[9] = 0xe9;
                    sendup[10] = 0x00;      // lenth
                    sendup[11] = 0x04;

                    client.SendTimeout = 1000;
                    client.ReceiveTimeout = timeout;
                    ntstm.Write(sendup, 0, 12);
                    LastWriteTime = System.DateTime.Now;

                    // Having read registers
                    int readCount = ntstm.Read(sendup, 0, sendup.Length);
                    if (readCount == 17)
                    {
                        byte rtn = sendup[8];
                        return TestConnectionResult.PASSED;
                    }
                    else
                    {
                        return TestConnectionResult.FAILED;
                    }
                }
                catch (Exception)
                {
                    return TestConnectionResult.FAILED;
                }
            }
        }


        /// <summary>
        /// Makes one pass over the current queue and removes the first record whose serial, as
        /// AccessReply.SerialNumber reads it, equals serialnumber, returning the record with its
        /// queue time. With no match, data is null, time is DateTime.MinValue and the result is
        /// false.
        /// </summary>
        public bool checkResponse(int channel, UInt32 serialnumber, out byte[] data, out DateTime time, int timeout = 1000)
        {
            lock (buffedReplies)
            {
                AccessReply reply = new AccessReply(null);
                for (int i = 0; i < buffedReplies.Count; i++)
                {
                    byte[] chk = buffedReplies[i];
                    if (chk == null)
                    {
                        continue;
                    }
                    reply.buffer = chk;
                    if (reply.SerialNumber() == serialnumber)
                    {
                        // If RepliesTick has drifted shorter than buffedReplies, the current time
                        // is reported instead.
                        if (i < RepliesTick.Count)
                        {
                            time = RepliesTick[i];
                            RepliesTick.RemoveAt(i);
                        }
                        else
                        {
                            time = DateTime.Now;
                        }
                        data = chk;
                        
                        // Removing the entry means each record is collected only once. A second
                        // call with the same serial returns false, or returns the next record with
                        // that serial, such as the next block of a whole-bank read.
                        buffedReplies.RemoveAt(i);
                        return true;
                    }
                }
                data = null;
                time = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// An entry is an event when byte 6 is 0xFF and the top three bits of byte 3 are 110; for
        /// example 0xC5 &amp; 0xE0 = 0xC0 matches, while 0xE5 does not. packReplyMessage and the
        /// bank readers put 0 or 0x08 at byte 6, so their records never count as events.
        /// </summary>
        bool isResponse_Event(byte[] msg)
        {
            return msg[6] == 0xff && (msg[3] & 0xe0) == 0xc0;
        }

        /// <summary>
        /// Adds a listener only once: registering the same delegate again is ignored, so a single
        /// unregister call removes it.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (eventListeners)
            {
                if(eventListeners.Contains(listener))
                {
                    return;
                }
                eventListeners.Add(listener);
            }
        }
        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (eventListeners)
            {
                eventListeners.Remove(listener);
            }
        }

        /// <summary>
        /// Delivers queued event records to every registered listener and then removes them; other
        /// records stay in the queue for checkResponse. Listeners are copied to an array first so
        /// they run without holding eventListeners, but buffedReplies stays locked during the
        /// callbacks. Any exception ends the pass silently.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] reply = null;
            DateTime time = DateTime.MinValue;
            // Event records queued more than 30 minutes before this call are removed without being
            // delivered.
            DateTime limitwait = DateTime.Now.AddMinutes(-30);
            try
            {
                int replyTODO = 1;
                APIMivanorGateway.DALIEventListener[] remlist = null;
                // The count is sampled before locking. Each delivered event decrements it, and the
                // loop stops when it reaches zero, so deliveries never exceed the number of
                // entries seen on entry.
                replyTODO = buffedReplies.Count;
                lock (eventListeners)
                {
                    remlist = eventListeners.ToArray();
                }

                lock (buffedReplies)
                {
                    // i advances only past entries that are not events; after a RemoveAt, the next
                    // entry shifts into slot i.
                    for (int i = 0; i < buffedReplies.Count; )
                    {
                        reply = buffedReplies[i];

                        if (!isResponse_Event(reply))
                        {
                            i++;
                            continue;
                        }

                        time = RepliesTick[i];

                        if (reply == null)
                        {
                            buffedReplies.RemoveAt(i);
                            RepliesTick.RemoveAt(i);
                            continue;
                        }
                        if (time.CompareTo(limitwait) < 0)
                        {
                            // Remove long waiting send list
                            buffedReplies.RemoveAt(i);
                            RepliesTick.RemoveAt(i);
                            continue;
                        }

                        if (reply != null)
                        {
                            foreach (var listener in remlist)
                            {
                                try
                                {
                                    // Each listener gets the owning gateway, the raw record and
                                    // the time it was queued.
                                    listener(ownerGateway, reply, time);
                                }
                                catch (Exception ee)
                                {
                                    ee.ToString();
                                    // A listener that throws is removed from eventListeners for
                                    // later passes, but it is still in the remlist snapshot, so it
                                    // is called again for later events in this same pass.
                                    eventListeners.Remove(listener);
                                }
                            }
                        }

                        // Remove sent list
                        buffedReplies.RemoveAt(i);
                        RepliesTick.RemoveAt(i);

                        replyTODO--;
                        if (replyTODO <= 0)
                        {
                            break;
                        }
                    }

                    // Drops the oldest entries until fewer than 1024 remain, that is at most 1023.
                    while (buffedReplies.Count >= BufferSize)
                    {
                        buffedReplies.RemoveAt(0);
                        RepliesTick.RemoveAt(0);
                    }
                }
                
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Sends two single-register reads, registers 34001 and 35001 on unit 0xFF, over the
        /// existing connection only, because sendModbusTCPRead never connects. Exceptions from
        /// either read are swallowed.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try
            {
                sendModbusTCPRead(0xff, 34001, 0x01);
                sendModbusTCPRead(0xff, 35001, 0x01);
                lock (buffedReplies)
                {
                   
                }

                Thread.Sleep(1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues the gateway's answer to one command frame and returns its serial, or
        /// UInt32.MaxValue on failure. repeattimes 0 sends once; 1 sets the same 0x10 flag that
        /// send102Code sets for twice; above 1 returns 0 without sending. Bytes 8 to 11 of the
        /// 12-byte frame stay zero, so six registers are written.
        /// </summary>
        public UInt32 sendDALI102Command(ushort channel, byte DALI102Target, byte DALI102Command, short priorty = (short)2, short repeattimes = 0)
        {
            lock (this)
            {
                if (repeattimes > 1)
                {
                    return 0;
                }
                else
                {
                    byte[] cmds = new byte[12];

                    cmds[0] = 0x12;
                    cmds[1] = 0x01;
                    // The channel is sent one-based; modbusTCPZenriVanSendDirectDALI subtracts the
                    // 1 again when it queues the record.
                    cmds[2] = (byte)(channel + 1);
                    cmds[3] = (byte)(repeattimes == 1 ? 0x10 : 0x0);
                    cmds[4] = 0;
                    cmds[5] = 0;
                    cmds[6] = DALI102Target;
                    cmds[7] = DALI102Command;

                    return modbusTCPZenriVanSendDirectDALI(cmds);
                }
            }
        }



        /// <summary>
        /// Sets each DTR given as 0 or more with its own frame, ignoring the results. It then sends
        /// the command with send102Code and runs each requested DTR query on the same target. The
        /// queued record holds only query answers in 0..255, in DTR0, DTR1, DTR2 order; a query
        /// without an answer is left out, so later answers move up a position. Example: DTR0 = 5
        /// with queryDTR0 set and an answered command queues one (1, answer) pair.
        /// </summary>
        public UInt32 sendDALI102CommandWithDTRs(ushort channel, byte DALI102Target, byte DALI102Command, bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1, bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            lock (this)
            {

                if (DTR0 >= 0)
                {
                    // A DTR set frame carries the special opcode as its target byte and the value
                    // as its command byte; a value above 255 is truncated by the byte cast.
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR0, (byte)DTR0, false);
                }
                if (DTR1 >= 0)
                {
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR1, (byte)DTR1, false);
                }
                if (DTR2 >= 0)
                {
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR2, (byte)DTR2, false);
                }

                List<byte> replies = new List<byte>();

                uint res = send102Code(channel, DALI102Target, DALI102Command, twice);
                // Catches both 0x0fff and 0xffff: the queries are skipped and an empty record is
                // queued under a fresh serial.
                if(res >= 0x0fff)
                {
                    return packReplyMessage(channel, getSerialNumber(), null);
                }
                if(res > 255)
                {
                    replies.Add(0);
                }

                if (queryDTR0)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR0, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }
                if (queryDTR1)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR1, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }
                if (queryDTR2)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR2, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }

                return packReplyMessage(channel, getSerialNumber(), replies.ToArray());
            }
        }
        /// <summary>
        /// Works like sendDALI102CommandWithDTRs, except that an EnableDeviceX frame carrying
        /// DeviceType is sent after the DTRs and before the command.
        /// </summary>
        public UInt32 sendDALI102DeviceTypeCommandWithDTRs(ushort channel, byte DeviceType, byte DALI102Target, byte DALI102Command, bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1, bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            lock (this)
            {

                if (DTR0 >= 0)
                {
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR0, (byte)DTR0, false);
                }
                if (DTR1 >= 0)
                {
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR1, (byte)DTR1, false);
                }
                if (DTR2 >= 0)
                {
                    send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR2, (byte)DTR2, false);
                }

                List<byte> replies = new List<byte>();

                uint res = send102Code(channel, (byte)DALIOpCodes.DALI102Special_EnableDeviceX, DeviceType, false);
                // If the enable frame gets 0x0fff or 0xffff, an empty record is queued and the
                // command itself is never sent.
                if (res >= 0x0fff)
                {
                    return packReplyMessage(channel, getSerialNumber(), null);
                }

                res = send102Code(channel, DALI102Target, DALI102Command, twice);
                if (res >= 0x0fff)
                {
                    return packReplyMessage(channel, getSerialNumber(), null);
                }
                if (res > 255)
                {
                    replies.Add(0);
                }

                if (queryDTR0)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR0, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }
                if (queryDTR1)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR1, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }
                if (queryDTR2)
                {
                    res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_QueryDTR2, false);
                    if (res <= 255)
                    {
                        replies.Add((byte)res);
                    }
                }

                return packReplyMessage(channel, getSerialNumber(), replies.ToArray());
            }
        }
        /// <summary>
        /// Same flow as sendDALI102Command for the 103 frame layout: byte 4 is 1, and bytes 5 to 7
        /// carry target, opcode and command. repeattimes above 1 returns 0 without sending.
        /// </summary>
        public UInt32 sendDALI103Command(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, short priorty = (short)2, short repeattimes = 0)
        {
            lock (this)
            {
                if (repeattimes > 1)
                {
                    return 0;
                }
                else
                {
                    byte[] cmds = new byte[12];

                    cmds[0] = 0x12;
                    cmds[1] = 0x00;
                    cmds[2] = (byte)(channel + 1);
                    cmds[3] = (byte)(repeattimes == 1 ? 0x10 : 0x0);
                    cmds[4] = 0x01;
                    cmds[5] = DALI103Target;
                    cmds[6] = DALI103OpCode;
                    cmds[7] = DALI103Command;

                    return modbusTCPZenriVanSendDirectDALI(cmds);
                }
            }
        }
        /// <summary>
        /// DTR setup uses one frame per pair where possible. DTR0 and DTR1 together go in one 0xC7
        /// frame, with a 0xC9 frame added for DTR2. DTR1 and DTR2 without DTR0 go in one 0xC9
        /// frame. Otherwise each value gets its own 0xC1-targeted frame. Example: DTR0 = 3, DTR1 =
        /// -1, DTR2 = 7 fails both pair tests and sends two single frames. The command then goes
        /// through modbusTCPZenriVanSendDirectDALI, so its answer is queued and its serial
        /// returned.
        /// </summary>
        public UInt32 sendDALI103CommandWithDTRs(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1, bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            lock (this)
            {

                if (DTR0 >= 0 && DTR1 >= 0)
                {
                    send103Code(channel, (byte)DALIOpCodes.DALI103_0xC7_DTR1_DTR0, (byte)DTR1, (byte)DTR0, false);
                    if (DTR2 >= 0)
                    {
                        send103Code(channel, (byte)DALIOpCodes.DALI103_0xC9_DTR2_DTR1, (byte)DTR2, (byte)DTR1, false);
                    }
                }else if(DTR1 >= 0 && DTR2 >= 0)
                {
                    send103Code(channel, (byte)DALIOpCodes.DALI103_0xC9_DTR2_DTR1, (byte)DTR2, (byte)DTR1, false);
                }else
                {
                    if (DTR0 >= 0)
                    {
                        send103Code(channel, 0xC1, (byte)DALIOpCodes.DALI103_0xC1_DTR0, (byte)DTR0, false);
                    }
                    if (DTR1 >= 0)
                    {
                        send103Code(channel, 0xC1, (byte)DALIOpCodes.DALI103_0xC1_DTR1, (byte)DTR1, false);
                    }
                    if (DTR2 >= 0)
                    {
                        send103Code(channel, 0xC1, (byte)DALIOpCodes.DALI103_0xC1_DTR2, (byte)DTR2, false);
                    }
                }
             

                byte[] cmds = new byte[12];

                cmds[0] = 0x12;
                cmds[1] = 0x00;
                cmds[2] = (byte)(channel + 1);
                cmds[3] = (byte)(0 | (twice ? 0x10 : 0x0));
                cmds[4] = 0x01;
                cmds[5] = DALI103Target;
                cmds[6] = DALI103OpCode;
                cmds[7] = DALI103Command;
                // The DTR values are also copied into bytes 8 to 10; an unset -1 becomes 0xFF
                // through the byte cast.
                cmds[8] = (byte)DTR0;
                cmds[9] = (byte)DTR1;
                cmds[10] = (byte)DTR2;

                return modbusTCPZenriVanSendDirectDALI(cmds);

            }
        }
        /// <summary>
        /// Sends one gear frame and waits for its answer; the result uses the 0..255 / 0x0fff /
        /// 0xffff bands of modbusTCPZenriVanSendDirectDALIWithReply and nothing is queued.
        /// </summary>
        public UInt32 send102Code(ushort channel, byte DALI102Target, byte DALI102Command, bool twice)
        {
            lock (this)
            {

                byte[] cmds = new byte[12];

                cmds[0] = 0x12;
                cmds[1] = 0x01;
                cmds[2] = (byte)(channel + 1);
                cmds[3] = (byte)(twice ? 0x10 : 0x0);
                cmds[4] = 0;
                cmds[5] = 0;
                cmds[6] = DALI102Target;
                cmds[7] = DALI102Command;

                return modbusTCPZenriVanSendDirectDALIWithReply(cmds);
            }
        }

        /// <summary>
        /// Sends one frame in the 103 layout, with byte 4 set to 1, and returns the raw result in
        /// the same bands as send102Code without queuing anything.
        /// </summary>
        public UInt32 send103Code(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, bool twice)
        {
            lock (this)
            {

                byte[] cmds = new byte[12];

                cmds[0] = 0x12;
                cmds[1] = 0x01;
                cmds[2] = (byte)(channel + 1);
                cmds[3] = (byte)(twice ? 0x10 : 0x0);
                cmds[4] = 0x01;
                cmds[5] = DALI103Target;
                cmds[6] = DALI103OpCode;
                cmds[7] = DALI103Command;

                return modbusTCPZenriVanSendDirectDALIWithReply(cmds);
            }
        }

        /// <summary>
        /// Sets DTR0 = start and DTR1 = bank, then sends ReadMemoryLocation end times, so end is a
        /// count rather than a last address. Each answer below 255 is stored with its bit set in
        /// valmask; a result of 255 or more, including a returned byte of 255, is stored as 0 with
        /// the bit left clear. The record holds a two-byte mask at bytes 8-9 and the values from
        /// byte 10, and the serial is returned for checkResponse.
        /// </summary>
        public UInt32 sendDALI102ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            lock (this)
            {

                send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR0, (byte)start, false);
                send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR1, (byte)bank, false);

                List<byte> buffax = new List<byte>();
                int valmask = 0;

                for (int i = 0; i < end; i++)
                {
                    uint res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_ReadMemoryLocation, false);
                    if (res >= 255)
                    {
                        buffax.Add(0);
                    }
                    else
                    {
                        valmask |= (1 << i);
                        buffax.Add((byte)res);
                    }
                }

                uint serialnumber = getSerialNumber();

                byte[] midval = new byte[10 + buffax.Count];
                midval[2] = (byte)(10 + buffax.Count);                 // length
                midval[3] = (byte)channel;                 // line
                midval[4] = (byte)serialnumber;            // serial number
                midval[5] = (byte)(serialnumber >> 8);
                midval[6] = 0;      // Logical Bus answer
                midval[7] = 0;
                // Only bits 0 to 15 of valmask reach the record, so reads after the sixteenth have
                // no mask bit.
                midval[8] = (byte)valmask;   // Skip Mask
                midval[9] = (byte)(valmask >> 8);
                for (int i = 0; i < buffax.Count; i++)
                {
                    midval[10 + i] = buffax[i];
                }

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
                    buffedReplies.Add(midval);
                    RepliesTick.Add(DateTime.Now);
                }

                return serialnumber;
            }
        }
        /// <summary>
        /// Sets DTR0 = 0 and DTR1 = bank, then takes the first ReadMemoryLocation answer as the
        /// last position to read; for example, an answer of 15 gives 16 reads, positions 0 to 15.
        /// Values go out in 104-byte records holding up to 64 values each, with mask bytes at 8-15
        /// and data from byte 16, all under one serial. Example: 130 values give three records with
        /// byte 6 set to 0x08, 0x08 and 0.
        /// </summary>
        public UInt32 sendDALI102ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            lock (this)
            {
                send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR0, 0, false);
                send102Code(channel, (byte)DALIOpCodes.DALI102Special_SetDTR1, (byte)bank, false);

                List<byte> buffax = new List<byte>();

                // The starting value of 2 only lets the loop reach position 0; it is then replaced
                // by the first answer.
                int limitItems = 2;

                // 32 bytes give one bit for each position 0 to 255. That is enough, because the
                // first answer must be below 255 for reading to continue.
                byte[] repmask = new byte[256 / 8 ];
                for (int position = 0; position < limitItems + 1; position++)
                {
                    uint res = send102Code(channel, DALI102Target, (byte)DALIOpCodes.DALI102Gear_ReadMemoryLocation, false);
                    if (position == 0)
                    {
                        if (res >= 255)
                        {
                            break;
                        }
                        limitItems = (int)res;
                    }
                    if (res >= 255)
                    {
                        buffax.Add(0);
                    }
                    else
                    {
                        repmask[position / 8] |= (byte)(1 << (position % 8));
                        buffax.Add((byte)res);
                    }
                }

                uint serialnumber = getSerialNumber();

                int recordStart = 0;
                // Runs at most once because it ends in break. When nothing was read it queues a
                // record with zero mask and data, so the caller's checkResponse still finds the
                // serial.
                while (buffax.Count == 0)
                {
                    byte[] midval = new byte[104];
                    midval[2] = (byte)(15);                 // length
                    midval[3] = (byte)channel;                 // line
                    midval[4] = (byte)serialnumber;            // serial number
                    midval[5] = (byte)(serialnumber >> 8);
                    midval[6] = 0;      // Logical Bus answer
                    midval[7] = 0;
                 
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
                        buffedReplies.Add(midval);
                        RepliesTick.Add(DateTime.Now);
                    }
                    break;
                }

                // Each pass emits one block. Because all blocks share one serial, repeated
                // checkResponse calls return them in the order they were queued.
                while (recordStart < buffax.Count)
                {
                    byte[] midval = new byte[104];
                    midval[2] = (byte)(15);                 // length
                    midval[3] = (byte)channel;                 // line
                    midval[4] = (byte)serialnumber;            // serial number
                    midval[5] = (byte)(serialnumber >> 8);
                    midval[6] = 0;      // Logical Bus answer
                    midval[7] = 0;
                    for(int i=0; i<8; i++)
                    {
                        // recordStart is a multiple of 64, so recordStart / 8 is the first mask byte
                        // for this block.
                        midval[8 + i] = repmask[i + recordStart / 8];
                    }
                    for (int i = 0; i + recordStart < buffax.Count && i < 64; i++)
                    {
                        midval[16 + i] = buffax[i + recordStart];
                    }
                    recordStart += 64;
                    // recordStart has already advanced, so 0x08 marks a block that has another
                    // block after it.
                    if(recordStart < buffax.Count)
                    {
                        midval[6] = 0x08;
                    }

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
                        buffedReplies.Add(midval);
                        RepliesTick.Add(DateTime.Now);
                    }
                }
                
                return serialnumber;
            }
        }
        /// <summary>
        /// Same as sendDALI102ReadBank, except one 0xC7 frame sets DTR1 = bank and DTR0 = start
        /// together, and each read goes through send103Code with opcode byte 0xFE.
        /// </summary>
        public UInt32 sendDALI103ReadBank(ushort channel, byte DALI103Target, int bank, int start, int end, short priorty = 2)
        {
            lock (this)
            {

                send103Code(channel, (byte)DALIOpCodes.DALI103_0xC7_DTR1_DTR0, (byte)bank, (byte)start, false);
              

                List<byte> buffax = new List<byte>();
                int valmask = 0;

                for (int i = 0; i < end; i++)
                {
                    uint res = send103Code(channel, DALI103Target, 0xFE, (byte)DALIOpCodes.DALI103Input_READ_MEMORY, false);
                    if (res >= 255)
                    {
                        buffax.Add(0);
                    }
                    else
                    {
                        valmask |= (1 << i);
                        buffax.Add((byte)res);
                    }
                }

                uint serialnumber = getSerialNumber();

                byte[] midval = new byte[10 + buffax.Count];
                midval[2] = (byte)(10 + buffax.Count);                 // length
                midval[3] = (byte)channel;                 // line
                midval[4] = (byte)serialnumber;            // serial number
                midval[5] = (byte)(serialnumber >> 8);
                midval[6] = 0;      // Logical Bus answer
                midval[7] = 0;
                midval[8] = (byte)valmask;   // Skip Mask
                midval[9] = (byte)(valmask >> 8);
                for (int i = 0; i < buffax.Count; i++)
                {
                    midval[10 + i] = buffax[i];
                }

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
                    buffedReplies.Add(midval);
                    RepliesTick.Add(DateTime.Now);
                }

                return serialnumber;
            }
        }
        /// <summary>
        /// Same as sendDALI102ReadWholeBank for the 103 frame layout: bank and start 0 are set in
        /// one 0xC7 frame, and the reads go through send103Code.
        /// </summary>
        public UInt32 sendDALI103ReadWholeBank(ushort channel, byte DALI103Target, int bank, short priorty = 2)
        {
            lock (this)
            {
                send103Code(channel, (byte)DALIOpCodes.DALI103_0xC7_DTR1_DTR0, (byte)bank, 0, false);


                List<byte> buffax = new List<byte>();
                int limitItems = 2;
                byte[] repmask = new byte[256 / 8];

                for (int position = 0; position < limitItems + 1; position ++)
                {
                    uint res = send103Code(channel, DALI103Target, 0xFE, (byte)DALIOpCodes.DALI103Input_READ_MEMORY, false);
                    if(position == 0)
                    {
                        if(res >= 255)
                        {
                            break;
                        }
                        limitItems = (int)res;
                    }
                    if (res >= 255)
                    {
                        buffax.Add(0);
                    }
                    else
                    {
                        repmask[position / 8] |= (byte)(1 << (position % 8));
                        buffax.Add((byte)res);
                    }
                }

                uint serialnumber = getSerialNumber();

                int recordStart = 0;
                while (buffax.Count == 0)
                {
                    byte[] midval = new byte[104];
                    midval[2] = (byte)(15);                 // length
                    midval[3] = (byte)channel;                 // line
                    midval[4] = (byte)serialnumber;            // serial number
                    midval[5] = (byte)(serialnumber >> 8);
                    midval[6] = 0;      // Logical Bus answer
                    midval[7] = 0;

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
                        buffedReplies.Add(midval);
                        RepliesTick.Add(DateTime.Now);
                    }
                    break;
                }

                while (recordStart < buffax.Count)
                {
                    byte[] midval = new byte[104];
                    midval[2] = (byte)(15);                 // length
                    midval[3] = (byte)channel;                 // line
                    midval[4] = (byte)serialnumber;            // serial number
                    midval[5] = (byte)(serialnumber >> 8);
                    midval[6] = 0;      // Logical Bus answer
                    midval[7] = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        midval[8 + i] = repmask[i + recordStart / 8];
                    }
                    for (int i = 0; i + recordStart < buffax.Count && i < 64; i++)
                    {
                        midval[16 + i] = buffax[i + recordStart];
                    }
                    recordStart += 64;

                    if (recordStart < buffax.Count)
                    {
                        midval[6] = 0x08;
                    }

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
                        buffedReplies.Add(midval);
                        RepliesTick.Add(DateTime.Now);
                    }
                }
                return serialnumber;
            }
        }
        /// <summary>
        /// Runs the (target, command) pairs in mcds in order, ignoring a trailing odd byte. Each
        /// pair's queued record is collected at once with checkResponse, so no per-pair records
        /// stay in the queue. The first pair without a record stops the batch and queues an 8-byte
        /// record with AccessReply.ReplyError_BadData in bytes 6-7, discarding earlier answers.
        /// Otherwise one record holds a valid mask at bytes 8-9 and one byte per pair from byte 10.
        /// </summary>
        public UInt32 sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            lock (this)
            {

                List<byte> msgs = new List<byte>();

                ulong Valid = 0;
               
                byte[] record = null;
                DateTime time = DateTime.MinValue;
                byte data = 0x0;
                bool isSuccess = true;

                for(int i=0; i<mcds.Length / 2; i ++)
                {
                    data = (byte)0x0;
                    uint serialnumber = sendDALI102Command(channel, mcds[i*2], mcds[i * 2 + 1], priorty: priorty);
                    // sendDALI102Command has already queued its record before returning, so the
                    // record is in the list when checkResponse runs. A failed send returns
                    // UInt32.MaxValue and queues nothing.
                    if (!this.checkResponse((int)channel, serialnumber, out record, out time, 1000))
                    {
                        isSuccess = false;
                        break;
                    }

                    // The bit is set for every pair that produced a record, whatever AccessReply
                    // says about the answer. Only the data byte, left at 0 otherwise, depends on
                    // that check.
                    Valid |= 1UL << i;


                    AccessReply areply = new AccessReply(record);
                    if (areply.isSuccessfullyProcessed() && areply.isReplyValid(0))
                    {
                        Valid |= 1UL << i;
                        data = areply.GetReplyData(0);
                    }
                    msgs.Add(data);
                }

                
              
                // Send Back Values
                uint respserial = getSerialNumber();

                byte[] midval = null;

                if (isSuccess == false)
                {
                    midval = new byte[8];
                    midval[2] = (byte)(8);                 // length
                    midval[3] = (byte)channel;            // line
                    midval[4] = (byte)respserial;         // serial number
                    midval[5] = (byte)(respserial >> 8);
                    midval[6] = (byte)AccessReply.ReplyError_BadData;
                    midval[7] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    midval = new byte[10 + msgs.Count];
                    midval[2] = (byte)(10 + msgs.Count);                 // length
                    midval[3] = (byte)channel;            // line
                    midval[4] = (byte)respserial;         // serial number
                    midval[5] = (byte)(respserial >> 8);
                    midval[6] = 0;      // Logical Bus answer
                    midval[7] = 0;
                    // Only bits 0 to 15 are written, so pairs after the sixteenth have no mask
                    // bit.
                    midval[8] = (byte)Valid;
                    midval[9] = (byte)(Valid >> 8);
                    for (int i = 0; i < msgs.Count; i++)
                    {
                        midval[10 + i] = msgs[i];
                    }
                }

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
                    buffedReplies.Add(midval);
                    RepliesTick.Add(DateTime.Now);
                }

                return respserial;
            }
        }
        public UInt32 sendDALI105Command(ushort channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = (short)2, short repeattimes = 0)
        {
            return 0;
        }
        public UInt32 stopAllRunningCommands(ushort channel)
        {
            return 0;
        }

        public bool supportMivanorAddressing()
        {
            return false;
        }

        public bool supportMivanorSmartEngine()
        {
            return false;
        }

        /// <summary>
        /// No sign-in step exists for this connection: isSignInRequired reports false, and signIn
        /// returns true without using its arguments.
        /// </summary>
        public bool isSignInRequired()
        {
            return false;
        }
        public bool signIn(string username, string password)
        {
            return true;
        }
    }
}
