/*
 * Runs a TCP listener that accepts device connections, hands each accepted socket to a
 * CloudBridgeDeviceConnectionHandler, and keeps device entries in two lists, V3 and V4, sorted by
 * the pair (ID1, ID2). startServer launches daemonRoutine on its own thread. That routine opens
 * the listening socket and arms an asynchronous accept whose callback re-arms itself after every
 * connection, then loops once per second until Running becomes false. Each step of that loop
 * inspects one device per list, drops devices with no connections, and closes connections that are
 * inactive or unused for an hour. daemonRoutine locks a list object while it changes that list;
 * the insert, search and remove methods take no lock themselves.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Security;

namespace mivanor.jalrevo.smartengine.cloud
{
    public class CloudBridgeServerManager
    {
        /// <summary>
        /// Read by daemonRoutine before each one-second step; setting it false ends the loop after
        /// the current sleep, and startServer sets it back to true.
        /// </summary>
        public bool Running = true;
        /// <summary>
        /// Non-null while a daemon thread exists; daemonRoutine clears it on every exit, which is
        /// what lets startServer start again after a stop or a failure.
        /// </summary>
        protected Thread serverThread;
        protected int portNo = 8018;
        /// <summary>
        /// Shared by daemonRoutine, which creates it, and acceptCallback, which re-arms accepts on
        /// it and closes and nulls it if re-arming fails.
        /// </summary>
        protected Socket listener;
        /// <summary>
        /// Must stay in ascending order of ID1, then ID2; the binary searches below depend on that
        /// order, so entries should only be added or removed through the insert and remove methods.
        /// </summary>
        private List<CloudBridgeDeviceInstance> ClientsV3 = new List<CloudBridgeDeviceInstance>();
        private List<CloudBridgeDeviceInstance> ClientsV4 = new List<CloudBridgeDeviceInstance>();
        /// <summary>
        /// Milliseconds: used as the keep-alive probe interval and, doubled to 4000, as the idle
        /// time before the first probe, on the listener and on every accepted socket.
        /// </summary>
        private static uint keepalivetime = 2000;
        /// <summary>
        /// Returns false and does nothing while a daemon thread is still recorded. Otherwise it
        /// returns true as soon as the thread starts, before the socket is bound, so a bind failure
        /// shows up only as a logged error.
        /// </summary>
        public bool startServer()
        {
            if (serverThread != null) return false;
            Running = true;
            serverThread = new Thread(daemonRoutine);
            serverThread.Start();
            CloudManagerLogger.logMessage("Cloud server is requested to start. ");
            return true;
        }

        //////////////////////////////////////////////////////
        // sorted list management for V3
        //////////////////////////////////////////////////////
        public CloudBridgeDeviceInstance searchClient(ulong id1,ulong id2)
        {
            // Binary search over the half-open range [p, l): n is the probe, p the lowest index
            // still possible, l one past the highest. An empty list fails the bound check at once
            // and yields null.
            int l = ClientsV3.Count,p=0 ,n = l /2;
            while (true)
            {
                if (n < 0 || n >= ClientsV3.Count) break;
                CloudBridgeDeviceInstance inst = ClientsV3[n];
                // An entry counts as a match only when both ID1 and ID2 equal the key.
                if (inst.ID1 == id1 && inst.ID2 == id2)
                    return inst;
                else if (inst.ID1 > id1 || (inst.ID1 == id1 && inst.ID2 > id2))
                {
                    // left side
                    if (n == p) break;
                    // The key is below the probe, so the range shrinks to [p, n); when n already
                    // equals p nothing remains on the left and the key is absent.
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (inst.ID1 < id1 || (inst.ID1 == id1 && inst.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l) break;
                    // The key is above the probe. p moves to n rather than n+1, but the check
                    // above guarantees at least two slots remain, so the next midpoint is strictly
                    // greater than n and the loop always advances.
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            return null;
        }
        /// <summary>
        /// Runs the same search, but where it would fail, the new entry is inserted at the spot
        /// that keeps the order. The position comes from the id1 and id2 arguments, not from
        /// inst.ID1 and inst.ID2, so these must match or later searches and removals miss the
        /// entry. Returns the new index, or the index of an existing entry with the same key, in
        /// which case inst is not stored.
        /// </summary>
        public int insertClient(ulong id1, ulong id2, CloudBridgeDeviceInstance inst)
        {
            int l = ClientsV3.Count, p = 0, n = l / 2;
            while (true)
            {
                if (n < 0 || n >= ClientsV3.Count) break;
                CloudBridgeDeviceInstance probe = ClientsV3[n];
                // Example: keys (1,1),(1,5),(3,0) and a new key (1,3). n=1 probes (1,5), which is
                // larger, so l=1 and n=0. (1,1) is smaller and n+1 >= l, so the entry goes in at
                // index 1.
                if (probe.ID1 == id1 && probe.ID2 == id2)
                    return n;        // the client already exist  insert fail
                else if (probe.ID1 > id1 || (probe.ID1 == id1 && probe.ID2 > id2))
                {
                    // left side
                    if (n == p){
                        ClientsV3.Insert(n, inst); return n;  // insert log done 
                    }
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (probe.ID1 < id1 || (probe.ID1 == id1 && probe.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l)
                    {
                        ClientsV3.Insert(n+1, inst); return n+1;   // insert log done 
                    }
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            // Reached only for an empty list, since n=0 then fails the bound check; the first
            // entry lands at index 0.
            ClientsV3.Add(inst);
            return ClientsV3.Count - 1;
        }
        /// <summary>
        /// Looks up inst's own ID1 and ID2 and removes whichever entry holds that key, even if it
        /// is a different object. On success it returns the removed index. If the key is absent it
        /// removes nothing and returns the index where the key would sit, so a non-negative result
        /// alone does not mean a removal. -1 comes back only for an empty list.
        /// </summary>
        public int removeClient(CloudBridgeDeviceInstance inst)
        {
            ulong id1 = inst.ID1;
            ulong id2 = inst.ID2;

            int l = ClientsV3.Count, p = 0, n = l / 2;
            while (true)
            {
                if (n < 0 || n >= ClientsV3.Count) break;
                CloudBridgeDeviceInstance probe = ClientsV3[n];
                if ( probe.ID1 == id1 && probe.ID2 == id2)    // the client already exist  remove now
                {
                    ClientsV3.RemoveAt(n);
                    return n;
                }
                else if (probe.ID1 > id1 || (probe.ID1 == id1 && probe.ID2 > id2))
                {
                    // left side
                    if (n == p) return n;
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (probe.ID1 < id1 || (probe.ID1 == id1 && probe.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l) return n + 1; 
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            return -1;
        }

        //////////////////////////////////////////////////////
        // sorted list management for V4
        //////////////////////////////////////////////////////
        public CloudBridgeDeviceInstance searchClientV4(ulong id1, ulong id2)
        {
            // Same algorithm as searchClient over ClientsV4; a change to the search or ordering
            // rule has to be made in both copies.
            int l = ClientsV4.Count, p = 0, n = l / 2;
            while (true)
            {
                if (n < 0 || n >= ClientsV4.Count) break;
                CloudBridgeDeviceInstance inst = ClientsV4[n];
                if (inst.ID1 == id1 && inst.ID2 == id2)
                    return inst;
                else if (inst.ID1 > id1 || (inst.ID1 == id1 && inst.ID2 > id2))
                {
                    // left side
                    if (n == p) break;
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (inst.ID1 < id1 || (inst.ID1 == id1 && inst.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l) break;
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            return null;
        }
        /// <summary>
        /// Mirror of insertClient for ClientsV4, with the same id1/id2 precondition and the same
        /// result for a duplicate key.
        /// </summary>
        public int insertClientV4(ulong id1, ulong id2, CloudBridgeDeviceInstance inst)
        {
            int l = ClientsV4.Count, p = 0, n = l / 2;
            while (true)
            {
                if (n < 0 || n >= ClientsV4.Count) break;
                CloudBridgeDeviceInstance probe = ClientsV4[n];
                if (probe.ID1 == id1 && probe.ID2 == id2)
                    return n;        // the client already exist  insert fail
                else if (probe.ID1 > id1 || (probe.ID1 == id1 && probe.ID2 > id2))
                {
                    // left side
                    if (n == p)
                    {
                        ClientsV4.Insert(n, inst); return n;  // insert log done 
                    }
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (probe.ID1 < id1 || (probe.ID1 == id1 && probe.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l)
                    {
                        ClientsV4.Insert(n + 1, inst); return n + 1;   // insert log done 
                    }
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            ClientsV4.Add(inst);
            return ClientsV4.Count - 1;
        }
        /// <summary>
        /// Mirror of removeClient for ClientsV4; it likewise returns a non-negative position when
        /// the key is absent.
        /// </summary>
        public int removeClientV4(CloudBridgeDeviceInstance inst)
        {
            ulong id1 = inst.ID1;
            ulong id2 = inst.ID2;

            int l = ClientsV4.Count, p = 0, n = l / 2;
            while (true)
            {
                if (n < 0 || n >= ClientsV4.Count) break;
                CloudBridgeDeviceInstance probe = ClientsV4[n];
                if (probe.ID1 == id1 && probe.ID2 == id2)    // the client already exist  remove now
                {
                    ClientsV4.RemoveAt(n);
                    return n;
                }
                else if (probe.ID1 > id1 || (probe.ID1 == id1 && probe.ID2 > id2))
                {
                    // left side
                    if (n == p) return n;
                    l = n;      // right boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                else if (probe.ID1 < id1 || (probe.ID1 == id1 && probe.ID2 < id2))
                {
                    // right side
                    if ((n + 1) >= l) return n + 1;
                    p = n;      // left boundary
                    n = p + (l - p) / 2;
                    continue;
                }
                break;
            }
            return -1;
        }

        // core
        private void daemonRoutine()
        {
            try
            {
                // A listener left from an earlier run is closed here, since leaving the loop below
                // does not close it.
                if (listener != null)
                    listener.Close();
                listener = null;
                // Binds on IPAddress.Any at portNo, which is 8018 unless a subclass changes it.
                IPEndPoint lep = new IPEndPoint(IPAddress.Any, portNo);
                listener = new Socket(lep.AddressFamily,SocketType.Stream ,ProtocolType.Tcp);

                listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                // Set the keep-alive settings for the socket
                int size = sizeof(uint);

                // turn on keep-alive, set keep-alive time to twice the interval
                byte[] keepAlive = new byte[size * 3];
                // The 12-byte buffer holds three 32-bit values in the Windows tcp_keepalive
                // layout: on/off flag, idle time before the first probe, and probe interval, all
                // in milliseconds. With keepalivetime 2000 that gives 1, 4000 and 2000, written by
                // BitConverter in machine byte order.
                uint inpar = 1;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 0 * size, size);

                inpar = keepalivetime * 2;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 1 * size, size);

                inpar = keepalivetime;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 2 * size, size);

                // set the keep-alive settings on the underlying Socket object
                listener.IOControl(IOControlCode.KeepAliveValues, keepAlive, null);

                listener.Bind(lep);
                
                // Up to 1000 pending connections may queue while waiting to be accepted.
                listener.Listen(1000);

                // The manager passes itself as the async state. acceptCallback reads the listener
                // from it and re-arms the next accept itself, so this one call starts the whole
                // accept chain.
                listener.BeginAccept(new AsyncCallback(acceptCallback), this);

                CloudManagerLogger.logMessage("Cloud server is started at port: " + portNo.ToString());


                // Round-robin cursors, one per list. Each one-second step looks at a single device
                // per list, so with N devices a full sweep takes about N+1 seconds; the extra step
                // is the one that wraps the cursor back to 0.
                int KillCount = 0,KillCountV4=0;
               
                while (Running)
                {
                    Thread.Sleep(1000);

                    // close connections idle for more than an hour
                    DateTime oldest = DateTime.Now;
                    // Connections whose lastAccessTime is earlier than one hour before now are
                    // closed even if still active.
                    oldest= oldest.AddMinutes(-60);
                    // clean up the bad connection 
                    CloudBridgeDeviceInstance nextinst = null;
                    lock (ClientsV3)
                    {
                        // A device with no connections is removed and the cursor stays put,
                        // because the removal shifts the next device into the same index;
                        // otherwise the cursor moves on. The removed device stays in nextinst, but
                        // its empty Connections list makes the pass below do nothing.
                        if (KillCount < ClientsV3.Count)
                        {
                            nextinst = ClientsV3[KillCount];
                            if (nextinst.Connections.Count == 0)
                                removeClient(nextinst);
                            else KillCount++;
                        }
                        else KillCount = 0; 
                    }
                    // The connection pass runs after the list lock is released and holds only this
                    // device's lock, so other threads can use the list meanwhile.
                    if (nextinst != null)
                    {
                        // Not check this is OK but it is another thread operated method . So add inside protection for make sure no other activity already complete and move out
                        lock (nextinst)
                        {
                            // Walks from the last index down. In this V3 pass handlers are only
                            // closed and are not removed from Connections here, unlike in the V4
                            // pass.
                            for (int i = nextinst.Connections.Count - 1; i >= 0; i--)
                            {
                                CloudBridgeDeviceConnectionHandler devconn = nextinst.Connections[i];
                                if (!devconn.activeConnection() || (devconn.lastAccessTime < oldest))
                                {
                                    devconn.closeConnection();
                                }
                            }
                        }

                    }

                    // same process for V4
                    nextinst = null;
                    // Same cursor logic for ClientsV4, with its own cursor KillCountV4.
                    lock (ClientsV4)
                    {
                        if (KillCountV4 < ClientsV4.Count)
                        {
                            nextinst = ClientsV4[KillCountV4];
                            if (nextinst.Connections.Count == 0)
                                removeClientV4(nextinst);
                            else KillCountV4++;
                        }
                        else KillCountV4 = 0;
                    }
                    if (nextinst != null)
                    {
                        // Not check this is OK but it is another thread operated method . So add inside protection for make sure no other activity already complete and move out
                        lock (nextinst)
                        {
                            // The backward walk means removeConnection at index i leaves the lower
                            // indexes, still to be visited, unchanged.
                            for (int i = nextinst.Connections.Count - 1; i >= 0; i--)
                            {
                                CloudBridgeDeviceConnectionHandler devconn = nextinst.Connections[i];
                                if (!devconn.activeConnection() || (devconn.lastAccessTime < oldest))
                                {
                                    devconn.closeConnection();
                                    nextinst.removeConnection(devconn);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during setup or in the loop ends the daemon for good; only its
                // message is logged.
                CloudManagerLogger.logMessage("Cloud server error: " + ex.Message);
            }
            finally
            {
                // Runs on every exit so that startServer can launch a new daemon; Running is not
                // touched here.
                serverThread = null;
               
            }

            // This line is reached when Running turns false or after an exception is logged.
            CloudManagerLogger.logMessage("Cloud server is stopped. ");

        }
        /// <summary>
        /// Runs for each completed accept. It gives the new socket the same keep-alive settings as
        /// the listener, logs the peer, and hands the socket to a new handler. Any failure in that
        /// part is swallowed so that the next accept is still armed.
        /// </summary>
        private void acceptCallback(IAsyncResult ar)
        {

            try
            {
                // EndAccept has to be called on the listener that began the accept; it is read
                // from the state object, which is this manager.
                Socket sock2 = ((CloudBridgeServerManager)ar.AsyncState).listener.EndAccept(ar);
                 
                sock2.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                // Set the keep-alive settings for the socket
                int size = sizeof(uint);

                // turn on keep-alive, set keep-alive time to twice the interval
                byte[] keepAlive = new byte[size * 3];
                // The same 1, 4000 and 2000 keep-alive values as on the listener, applied to the
                // accepted socket itself.
                uint inpar = 1;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 0 * size, size);

                inpar = keepalivetime*2;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 1 * size, size);

                inpar = keepalivetime;
                Buffer.BlockCopy(BitConverter.GetBytes(inpar), 0, keepAlive, 2 * size, size);

                // set the keep-alive settings on the underlying Socket object
                sock2.IOControl(IOControlCode.KeepAliveValues, keepAlive, null);


                EndPoint pd = sock2.RemoteEndPoint;
                // For IP endpoints only the address is logged, without the port; any other
                // endpoint type is logged through its own ToString.
                if (pd.AddressFamily == AddressFamily.InterNetwork || pd.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    IPEndPoint ipd = (IPEndPoint)pd;
                    CloudManagerLogger.logMessage("New request from: " + ipd.Address?.ToString());
                }
                else CloudManagerLogger.logMessage("New request from: " + sock2.RemoteEndPoint?.ToString());

                // The handler gets this manager and the socket; the callback keeps no reference to
                // it after startHandle.
                CloudBridgeDeviceConnectionHandler devconn = new CloudBridgeDeviceConnectionHandler(this, sock2);
               
                devconn.startHandle();


            }
            catch (Exception)
            {
                
            }
            
            try
            {
                // Re-arming after every callback, whether or not the connection was handled, keeps
                // one accept pending. If BeginAccept throws, for example on a closed listener, the
                // listener is closed and nulled, and no more connections are accepted while the
                // daemon loop keeps running.
                listener.BeginAccept(new AsyncCallback(acceptCallback), this);
            }
            catch (Exception)
            {
                try
                {
                    listener.Close();
                }
                finally
                {
                    listener = null;
                }
            }

        }
    }
    /// <summary>
    /// One device entry in the sorted lists, keyed by the pair ID1, ID2, holding that device's
    /// connection handlers.
    /// </summary>
    public class CloudBridgeDeviceInstance
    {
        /// <summary>
        /// Primary sort key in both client lists; ID2 only breaks ties.
        /// </summary>
        public ulong ID1;  // typical server side identification        AGD1 Server Registration Result
        public ulong ID2;  // AGD1 deviced nodes  (Updated Version)    V4 Client registration Code Request 

        // Connections manage function
        public List<CloudBridgeDeviceConnectionHandler> Connections = new List<CloudBridgeDeviceConnectionHandler>();
        /// <summary>
        /// Ignores null. Otherwise it removes the first occurrence of the handler and does nothing
        /// if the handler is absent. It takes no lock; daemonRoutine calls it while holding this
        /// instance's lock.
        /// </summary>
        public void removeConnection(CloudBridgeDeviceConnectionHandler inst)
        {
            if (inst == null) return;
            Connections.Remove(inst);
        }

    }
    public class CloudManagerLogger
    {
        /// <summary>
        /// Receives the status and error lines from the daemon thread and from startServer; it
        /// returns nothing, so callers never depend on its result.
        /// </summary>
        public static void logMessage(String msg)
        {
        }
    }
}
