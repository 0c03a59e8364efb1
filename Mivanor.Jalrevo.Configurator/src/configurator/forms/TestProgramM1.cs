/*
 * Hardware test actions for a gateway, each a static entry point that a form can call, mostly with
 * the gateway list. Modbus TCP helpers open a fresh connection to port 8011 for each request,
 * build the MBAP frame byte by byte, and report failure through sentinel values instead of
 * exceptions. The flash tests run on a process wait form: the write test fills the first gateway's
 * external flash with a rising 32-bit little-endian counter in 512 KiB passes, and the read test
 * walks the same pages comparing each word with that counter. Other entries connect to a gateway,
 * change its cloud endpoint, or send and receive UDP broadcast and IPv6 multicast traffic, with
 * two of them sharing one lazily bound UdpClient.
 */
using mivanor.jalrevo.configurator.daliforms;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.extFlash;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.smartengine.cloud;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.forms
{
    /// <summary>
    /// Holds only static members, so the instance carries no state.
    /// </summary>
    public class TestProgramM1
    {
        public TestProgramM1()
        {
        }

        /// <summary>
        /// Sends one Modbus TCP read holding registers request (function 3) for a single register
        /// at reg on an already open connection and returns that register's 16-bit value. The
        /// caller owns the connection; this method neither opens nor closes it, and a send or read
        /// failure surfaces as an exception from the stream.
        /// </summary>
        private static uint sendModbusTCPRead(TcpClient tcp, int unid, int reg)
        {
            byte[] frame = new byte[64];
            // MBAP header: transaction 1, protocol 0, then a length of 6 counting the unit id and
            // the five PDU bytes that follow.
            frame[0] = 0;
            frame[1] = 1;
            frame[2] = 0;
            frame[3] = 0;
            frame[4] = 0;
            frame[5] = 6;
            frame[6] = (byte)unid;
            frame[7] = 3;
            // Start address is big-endian; for reg 2099 (0x0833) the bytes are 0x08 and 0x33.
            // Bytes 10 and 11 then ask for a quantity of 1.
            frame[8] = (byte)(reg >> 8);
            frame[9] = (byte)reg;
            frame[10] = 0;
            frame[11] = 1;
            tcp.SendTimeout = 2000;
            tcp.ReceiveTimeout = 5000;
            NetworkStream stream = tcp.GetStream();
            // Only the 12 request bytes go out; the same 64-byte array then receives the reply,
            // overwriting the request.
            stream.Write(frame, 0, 12);
            int received;
            // A single Read is taken as the whole reply. A normal reply is 7 header bytes,
            // function code, byte count and two data bytes, 11 in all; a 9-byte exception reply
            // also falls under 10 and gives uint.MaxValue.
            if ((received = stream.Read(frame, 0, frame.Length)) < 10)
            {
                return uint.MaxValue;
            }
            // Bytes 9 and 10 hold the register big-endian, so a reply ending 0x01 0x2C yields 300.
            return (uint)((uint)frame[9] << 8 | (uint)frame[10]);
        }

        /// <summary>
        /// Sends one Modbus TCP write multiple registers request (function 16), one 16-bit register
        /// per element of data starting at reg, then closes tcp itself. Returns true when any reply
        /// bytes arrived, without checking their content; send, read and other exceptions are
        /// swallowed and give false.
        /// </summary>
        private static bool sendModbusTCPWriteMultiple(TcpClient tcp, int unid, int reg, int[] data)
        {
            bool ok = false;
            try
            {
                int received = 0;
                // 600 bytes hold the 13-byte header and up to 293 registers.
                byte[] frame = new byte[600];

                frame[0] = 0;
                frame[1] = 1;
                frame[2] = 0;
                frame[3] = 0;
                frame[4] = 0;
                // MBAP length counts unit id, function code, two address bytes, two quantity bytes
                // and the byte count (7) plus two bytes per register: 9 for one register, 15 for
                // four. Only the low byte is set, so byte 4 stays 0.
                frame[5] = (byte)(7 + data.Length * 2);
                frame[6] = (byte)unid;
                frame[7] = 16;
                frame[8] = (byte)(reg >> 8);
                frame[9] = (byte)reg;
                frame[10] = (byte)(data.Length >> 8);
                frame[11] = (byte)data.Length;
                // Byte count is two per register, e.g. 4 for two registers.
                frame[12] = (byte)((byte)data.Length * 2);
                for (int k = 0; k < data.Length; k++)
                {
                    // Each value is written big-endian and cut to 16 bits; 0x12345 is sent as
                    // 0x23, 0x45.
                    frame[13 + k * 2] = (byte)(data[k] >> 8);
                    frame[13 + k * 2 + 1] = (byte)data[k];
                }
                try
                {
                    tcp.SendTimeout = 1000;
                    tcp.ReceiveTimeout = 3000;
                    NetworkStream stream = tcp.GetStream();
                    stream.Write(frame, 0, 13 + data.Length * 2);
                    received = stream.Read(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                }
                // Closed here whether or not the exchange worked, so the wrappers' later Close is
                // a second close of the same client.
                tcp.Close();
                ok = (received > 0);
                if (!ok)
                {
                    tcp = null;
                }
            }
            catch (Exception)
            {
            }
            return ok;
        }

        /// <summary>
        /// Opens a new connection to ip on port 8011 for one single-register read and closes it
        /// afterwards. Results are the register value, uint.MaxValue for a short reply, or 32767
        /// when the connection cannot be made or the read throws, so a real register value of 32767
        /// looks the same as a failure.
        /// </summary>
        private static uint sendXModbusTCPReadDWORD(string ip, int unid, int reg)
        {
            uint result;
            try
            {
                uint value = 32767u;
                TcpClient tcpClient = new TcpClient(ip, 8011);
                try
                {
                    value = sendModbusTCPRead(tcpClient, unid, reg);
                }
                catch (Exception)
                {
                }
                tcpClient.Close();
                result = value;
            }
            catch (Exception)
            {
                result = 32767u;
            }
            return result;
        }

        /// <summary>
        /// Opens a connection to port 8011, writes data as one register at reg, and returns false
        /// if the connection cannot be made; the X2, X3 and X4 variants do the same with two, three
        /// and four consecutive registers starting at reg.
        /// </summary>
        private static bool sendXModbusTCPWriteMultiple(string ip, int unid, int reg, int data)
        {
            bool result;
            try
            {
                TcpClient tcpClient = new TcpClient(ip, 8011);
                bool ok = false;
                try
                {
                    ok = sendModbusTCPWriteMultiple(tcpClient, unid, reg, new int[]
                    {
                        data
                    });
                }
                catch (Exception)
                {
                }
                tcpClient.Close();
                result = ok;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// data goes to reg and data2 to reg + 1 in one request.
        /// </summary>
        private static bool sendXModbusTCPWriteMultipleX2(string ip, int unid, int reg, int data, int data2)
        {
            bool result;
            try
            {
                TcpClient tcpClient = new TcpClient(ip, 8011);
                bool ok = false;
                try
                {
                    ok = sendModbusTCPWriteMultiple(tcpClient, unid, reg, new int[]
                    {
                        data,
                        data2
                    });
                }
                catch (Exception)
                {
                }
                tcpClient.Close();
                result = ok;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        private static bool sendXModbusTCPWriteMultipleX3(string ip, int unid, int reg, int data, int data2, int data3)
        {
            bool result;
            try
            {
                TcpClient tcpClient = new TcpClient(ip, 8011);
                bool ok = false;
                try
                {
                    ok = sendModbusTCPWriteMultiple(tcpClient, unid, reg, new int[]
                    {
                        data,
                        data2,
                        data3
                    });
                }
                catch (Exception)
                {
                }
                tcpClient.Close();
                result = ok;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        private static bool sendXModbusTCPWriteMultipleX4(string ip, int unid, int reg, int data, int data2, int data3, int data4)
        {
            bool result;
            try
            {
                TcpClient tcpClient = new TcpClient(ip, 8011);
                bool ok = false;
                try
                {
                    ok = sendModbusTCPWriteMultiple(tcpClient, unid, reg, new int[]
                    {
                        data,
                        data2,
                        data3,
                        data4
                    });
                }
                catch (Exception)
                {
                }
                tcpClient.Close();
                result = ok;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Connects to a gateway at a fixed address on port 8010, brings the access layer online
        /// and sends a test with 500 as argument before adding the gateway to the list, so an
        /// exception in any of these calls leaves the list unchanged. The cast throws
        /// InvalidCastException if the access layer is not a LORBETOR4SimpleIPAccessImp.
        /// </summary>
        public static void TestClick1(GatewayLister ignoreGatewayList)
        {
            MivanorGateway mivanorGateway = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("192.168.1.202", 8010, "user", "pass", 0);
            LORBETOR4SimpleIPAccessImp lorbetor4SimpleIPAccessImp = (LORBETOR4SimpleIPAccessImp)mivanorGateway.AccessLayer;
            lorbetor4SimpleIPAccessImp.setOnline();
            lorbetor4SimpleIPAccessImp.sendTest(500);
            ignoreGatewayList.addGateway(new MivanorGateway[]
            {
                mivanorGateway
            });
            // The log board is only pointed at the updated gateway list when its static reference
            // is set.
            if (DALILogBoardForm.logBoard != null)
            {
                DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
            }
        }

        public static void testClickM2()
        {
            int port = 8010;
            // The socket is created and bound once, then reused. Whichever of this method and
            // testClickDHCPServer1 runs first decides the bound port, so after this one the other
            // receives on 8010 rather than 68.
            if (TestProgramM1.udp == null)
            {
                TestProgramM1.udp = new UdpClient();
                TestProgramM1.udp.EnableBroadcast = true;
                TestProgramM1.udp.Client.EnableBroadcast = true;
                TestProgramM1.udp.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            }
            byte[] dgram = new byte[]
            {
                65, 82, 52, 71, 1,0, 0, byte.MaxValue, byte.MaxValue, 11, 0, 1, 2,1,16, 2, 0, 0, 254, 0
            };
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
            int send = TestProgramM1.udp.Send(dgram, dgram.Length, endPoint);
        }

        /// <summary>
        /// Reads seven single registers from unit 1 at the first gateway's configurator connection
        /// address, each over its own connection; return values are discarded, so this only
        /// exercises the exchange. Throws if the list holds no gateway.
        /// </summary>
        public static void testClickM3(GatewayLister ignoreGatewayList)
        {
            string ip = ignoreGatewayList.Configs.Gateways[0].Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION];
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2099);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2116);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2133);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2150);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2082);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2083);
            TestProgramM1.sendXModbusTCPReadDWORD(ip, 1, 2098);
        }

        /// <summary>
        /// Bytes per flash read or write pass, 512 KiB. Divided by 2048 and then by 64 it gives 4,
        /// the step of the block counter i in both flash tests.
        /// </summary>
        private static int readTotalSize = 524288;

        /// <summary>
        /// Runs the flash read test on a process wait form, passing the gateway list as the
        /// process's first parameter.
        /// </summary>
        public static void testClickM4(GatewayLister ignoreGatewayList)
        {
            MemoryStream memoryStream = new MemoryStream();
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(testClickM4_READ), ignoreGatewayList, null, null);
        }

        /// <summary>
        /// Reads the first gateway's external flash in 524288-byte passes and counts words that
        /// break the expected counter sequence, showing progress, the time of the last pass and the
        /// running error count.
        /// </summary>
        private static void testClickM4_READ(ProcessingMessage pm)
        {
            MivanorExternalFlash flash = ((GatewayLister)pm.Parameter1).Configs.Gateways[0].SmartEngineV4.Flash;
            MemoryStream memoryStream = new MemoryStream();
            int i = 0;
            int counter = 1434980642;
            DateTime now = DateTime.Now;
            // The first pass starts at page ID 0 and is timed on its own.
            flash.readFlashByPageID(0, readTotalSize, memoryStream, (ProcessStatusControl)pm);
            TimeSpan timeSpan = DateTime.Now - now;
            // i counts blocks of 64 pages by dividing the bytes read by 2048 and 64: a full pass
            // adds 4, and the next start page i * 64 is 256, equal to 524288 / 2048. A pass
            // shorter than 131072 bytes adds nothing, so the loop reads the same start page again.
            i += (int)checked((long)unchecked(memoryStream.Length / 2048L / 64L));
            // GetBuffer returns the stream's backing array, which can be longer than the data, so
            // the loops stop at Length and not at buffer.Length.
            byte[] buffer = memoryStream.GetBuffer();
            int errors = 0;
            for (int j = 0; j < memoryStream.Length; j = checked(j + 4))
            {
                // Each 32-bit little-endian word must equal the running counter that the write
                // test stored. counter carries across passes, so a skipped or short read shows up as
                // errors from that point on.
                if (((((buffer[j + 3] & byte.MaxValue) << 8) + (buffer[j + 2] & byte.MaxValue) << 8) + (buffer[j + 1] & byte.MaxValue) << 8) + (buffer[j] & byte.MaxValue) != counter)
                {
                    checked { errors++; }
                }
                checked { counter++; }
            }
            pm.setMessage(checked(i.ToString() + " / 2048 - (" + ((int)timeSpan.TotalSeconds).ToString() + " seconds per " + (memoryStream.Length / 1024L).ToString() + " KB) - Errors: " + errors.ToString()));
            // 2048 blocks at 4 per full pass means 511 more passes after the first. Cancellation
            // is checked only between passes.
            while (i < 2048)
            {
                if (pm.isCancel())
                {
                    break;
                }
                // Resetting the length reuses the same stream and backing array for each pass
                // instead of appending to it.
                memoryStream.SetLength(0L);
                now = DateTime.Now;
                flash.readFlashByPageID(i * 64, readTotalSize, memoryStream, (ProcessStatusControl)pm);
                timeSpan = DateTime.Now - now;
                i += (int)checked((long)unchecked(memoryStream.Length / 2048L / 64L));
                buffer = memoryStream.GetBuffer();
                for (int j = 0; j < memoryStream.Length; j = checked(j + 4))
                {
                    if (((((buffer[j + 3] & byte.MaxValue) << 8) + (buffer[j + 2] & byte.MaxValue) << 8) + (buffer[j + 1] & byte.MaxValue) << 8) + (buffer[j] & byte.MaxValue) != counter)
                    {
                        checked { errors++; }
                    }
                    checked { counter++; }
                }
                pm.setMessage(checked(i.ToString() + " / 2048 - (" + ((int)timeSpan.TotalSeconds).ToString() + " seconds per " + (memoryStream.Length / 1024L).ToString() + " KB) - Errors: " + errors.ToString()));
            }
            timeSpan = DateTime.Now - now;
        }

        /// <summary>
        /// Runs the flash write test on a process wait form with the gateway list as first
        /// parameter.
        /// </summary>
        public static void testClickM5(GatewayLister ignoreGatewayList)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(testClickM5_WRITE), ignoreGatewayList, null, null);
        }

        /// <summary>
        /// Writes the first gateway's external flash in 524288-byte passes, each filled with the
        /// next run of a rising 32-bit counter, so the whole area holds one continuous sequence
        /// starting from the same value the read test expects.
        /// </summary>
        private static void testClickM5_WRITE(ProcessingMessage pm)
        {
            MivanorExternalFlash flash = ((GatewayLister)pm.Parameter1).Configs.Gateways[0].SmartEngineV4.Flash;
            int counter = 1434980642;
            byte[] data = new byte[readTotalSize];
            int i = 0;
            // Little-endian: the lowest byte goes first, so a counter of 0x04030201 is stored as
            // 01 02 03 04.
            for (int j = 0; j < data.Length; j = checked(j + 4))
            {
                data[j] = (byte)counter;
                data[checked(j + 1)] = (byte)(counter >> 8);
                data[checked(j + 2)] = (byte)(counter >> 16);
                data[checked(j + 3)] = (byte)(counter >> 24);
                checked { counter++; }
            }
            pm.setMessage(checked(i.ToString() + " / 2048"));
            DateTime now = DateTime.Now;
            flash.writeFlashByPageID(0, data.Length, data, (ProcessStatusControl)pm);
            TimeSpan timeSpan = DateTime.Now - now;
            // data.Length is fixed at 524288, so i grows by exactly 4 per pass and the next pass
            // starts at page ID 256.
            i += checked(data.Length / 2048 / 64);
            pm.setMessage(checked(i.ToString() + " / 2048 - (" + ((int)timeSpan.TotalSeconds).ToString() + " seconds per " + (data.Length / 1024).ToString() + " KB)"));
            while (i < 2048)
            {
                // The counter is not reset, so this buffer continues the sequence where the
                // previous one ended.
                for (int j = 0; j < data.Length; j = checked(j + 4))
                {
                    data[j] = (byte)counter;
                    data[checked(j + 1)] = (byte)(counter >> 8);
                    data[checked(j + 2)] = (byte)(counter >> 16);
                    data[checked(j + 3)] = (byte)(counter >> 24);
                    checked { counter++; }
                }
                now = DateTime.Now;
                flash.writeFlashByPageID(checked(i * 64), data.Length, data, (ProcessStatusControl)pm);
                timeSpan = DateTime.Now - now;
                // The message is set before i advances, so it shows the block count the pass
                // started from, while the read test shows the count after the pass.
                pm.setMessage(checked(i.ToString() + " / 2048 - (" + ((int)timeSpan.TotalSeconds).ToString() + " seconds per " + (data.Length / 1024).ToString() + " KB)"));
                i += checked(data.Length / 2048 / 64);
            }
        }

        public static void testClickM7(GatewayLister ignoreGatewayList)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(testClickM7_WRITE), ignoreGatewayList, null, null);
        }

        private static void testClickM7_WRITE(ProcessingMessage pm)
        {
            List<int> list = new List<int>();
            MivanorExternalFlash flash = ((GatewayLister)pm.Parameter1).Configs.Gateways[0].SmartEngineV4.Flash;
            new MemoryStream();
        }

        /// <summary>
        /// Relays IPv6 UDP traffic on the DHCPv6 ports: datagrams received on 547 by a member of
        /// group ff02::1:2 are resent to that group on 547 from port 546, and after each send it
        /// waits for one datagram on 546. The loop has no exit, so it blocks the calling thread
        /// until an exception, such as a port already in use, ends it.
        /// </summary>
        public static void testClickM8(GatewayLister ignoreGatewayList)
        {
            UdpClient forwarder = new UdpClient(546, AddressFamily.InterNetworkV6);
            UdpClient listener = new UdpClient(547, AddressFamily.InterNetworkV6);
            IPAddress relayGroup = IPAddress.Parse("ff02::0001:0002");
            listener.JoinMulticastGroup(relayGroup);
            forwarder.Client.Ttl = 1;
            IPEndPoint sender = new IPEndPoint(IPAddress.IPv6Any, 0);
            IPEndPoint remoteEP = new IPEndPoint(relayGroup, 547);
            for (; ; )
            {
                // Both Receive calls block with no timeout, and each overwrites sender with the
                // source of the datagram.
                byte[] dgram = listener.Receive(ref sender);
                forwarder.Send(dgram, dgram.Length, remoteEP);
                forwarder.Receive(ref sender);
            }
        }

        /// <summary>
        /// Receives 100 datagrams on the shared udp socket and prints each sender address and
        /// length to the console; Receive blocks with no timeout, so the call returns only after
        /// all 100 arrive.
        /// </summary>
        public static void testClickDHCPServer1()
        {
            // 68 is the DHCP client port, where server replies to clients arrive.
            int port = 68;
            if (TestProgramM1.udp == null)
            {
                TestProgramM1.udp = new UdpClient();
                TestProgramM1.udp.EnableBroadcast = true;
                TestProgramM1.udp.Client.EnableBroadcast = true;
                TestProgramM1.udp.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            }
            for (int i = 0; i < 100; i = checked(i + 1))
            {
                // Receive replaces sender with the source endpoint, so starting from null is
                // enough.
                IPEndPoint sender = null;
                byte[] dgram = TestProgramM1.udp.Receive(ref sender);
                Console.WriteLine(sender.Address.ToString() + " : " + dgram.Length.ToString());
            }
        }

        /// <summary>
        /// Calls changeCloudIPandPort on the first gateway's access layer with a fixed address,
        /// port 8018 and the two device UUID values from its cached device information, then closes
        /// the connection, brings it online again and sends a test with 3000 as argument. The cast
        /// needs the first gateway to use LORBETOR4SimpleIPAccessImp.
        /// </summary>
        public static void testClickM6(GatewayLister ignoreGatewayList)
        {
            LORBETOR4SimpleIPAccessImp lorbetor4SimpleIPAccessImp = (LORBETOR4SimpleIPAccessImp)ignoreGatewayList.Configs.Gateways[0].AccessLayer;
            ulong deviceUUID1 = ignoreGatewayList.Configs.Gateways[0].Cache.DeviceInformation.DeviceUUID1;
            ulong deviceUUID2 = ignoreGatewayList.Configs.Gateways[0].Cache.DeviceInformation.DeviceUUID2;
            lorbetor4SimpleIPAccessImp.changeCloudIPandPort("192.168.1.192", 8018, deviceUUID1, deviceUUID2);
            lorbetor4SimpleIPAccessImp.closeConnection();
            lorbetor4SimpleIPAccessImp.setOnline();
            lorbetor4SimpleIPAccessImp.sendTest(3000);
        }

        public static CloudBridgeServerManager clserver;

        /// <summary>
        /// Shared by testClickM2 and testClickDHCPServer1; created on first use and not closed
        /// anywhere in this class.
        /// </summary>
        public static UdpClient udp = null;

        private static int testNo = 0;
    }
}
