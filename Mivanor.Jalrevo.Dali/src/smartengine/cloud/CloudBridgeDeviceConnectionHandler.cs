/*
 * Relays TCP traffic through the cloud bridge between a registered gateway and a requesting
 * client, with one handler per accepted socket. startHandle arms an asynchronous read whose
 * callback checks a fixed eight-byte preamble and then dispatches on bytes 8 to 11. Gateway
 * sockets run a two-step key exchange and, once verified, join the Connections list of the device
 * instance that the owner finds or creates for their two 64-bit IDs, where they wait idle. A
 * client socket carrying the same IDs is handed to the newest idle gateway handler, which then
 * pumps bytes both ways in two independent receive/send loops until either side fails. Teardown
 * goes through privateCloseConnection, which locks the device instance so that list changes are
 * serialized with pairing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Timers;

namespace mivanor.jalrevo.smartengine.cloud
{
    /// <summary>
    /// Each handler starts out owning gatewayClient. A gateway handler gains requestClient when it
    /// is paired, while a client handler gives its socket away and is left with gatewayClient null.
    /// </summary>
    public class CloudBridgeDeviceConnectionHandler
    {
        public static readonly int TcpKeepAliveInterval = 17;
        public static readonly int TcpKeepAliveRetryCount = 16;
        public static readonly int TcpKeepAliveTime = 3;

        public static readonly int KeepAliveCheckPeriod = 30;

        /// <summary>
        /// Supplies the lookup and insert of device instances by ID pair, used in step 2 and in
        /// client pairing.
        /// </summary>
        private CloudBridgeServerManager owner;

        /// <summary>
        /// The device instance this gateway joined in step 2. It stays null for client handlers and
        /// for gateways not yet verified, and it is the lock object used during teardown.
        /// </summary>
        private CloudBridgeDeviceInstance server;
        private Socket gatewayClient;
        private byte[] receiveBufferGatewayClient;
        /// <summary>
        /// Byte count from handshakeCallback; it is reset to 0 after each message that is handled.
        /// The same gateway buffer is later reused for gateway-to-client relay data.
        /// </summary>
        private int readsize = 0;

        private Socket requestClient;
        /// <summary>
        /// Holds client-to-gateway data. A new receive into it starts only after the gateway send
        /// that reads from it has completed.
        /// </summary>
        private byte[] receiveBufferRequestClient;

        /// <summary>
        /// Gateway IDs and checks from step 1, kept for verifying step 2. Step 2 refuses to run
        /// while any of them, or myKeys, is null.
        /// </summary>
        private byte[] bid1 = null;
        private byte[] bid2 = null;
        private byte[] bcrc1 = new byte[8];
        private byte[] bcrc2= new byte[8];
        /// <summary>
        /// The 32-byte mask from getCyphorKey. Its four 8-byte quarters are XORed onto the four
        /// 8-byte fields of the step 1 reply and of the step 2 request.
        /// </summary>
        private byte[] myKeys = null;

        /// <summary>
        /// Refreshed by jointClient and by every relay callback.
        /// </summary>
        public DateTime lastAccessTime = DateTime.Now;

        public CloudBridgeDeviceConnectionHandler(CloudBridgeServerManager ow, Socket sk)
        {
            owner = ow;
            gatewayClient = sk;
            receiveBufferGatewayClient = new byte[1024];
            receiveBufferRequestClient = new byte[1024];
            // A short 3000 ms receive timeout before the handshake; handshakeCallback raises it to
            // 600000 ms (10 minutes) once the preamble matches.
            sk.ReceiveTimeout = 3000;   /// avoid hanging read/write
            sk.SendTimeout = 60000;
            sk.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

            int size=4;

            // Windows tcp_keepalive layout: three 32-bit fields holding an on/off flag (any
            // nonzero value turns it on), the idle time before the first probe, and the interval
            // between probes. Both times are in milliseconds, so each is 50 s here.
            byte[] inOptionValues = new byte[size * 3]; // 4 * 3 = 12
            Buffer.BlockCopy(BitConverter.GetBytes((uint)2), 0, inOptionValues, 0 , size);
            Buffer.BlockCopy(BitConverter.GetBytes((uint)50000), 0, inOptionValues, size, size);
            Buffer.BlockCopy(BitConverter.GetBytes((uint)50000), 0, inOptionValues, size * 2, size);

            sk.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
        }

        /// <summary>
        /// Takes the device instance lock when one is known, so removal from Connections cannot
        /// interleave with clientComeIn or the V4 cleanup, which hold the same lock. Monitor locks
        /// are reentrant, so calling this from inside those loops does not block.
        /// </summary>
        private void privateCloseConnection()
        {
            if (server == null)
            {
                closeConnection();
            }
            else
            {
                lock(server)
                {
                   closeConnection();
                }
            }
        }

        /// <summary>
        /// A second call does nothing further: there is nothing left to remove and both sockets are
        /// already null. Close exceptions are swallowed so that both sockets are always attempted,
        /// and server is left set.
        /// </summary>
        public void closeConnection()
        {
            if (server != null)
            {
                server.Connections.Remove(this);
            }

            try
            {
                if (gatewayClient != null)
                {
                    gatewayClient.Close();
                }
            }
            catch (Exception ee)
            {
            }

            try
            {
                if (requestClient != null)
                {
                    requestClient.Close();
                }
            }
            catch (Exception ee)
            {
            }

            gatewayClient = null;
            requestClient = null;
        }

        /// <summary>
        /// Poll with 1000 microseconds waits at most 1 ms for an error state. Any socket that is
        /// disconnected or reports an error makes the result false, and a handler holding no socket
        /// at all also counts as inactive.
        /// </summary>
        public bool activeConnection()
        {
            if (requestClient != null)
            {
                if (!requestClient.Connected)
                {
                    return false;
                }
                if (requestClient.Poll(1000, SelectMode.SelectError))
                {
                    return false;
                }
            }
            if (gatewayClient != null)
            {
                if (!gatewayClient.Connected)
                {
                    return false;
                }
                if (gatewayClient.Poll(1000, SelectMode.SelectError))
                {
                    return false;
                }
            }

            if (gatewayClient == null && requestClient == null)
                return false;

            return true;
        }

        public bool checkConnection()
        {
            if (gatewayClient == null)
            {
                return false;
            }

            return gatewayClient.Connected;
        }


        /// <summary>
        /// Call once after construction. The first read fills the buffer from offset 0, and
        /// everything after that follows from handshakeCallback.
        /// </summary>
        public void startHandle()
        {
            gatewayClient.BeginReceive(receiveBufferGatewayClient, 0, receiveBufferGatewayClient.Length, SocketFlags.None, new AsyncCallback(handshakeCallback), this);
        }

        private void handshakeCallback(IAsyncResult ar)
        {
            try
            {
                int result = gatewayClient.EndReceive(ar);

                // EndReceive returning 0 means the peer closed, so the socket is torn down.
                if (result > 0)
                {
                    readsize += result;
                }
                else
                {
                    privateCloseConnection();
                    return;
                }

                // Every handshake message must begin with the fixed eight-byte preamble; anything
                // else closes the socket.
                if (receiveBufferGatewayClient[0] != (byte)0x11
                 || receiveBufferGatewayClient[1] != (byte)0xf0
                 || receiveBufferGatewayClient[2] != (byte)0xa3
                 || receiveBufferGatewayClient[3] != (byte)0xf5
                 || receiveBufferGatewayClient[4] != (byte)0x22
                 || receiveBufferGatewayClient[5] != (byte)0x8f
                 || receiveBufferGatewayClient[6] != (byte)0x3a
                 || receiveBufferGatewayClient[7] != (byte)0x80
                )
                {
                    privateCloseConnection();
                    return;
                }

                gatewayClient.ReceiveTimeout = 600000;

                // Bytes 8 to 11 select the handler. Types 01 and b1 both run step 1, 03 runs step
                // 2, b3 runs the V4 step 2, and 11 and c1 are a client joining through the plain
                // table or the V4 table.
                if (receiveBufferGatewayClient[8] == (byte)0xaa
                    && receiveBufferGatewayClient[9] == (byte)0xee
                    && receiveBufferGatewayClient[10] == (byte)0xcc
                    && receiveBufferGatewayClient[11] == (byte)0x01)
                {
                    // Each handler requires readsize to be exactly 44. A message split across
                    // reads, or merged with the next one, therefore fails and the socket is
                    // closed.
                    if (!serverComeInHandShakeStep1(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        readsize = 0;
                        // Only step 1 rearms the read here, because the gateway still has to send
                        // step 2. With readsize at 0, the next message lands at offset 0.
                        gatewayClient.BeginReceive(receiveBufferGatewayClient, readsize, receiveBufferGatewayClient.Length - readsize, SocketFlags.None, new AsyncCallback(handshakeCallback), this);
                    }
                }
                else if(receiveBufferGatewayClient[8] == (byte)0xaa
                    && receiveBufferGatewayClient[9] == (byte)0xee
                    && receiveBufferGatewayClient[10] == (byte)0xcc
                    && receiveBufferGatewayClient[11] == (byte)0x03)
                {
                    if (!serverComeInHandShakeStep2(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        // After step 2 no read is pending. The gateway socket is next read by
                        // gatewayReceiveCallback, once a client has been paired with it.
                        readsize = 0;
                    }
                }
                else if (receiveBufferGatewayClient[8] == (byte)0xa4
                    && receiveBufferGatewayClient[9] == (byte)0xeb
                    && receiveBufferGatewayClient[10] == (byte)0xc4
                    && receiveBufferGatewayClient[11] == (byte)0xb1)
                {
                    if (!serverComeInHandShakeStep1(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        readsize = 0;
                        gatewayClient.BeginReceive(receiveBufferGatewayClient, readsize, receiveBufferGatewayClient.Length - readsize, SocketFlags.None, new AsyncCallback(handshakeCallback), this);
                    }
                }
                else if (receiveBufferGatewayClient[8] == (byte)0xa4
                    && receiveBufferGatewayClient[9] == (byte)0xeb
                    && receiveBufferGatewayClient[10] == (byte)0xc4
                    && receiveBufferGatewayClient[11] == (byte)0xb3)
                {
                    if (!serverV4ComeInHandShakeStep2(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        readsize = 0;
                    }
                }
                else if (receiveBufferGatewayClient[8] == (byte)0xaa
                 && receiveBufferGatewayClient[9] == (byte)0xee
                 && receiveBufferGatewayClient[10] == (byte)0xcc
                 && receiveBufferGatewayClient[11] == (byte)0x11)
                {
                    if (!clientComeIn(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        // When pairing happened, the client socket has moved to a gateway handler,
                        // so this handler reads nothing more.
                        readsize = 0;
                    }
               }
                else if (receiveBufferGatewayClient[8] == (byte)0xaa
                 && receiveBufferGatewayClient[9] == (byte)0xee
                 && receiveBufferGatewayClient[10] == (byte)0xcc
                 && receiveBufferGatewayClient[11] == (byte)0xc1)
                {
                    if (!clientV4ComeIn(readsize, receiveBufferGatewayClient))
                    {
                        privateCloseConnection();
                    }
                    else
                    {
                        readsize = 0;
                    }
               }
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }


        /// <summary>
        /// Reads eight bytes little-endian. The loop starts at the highest byte and shifts each
        /// earlier byte in below it, so bytes 01 02 00 00 00 00 00 00 give 0x0201. Returns 0 when
        /// index + 16 reaches the buffer length.
        /// </summary>
        private UInt64 parse64(byte[] tmp, int index)
        {
            if (index + 16 >= tmp.Length)
                return 0;

            UInt64 ue = 0;
            for (int j = 7; j >= 0; j--)
            ue = (ue << 8) + (byte)(tmp[index + j] & 0xff);
            return ue;
        }


        /// <summary>
        /// To prevent someone from generating a random incorrect key to crash the 
        /// key generation algorithms , I add a set of CRC1 and CRC2
        /// that is basically the sum of ID crossed with UserID
        /// </summary>
        private void calculateCRC(byte[] id1, byte[] id2, byte[] userid)
        {
            bcrc1 = new byte[8];
            bcrc2 = new byte[8];

            // Addition binds tighter than XOR, so bcrc2 is (id1+userid) XOR (id2+userid). The sums
            // are computed as int, and the cast keeps only the low byte of the result.
            for (int i = 0; i < 8; i++)
            {
                bcrc1[i] = (byte)((id1[i] + userid[i]) ^ id2[i]);
                bcrc2[i] = (byte)((id1[i] + userid[i]) ^ id2[i] + userid[i]);
            }
        }

        /// <summary>
        /// the keys cross the sums of the 2 ID and of the 2 CRC with the user id and the randoms
        /// </summary>
        private byte[] getCyphorKey(byte[] id1, byte[] id2, byte[] userid, byte[] random1, byte[] random2, byte[] crc1, byte[] crc2)
        {
            byte[] res1 = new byte[32];

            // Bytes 8 to 15 and 24 to 31 are the bitwise complements of bytes 0 to 7 and 16 to 23.
            // Example: id1 01, id2 03, userid 10 and random1 30 give res1[0] = 04 XOR 40 = 44, and
            // res1[8] = BB.
            for (int i = 0; i < 8; i++)
            {
                res1[i] = (byte)((id1[i] + id2[i]) ^ (userid[i] + random1[i]));
                res1[i + 8] = (byte)(~res1[i]);

            }

            for (int i = 0; i < 8; i++)
            {
                res1[i + 16] = (byte)((crc1[i] + crc2[i]) ^ (userid[i] + random2[i]));
                res1[i + 24] = (byte)(~res1[i + 16]);
            }

            return res1;
        }

        public bool serverComeInHandShakeStep1(int result, byte[] tmp)
        {
            // 44 bytes = an 8-byte preamble, a 4-byte type, and four 8-byte fields: bid1 at 12,
            // bid2 at 20, random1 at 28 and random2 at 36.
            if (result == -1 || result != 44)
               return false;

            bid1 = new byte[8];
            bid2 = new byte[8];
            byte[] random1 = new byte[8];
            byte[] random2 = new byte[8];
            byte[] mymd = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bid1[i] = tmp[12 + i];
                bid2[i] = tmp[20 + i];
                random1[i] = tmp[28 + i];
                random2[i] = tmp[36 + i];
                // The sum is truncated to a byte. Example: bid1 01, bid2 03, random1 10 and
                // random2 30 give 02 + 20 = 22.
                mymd[i] = (byte)((bid1[i] ^ bid2[i]) + (random1[i] ^ random2[i]));
            }

            UInt64 ANYID1 = parse64(tmp, 12);
            UInt64 ANYID2 = parse64(tmp, 20);
            bool anyid = false;

            // Rejects a gateway whose either ID reads as all zero or all ones.
            anyid = ANYID1 == 0 || ANYID1 == ulong.MaxValue || (ANYID2 == 0 || ANYID2 == ulong.MaxValue);
            if (anyid)
            {
                return false;
            }

            // random1 fills the userid parameter of calculateCRC. getCyphorKey receives random1,
            // random2 and mymd in its userid, random1 and random2 slots, so res1[16..31] mixes the
            // checks with random1 + mymd.
            calculateCRC(bid1, bid2, random1);
            this.myKeys = getCyphorKey(bid1, bid2, random1, random2, mymd, this.bcrc1, this.bcrc2);

            // The reply is 52 bytes: preamble, type 02, mymd in clear, then bid1, bid2, bcrc1 and
            // bcrc2, each XORed with its own key quarter.
            tmp = new byte[52];
            tmp[0] = (byte)0x11;  /// as preable for gateway communication
            tmp[1] = (byte)0xf0;
            tmp[2] = (byte)0xa3;
            tmp[3] = (byte)0xf5;
            tmp[4] = (byte)0x22;
            tmp[5] = (byte)0x8f;
            tmp[6] = (byte)0x3a;
            tmp[7] = (byte)0x80;

            tmp[8] = (byte)0xaa;
            tmp[9] = (byte)0xee;
            tmp[10] = (byte)0xcc;
            tmp[11] = (byte)0x02;
            for (int i = 0; i < 8; i++)
            {
                 tmp[12 + i] = mymd[i];
                 tmp[20 + i] = (byte)(bid1[i] ^ this.myKeys[i]);
                 tmp[28 + i] = (byte)(bid2[i] ^ this.myKeys[i + 8]); 
                 tmp[36 + i] = (byte)(bcrc1[i] ^ this.myKeys[i + 16]);
                 tmp[44 + i] = (byte)(bcrc2[i] ^ this.myKeys[i + 24]); 
            }


            try
            {
                // Send failures are reported through sendHandshakeCallback. Only a synchronous
                // throw from BeginSend is swallowed here, and step 1 still returns true so that
                // the read is rearmed.
                gatewayClient.BeginSend(tmp, 0, tmp.Length, SocketFlags.None, new AsyncCallback(sendHandshakeCallback), this);
            }
            catch (Exception ee)
            {
            }

            return true;
        }


        private void sendHandshakeCallback(IAsyncResult ar)
        {
            try
            {
                gatewayClient.EndSend(ar);
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }


        /// <summary>
        /// Expects the fields back in a different order from the step 1 reply: masked bcrc1, bcrc2,
        /// bid1 and bid2, each under the key quarter for its position. Any mismatch rejects the
        /// gateway.
        /// </summary>
        public bool serverComeInHandShakeStep2(int result, byte[] tmp)
        {
            if (result == -1 || result != 44)
                return false;

            if (bcrc1 == null || bcrc2 == null || bid1 == null || bid2 == null || myKeys == null)
            {
                return false;
            }
            if (bcrc1.Length != 8 || bcrc2.Length != 8 || bid1.Length != 8 ||  bid2.Length != 8)
            {
                return false;
            }


            for (int i = 0; i < 8; i++)
            {
                byte by1 = (byte)(tmp[12 + i] ^ this.myKeys[i]);
                byte by2 = (byte)(tmp[20 + i] ^ this.myKeys[i + 8]);
                byte by3 = (byte)(tmp[28 + i] ^ this.myKeys[i + 16]);
                byte by4 = (byte)(tmp[36 + i] ^ this.myKeys[i + 24]);

                if (by1 != bcrc1[i])
                    return false;

                if (by2 != bcrc2[i])
                    return false;

                if (by3 != bid1[i])
                    return false;

                if (by4 != bid2[i])
                    return false;

                // Unmasks the two ID fields in place so parse64 can read them. They equal bid1 and
                // bid2, so the device is filed under the IDs announced in step 1.
                tmp[28 + i] = (byte)(tmp[28 + i] ^ this.myKeys[i + 16]);
                tmp[36 + i] = (byte)(tmp[36 + i] ^ this.myKeys[i + 24]);
            }

            ulong ID1 = parse64(tmp, 28);
            ulong ID2 = parse64(tmp, 36);

            /// Search client
            CloudBridgeDeviceInstance clnt = null;
            clnt = owner.searchClient(ID1, ID2);
            if (clnt == null)
            {
                clnt = new CloudBridgeDeviceInstance();
                clnt.ID1 = ID1;
                clnt.ID2 = ID2;

                owner.insertClient(ID1, ID2, clnt);
            }

            // A device holds at most 10 gateway sockets. At the cap nothing is added and no 04 is
            // sent, but returning true keeps the socket open.
            if (clnt.Connections.Count < 10)
            {
                CloudManagerLogger.logMessage("New gateway connection has joined: " + clnt.ID1.ToString("X2") + "." + clnt.ID2.ToString("X2") + ", IP: " + gatewayClient.RemoteEndPoint);
                clnt.Connections.Add(this);
                // server is set only here, which gives later teardown its lock and its list.
                server = clnt;

                tmp = new byte[12];
                tmp[0] = (byte)0x11;  /// as preable for gateway communication
                tmp[1] = (byte)0xf0;
                tmp[2] = (byte)0xa3;
                tmp[3] = (byte)0xf5;
                tmp[4] = (byte)0x22;
                tmp[5] = (byte)0x8f;
                tmp[6] = (byte)0x3a;
                tmp[7] = (byte)0x80;

                tmp[8] = (byte)0xaa;
                tmp[9] = (byte)0xee;
                tmp[10] = (byte)0xcc;
                tmp[11] = (byte)0x04;

                // Type 04 acknowledges that the gateway is registered and now waits for a client.
                gatewayClient.BeginSend(tmp, 0, tmp.Length, SocketFlags.None, new AsyncCallback(sendHandshakeCallback), this);
            }

            return true;
        }

        /// <summary>
        /// Called on the client's own handler with its receive buffer, with the IDs at offsets 12
        /// and 20. A length other than 44 returns true without pairing. It returns false, so the
        /// caller closes the client, when there is no device instance or no idle gateway handler.
        /// </summary>
        public bool clientComeIn(int result, byte[] tmp)
        {
            if (result == -1 || result != 44)
                return true;

            UInt64 ID1 = parse64(tmp, 12);
            UInt64 ID2 = parse64(tmp, 20);

            /// Search client
            CloudBridgeDeviceInstance clnt = null;
            clnt = owner.searchClient(ID1, ID2);
            if (clnt != null)
            {
                lock(clnt)
                {
                    // Walks from newest to oldest. Going backwards keeps the indices valid when
                    // privateCloseConnection removes the current entry.
                    for (int i = clnt.Connections.Count - 1; i >= 0; i--)
                    {
                        CloudBridgeDeviceConnectionHandler gatewayClientConnection = clnt.Connections[i];

                        if (gatewayClientConnection.requestClient == null)
                        {
                            // An idle gateway socket that has unread bytes is closed and skipped
                            // rather than paired.
                            if (gatewayClientConnection.gatewayClient.Available > 0)
                            {
                                gatewayClientConnection.privateCloseConnection();
                                continue;
                            }
                            // The first idle handler found takes over this client's socket.
                            gatewayClientConnection.jointClient(this, tmp);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        // Version 4


        public bool serverV4ComeInHandShakeStep2(int result, byte[] tmp)
        {
            if (result == -1 || result != 44)
                return false;

            if (bcrc1 == null || bcrc2 == null || bid1 == null || bid2 == null || myKeys == null)
            {
                return false;
            }
            if (bcrc1.Length != 8 || bcrc2.Length != 8 || bid1.Length != 8 || bid2.Length != 8)
            {
                return false;
            }


            for (int i = 0; i < 8; i++)
            {
                byte by1 = (byte)(tmp[12 + i] ^ this.myKeys[i]);
                byte by2 = (byte)(tmp[20 + i] ^ this.myKeys[i + 8]);
                byte by3 = (byte)(tmp[28 + i] ^ this.myKeys[i + 16]);
                byte by4 = (byte)(tmp[36 + i] ^ this.myKeys[i + 24]);

                if (by1 != bcrc1[i])
                    return false;

                if (by2 != bcrc2[i])
                    return false;

                if (by3 != bid1[i])
                    return false;

                if (by4 != bid2[i])
                    return false;

                tmp[28 + i] = (byte)(tmp[28 + i] ^ this.myKeys[i + 16]);
                tmp[36 + i] = (byte)(tmp[36 + i] ^ this.myKeys[i + 24]);
            }

            ulong ID1 = parse64(tmp, 28);
            ulong ID2 = parse64(tmp, 36);

            /// Search client
            CloudBridgeDeviceInstance clnt = null;
            clnt = owner.searchClientV4(ID1, ID2);
            if (clnt == null)
            {
                clnt = new CloudBridgeDeviceInstance();
                clnt.ID1 = ID1;
                clnt.ID2 = ID2;

                owner.insertClientV4(ID1, ID2, clnt);
            }

            // At the cap, handlers that fail activeConnection are closed and removed before the
            // count is checked again. The value checkConnection returns is not used here.
            if (clnt.Connections.Count >= 10)
            {
                /// look if they are some invalid connection objects and clean up
                lock(clnt)
                {
                    foreach (CloudBridgeDeviceConnectionHandler r in clnt.Connections)
                    {
                        r.checkConnection();
                    }

                    for (int k = clnt.Connections.Count - 1; k >= 0; k--)
                    {
                        if (!clnt.Connections[k].activeConnection())
                        {
                            clnt.Connections[k].privateCloseConnection();
                        }
                    }
                }
            }


            if (clnt.Connections.Count < 10)
            {
                CloudManagerLogger.logMessage("New gateway connection has joined: " + clnt.ID1.ToString("X2") + "." + clnt.ID2.ToString("X2") + ", IP: " + gatewayClient.RemoteEndPoint);
                clnt.Connections.Add(this);
                server = clnt;

                tmp = new byte[12];
                tmp[0] = (byte)0x11;  /// as preable for gateway communication
                tmp[1] = (byte)0xf0;
                tmp[2] = (byte)0xa3;
                tmp[3] = (byte)0xf5;
                tmp[4] = (byte)0x22;
                tmp[5] = (byte)0x8f;
                tmp[6] = (byte)0x3a;
                tmp[7] = (byte)0x80;

                tmp[8] = (byte)0xaa;
                tmp[9] = (byte)0xee;
                tmp[10] = (byte)0xcc;
                tmp[11] = (byte)0x04;

                gatewayClient.BeginSend(tmp, 0, tmp.Length, SocketFlags.None, new AsyncCallback(sendHandshakeCallback), this);
            }

            return true;
        }

        /// <summary>
        /// Same pairing as clientComeIn, but it searches the table filled by
        /// serverV4ComeInHandShakeStep2.
        /// </summary>
        public bool clientV4ComeIn(int result, byte[] tmp)
        {
            if (result == -1 || result != 44)
                return true;

            UInt64 ID1 = parse64(tmp, 12);
            UInt64 ID2 = parse64(tmp, 20);

            /// Search client
            CloudBridgeDeviceInstance clnt = null;
            clnt = owner.searchClientV4(ID1, ID2);
            if (clnt != null)
            {
                lock(clnt)
                {
                    for (int i = clnt.Connections.Count - 1; i >= 0; i--)
                    {
                        CloudBridgeDeviceConnectionHandler gatewayClientConnection = clnt.Connections[i];

                        if (gatewayClientConnection.requestClient == null)
                        {
                            if (gatewayClientConnection.gatewayClient.Available > 0)
                            {
                                gatewayClientConnection.privateCloseConnection();
                                continue;
                            }
                            gatewayClientConnection.jointClient(this, tmp);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs on the gateway handler. Moving the socket and nulling clnt.gatewayClient means the
        /// client handler no longer closes it. The first 44 bytes of tmp, the client's hello, are
        /// sent back to the client, and the completion of that send starts the gateway read. The
        /// receive started here opens the client-to-gateway loop.
        /// </summary>
        public bool jointClient(CloudBridgeDeviceConnectionHandler clnt, byte[] tmp)
        {
            lastAccessTime = DateTime.Now;

            try
            {
                requestClient = clnt.gatewayClient;
                clnt.gatewayClient = null;

                requestClient.BeginSend(tmp, 0, 44, SocketFlags.None, new AsyncCallback(clientSendCallback), this);
                requestClient.BeginReceive(receiveBufferRequestClient, 0, receiveBufferRequestClient.Length, SocketFlags.None, new AsyncCallback(clientReceiveCallback), this);
            }
            catch (Exception ee)
            {
                // A failure here closes this gateway handler's sockets, including the client
                // socket it has just taken over.
                closeConnection();
                return false;
            }

            return true;
        }

        /// <summary>
        /// First half of the client-to-gateway loop: forwards exactly the bytes received. A
        /// zero-byte read or a lost gateway tears down the whole pair.
        /// </summary>
        private void clientReceiveCallback(IAsyncResult ar)
        {
            try
            {
                lastAccessTime = DateTime.Now;

                if (requestClient == null || !requestClient.Connected)
                {
                    privateCloseConnection();
                    return;
                }

                int result = requestClient.EndReceive(ar);

                if (gatewayClient != null && result > 0 && gatewayClient.Connected)
                {
                    gatewayClient.BeginSend(receiveBufferRequestClient, 0, result, SocketFlags.None, new AsyncCallback(gatewaySendCallback), this);
                }
                else
                {
                    privateCloseConnection();
                }
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }

        /// <summary>
        /// Second half of that loop: the client read is rearmed only after the gateway send
        /// completes, so the buffer is not overwritten while it is still being sent.
        /// </summary>
        private void gatewaySendCallback(IAsyncResult ar)
        {
            try
            {
                lastAccessTime = DateTime.Now;
                if (gatewayClient == null || !gatewayClient.Connected)
                {
                    privateCloseConnection();
                    return;
                }

                int result = gatewayClient.EndSend(ar);

                if (result > 0 && requestClient != null && requestClient.Connected)
                {
                    requestClient.BeginReceive(receiveBufferRequestClient, 0, receiveBufferRequestClient.Length, SocketFlags.None, new AsyncCallback(clientReceiveCallback), this);
                }
                else
                {
                    privateCloseConnection();
                }
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }

        /// <summary>
        /// Gateway-to-client loop: after each send to the client, this reads the next chunk from
        /// the gateway. The first call follows the hello sent in jointClient.
        /// </summary>
        private void clientSendCallback(IAsyncResult ar)
        {
            try
            {
                lastAccessTime = DateTime.Now;

                if (requestClient == null || !requestClient.Connected)
                {
                    privateCloseConnection();
                    return;
                }

                int result = requestClient.EndSend(ar);

                if (result > 0 && gatewayClient != null && gatewayClient.Connected)
                {
                    gatewayClient.BeginReceive(receiveBufferGatewayClient, 0, receiveBufferGatewayClient.Length, SocketFlags.None, new AsyncCallback(gatewayReceiveCallback), this);
                }
                else
                {
                    privateCloseConnection();
                }
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }

        /// <summary>
        /// Forwards each gateway chunk to the client. clientSendCallback then rearms this read, so
        /// only one receive into the gateway buffer is ever pending.
        /// </summary>
        private void gatewayReceiveCallback(IAsyncResult ar)
        {
            try
            {
                lastAccessTime = DateTime.Now;

                if (gatewayClient == null || !gatewayClient.Connected)
                {
                    privateCloseConnection();
                    return;
                }

                int result = gatewayClient.EndReceive(ar);

                if (requestClient != null && result > 0 && requestClient.Connected)
                {
                    requestClient.BeginSend(receiveBufferGatewayClient, 0, result, SocketFlags.None, new AsyncCallback(clientSendCallback), this);
                }
                else
                {
                    privateCloseConnection();
                }
            }
            catch (Exception ee)
            {
                privateCloseConnection();
            }
        }
    }
}
