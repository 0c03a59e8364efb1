/*
 * Plain per-socket state holders. BroadcastStateObject pairs a UdpClient with its bound endpoint
 * for the UDP receive callback. IncomeSocketControlObject carries an accepted TCP socket together
 * with its 4096-byte receive buffer and its SocketAsyncEventArgs.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace mivanor.jalrevo.implement.proxy
{
    public class BroadcastStateObject
    {
        public IPEndPoint EndPoint;
        public UdpClient Client;
    }

    public class IncomeSocketControlObject
    {
        public Socket clientSocket;
        public byte[] buffer = new byte[4096];
        public int available;
        public int PreKey;
        public int PostKey;
        /// <summary>
        /// Set in ticks when the object is built, which is also when the connection is accepted.
        /// </summary>
        public long lastReceiveTime = DateTime.Now.Ticks;
        public SocketAsyncEventArgs receiveArg;
    }
}
