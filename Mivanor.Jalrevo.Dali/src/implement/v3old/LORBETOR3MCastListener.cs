/*
 * Receives multicast grid messages on every suitable network adapter and hands them to callers by
 * sender address. setupListeners closes the existing listeners and opens one per
 * multicast-capable, up, non-loopback adapter on port 8055. Each such adapter needs an address in
 * the family of LORBETOR3Server.MDNSADDR_V4. nextEventMessages starts a background thread on
 * demand. ThreadRunner polls each listener and keeps up to 2048 parsed messages in a shared
 * buffer. It exits when a pass yields nothing and two seconds have passed since the last
 * nextEventMessages call. getNextMessage keeps only bus trace notices and gear reports.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3MCastListener
    {
        private int svrReadTimeout = 2000;
        /// <summary>
        /// One receive buffer is reused for every datagram. getNextMessage shifts the payload to
        /// its start in place, overwriting the previous message.
        /// </summary>
        private byte[] readBuffer = new byte[4096];
        private string mdnsGroupIP;
        private int mdnsPort = 0;
        private IPAddress localip ;

        private UdpClient mcs1 = null;
        private IPEndPoint mep;
        /// <summary>
        /// Sender endpoint of the most recent datagram, replaced on each receive.
        /// </summary>
        private EndPoint rmep = null;

        public static readonly int GRIDMSGTYPE_COMMAND = 1;
        public static readonly int GRIDMSGTYPE_REPLY = 2;
        public static readonly int GRIDMSGTYPE_NOTICE = 3;

        /// <summary>
        /// Shared by all instances and locked both while being rebuilt and while being polled, so
        /// setupListeners and ThreadRunner never use it at the same time.
        /// </summary>
        private static System.Collections.Generic.List<LORBETOR3MCastListener> gridListeners = new System.Collections.Generic.List<LORBETOR3MCastListener>() ;
        /// <summary>
        /// Setting this ends ThreadRunner's loop on its next pass.
        /// </summary>
        public static bool AllClose = false ;
        /// <summary>
        /// Guarded by the tempBuffers lock. When null, the next nextEventMessages call starts a new
        /// thread.
        /// </summary>
        private static Thread actThread = null; 

        protected bool closed = false ;

        public LORBETOR3MCastListener()
        {
        }

        public bool startListen(String sIP, int sPort, IPAddress adlIP)
        {
            this.mdnsGroupIP = sIP;
            this.mdnsPort = sPort;
            localip = adlIP ;
            this.closed = false ;
            return this.setupConnection();
        }
        /// <summary>
        /// Uses the first unicast address on the adapter in the group's address family. Returns
        /// false when the adapter has no multicast addresses, cannot multicast, is not up, or has
        /// no such address.
        /// </summary>
        public bool startListen(String sIP, int sPort, NetworkInterface adapter)
        {
            IPAddress target_ip = IPAddress.Parse(sIP);

            IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
            if (adapter.GetIPProperties().MulticastAddresses.Any() == false) return false;
            if (adapter.SupportsMulticast == false) return false ;
            if (OperationalStatus.Up != adapter.OperationalStatus) return false ;
                
            UnicastIPAddressInformationCollection unicastIPInformationCollection = adapter.GetIPProperties().UnicastAddresses;
            for (int i = 0; i < unicastIPInformationCollection.Count; i ++)
            {
                IPAddress IPv4 = unicastIPInformationCollection[i].Address;

                if (IPv4.AddressFamily.Equals(target_ip.AddressFamily))
                {
                    this.mdnsGroupIP = sIP ;
                    this.mdnsPort = sPort ;
                    localip = IPv4 ;
                    this.closed = false ;
                    return this.setupConnection() ;
                }
            }
            return false ;
        }

        private bool setupConnection()
        {
            try 
            {
                // A listener that already has a socket keeps it, so a later startListen does not
                // rebind, even with new parameters.
                if (mcs1 != null) return true ;
                

                IPAddress ip0 = IPAddress.Parse(mdnsGroupIP);

                // A group and local address of different families cannot be joined, so this
                // returns false before any socket is created.
                if (localip.AddressFamily.Equals(ip0.AddressFamily) == false) return false ;

                mep = new IPEndPoint(ip0, mdnsPort);
                rmep = new IPEndPoint(IPAddress.Any, 0);

                MulticastOption mcastOption;
                IPEndPoint lep;

                mcastOption = new MulticastOption(ip0, localip);
                lep = new IPEndPoint(localip, mdnsPort);
                
                mcs1 = new UdpClient();
                    
                // Address reuse and binding to the adapter address on the group port allow several
                // listeners on different adapters to share the same port.
                mcs1.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                mcs1.Client.Bind(lep);
                // The group is joined on the local address of this listener's adapter.
                if (ip0.AddressFamily == AddressFamily.InterNetwork)
                    mcs1.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, mcastOption);
                else
                    mcs1.JoinMulticastGroup(ip0);
                
                mcs1.Client.ReceiveTimeout = 2000 ;

                return true ;
            }
            catch (Exception)
            {
                // Leaves mcs1 null after any failure while creating, binding or joining, so a
                // later setupConnection call tries again.
                mcs1 = null ;
            }

            return false ;
        }

        private int availableSize = 0 ;
        
        private int noReadCount = 0 ;

        /// <summary>
        /// Returns false when nothing was read. Otherwise it returns true with availableSize set,
        /// which is 0 after a timeout or error. With no data queued, it sleeps 1 ms and gives up,
        /// except on every 1000th empty call. That call falls through to a receive bounded by tme
        /// milliseconds.
        /// </summary>
        private bool waitMessageReturnInPlain(int tme)
        {
            if (mcs1 == null) return false ;

            try 
            {

                if (mcs1.Client.Available == 0)
                {
                    Thread.Sleep(1) ;
                    noReadCount ++ ;
                    if (noReadCount < 1000) return false ;
                    noReadCount = 0;
                }

                // The timeout option is written only when it changes, not on every poll.
                if (mcs1.Client.ReceiveTimeout != tme) mcs1.Client.ReceiveTimeout = tme ;
                rmep = new IPEndPoint(IPAddress.Any, 0);
                availableSize = mcs1.Client.ReceiveFrom(readBuffer, ref rmep);
            }
            catch (SocketException)
            {
                availableSize = 0 ;
            }
            catch (Exception)
            {
                availableSize = 0 ;
            }
            return true ;
        }
        public void close()
        {
            if (mcs1 == null) return ;
            mcs1.Close();
            mcs1 = null ;
        }
        /// <summary>
        /// Returns null when nothing was read or the datagram is under 20 bytes. It also returns
        /// null when the length field is out of range or has bit 15 set, or when the message is not
        /// a supported notice.
        /// </summary>
        public LORBETOR3GridMSG getNextMessage(int tms)
        {
            if (!this.waitMessageReturnInPlain(tms)) return null ;
            if (availableSize < 20) return null ;

            LORBETOR3GridMSG pack = new LORBETOR3GridMSG();

            if (rmep is IPEndPoint) pack.SourceIP = ((IPEndPoint)rmep).Address.ToString() ;
            else pack.SourceIP = rmep.ToString() ;
            
            // The length comes from the first two bytes with bit 15 masked off; bytes 0x40 and
            // 0x00 give 64. It must be at least 16 and no more than what was received.
            int curSize = 0 ;
            curSize = readBuffer[1];
            curSize = (curSize << 8) + readBuffer[0];
            curSize &= 0x7FFF;
            if (curSize < 16 || curSize > availableSize) return null ;

            pack.CopyFromChars(readBuffer);
            // Datagrams whose length field has bit 15 set are dropped.
            if ((pack.TotalLength & 0x8000) != 0) return null ;
            // Moves the payload after the 16-byte header to the buffer start so
            // LORBETOR3ReplyData.CopyFromChars can parse it from offset 0. Bytes beyond curSize -
            // 16 still hold older data.
            Array.Copy(readBuffer, 16, readBuffer, 0, curSize - 16);

            if (pack.GRIDOpCode1 == GRIDMSGTYPE_NOTICE)
            {
                pack.ReplyData = new LORBETOR3ReplyData();
                pack.ReplyData.CopyFromChars(readBuffer);
                
                if (pack.ReplyData.OpCodeType == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE 
                    && pack.ReplyData.OpCode == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE_BUS_MESSAGE)
                {
                    if (pack.ReplyData.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA
                         || pack.ReplyData.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_BUS_TRACE_DATA_WITH_COLLISION)
                    {
                        pack.DALINotices = new System.Collections.Generic.List<LORBETOR3Notice>() ;
                        // Trace entries are 8 bytes apart. An entry is read while at least its
                        // 4-byte header fits, and CopyFromByte trims its data to what remains. For
                        // example, 20 content bytes give entries at 0, 8 and 16.
                        for (int i = 0 ; pack.ReplyData.Content != null && i + 4 <= pack.ReplyData.Content.Length ; i += 8)
                        {
                            LORBETOR3DALITraceNotice ntc = new LORBETOR3DALITraceNotice() ;
                            ntc.CopyFromByte(pack.ReplyData.Content, i) ;
                            pack.DALINotices.Add(ntc) ;
                        }
                    }
                    return pack ;
                }
                else if (pack.ReplyData.OpCodeType == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE 
                    && pack.ReplyData.OpCode == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE_NEW_STATE)
                {
                    // New-state notices are consumed here and not passed on.
                    return null ;
                }
                else if (pack.ReplyData.OpCodeType == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE
                    && pack.ReplyData.OpCode == LORBETOR3SmartDALITracerSubCtrl.FUNC_TYPE_DALI_TRACE_GEAR_REPORT)
                {
                    return pack;
                }

            }
            return null;
        }
        /// <summary>
        /// Shared between the polling thread and callers under its own lock; beyond 2048 entries
        /// the oldest are dropped.
        /// </summary>
        private static System.Collections.Generic.List<LORBETOR3GridMSG> tempBuffers = new System.Collections.Generic.List<LORBETOR3GridMSG>();
        /// <summary>
        /// Each nextEventMessages call pushes this deadline two seconds ahead. Once it passes with
        /// nothing received, the polling thread stops.
        /// </summary>
        private static DateTime lastAccessTime = DateTime.Now ;
        public static void ThreadRunner()
        {
            System.Collections.Generic.List<LORBETOR3GridMSG> messages = new System.Collections.Generic.List<LORBETOR3GridMSG>() ;
            LORBETOR3GridMSG m1; 
            // Each pass polls every listener with a 10 ms timeout while holding the list lock, so
            // setupListeners waits until a pass finishes.
            while (AllClose == false)
            {
                lock (gridListeners)
                {
                    for (int i = 0 ; i < gridListeners.Count; i ++)
                    {
                        m1 = gridListeners[i].getNextMessage(10);
                        if (m1 != null)
                        {
                            messages.Add(m1);
                        }
                    }
                }
                if (messages.Count > 0)
                {
                    lock (tempBuffers)
                    {
                        tempBuffers.AddRange(messages);
                        while (tempBuffers.Count > 2048) tempBuffers.RemoveAt(0);
                    }
                    messages.Clear();
                }
                else
                {
                    // Apart from AllClose, this is how the thread ends: a pass produced no
                    // messages and no caller has asked for two seconds. Clearing actThread under
                    // the tempBuffers lock lets the next nextEventMessages start a fresh thread.
                    if (lastAccessTime < DateTime.Now)
                    {
                        lock (tempBuffers)
                        {
                            actThread = null ;
                        }
                        return ;
                    }
                }
            }
        }

        /// <summary>
        /// Removes and returns every buffered message whose SourceIP equals myIP, leaving the
        /// others for other callers. It also starts the polling thread if none is running. Calls
        /// spaced more than two seconds apart let the thread stop when idle, and the next call
        /// restarts it.
        /// </summary>
        public static System.Collections.Generic.List<LORBETOR3GridMSG> nextEventMessages(string myIP)
        {
            lock (tempBuffers)
            {
                if (actThread == null)
                {
                    actThread = new Thread(ThreadRunner);
                    actThread.Start();
                }
                System.Collections.Generic.List<LORBETOR3GridMSG> retVal = new System.Collections.Generic.List<LORBETOR3GridMSG>();
                if (tempBuffers.Count > 0)
                {
                    int i = 0;
                    // The index advances only when nothing is removed, so consecutive matches are
                    // not skipped.
                    while (i < tempBuffers.Count)
                    {
                        if (tempBuffers[i].SourceIP == myIP)
                        {
                            retVal.Add(tempBuffers[i]);
                            tempBuffers.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                lastAccessTime = DateTime.Now.AddSeconds(2);
                return retVal;

            }
        }
        /// <summary>
        /// Rebuilds the listener set from scratch, closing and dropping every existing listener
        /// first.
        /// </summary>
        public static void setupListeners()
        {
            lock (gridListeners)
            {
                for (int j = 0 ; j < gridListeners.Count ; j ++)
                {
                    if (gridListeners[j] != null)
                    {
                        gridListeners[j].close();
                        gridListeners[j] = null ;
                    }
                }
                gridListeners.Clear();
                IPAddress target_ip = IPAddress.Parse(LORBETOR3Server.MDNSADDR_V4);

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                for (int i = 0; i < interfaces.Length; i++)
                {
                    NetworkInterface adapter = interfaces[i];
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                    if (adapterProperties.MulticastAddresses.Any() == false) continue;
                    if (adapter.SupportsMulticast == false) continue;
                    if (OperationalStatus.Up != adapter.OperationalStatus) continue;
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue ; 
                    UnicastIPAddressInformationCollection unicastIPInformationCollection = adapter.GetIPProperties().UnicastAddresses;
                    
                    for (int j = 0; j < unicastIPInformationCollection.Count; j++)
                    {
                        if (unicastIPInformationCollection[j].Address.AddressFamily.Equals(target_ip.AddressFamily))
                        {
                            LORBETOR3MCastListener listener = new LORBETOR3MCastListener();
                            // startListen picks its own address on the adapter. On success the
                            // inner loop is ended, so each adapter gets at most one listener.
                            if (listener.startListen(LORBETOR3Server.MDNSADDR_V4, 8055, adapter))
                            {
                                gridListeners.Add(listener);
                                j = unicastIPInformationCollection.Count;
                            }
                        }
                    }
                }
            }
        }
    }
}
