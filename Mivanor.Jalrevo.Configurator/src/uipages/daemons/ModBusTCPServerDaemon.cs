/*
 * Runs a Modbus TCP server that exposes DALI gear, UI regions and feature settings as 16-bit
 * holding registers. startServer opens a TcpListener and starts one worker thread running
 * ModBusThreadExecutor. That thread accepts connections one at a time, reads a single request per
 * connection, answers it and shuts the connection down. Reads (function 0x03) go through
 * getRegisterData and writes (0x06, 0x10) through setRegisterData; both choose a register map by
 * unit id: 0x20–0x3D for gear on a DALI channel, 0x3E for UI regions and 0x3F for
 * ConfigurationFile settings. All state is static, and clearing serverListener in shutdown is the
 * worker loop's stop signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.simpleui.util;

namespace mivanor.jalrevo.uipages.daemons
{
    /// <summary>
    /// Holds only static members and the instance constructor does nothing, so callers use the
    /// class through startServer, stopServer and shutdown.
    /// </summary>
    public class ModBusTCPServerDaemon
    {
        /// <summary>
        /// Supplies gateways, channels and the main UI. startServer replaces it only when given a
        /// non-null file, so a restart without a file keeps the previous one. While it is null,
        /// units 0x20–0x3E read 0 and ignore writes.
        /// </summary>
        private static MivanorConfiguration cnfFile = null;
        /// <summary>
        /// Current listener, or null when stopped; the worker loop runs only while this is
        /// non-null, so nulling it in shutdown is what ends the loop.
        /// </summary>
        private static TcpListener serverListener = null;
        private static Thread modBusThread = null;
        /// <summary>
        /// Filled by acceptCallback; the list object also serves as the lock around stopping and
        /// clearing serverListener.
        /// </summary>
        private static List<Socket> clients = new List<Socket>();

        public ModBusTCPServerDaemon()
        {
        }

        /// <summary>
        /// Acts only while a listener exists, so a second call does nothing.
        /// </summary>
        public static void stopServer()
        {
            if (serverListener != null)
            {
                shutdown();
            }
        }

        /// <summary>
        /// Starts or restarts the server and returns true once the listener is open; it never
        /// returns false. A null or empty IP binds to all interfaces; any other string must parse,
        /// or IPAddress.Parse throws FormatException to the caller. A running listener is shut down
        /// first. If the port cannot be bound, Start throws and no worker thread is started.
        /// </summary>
        public static Boolean startServer(String IP, int port, MivanorConfiguration file = null)
        {
            if (file != null) { cnfFile = file; }

            if (serverListener != null)
            {
                shutdown();
            }
            IPAddress serverIP = IPAddress.Any;
            if (!String.IsNullOrEmpty(IP)) { serverIP = IPAddress.Parse(IP); }
            serverListener = new TcpListener(serverIP, port);
            // These timeouts are set on the listening socket; each accepted socket gets its own
            // timeouts in the worker loop.
            serverListener.Server.ReceiveTimeout = 1000;
            serverListener.Server.SendTimeout = 1000;
            serverListener.Start();

            // The worker reads serverListener on every pass, so the field must be assigned and
            // started before the thread runs.
            modBusThread = new Thread(ModBusThreadExecutor);
            modBusThread.Start();

            return true;
        }

        /// <summary>
        /// Stops and clears the listener under the clients lock, the same lock the worker takes on
        /// exit, so the two never stop it at the same time. Stopping makes a blocked AcceptSocket
        /// in the worker throw, after which the loop sees the null field and ends. Always returns
        /// true.
        /// </summary>
        public static Boolean shutdown()
        {
            lock (clients)
            {
                if (serverListener != null)
                {
                    serverListener.Stop();
                }
                serverListener = null;
            }
            return true;

        }

        /// <summary>
        /// Receive buffer of 1 MiB, filled by the worker loop; it holds the request being handled
        /// until that connection is closed.
        /// </summary>
        private static byte[] SBuffer = new Byte[1048576];

        /// <summary>
        /// Accepts one client, reads one request, dispatches on the function code, replies, waits
        /// 500 ms and shuts the connection down, then accepts the next client. Clients are served
        /// strictly one after another, so a slow client delays all others by up to its receive and
        /// send timeouts. The loop ends when DaemonServer.ServiceAllStop is set or serverListener
        /// becomes null.
        /// </summary>
        private static void ModBusThreadExecutor()
        {
            Socket s = null;
            while (!DaemonServer.ServiceAllStop && serverListener != null)
            {
                try
                {
                    s = null;
                    // A SocketException here, such as the one thrown when shutdown stops the
                    // listener during a blocking accept, skips back to the loop test, which then
                    // sees the null listener and exits.
                    try { s = serverListener.AcceptSocket(); }
                    catch (SocketException t) { continue; }
                    if (s == null) { break; }
                    // Receive waits at most 1 s and each Send at most 3 s; a timeout throws
                    // SocketException into the outer catch.
                    s.ReceiveTimeout = 1000;
                    s.SendTimeout = 3000;

                    // The stream is only closed on each exit path; requests are read and replies
                    // written through the socket directly.
                    NetworkStream ns = new NetworkStream(s);

                    // Only the bytes this one call returns are parsed, so a request split across
                    // TCP segments is judged by its first part and usually fails a size check
                    // below.
                    int size = s.Receive(SBuffer, SocketFlags.None);
                    // A Modbus TCP frame starts with a 7-byte MBAP header (transaction id in bytes
                    // 0–1, protocol id in 2–3, length in 4–5, unit id in 6), followed by the
                    // function code in byte 7. So at least 8 bytes are needed and the protocol id
                    // must be 0. The MBAP length field is not checked; the size checks of each
                    // function code stand in its place.
                    if (size < 8 || SBuffer[2] != 0 || SBuffer[3] != 0)
                    {
                        //close the connection
                        ns.Close();
                        // Frames that are too short or not Modbus TCP get no reply; the connection
                        // is just ended.
                        s.Shutdown(SocketShutdown.Both);
                        continue;
                    }

                    // The unit id picks the register map in getRegisterData and setRegisterData;
                    // ids outside 0x20–0x3F match no map, so reads return 0 and writes change
                    // nothing.
                    int unit = (SBuffer[6] & 0xFF);
                    int functionCode = (SBuffer[7] & 0xFF);



                    if (cnfFile != null)
                    {
                        cnfFile.mainUIFile();
                    }

                    //read holding registers
                    if (functionCode == 0x03)
                    {
                        //unit
                        //address
                        //length

                        if (size < 12)
                        {
                            //close the connection
                            ns.Close();
                            s.Shutdown(SocketShutdown.Both);
                            continue;
                        }

                        // Start address and register count are big-endian 16-bit fields, as Modbus
                        // sends them; e.g. bytes 00 82 00 02 ask for two registers from address
                        // 130.
                        int addreCounter = ((SBuffer[8] & 0xFF) << 8) | (SBuffer[9] & 0xFF);
                        int length = ((SBuffer[10] & 0xFF) << 8) | (SBuffer[11] & 0xFF);
                        // At most 32 registers are returned, however many were asked for, and the
                        // reply reports the smaller count; a client asking for 40 gets 64 data
                        // bytes. A count of 0 yields a 9-byte reply with no data.
                        if (length > 32) { length = 32; }

                        // Nine fixed bytes (MBAP header, function code, byte count) plus two per
                        // register; length 2 gives 13 bytes.
                        byte[] reply = new byte[length * 2 + 9];

                        // Transaction id, protocol id, unit id and function code are echoed from
                        // the request so the client can match the reply.
                        reply[0] = SBuffer[0];
                        reply[1] = SBuffer[1];
                        reply[2] = SBuffer[2];
                        reply[3] = SBuffer[3];
                        // The MBAP length counts the bytes after it: unit id, function code, byte
                        // count and data, hence length*2+3. For length 2 it is 7, stored high byte
                        // first.
                        reply[4] = (byte)(((length * 2 + 3) >> 8) & 0xFF);
                        reply[5] = (byte)((length * 2 + 3) & 0xFF);
                        reply[6] = SBuffer[6];
                        reply[7] = SBuffer[7];
                        reply[8] = (byte)((length * 2) & 0xFF);

                        for (int idx = 0; idx < length; idx++)
                        {
                            // Registers are read at consecutive addresses. getRegisterData returns
                            // 0 for anything it does not map, so unmapped addresses read as 0
                            // rather than raising a Modbus exception.
                            int data = getRegisterData(unit, addreCounter + idx);

                            // Each value is sent high byte first and only its low 16 bits are
                            // kept, so -1 goes out as FF FF.
                            reply[9 + idx * 2] = (byte)((data >> 8) & 0xFF);
                            reply[9 + idx * 2 + 1] = (byte)(data & 0xFF);
                        }

                        s.Send(reply);
                    }

                    //write a single register
                    if (functionCode == 0x06)
                    {
                        //unit
                        //address
                        //value


                        if (size < 12)
                        {
                            //close the connection
                            ns.Close();
                            s.Shutdown(SocketShutdown.Both);
                            continue;
                        }

                        // Bytes 8–11 hold the register address and the new value, each big-endian.
                        int addreCounter = ((SBuffer[8] & 0xFF) << 8) | (SBuffer[9] & 0xFF);
                        int writeData = ((SBuffer[10] & 0xFF) << 8) | (SBuffer[11] & 0xFF);

                        // The write is applied before the reply is built. The reply echoes address
                        // and value even when setRegisterData ignores the register, so an echo
                        // does not show the value was stored.
                        setRegisterData(unit, addreCounter, writeData);

                        // A 0x06 reply repeats the request: header, unit, function, address and
                        // value, 12 bytes with MBAP length 6.
                        byte[] reply = new byte[12];

                        reply[0] = SBuffer[0];
                        reply[1] = SBuffer[1];
                        reply[2] = SBuffer[2];
                        reply[3] = SBuffer[3];
                        reply[4] = (byte)0;
                        reply[5] = (byte)6;
                        reply[6] = SBuffer[6];
                        reply[7] = SBuffer[7];
                        reply[8] = (byte)((addreCounter >> 8) & 0xFF);
                        reply[9] = (byte)(addreCounter & 0xFF);
                        reply[10] = (byte)((writeData >> 8) & 0xFF);
                        reply[11] = (byte)(writeData & 0xFF);

                        s.Send(reply);
                    }

                    //write to multiple registers
                    if (functionCode == 0x10)
                    {
                        //unit
                        //address
                        //length


                        if (size < 13)
                        {
                            //close the connection
                            ns.Close();
                            s.Shutdown(SocketShutdown.Both);
                            continue;
                        }

                        int addreCounter = ((SBuffer[8] & 0xFF) << 8) | (SBuffer[9] & 0xFF);
                        int length = ((SBuffer[10] & 0xFF) << 8) | (SBuffer[11] & 0xFF);
                        // Byte 12 is the byte count that comes before the register values, which
                        // start at byte 13.
                        int bytes = SBuffer[12] & 0xFF;

                        // The byte count must equal two bytes per register, and all the data must
                        // have arrived. For example, 3 registers need a byte count of 6 and at
                        // least 19 received bytes. Because the byte count is one byte, at most 127
                        // registers can pass this test.
                        if (length * 2 != bytes || size < 13 + bytes)
                        {
                            //packet lose
                            ns.Close();
                            s.Shutdown(SocketShutdown.Both);
                            continue;
                        }


                        // Values are written one by one to consecutive addresses in request order;
                        // an exception part-way leaves the earlier writes applied and sends no
                        // reply, since control goes to the outer catch.
                        for (int idx = 0; idx < length; idx++)
                        {
                            int data = ((SBuffer[13 + idx * 2] & 0xFF) << 8) | (SBuffer[14 + idx * 2] & 0xFF);

                            setRegisterData(unit, addreCounter + idx, data);
                        }

                        // A 0x10 reply carries the start address and register count instead of the
                        // values, again with MBAP length 6.
                        byte[] reply = new byte[12];

                        reply[0] = SBuffer[0];
                        reply[1] = SBuffer[1];
                        reply[2] = SBuffer[2];
                        reply[3] = SBuffer[3];
                        reply[4] = (byte)0;
                        reply[5] = (byte)6;
                        reply[6] = SBuffer[6];
                        reply[7] = SBuffer[7];
                        reply[8] = (byte)((addreCounter >> 8) & 0xFF);
                        reply[9] = (byte)(addreCounter & 0xFF);
                        reply[10] = (byte)((length >> 8) & 0xFF);
                        reply[11] = (byte)(length & 0xFF);

                        s.Send(reply);
                    }

                    // Each connection is held 500 ms after its reply before shutdown, which limits
                    // the server to about two connections per second. Requests with other function
                    // codes get no reply but still pass through this wait.
                    try { Thread.Sleep(500); }
                    catch (Exception t) { }

                    //null the package, shutdown the channel
                    ns.Close();
                    s.Shutdown(SocketShutdown.Both);

                }
                catch (Exception t)
                {
                    // A client that sends nothing in time, or a request that fails, closes that
                    // client alone; the loop goes on accepting the next one.
                    if (s != null) s.Close();
                }
            }

            // On exit the worker stops the listener itself, which covers a loop that ended through
            // DaemonServer.ServiceAllStop while the listener was still open.
            lock (clients)
            {
                if (serverListener != null)
                {
                    serverListener.Stop();
                }
                serverListener = null;
            }
        }

        /// <summary>
        /// Completion handler for an asynchronous accept whose state object is the TcpListener; it
        /// finishes the accept and adds the new socket to clients under the list's lock.
        /// </summary>
        private static void acceptCallback(IAsyncResult ar)
        {
            Socket accepted = ((TcpListener)ar.AsyncState).EndAcceptSocket(ar);
            lock (clients)
            {
                clients.Add(accepted);
            }
        }

        /// <summary>
        /// Maps a unit id and register address to a value for function 0x03. Units 0x20–0x3D read
        /// cached gear data of one DALI channel, 0x3E reads UI region state and 0x3F reads
        /// ConfigurationFile feature settings. Any unit or address that matches no case reads as 0,
        /// so a client cannot tell an unmapped register from a zero value.
        /// </summary>
        private static int getRegisterData(int unitID, int addre)
        {
            // Units 0x20..0x3D address the channels of all gateways in turn: 0x20 is the first
            // gateway's first channel.
            if (unitID >= 32 && unitID < 62)
            {
                if (cnfFile == null) { return 0; }

                DALIChannelControl currChannel = null;
                int chnlNo = unitID - 32;

                // Walks gateways in list order, subtracting each gateway's channel count until the
                // index falls inside one. For example, with gateways of 4 and 2 channels, unit
                // 0x25 gives index 5, which lands on channel 1 of the second gateway. An index
                // beyond all channels leaves currChannel null.
                for (int gwID = 0; gwID < cnfFile.Gateways.Count; gwID++)
                {
                    if (chnlNo < cnfFile.Gateways[gwID].Channels.Length)
                    {
                        currChannel = cnfFile.Gateways[gwID].Channels[chnlNo];
                        break;
                    }
                    chnlNo -= cnfFile.Gateways[gwID].Channels.Length;
                }

                if (currChannel == null) { return 0; }

                // Values come from the channel's Cache, not from a query issued here.
                APIDALIChannelControl apiChannel = currChannel;

                // Each gear owns a block of 64 registers: the quotient is the gear's position in
                // Cache.Gears and the remainder is the field. For example, address 130 is gear 2,
                // field 2 (MinLevel).
                int gearID = addre / 64;
                int internalAddre = addre % 64;

                // Gears.Count() is the LINQ count; a gear position past the end reads 0.
                if (gearID >= apiChannel.Cache.Gears.Count()) { return 0; }

                // Fields 0–9 are single values; 10–14 pack byte lists two per register; 16–31 are
                // the 16 scene levels and 32–47 the output color types of the 16 color scenes.
                // Fields 15 and 48–63 read 0.
                if (internalAddre == 0)
                {
                    return apiChannel.Cache.Gears[gearID].ArcLevel;
                }

                if (internalAddre == 1)
                {
                    return apiChannel.Cache.Gears[gearID].MaxLevel;
                }

                if (internalAddre == 2)
                {
                    return apiChannel.Cache.Gears[gearID].MinLevel;
                }

                if (internalAddre == 3)
                {
                    return apiChannel.Cache.Gears[gearID].PowerOnLevel;
                }

                if (internalAddre == 4)
                {
                    return apiChannel.Cache.Gears[gearID].SystemFailureLevel;
                }

                if (internalAddre == 5)
                {
                    return apiChannel.Cache.Gears[gearID].FadeTime;
                }

                if (internalAddre == 6)
                {
                    return apiChannel.Cache.Gears[gearID].FadeRate;
                }

                if (internalAddre == 7)
                {
                    return apiChannel.Cache.Gears[gearID].convertGroups();
                }

                if (internalAddre == 8)
                {
                    return apiChannel.Cache.Gears[gearID].Status.ToAsByte();
                }

                if (internalAddre == 9)
                {
                    return apiChannel.Cache.Gears[gearID].OperationMode;
                }

                if (internalAddre == 10)
                {
                    // Two light sources pack the first in the low byte and the second in the high
                    // byte; entries 3 and 7 read as 0x0703. Any other count leaves this chain and
                    // reads 0.
                    if (apiChannel.Cache.Gears[gearID].LightSourcces.Length == 1)
                    {
                        return apiChannel.Cache.Gears[gearID].LightSourcces[0];
                    }
                    else if (apiChannel.Cache.Gears[gearID].LightSourcces.Length == 2)
                    {
                        return (apiChannel.Cache.Gears[gearID].LightSourcces[0] & 0xFF) | ((apiChannel.Cache.Gears[gearID].LightSourcces[1] & 0xFF) << 8);
                    }
                }

                else if (internalAddre == 11)
                {
                    // Device types spread over registers 11–14, and each register answers only for
                    // the counts in its tests. Register 11 answers for one or two types, 12 for
                    // three or four, 13 for five or six, and 14 for seven or eight. For any other
                    // count the register reads 0.
                    if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 1)
                    {
                        return apiChannel.Cache.Gears[gearID].DeviceTypes[0];
                    }
                    else if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 2)
                    {
                        return (apiChannel.Cache.Gears[gearID].DeviceTypes[0] & 0xFF) | ((apiChannel.Cache.Gears[gearID].DeviceTypes[1] & 0xFF) << 8);
                    }
                }

                else if (internalAddre == 12)
                {
                    if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 3)
                    {
                        return apiChannel.Cache.Gears[gearID].DeviceTypes[2];
                    }
                    else if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 4)
                    {
                        return (apiChannel.Cache.Gears[gearID].DeviceTypes[2] & 0xFF) | ((apiChannel.Cache.Gears[gearID].DeviceTypes[3] & 0xFF) << 8);
                    }
                }

                else if (internalAddre == 13)
                {
                    if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 5)
                    {
                        return apiChannel.Cache.Gears[gearID].DeviceTypes[4];
                    }
                    else if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 6)
                    {
                        return (apiChannel.Cache.Gears[gearID].DeviceTypes[4] & 0xFF) | ((apiChannel.Cache.Gears[gearID].DeviceTypes[5] & 0xFF) << 8);
                    }
                }

                else if (internalAddre == 14)
                {
                    if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 7)
                    {
                        return apiChannel.Cache.Gears[gearID].DeviceTypes[6];
                    }
                    else if (apiChannel.Cache.Gears[gearID].DeviceTypes.Length == 8)
                    {
                        return (apiChannel.Cache.Gears[gearID].DeviceTypes[6] & 0xFF) | ((apiChannel.Cache.Gears[gearID].DeviceTypes[7] & 0xFF) << 8);
                    }
                }

                else if (internalAddre >= 16 && internalAddre < 32)
                {
                    // Field 16 is scene 0 and field 31 is scene 15.
                    return apiChannel.Cache.Gears[gearID].Scenes[internalAddre - 16];
                }

                else if (internalAddre >= 32 && internalAddre < 48)
                {
                    // Field 32 maps to color scene 0, up to field 47 for color scene 15.
                    return apiChannel.Cache.Gears[gearID].DT8Color.Scenes[internalAddre - 32].OutputColorType;
                }
            }

            // Unit 0x3E serves main UI regions in three blocks: scene index at region, power state
            // at 128 + region, fault bits at 256 + region. The blocks are tested in that order, so
            // they stay apart only while there are fewer than 128 regions.
            if (unitID == 62)       //0x3E
            {
                if (cnfFile == null) { return 0; }

                UIConfiguration mainUI = cnfFile.mainUIFile();
                if (mainUI == null) { return 0; }

                if (addre < mainUI.Regions.Count)   //0-x
                {
                    // Holds what setRegisterData last stored: a scene index, or -1 after a direct
                    // level or color write, which a client reads as 0xFFFF.
                    return mainUI.Regions[addre].ReservedLastUsedScene;
                }

                if (addre >= 128 && (addre - 128) < mainUI.Regions.Count) //128-
                {
                    UICnfRegion currReg = mainUI.Regions[addre - 128];
                    Boolean powerOn = false;
                    Boolean nr = false;
                    Boolean lampFail = false;
                    Boolean driverFail = false;
                    // The region reads 1 if any member gear has its arc power on, and 0 if none
                    // does or the region has no members.
                    foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                    {
                        powerOn |= ctrl.MemberGear.Status.ArcPowerOn;
                        nr |= (ctrl.MemberGear.Status.MissingShortAddr | ctrl.MemberGear.Status.NoReply);
                        lampFail |= ctrl.MemberGear.Status.LampFailure;
                        driverFail |= ctrl.MemberGear.Status.GearFailure;
                    }

                    return powerOn ? 1 : 0;
                }

                if (addre >= 256 && (addre - 256) < mainUI.Regions.Count) //256-
                {
                    UICnfRegion currReg = mainUI.Regions[addre - 256];
                    Boolean powerOn = false;
                    Boolean nr = false;
                    Boolean lampFail = false;
                    Boolean driverFail = false;
                    foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                    {
                        powerOn |= ctrl.MemberGear.Status.ArcPowerOn;
                        nr |= (ctrl.MemberGear.Status.MissingShortAddr | ctrl.MemberGear.Status.NoReply);
                        lampFail |= ctrl.MemberGear.Status.LampFailure;
                        driverFail |= ctrl.MemberGear.Status.GearFailure;
                    }

                    // Fault bits are ORed over all members: 2 for no reply or missing short
                    // address, 4 for lamp failure, 8 for gear failure, and bit 0 is always clear.
                    // One member with a lamp failure and another not replying give 6.
                    return (nr ? 2 : 0) | (lampFail ? 4 : 0) | (driverFail ? 8 : 0);
                }
            }

            // Unit 0x3F reads ConfigurationFile settings: active flags at 1–4, region masks at
            // 64–79 (four registers per feature) and parameters at 256–270. Times read as
            // hour*100+minute, so 22:30 reads as 2230.
            if (unitID == 63)    //0x3F user specified
            {
                if (addre == 1)
                {
                    return ConfigurationFile.MidRestCCTParameters.Active ? 1 : 0;
                }

                if (addre == 2)
                {
                    return ConfigurationFile.CircadianParameters.Active ? 1 : 0;
                }

                if (addre == 3)
                {
                    return ConfigurationFile.OfficeOffParameters.Active ? 1 : 0;
                }

                if (addre == 4)
                {
                    return ConfigurationFile.EnergyManagerParameters.Active ? 1 : 0;
                }

                // The feature's regions form a 64-bit mask with one bit per region number, read in
                // four 16-bit slices: the first register covers regions 0–15, the next 16–31, and
                // so on. Regions {0, 17} give mask 0x20001, so register 64 reads 1 and register 65
                // reads 2. The list is locked while walked, as setRegisterData locks it while
                // changing it.
                if (addre >= 64 && addre <= 67)
                {
                    UInt64 mask = 0;

                    lock (ConfigurationFile.MidRestCCTParameters.RegionIndexs)
                    {
                        foreach (int regNo in ConfigurationFile.MidRestCCTParameters.RegionIndexs)
                        {
                            mask |= (UInt64)1 << regNo;
                        }
                    }

                    if (addre == 64)
                    {
                        return (int)(mask & 0xFFFF);
                    }

                    if (addre == 65)
                    {
                        return (int)((mask >> 16) & 0xFFFF);
                    }

                    if (addre == 66)
                    {
                        return (int)((mask >> 32) & 0xFFFF);
                    }

                    if (addre == 67)
                    {
                        return (int)((mask >> 48) & 0xFFFF);
                    }
                }

                // Same layout for CircadianParameters in registers 68–71.
                if (addre >= 68 && addre <= 71)
                {
                    UInt64 mask = 0;

                    lock (ConfigurationFile.CircadianParameters.RegionIndexs)
                    {
                        foreach (int regNo in ConfigurationFile.CircadianParameters.RegionIndexs)
                        {
                            mask |= (UInt64)1 << regNo;
                        }
                    }

                    if (addre == 68)
                    {
                        return (int)(mask & 0xFFFF);
                    }

                    if (addre == 69)
                    {
                        return (int)((mask >> 16) & 0xFFFF);
                    }

                    if (addre == 70)
                    {
                        return (int)((mask >> 32) & 0xFFFF);
                    }

                    if (addre == 71)
                    {
                        return (int)((mask >> 48) & 0xFFFF);
                    }
                }

                // Same layout for OfficeOffParameters in registers 72–75.
                if (addre >= 72 && addre <= 75)
                {
                    UInt64 mask = 0;

                    lock (ConfigurationFile.OfficeOffParameters.RegionIndexs)
                    {
                        foreach (int regNo in ConfigurationFile.OfficeOffParameters.RegionIndexs)
                        {
                            mask |= (UInt64)1 << regNo;
                        }
                    }

                    if (addre == 72)
                    {
                        return (int)(mask & 0xFFFF);
                    }

                    if (addre == 73)
                    {
                        return (int)((mask >> 16) & 0xFFFF);
                    }

                    if (addre == 74)
                    {
                        return (int)((mask >> 32) & 0xFFFF);
                    }

                    if (addre == 75)
                    {
                        return (int)((mask >> 48) & 0xFFFF);
                    }
                }

                // Same layout for EnergyManagerParameters in registers 76–79.
                if (addre >= 76 && addre <= 79)
                {
                    UInt64 mask = 0;

                    lock (ConfigurationFile.EnergyManagerParameters.RegionIndexs)
                    {
                        foreach (int regNo in ConfigurationFile.EnergyManagerParameters.RegionIndexs)
                        {
                            mask |= (UInt64)1 << regNo;
                        }
                    }

                    if (addre == 76)
                    {
                        return (int)(mask & 0xFFFF);
                    }

                    if (addre == 77)
                    {
                        return (int)((mask >> 16) & 0xFFFF);
                    }

                    if (addre == 78)
                    {
                        return (int)((mask >> 32) & 0xFFFF);
                    }

                    if (addre == 79)
                    {
                        return (int)((mask >> 48) & 0xFFFF);
                    }
                }


                // MidRestCCTParameters fields in address order, with both times in hour*100+minute
                // form.
                if (addre >= 256 && addre <= 262)
                {
                    if (addre == 256)
                    {
                        return ConfigurationFile.MidRestCCTParameters.StartHour * 100 + ConfigurationFile.MidRestCCTParameters.StartMinute;
                    }
                    if (addre == 257)
                    {
                        return ConfigurationFile.MidRestCCTParameters.StartCCTLv;
                    }
                    if (addre == 258)
                    {
                        return ConfigurationFile.MidRestCCTParameters.StartFadingTime;
                    }
                    if (addre == 259)
                    {
                        return ConfigurationFile.MidRestCCTParameters.StartDimDown;
                    }
                    if (addre == 260)
                    {
                        return ConfigurationFile.MidRestCCTParameters.EndHour * 100 + ConfigurationFile.MidRestCCTParameters.EndMinute;
                    }
                    if (addre == 261)
                    {
                        return ConfigurationFile.MidRestCCTParameters.EndScene;
                    }
                    if (addre == 262)
                    {
                        return ConfigurationFile.MidRestCCTParameters.EndFadingTime;
                    }
                }

                // OfficeOffParameters use 263–267; 268 is inside the tested range but matches no
                // field and reads 0.
                if (addre >= 263 && addre <= 268)
                {
                    if (addre == 263)
                    {
                        return ConfigurationFile.OfficeOffParameters.TurnOffHour * 100 + ConfigurationFile.OfficeOffParameters.TurnOffMinute;
                    }
                    if (addre == 264)
                    {
                        return ConfigurationFile.OfficeOffParameters.LastHour * 100 + ConfigurationFile.OfficeOffParameters.LastMinute;
                    }
                    if (addre == 265)
                    {
                        return ConfigurationFile.OfficeOffParameters.TurnOffCCT;
                    }
                    if (addre == 266)
                    {
                        return ConfigurationFile.OfficeOffParameters.RepeatMinutes;
                    }
                    if (addre == 267)
                    {
                        return ConfigurationFile.OfficeOffParameters.TurnOffSpeed;
                    }
                }

                // Only 269 and 270 are mapped; 271–273 read 0.
                if (addre >= 269 && addre <= 273)
                {
                    if (addre == 269)
                    {
                        return ConfigurationFile.EnergyManagerParameters.EMSReadSpeed;
                    }
                    if (addre == 270)
                    {
                        return ConfigurationFile.EnergyManagerParameters.EMSSavePeriod;
                    }
                }
            }
            
            // Fallback for every unmapped unit or address, and for byte lists whose length matches
            // no case.
            return 0;
        }

        /// <summary>
        /// Applies one register write for functions 0x06 and 0x10 with the same unit and address
        /// layout as getRegisterData. Channel writes update the cached gear value and then send the
        /// matching DALI command to that gear's short address. Region writes send commands to
        /// member gear, and unit 0x3F writes change ConfigurationFile settings only. Writes to
        /// unmapped or read-only registers are ignored without error.
        /// </summary>
        private static void setRegisterData(int unitID, int addre, int data)
        {
            // Units 0x20..0x3D address the channels of all gateways in turn: 0x20 is the first
            // gateway's first channel.
            if (unitID >= 32 && unitID < 62)
            {
                if (cnfFile == null) { return; }

                DALIChannelControl currChannel = null;
                int chnlNo = unitID - 32;

                for (int gwID = 0; gwID < cnfFile.Gateways.Count; gwID++)
                {
                    if (chnlNo < cnfFile.Gateways[gwID].Channels.Length)
                    {
                        currChannel = cnfFile.Gateways[gwID].Channels[chnlNo];
                        break;
                    }
                    chnlNo -= cnfFile.Gateways[gwID].Channels.Length;
                }

                if (currChannel == null) { return; }

                APIDALIChannelControl apiChannel = currChannel;

                // Same 64-register block per gear as on reading.
                int gearID = addre / 64;
                int internalAddre = addre % 64;

                if (gearID >= apiChannel.Cache.Gears.Count()) { return; }

                if (internalAddre == 0)
                {
                    // Levels keep only the low byte of the value, so 300 is stored and sent as 44.
                    // The cache is written first and the command sends the cached value.
                    apiChannel.Cache.Gears[gearID].ArcLevel = (short)(data % 256);
                    currChannel.CtrlGear.dimDirectly(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].ArcLevel);
                    return;
                }

                if (internalAddre == 1)
                {
                    apiChannel.Cache.Gears[gearID].MaxLevel = (short)(data % 256); 
                    currChannel.CtrlGear.setMaxLevel(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].MaxLevel);
                    return;
                }

                if (internalAddre == 2)
                {
                    apiChannel.Cache.Gears[gearID].MinLevel = (short)(data % 256);
                    currChannel.CtrlGear.setMinLevel(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].MinLevel);
                    return;
                }

                if (internalAddre == 3)
                {
                    apiChannel.Cache.Gears[gearID].PowerOnLevel = (short)(data % 256);
                    currChannel.CtrlGear.setPowerOnLevel(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].PowerOnLevel);
                    return;
                }

                if (internalAddre == 4)
                {
                    apiChannel.Cache.Gears[gearID].SystemFailureLevel = (short)(data % 256);
                    currChannel.CtrlGear.setSystemFailureLevel(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].SystemFailureLevel);
                    return;
                }

                if (internalAddre == 5)
                {
                    // Fade time and fade rate keep the value modulo 16, so 18 becomes 2.
                    apiChannel.Cache.Gears[gearID].FadeTime = (short)(data % 16);
                    currChannel.CtrlGear.setFadeTime(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].FadeTime);
                    return;
                }

                if (internalAddre == 6)
                {
                    apiChannel.Cache.Gears[gearID].FadeRate = (short)(data % 16);
                    currChannel.CtrlGear.setFadeRate(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].FadeRate);
                    return;
                }

                if (internalAddre == 7) //groups
                {
                    // copyGroups is given the written value. Then each of the 16 cached Groups
                    // flags sends a join when set or a leave when clear, so one write costs 16
                    // commands.
                    apiChannel.Cache.Gears[gearID].copyGroups(data);

                    for (int groupNo = 0; groupNo < 16; groupNo++)
                    {
                        if (apiChannel.Cache.Gears[gearID].Groups[groupNo])
                        {
                            currChannel.CtrlGear.joinDeviceGroup(apiChannel.Cache.Gears[gearID].ShortAddress, groupNo);
                        }
                        else
                        {
                            currChannel.CtrlGear.leaveDeviceGroup(apiChannel.Cache.Gears[gearID].ShortAddress, groupNo);
                        }
                    }
                    return;
                }

                // Status (field 8) and fields 10–15 and 32–63 have no write case and are ignored.
                if (internalAddre == 9) //Operation mode
                {
                    apiChannel.Cache.Gears[gearID].OperationMode = (short)(data % 256);
                    currChannel.CtrlGear.setOperationMode(apiChannel.Cache.Gears[gearID].ShortAddress, apiChannel.Cache.Gears[gearID].OperationMode);
                    return;
                }

                if (internalAddre >= 16 && internalAddre < 32)  //Scenes
                {
                    // Scene levels keep the low byte; field 16 + n writes scene n.
                    apiChannel.Cache.Gears[gearID].Scenes[internalAddre - 16] = (short)(data & 0xFF);
                    currChannel.CtrlGear.setDeviceSceneLevel(apiChannel.Cache.Gears[gearID].ShortAddress, internalAddre - 16, apiChannel.Cache.Gears[gearID].Scenes[internalAddre - 16]);
                    return;
                }
            }

            // Unit 0x3E writes use the read blocks plus a fourth at 384 + region for the
            // reciprocal color value. As on reading, the blocks stay apart only while there are
            // fewer than 128 regions.
            if (unitID == 62)       //0x3E
            {
                if (cnfFile == null) { return; }

                UIConfiguration mainUI = cnfFile.mainUIFile();
                if (mainUI == null) { return; }

                if (addre < mainUI.Regions.Count)   //0-x
                {
                    UICnfRegion currReg = mainUI.Regions[addre];

                    // The written value is an index into the region's ScenesID list, not a scene
                    // number, and an index outside the list is ignored. ReservedLastUsedScene
                    // keeps the index, which is what the read side returns.
                    if (data >= 0 && data < currReg.ScenesID.Count)
                    {
                        int sceneNo = currReg.ScenesID[data];
                        currReg.ReservedLastUsedScene = data;
                       
                        List<DALIChannelControl> channelUsed = new List<DALIChannelControl>();

                        // With a DALI group number from 0 to 15, the scene is recalled by group
                        // address once per distinct owner channel, tracked in channelUsed. Five
                        // members on two channels send two commands. Otherwise each member is
                        // addressed by its short address.
                        if (currReg.UseDALIGroup && currReg.DALIGroupNo >= 0 && currReg.DALIGroupNo < 16)
                        {
                            DALIAddress addr = DALIAddress.fromGroupShortAddress(currReg.DALIGroupNo);
                            foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                            {
                                if (!channelUsed.Contains(ctrl.MemberGear.OwnerChannel))
                                {
                                    channelUsed.Add(ctrl.MemberGear.OwnerChannel);
                                    ctrl.MemberGear.OwnerChannel.CtrlGear.recallScene(addr, sceneNo);
                                }
                            }
                        }
                        else
                        {
                            foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                            {
                                ctrl.MemberGear.OwnerChannel.CtrlGear.recallScene(ctrl.MemberGear.ShortAddress, sceneNo);
                            }
                        }
                    }
                }

                if (addre >= 128 && (addre - 128) < mainUI.Regions.Count) //128-, switch on/off
                {
                    UICnfRegion currReg = mainUI.Regions[addre - 128];
                    // A direct level write sets the remembered scene to -1, so the scene register
                    // then reads 0xFFFF.
                    currReg.ReservedLastUsedScene = -1;

                    List<DALIChannelControl> channelUsed = new List<DALIChannelControl>();

                    if (currReg.UseDALIGroup && currReg.DALIGroupNo >= 0 && currReg.DALIGroupNo < 16)
                    {
                        DALIAddress addr = DALIAddress.fromGroupShortAddress(currReg.DALIGroupNo);
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            if (!channelUsed.Contains(ctrl.MemberGear.OwnerChannel))
                            {
                                channelUsed.Add(ctrl.MemberGear.OwnerChannel);
                                // The level goes to dimDirectly exactly as written, with no
                                // reduction to a byte.
                                ctrl.MemberGear.OwnerChannel.CtrlGear.dimDirectly(addr, data);
                            }
                        }
                    }
                    else
                    {
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            ctrl.MemberGear.OwnerChannel.CtrlGear.dimDirectly(ctrl.MemberGear.ShortAddress, data);
                        }
                    }
                }

                if (addre >= 256 && (addre - 256) < mainUI.Regions.Count) //256-, tune color temperature
                {
                    UICnfRegion currReg = mainUI.Regions[addre - 256];
                    currReg.ReservedLastUsedScene = -1;

                    List<DALIChannelControl> channelUsed = new List<DALIChannelControl>();

                    if (currReg.UseDALIGroup && currReg.DALIGroupNo >= 0 && currReg.DALIGroupNo < 16)
                    {
                        DALIAddress addr = DALIAddress.fromGroupShortAddress(currReg.DALIGroupNo);
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            // The cached color temperature is set on every member, while the DALI
                            // commands go out once per owner channel; setColorTemperature is
                            // always followed by activateChange on the same address.
                            ctrl.MemberGear.DT8Color.CurrentColorTemperature = data;
                            if (!channelUsed.Contains(ctrl.MemberGear.OwnerChannel))
                            {
                                channelUsed.Add(ctrl.MemberGear.OwnerChannel);
                                ctrl.MemberGear.OwnerChannel.CtrlColor.setColorTemperature(addr, data, true);
                                ctrl.MemberGear.OwnerChannel.CtrlColor.activateChange(addr);
                            }
                        }
                    }
                    else
                    {
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            ctrl.MemberGear.OwnerChannel.CtrlColor.setColorTemperature(ctrl.MemberGear.ShortAddress, data, true);
                            ctrl.MemberGear.OwnerChannel.CtrlColor.activateChange(ctrl.MemberGear.ShortAddress);
                            ctrl.MemberGear.DT8Color.CurrentColorTemperature = data;
                        }
                    }
                }

                if (addre >= 256+128 && (addre - 256 - 128) < mainUI.Regions.Count) //384-, dim cie
                {
                    // Values of 0 or less are ignored, which also keeps the division below from
                    // dividing by zero.
                    if (data <= 0) { return; } 

                    UICnfRegion currReg = mainUI.Regions[addre - 256-128];
                    currReg.ReservedLastUsedScene = -1;

                    // Integer division of 1,000,000 by the written value gives the color
                    // temperature: 250 gives 4000 and 300 gives 3333. The rest works as in the 256
                    // block.
                    int colorTemp = 1000000 / data;

                    List<DALIChannelControl> channelUsed = new List<DALIChannelControl>();

                    if (currReg.UseDALIGroup && currReg.DALIGroupNo >= 0 && currReg.DALIGroupNo < 16)
                    {
                        DALIAddress addr = DALIAddress.fromGroupShortAddress(currReg.DALIGroupNo);
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            ctrl.MemberGear.DT8Color.CurrentColorTemperature = colorTemp;
                            if (!channelUsed.Contains(ctrl.MemberGear.OwnerChannel))
                            {
                                channelUsed.Add(ctrl.MemberGear.OwnerChannel);
                                ctrl.MemberGear.OwnerChannel.CtrlColor.setColorTemperature(addr, colorTemp, true);
                                ctrl.MemberGear.OwnerChannel.CtrlColor.activateChange(addr);
                            }
                        }
                    }
                    else
                    {
                        foreach (UICnfDeviceAccessParameter ctrl in currReg.MemberUIs)
                        {
                            ctrl.MemberGear.OwnerChannel.CtrlColor.setColorTemperature(ctrl.MemberGear.ShortAddress, colorTemp, true);
                            ctrl.MemberGear.OwnerChannel.CtrlColor.activateChange(ctrl.MemberGear.ShortAddress);
                            ctrl.MemberGear.DT8Color.CurrentColorTemperature = colorTemp;
                        }
                    }
                }
            }

            // Unit 0x3F writes change only the static ConfigurationFile settings; no DALI command
            // is sent from here.
            if (unitID == 63)    //0x3F user specified
            {
                if (addre == 1)
                {
                    // Only the value 1 sets a flag; any other value, 2 included, clears it.
                    ConfigurationFile.MidRestCCTParameters.Active = (data == 1);
                }

                if (addre == 2)
                {
                    ConfigurationFile.CircadianParameters.Active = (data == 1);
                }

                if (addre == 3)
                {
                    ConfigurationFile.OfficeOffParameters.Active = (data == 1);
                }

                if (addre == 4)
                {
                    ConfigurationFile.EnergyManagerParameters.Active = (data == 1);
                    ConfigurationFile.EnergyManagerParameters.ParameterRenewed = true;
                }

                if (addre >= 64 && addre <= 67)
                {
                    // Each of the 16 bits sets one region's membership: a set bit adds the region
                    // if absent, so no duplicates arise, and a clear bit removes it. Writing
                    // 0x0005 to register 65 adds regions 16 and 18 and removes 17 and 19–31. The
                    // lock matches the one getRegisterData takes while building the mask.
                    lock (ConfigurationFile.MidRestCCTParameters.RegionIndexs)
                    {
                        for (int idx = 0; idx < 16; idx++)
                        {
                            int regID = (addre - 64) * 16 + idx;
                            if ((data & (1 << idx)) == 0)
                            {
                                ConfigurationFile.MidRestCCTParameters.RegionIndexs.Remove(regID);
                            }
                            else if (!ConfigurationFile.MidRestCCTParameters.RegionIndexs.Contains(regID))
                            {
                                ConfigurationFile.MidRestCCTParameters.RegionIndexs.Add(regID);
                            }
                        }
                    }
                }

                if (addre >= 68 && addre <= 71)
                {
                    // Same scheme for CircadianParameters, registers 68–71 covering regions 0–63.
                    lock (ConfigurationFile.CircadianParameters.RegionIndexs)
                    {
                        for (int idx = 0; idx < 16; idx++)
                        {
                            int regID = (addre - 68) * 16 + idx;
                            if ((data & (1 << idx)) == 0)
                            {
                                ConfigurationFile.CircadianParameters.RegionIndexs.Remove(regID);
                            }
                            else if (!ConfigurationFile.CircadianParameters.RegionIndexs.Contains(regID))
                            {
                                ConfigurationFile.CircadianParameters.RegionIndexs.Add(regID);
                            }
                        }
                    }
                }

                if (addre >= 72 && addre <= 75)
                {
                    // Same scheme for OfficeOffParameters, registers 72–75.
                    lock (ConfigurationFile.OfficeOffParameters.RegionIndexs)
                    {
                        for (int idx = 0; idx < 16; idx++)
                        {
                            int regID = (addre - 72) * 16 + idx;
                            if ((data & (1 << idx)) == 0)
                            {
                                ConfigurationFile.OfficeOffParameters.RegionIndexs.Remove(regID);
                            }
                            else if (!ConfigurationFile.OfficeOffParameters.RegionIndexs.Contains(regID))
                            {
                                ConfigurationFile.OfficeOffParameters.RegionIndexs.Add(regID);
                            }
                        }
                    }
                }

                if (addre >= 76 && addre <= 79)
                {
                    // Same scheme for EnergyManagerParameters, registers 76–79.
                    lock (ConfigurationFile.EnergyManagerParameters.RegionIndexs)
                    {
                        for (int idx = 0; idx < 16; idx++)
                        {
                            int regID = (addre - 76) * 16 + idx;
                            if ((data & (1 << idx)) == 0)
                            {
                                ConfigurationFile.EnergyManagerParameters.RegionIndexs.Remove(regID);
                            }
                            else if (!ConfigurationFile.EnergyManagerParameters.RegionIndexs.Contains(regID))
                            {
                                ConfigurationFile.EnergyManagerParameters.RegionIndexs.Add(regID);
                            }
                        }
                    }
                }

                if (addre >= 256 && addre <= 262)
                {
                    if (addre == 256)
                    {
                        // Times are written as hour*100+minute and wrapped into range: 2230 gives
                        // 22:30, while 2575 gives hour 25 % 24 = 1 and minute 75 % 60 = 15.
                        ConfigurationFile.MidRestCCTParameters.StartHour = (data / 100) % 24;
                        ConfigurationFile.MidRestCCTParameters.StartMinute = (data % 100) % 60;
                    }
                    if (addre == 257)
                    {
                        // StartCCTLv is stored as written, with no range reduction.
                        ConfigurationFile.MidRestCCTParameters.StartCCTLv = (data);
                    }
                    if (addre == 258)
                    {
                        // Out-of-range values wrap instead of being rejected: fading times and end
                        // scene modulo 16, dim-down modulo 254, so 254 becomes 0.
                        ConfigurationFile.MidRestCCTParameters.StartFadingTime = (data % 16);
                    }
                    if (addre == 259)
                    {
                        ConfigurationFile.MidRestCCTParameters.StartDimDown = (data % 254);
                    }
                    if (addre == 260)
                    {
                        ConfigurationFile.MidRestCCTParameters.EndHour = (data / 100) % 24;
                        ConfigurationFile.MidRestCCTParameters.EndMinute = (data % 100) % 60;
                    }
                    if (addre == 261)
                    {
                        ConfigurationFile.MidRestCCTParameters.EndScene = data % 16;
                    }
                    if (addre == 262)
                    {
                        ConfigurationFile.MidRestCCTParameters.EndFadingTime = data % 16;
                    }
                }

                if (addre >= 263 && addre <= 268)
                {
                    if (addre == 263)
                    {
                        ConfigurationFile.OfficeOffParameters.TurnOffHour = (data / 100) % 24;
                        ConfigurationFile.OfficeOffParameters.TurnOffMinute = (data % 100) % 60;
                    }
                    if (addre == 264)
                    {
                        ConfigurationFile.OfficeOffParameters.LastHour = (data / 100) % 24;
                        ConfigurationFile.OfficeOffParameters.LastMinute = (data % 100) % 60;
                    }
                    if (addre == 265)
                    {
                        // TurnOffCCT is stored as written; repeat minutes wrap at 720 and turn-off
                        // speed at 16.
                        ConfigurationFile.OfficeOffParameters.TurnOffCCT = (data);
                    }
                    if (addre == 266)
                    {
                        ConfigurationFile.OfficeOffParameters.RepeatMinutes = (data % 720);
                    }
                    if (addre == 267)
                    {
                        ConfigurationFile.OfficeOffParameters.TurnOffSpeed = (data % 16);
                    }
                }

                if (addre >= 269 && addre <= 273)
                {
                    if (addre == 269)
                    {
                        // EMSReadSpeed wraps at 3, leaving only 0, 1 and 2, and EMSSavePeriod
                        // wraps at 60; writes to 271–273 have no effect.
                        ConfigurationFile.EnergyManagerParameters.EMSReadSpeed = data % 3;
                    }
                    if (addre == 270)
                    {
                        ConfigurationFile.EnergyManagerParameters.EMSSavePeriod = data % 60;
                    }
                }
            }
        }
    }
}
