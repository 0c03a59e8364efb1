/*
 * Runs a UDP discovery responder and a TCP listener on the same port. startBroadCast binds UDP
 * with address reuse and answers every datagram it receives with a fixed UTF-8 text naming the
 * service port, re-arming its receive after each reply. startTCPServer sets keep-alive timing,
 * binds, listens and accepts in a loop. Each client gets its own buffer and receive event args,
 * and each is added to clients after its first receive is posted.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace mivanor.jalrevo.implement.proxy
{
    public class IntermediaProxyGateway
    {
        private static IntermediaProxyGateway proxy = null;

        private Socket broadcastSocket = null;
        private Socket TCPSocket = null;

        private BroadcastStateObject broadcastObject;

        /// <summary>
        /// Built once, before the first BeginReceive, and then read by every callback, so every
        /// reply carries identical bytes.
        /// </summary>
        private byte[] BroadcastReturn;

        public static bool startProxyGateway(int port)
        {
            return false;
        }

        private bool startBroadCast(int port)
        {
            string broadcastReturnData = "Service: " + port + "; CloudIP: 0.0.0.0; CloudPort: 512";
            BroadcastReturn = Encoding.UTF8.GetBytes(broadcastReturnData);
            BroadcastStateObject udpstate = new BroadcastStateObject();
            udpstate.EndPoint = new IPEndPoint(IPAddress.Any, port);
            udpstate.Client = new UdpClient();
            // Address reuse is set before Bind binds the socket, so other listeners on the same
            // port can coexist.
            udpstate.Client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udpstate.Client.ExclusiveAddressUse = false;
            udpstate.Client.EnableBroadcast = true;
            // Binding to the service port lets discovery packets sent to that port arrive; the
            // callback replies to the sender of each packet.
            udpstate.Client.Client.Bind(udpstate.EndPoint);
            // Only one receive is posted here. The callback posts the next one after each reply.
            udpstate.Client.BeginReceive(new AsyncCallback(braodcastReceiveCallback), udpstate);
            this.broadcastObject = udpstate;
            return true;
        }

        private void braodcastReceiveCallback(IAsyncResult ar)
        {
            try
            {
                BroadcastStateObject ustate = (BroadcastStateObject)(ar.AsyncState);
                IPEndPoint ie = ustate.EndPoint;

                // EndReceive replaces the local ie with the sender's endpoint, so the reply goes
                // back to that sender while ustate.EndPoint stays the bound endpoint. The received
                // bytes are not read, so any datagram triggers the reply.
                ustate.Client.EndReceive(ar, ref ie);

                ustate.Client.Send(BroadcastReturn, BroadcastReturn.Length, ie);

                // If EndReceive or Send throws, this re-arm is skipped and no further datagrams
                // are answered.
                ustate.Client.BeginReceive(new AsyncCallback(braodcastReceiveCallback), ustate);
            }
            catch (Exception)
            {
            }
        }

        private bool startTCPServer(int port)
        {
            IPEndPoint localport = new IPEndPoint(IPAddress.Any, port);
            Socket tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            uint dummy = 0;

            // The 12-byte buffer holds three 32-bit values in order: on/off, idle time and
            // interval, with both times in milliseconds. The first probe therefore follows 60 s of
            // idle time and repeats every 15 s.
            byte[] inOptionValues = new byte[Marshal.SizeOf(dummy) * 3];

            BitConverter.GetBytes((uint)(1)).CopyTo(inOptionValues, 0);//是否启用Keep-Alive
            BitConverter.GetBytes((uint)60000).CopyTo(inOptionValues, Marshal.SizeOf(dummy));//多长时间开始第一次探测
            BitConverter.GetBytes((uint)15000).CopyTo(inOptionValues, Marshal.SizeOf(dummy) * 2);//探测时间间隔
            tcpSocket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);

            // Listen is called after a Bind to the local endpoint built above.
            tcpSocket.Bind(localport);
            // Up to 50 pending connections can queue before they are accepted.
            tcpSocket.Listen(50);

            SocketAsyncEventArgs acceptEA = new SocketAsyncEventArgs();

            acceptEA.Completed += new EventHandler<SocketAsyncEventArgs>(AcceptCallback);

            // If AcceptAsync completes synchronously it returns false and Completed is not raised,
            // so that first accept is handled inline here.
            if (!tcpSocket.AcceptAsync(acceptEA))
                AcceptCallback(tcpSocket, acceptEA);

            return true;
        }

        List<IncomeSocketControlObject> clients = new List<IncomeSocketControlObject>();

        /// <summary>
        /// Handles the accept result stored in e, then immediately posts the next accept. sender is
        /// the listening socket both when the Completed event raises this and when startTCPServer
        /// calls it directly.
        /// </summary>
        private void AcceptCallback(object sender, SocketAsyncEventArgs e)
        {
            Socket ss = (Socket)sender;
            do
            {
                try
                {
                    Socket clientSocket = e.AcceptSocket;
                    // A null AcceptSocket means there is no connection to set up, and the loop
                    // just posts the next accept.
                    if (clientSocket != null)
                    {
                        IncomeSocketControlObject client = new IncomeSocketControlObject();

                        SocketAsyncEventArgs receiveargs = new SocketAsyncEventArgs();
                        client.receiveArg = receiveargs;

                        receiveargs.UserToken = client;
                        receiveargs.SetBuffer(client.buffer, 0, client.buffer.Length);
                        receiveargs.Completed += ServerReceiveDataCallback;

                        client.clientSocket = clientSocket;

                        // Keep-alive is switched on before its timing is set, with the same 60 s
                        // and 15 s values used for the listener.
                        client.clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                        uint dummy = 0;

                        byte[] inOptionValues = new byte[Marshal.SizeOf(dummy) * 3];

                        BitConverter.GetBytes((uint)(1)).CopyTo(inOptionValues, 0);//是否启用Keep-Alive
                        BitConverter.GetBytes((uint)60000).CopyTo(inOptionValues, Marshal.SizeOf(dummy));//多长时间开始第一次探测
                        BitConverter.GetBytes((uint)15000).CopyTo(inOptionValues, Marshal.SizeOf(dummy) * 2);//探测时间间隔
                        client.clientSocket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
                        // Started before the client is added to the list; a synchronous completion
                        // here returns false, raises no callback and is handled inline.
                        if (!client.clientSocket.ReceiveAsync(receiveargs))
                            ServerReceiveDataCallback(client.clientSocket, receiveargs);

                        // Any exception during setup skips this Add, but the catch lets the accept
                        // loop keep going.
                        clients.Add(client);
                    }
                }
                catch
                {

                }
                finally
                {
                    // Clearing AcceptSocket lets e be reused. A socket left in it would be taken
                    // as the target for the next accept.
                    e.AcceptSocket = null;
                }
            } while (!ss.AcceptAsync(e));
        }


        private void ServerReceiveDataCallback(object sender, SocketAsyncEventArgs e)
        {
        }
    }
}
