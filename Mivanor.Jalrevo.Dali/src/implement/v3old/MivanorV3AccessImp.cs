/*
 * Wraps one TCP gateway connection, held in lorbetor3Imp, behind the access and control
 * interfaces, and turns DALI 102, 103 and 105 requests into opcode byte lists for the gateway.
 * Plain commands return the gateway's own serial from directCustomSendNoWait. Reads and polls
 * instead build reply frames: a size or opcode at byte 2, the channel at 3, a 16-bit serial at
 * 4-5, status at 6-7 and the payload from byte 8. Each frame goes into buffedReplies with a
 * timestamp in RepliesTick, where checkResponse later finds it by serial. Gateway notices take a
 * second path: eventNotifier_checkEvents turns them into 14-byte frames in buffedEvents and
 * EventsTick, and eventNotifier_NotifyListeners passes those to the registered listeners. No
 * thread is started here, so both notifier methods must be called repeatedly from outside, while
 * lock(this) serializes most gateway traffic.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// Besides sending, the class keeps a local serial counter, an offline flag that is used when
    /// no server object exists, and the result of the latest connection test.
    /// </summary>
    public class MivanorV3AccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// Also compared with each gateway message's SourceIP in eventNotifier_checkEvents, so only
        /// notices from this address become events.
        /// </summary>
        private string serverIP = "";
        /// <summary>
        /// Every constructor overwrites this, so 502 only holds until one of them has run.
        /// </summary>
        private int portNumber = 502;
        /// <summary>
        /// Passed as the first argument to each listener call. It stays null until
        /// setMivanorGateway is called.
        /// </summary>
        private MivanorGateway ownerGateway;

        /// <summary>
        /// Starts true, so sendTest reports FAILED until setOnline copies the server's offline
        /// state into this field.
        /// </summary>
        private bool statusOffline = true;
        /// <summary>
        /// Written at the end of every sendTest call and read back by getLastSendTestResult.
        /// </summary>
        private TestConnectionResult lastTestResult = TestConnectionResult.FAILED;

        /// <summary>
        /// Event frames from eventNotifier_checkEvents. EventsTick holds the receive time at the
        /// same index, and eventNotifier_NotifyListeners uses it to drop stale events.
        /// </summary>
        private List<byte[]> buffedEvents = new List<byte[]>();
        private List<DateTime> EventsTick = new List<DateTime>();
        /// <summary>
        /// Reply frames and their timestamps live in two separate lists that must use the same
        /// index for the same entry. Every writer adds to both lists together, and checkResponse
        /// removes from both at one index.
        /// </summary>
        private List<byte[]> buffedReplies = new List<byte[]>();
        private List<DateTime> RepliesTick = new List<DateTime>();

        /// <summary>
        /// Guarded by locking the list itself. Duplicates are refused on registration.
        /// </summary>
        private List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();

        /// <summary>
        /// Shared by every send and read method. getSerialNumber advances it even in methods whose
        /// returned serial comes from the gateway instead.
        /// </summary>
        private uint SerialNumberCount = 0;

        /// <summary>
        /// Read only by the trimming loop in eventNotifier_NotifyListeners.
        /// </summary>
        private int BufferSize = 1024 * 1;

        /// <summary>
        /// Builds a direct connection to the given address and port. The server object is created
        /// at once, and the offline flag keeps its initial value of true.
        /// </summary>
        public MivanorV3AccessImp(string tcpip, int port)
        {
            this.serverIP = tcpip;
            this.portNumber = port;
            this.lorbetor3Imp = new LORBETOR3ServerTCP(this.serverIP, this.portNumber);
        }

        /// <summary>
        /// All ten values go to the server object unchanged, but only the local address and port
        /// are kept here. changeConnection later builds its replacement from an address and port
        /// alone, without the NAT values.
        /// </summary>
        public MivanorV3AccessImp(
            string lip, int lport, string NATip, int NATport, string cIP, int cPort,
            ulong cid1, ulong cid2, ulong crc1, ulong crc2)
        {
            this.serverIP = lip;
            this.portNumber = lport;

            this.lorbetor3Imp = new LORBETOR3ServerTCP(
                lip, lport, NATip, NATport, cIP, cPort, cid1, cid2, crc1, crc2);
        }

        /// <summary>
        /// Copies only the address, the port and a server built from the old instance's server.
        /// Buffers, listeners, the owner gateway, the serial counter and the offline flag all start
        /// fresh.
        /// </summary>
        public MivanorV3AccessImp(MivanorV3AccessImp old)
        {
            this.serverIP = old.serverIP;
            this.portNumber = old.portNumber;

            this.lorbetor3Imp = new LORBETOR3ServerTCP(old.lorbetor3Imp);

        }

        /// <summary>
        /// Takes only the two list locks, not lock(this), so it can run while a send is in
        /// progress.
        /// </summary>
        public void clearBuffers()
        {
            // Each pair of lists is cleared together so that the replies and events stay
            // index-aligned with their timestamps.
            lock (buffedReplies)
            {
                this.buffedReplies.Clear();
                this.RepliesTick.Clear();
            }
            lock (buffedEvents)
            {
                this.buffedEvents.Clear();
                this.EventsTick.Clear();
            }
        }

        /// <summary>
        /// The replacement server gets plain address and port settings. Buffered frames, listeners
        /// and the statusOffline flag are left as they are.
        /// </summary>
        public void changeConnection(string tcpip, int port)
        {
            if (this.lorbetor3Imp != null)
            {
                // The old connection is closed before it is replaced.
                this.lorbetor3Imp.closeConnection();
            }

            this.serverIP = tcpip;
            this.portNumber = port;
            this.lorbetor3Imp = new LORBETOR3ServerTCP(this.serverIP, this.portNumber);
        }

        /// <summary>
        /// Sets the gateway that is handed to listeners. Events delivered before this call carry
        /// null in that argument.
        /// </summary>
        public void setMivanorGateway(MivanorGateway gw)
        {
            this.ownerGateway = gw;
        }

        /// <summary>
        /// Waits on lock(this), so a close requested during a long checkResponse wait or bank read
        /// happens only after that call ends.
        /// </summary>
        public void closeConnection()
        {
            lock (this)
            {

                this.lorbetor3Imp.closeConnection();
            }
        }

        /// <summary>
        /// Without a server object the answer is false. Otherwise the server decides.
        /// </summary>
        public bool isConnected()
        {
            if (this.lorbetor3Imp == null)
            {
                return false;
            }
            return this.lorbetor3Imp.isConnectionAlive();
        }



        public DateTime getLastWriteTime()
        {
            return this.lorbetor3Imp.LastWriteTime;
        }


        /// <summary>
        /// The local flag answers only when no server object exists. Otherwise the server's state
        /// is returned.
        /// </summary>
        public bool isOffline()
        {
            if (this.lorbetor3Imp == null)
            {
                return this.statusOffline;
            }
            return this.lorbetor3Imp.isOffline();
        }

        public void setOffline()
        {
            // The connection is closed before the gateway is marked offline.
            closeConnection();
            if (this.lorbetor3Imp != null)
            {
                this.lorbetor3Imp.setOffline();
                // Copied back so that sendTest, which reads this field, agrees with the server.
                this.statusOffline = lorbetor3Imp.isOffline();
            }
        }

        public void setOnline()
        {
            if (this.lorbetor3Imp != null)
            {
                this.lorbetor3Imp.setOnline();
                this.statusOffline = lorbetor3Imp.isOffline();
                // The connection is tested again straight after going online, which refreshes
                // lastTestResult.
                this.sendTest(300);
                // Read again after the test so the flag reflects the server state as it stands
                // once the test has run.
                this.statusOffline = lorbetor3Imp.isOffline();
            }
        }

        public uint getSerialNumber()
        {
            uint result = this.SerialNumberCount;
            this.SerialNumberCount++;
            if (result == 0)
            {
                result = this.SerialNumberCount;
                this.SerialNumberCount++;
            }
            // The counter never yields 0: when it would, the next value is used instead. The
            // result is masked to 16 bits because it is written into two bytes of a reply header.
            // Example: counter 0 returns 1 and leaves the counter at 2; counter 0x10000 returns 0
            // after masking, since only the unmasked value is checked.
            return result & 0xFFFF;
        }

        public uint sendCodes(ushort channel, List<byte> barys)
        {
            return 0;
        }

        public uint sendCodes(ushort channel, byte[] barys)
        {
            return 0;
        }

        /// <summary>
        /// The login state maps to the result as follows: NO_LOGIN_REQUIRED gives PASSED,
        /// LOGIN_PASSED and LOGIN_REQUIRED map to their namesakes, and any other value or any
        /// exception gives FAILED.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 300)

        {
            TestConnectionResult echoResult = TestConnectionResult.FAILED;
            // Only the login requirement reported by the gateway is checked. While offline, the
            // result is FAILED without contacting the gateway.
            lock (this)
            {
                try
                {
                    // This is the local flag, not the server's state. A server that goes offline
                    // on its own is still queried until setOffline or setOnline refreshes the
                    // flag.
                    if (this.statusOffline)
                    {
                        echoResult = TestConnectionResult.FAILED;
                    }
                    else
                    {
                        // The timeout is stored on the server object and is not reset here, so it
                        // stays in effect for later server reads.
                        this.lorbetor3Imp.svrReadTimeout = timeout;
                        var oldRequire = this.lorbetor3Imp.Security.isLoginRequired();
                        if (oldRequire == LORBETOR3SecurityCtrl.LOGINREQUIREMENT.NO_LOGIN_REQUIRED)
                        {
                            echoResult = TestConnectionResult.PASSED;
                        }
                        else if (oldRequire == LORBETOR3SecurityCtrl.LOGINREQUIREMENT.LOGIN_PASSED)
                        {
                            echoResult = TestConnectionResult.LOGIN_PASSED;

                        }
                        else if (oldRequire == LORBETOR3SecurityCtrl.LOGINREQUIREMENT.LOGIN_REQUIRED)
                        {
                            echoResult = TestConnectionResult.LOGIN_REQUIRED;
                        }
                        else
                        {
                            echoResult = TestConnectionResult.FAILED;
                        }
                    }
                }
                catch (Exception)
                {
                    echoResult = TestConnectionResult.FAILED;
                }
            }
            // Stored in the offline and exception cases too, so getLastSendTestResult then reports
            // FAILED.
            this.lastTestResult = echoResult;
            return echoResult;
        }

        public TestConnectionResult getLastSendTestResult()
        {
            return lastTestResult;
        }

        /// <summary>
        /// This polls one reply from the gateway and stores it in the reply buffer as a frame with
        /// opcode 0xA. Returns the serial number, or -1 when nothing arrived.
        /// </summary>
        public int preCheckResponse()
        {
            lock (this)
            {
                // A null result returns -1 at once and leaves the reply buffer unchanged.
                LORBETOR3DirectCommandResult oResult = this.lorbetor3Imp.directCustomSendAtPost(-1);

                if (oResult == null)
                {
                    return -1;
                }

                byte[] preReply = oResult.getRepliedData();
                byte[] stepResult;

                if (preReply.Length <= 1)
                {
                    // A reply of zero or one byte still gets a full 10-byte frame. Longer replies
                    // take two bytes per reply byte after an 8-byte header: 3 replies give 8 + 3*2
                    // = 14.
                    stepResult = new byte[10];
                }
                else
                {
                    stepResult = new byte[8 + preReply.Length * 2];
                }
                //Start OPCode
                stepResult[2] = 0xA;
                //channel
                stepResult[3] = 0;
                //Serial Number
                stepResult[4] = (byte)(oResult.SerialNumber >> 0);
                stepResult[5] = (byte)(oResult.SerialNumber >> 8);
                //isEvent
                stepResult[6] = 0;
                stepResult[7] = 0;
                // Status pairs start at byte 8: 1 means data follows, 0 means no reply, and 0xFF
                // means collision. A corrupted send also sets bytes 6 and 7 to 0x80 and 3.
                if (oResult.SendingCorrupted)
                {
                    // Each failed or empty poll waits 30 ms, which spaces out the retries when
                    // checkResponse loops.
                    Thread.Sleep(30);
                    stepResult[6] = (byte)(0x80);
                    stepResult[7] = (byte)(3);
                    stepResult[8] = (byte)(0);
                    stepResult[9] = (byte)(0);
                }
                else if (oResult.ReplyCollision)
                {
                    Thread.Sleep(30);
                    stepResult[8] = (byte)(0xFF);
                    stepResult[9] = (byte)(0);
                }
                else if (oResult.hasProperReply())
                {
                    // Example: two replies build a 12-byte frame with pairs at bytes 8-9 and
                    // 10-11, and each pair starts with 1.
                    stepResult[8] = (byte)(1);
                    stepResult[9] = oResult.firstReply();
                    if (preReply.Length > 1)
                    {
                        // Starts at 1 because byte 9 already holds firstReply.
                        for (int i = 1; i < preReply.Length; i++)
                        {

                            stepResult[8 + i * 2] = (byte)(1);
                            stepResult[9 + i * 2] = preReply[i];
                        }
                    }
                }
                else
                {
                    Thread.Sleep(30);
                    stepResult[8] = (byte)(0);
                    stepResult[9] = (byte)(0);
                }

                // The reply history is capped near 256 entries, dropping the oldest first. The two
                // lists are trimmed separately so that their indexes stay paired.
                while (this.buffedReplies.Count > 256)
                {
                    this.buffedReplies.RemoveAt(0);
                    continue;
                }
                while (this.RepliesTick.Count > 256)
                {
                    this.RepliesTick.RemoveAt(0);
                }
                this.buffedReplies.Add(stepResult);
                this.RepliesTick.Add(DateTime.Now);
                // The full gateway serial is returned, even though the frame stores only its low
                // 16 bits.
                return oResult.SerialNumber;

            }
        }

        /// <summary>
        /// This first searches the buffered replies for the serial. If it is not there, it polls
        /// the gateway until the timeout and checks only the newest reply after each poll. On
        /// success the reply and its timestamp are removed. On failure data is null and time is
        /// MinValue.
        /// </summary>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 1000)

        {
            lock (this)
            {
                // One wrapper is reused, and only its buffer is swapped for each frame examined.
                AccessReply oreply = new AccessReply(null);
                // Frames are scanned oldest first, so when two frames share a serial the older one
                // is returned.
                for (int i = 0; i < this.buffedReplies.Count; i++)
                {
                    byte[] breply = this.buffedReplies[i];
                    if (breply == null)
                    {
                        // Null entries are skipped but left in the buffer.
                        continue;
                    }
                    oreply.buffer = breply;
                    if (oreply.SerialNumber() != serialnumber)
                    {
                        continue;
                    }
                    //response founded
                    if (i < this.RepliesTick.Count)
                    {
                        time = this.RepliesTick[i];
                        this.RepliesTick.RemoveAt(i);
                    }
                    else
                    {
                        time = DateTime.Now;
                    }
                    data = breply;
                    this.buffedReplies.RemoveAt(i);
                    return true;
                }

                // The deadline is measured from after the buffer scan, so the time spent scanning
                // does not count against timeout.
                DateTime timeout1 = DateTime.Now.AddMilliseconds(timeout);

                // lock(this) is held for the whole wait, so other sends and polls on this object
                // block until a match is found or the deadline passes.
                while (timeout1 > DateTime.Now)
                {
                    // A failed or non-matching poll retries at once; the 30 ms sleep inside
                    // preCheckResponse keeps this from spinning tightly.
                    if (this.preCheckResponse() < 0)
                    {
                        continue;
                    }
                    if (buffedReplies.Count <= 0)
                    {
                        continue;
                    }
                    // Only the newest frame is checked. A frame polled for another serial stays in
                    // the buffer for its own caller.
                    int checkindex = buffedReplies.Count - 1;
                    byte[] breply = this.buffedReplies[checkindex];
                    if (breply == null)
                    {
                        continue;
                    }
                    oreply.buffer = breply;
                    if (oreply.SerialNumber() != serialnumber)
                    {
                        continue;
                    }
                    //response founded
                    if (checkindex < this.RepliesTick.Count)
                    {
                        time = this.RepliesTick[checkindex];
                        this.RepliesTick.RemoveAt(checkindex);
                    }
                    else
                    {
                        time = DateTime.Now;
                    }
                    data = breply;
                    this.buffedReplies.RemoveAt(checkindex);
                    return true;

                }
            }
            // Reached only after the deadline passes without a match. A timeout of zero or less
            // skips polling entirely, because the loop condition is false at once.
            data = null;
            time = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// This matches the headers built in eventNotifier_checkEvents: size byte 0xB, byte 6 set
        /// to 0xFF, and the top two channel bits 11. msg must have at least 7 bytes or the index
        /// throws.
        /// </summary>
        private bool isResponse_Event(byte[] msg)
        {
            return (msg[2] == 0xB && msg[6] == 0xff && (msg[3] & 0b1100_0000) == 0b1100_0000);
        }

        /// <summary>
        /// Registering the same listener twice is ignored, so each listener is called once per
        /// event.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                if (eventListeners.Contains(listener) == true)
                {
                    return;
                }
                this.eventListeners.Add(listener);
            }
        }

        /// <summary>
        /// Removing a listener that was never registered has no effect.
        /// </summary>
        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                this.eventListeners.Remove(listener);
            }
        }

        /// <summary>
        /// Each pass of the outer loop removes at most one event and hands it to every listener
        /// copied at the start. Passes repeat until no deliverable event is left.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] foundmsg = null;
            DateTime foundtime = DateTime.MinValue;
            // Events whose receive time is more than 30 minutes older than the start of this call
            // are dropped without being delivered.
            DateTime validtime = DateTime.Now.AddMinutes(-30);

            try
            {
                // i survives between passes because the entries before it were already found not
                // to be events. Resuming there avoids scanning them again.
                int i = 0;
                APIMivanorGateway.DALIEventListener[] ls = null;
                lock (eventListeners)
                {
                    // Listeners are copied so they can be called outside the lock, and registering
                    // or unregistering during delivery does not change this pass.
                    ls = eventListeners.ToArray();
                }
                while (true)
                {
                    lock (this.buffedEvents)
                    {
                        // The event list and its timestamp list must stay index-aligned. If their
                        // lengths differ, the older entries are trimmed from the longer list until
                        // the lengths match.
                        if (this.buffedEvents.Count != this.EventsTick.Count)
                        {
                            while (this.buffedEvents.Count > this.EventsTick.Count)
                            {
                                this.buffedEvents.RemoveAt(0);
                            }
                            while (this.buffedEvents.Count < this.EventsTick.Count)
                            {
                                this.EventsTick.RemoveAt(0);
                            }
                        }
                        foundmsg = null;
                        // Non-event buffers are skipped and kept, advancing i. Null and stale
                        // events are removed without advancing i. The first valid event is removed
                        // and delivered, and the scan resumes from the same i on the next pass.
                        while (i < this.buffedEvents.Count)
                        {
                            foundmsg = this.buffedEvents[i];
                            foundtime = this.EventsTick[i];
                            if (foundmsg == null)
                            {
                                this.buffedEvents.RemoveAt(i);
                                this.EventsTick.RemoveAt(i);
                                continue;
                            }
                            if (!isResponse_Event(foundmsg))
                            {
                                i++;
                                foundmsg = null;
                                continue;
                            }
                            // validtime is fixed once per call, so a call that runs for a long
                            // time still compares against its starting time.
                            if (foundtime.CompareTo(validtime) < 0)
                            {
                                this.buffedEvents.RemoveAt(i);
                                this.EventsTick.RemoveAt(i);
                                foundmsg = null;
                                continue;
                            }
                            this.buffedEvents.RemoveAt(i);
                            this.EventsTick.RemoveAt(i);
                            break;

                        }

                        // The loop condition reads the reply count but removes from the event
                        // lists.
                        while (this.buffedReplies.Count >= this.BufferSize)
                        {
                            this.buffedEvents.RemoveAt(0);
                            this.EventsTick.RemoveAt(0);
                            continue;
                        }
                    }

                    // The outer loop ends only when a full scan finds no deliverable event.
                    if (foundmsg == null)
                    {
                        break;
                    }
                    // Listeners run outside the buffedEvents lock, so eventNotifier_checkEvents
                    // can keep adding events while one is being delivered.
                    foreach (APIMivanorGateway.DALIEventListener la in ls)
                    {
                        try
                        {
                            // Each listener gets the owner gateway, the 14-byte frame and the
                            // frame's receive time.
                            la(this.ownerGateway, foundmsg, foundtime);
                        }
                        catch (Exception err)
                        {
                            err.ToString();
                            // A listener that throws is removed from the registered list; the copy
                            // ls is left as it is, so the rest of this pass still calls it.
                            eventListeners.Remove(la);
                        }
                    }


                }
            }
            catch (Exception err)
            {
                // An exception from the buffer handling ends the call quietly. Events still in the
                // buffer wait for the next call.
                err.ToString();
            }
        }

        /// <summary>
        /// Polls the gateway for waiting notices and turns each one into an event frame. It does
        /// not deliver them; eventNotifier_NotifyListeners does that.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try
            {
                // 0 is passed straight through to the server. A null list ends the call with
                // nothing added.
                List<LORBETOR3GridMSG> msgs = lorbetor3Imp.waitEventMessages(0);
                if (msgs == null)
                {
                    return;
                }
                for (int i = 0; i < msgs.Count; i++)
                {
                    // Each gateway message gets its own serial number, and all its notices share
                    // it. 0xFFFF is skipped, so an event serial never has all sixteen bits set.
                    uint esn = getSerialNumber();
                    if ((esn & 0xFFFF) == 0xFFFF)
                    {
                        esn = getSerialNumber();
                    }

                    LORBETOR3GridMSG ogmsg = msgs[i];

                    // Messages from another address are skipped, but the serial drawn for them is
                    // still used up.
                    if (ogmsg.SourceIP == serverIP)
                    {
                        for (int j = 0; j < ogmsg.DALINotices.Count; j++)
                        {
                            // Each notice is cast to the trace notice type. A notice of another
                            // type throws, and the outer catch then drops the rest of the batch.
                            LORBETOR3DALITraceNotice n = (LORBETOR3DALITraceNotice)ogmsg.DALINotices[j];
                            // Frame layout: 0xDA markers at bytes 0, 1 and 13, size 0xB, channel
                            // with the event bits, serial low byte first, 0xFF event flag, bit
                            // length, status, and four data bytes at 9-12.
                            byte[] buf = new byte[14];
                            buf[0] = 0xDA;
                            buf[1] = 0xDA;
                            buf[2] = 0xB; //size
                            // The top two bits 0b11 mark the channel byte as an event.
                            // isResponse_Event checks these bits, so changing this mask stops the
                            // listeners from being notified. The channel keeps only its low six
                            // bits, 0 to 63.
                            buf[3] = (byte)((n.Channel & 0b11_1111) | 0b1100_0000);//channel
                            buf[4] = (byte)(esn >> 0);
                            buf[5] = (byte)(esn >> 8);
                            buf[6] = 0xFF;
                            // Bits 0-6 hold the frame length in bits. DataSize 3 gives 24, which
                            // fits in 7 bits for DataSize up to 15. Bit 7 is set when bit 0x10 of
                            // the notice direction is set.
                            buf[7] = (byte)((n.DataSize * 8) | ((n.Direction & 0x10) == 0 ? 0x00 : 0x80));
                            // Bit 7 of byte 8 is set for any nonzero StatusFlag, and the data
                            // bytes then stay zero.
                            buf[8] = (byte)(n.StatusFlag == 0 ? 0x00 : 0x80);
                            buf[9] = 0x00;
                            buf[10] = 0x00;
                            buf[11] = 0x00;
                            buf[12] = 0x00;
                            buf[13] = 0xDA;

                            // A flagged notice carries no data and adds a 40 ms pause before it is
                            // buffered.
                            if (n.StatusFlag != 0)
                            {
                                Thread.Sleep(40);
                            }
                            else
                            {
                                // Data is right-aligned in bytes 9-12. Example: DataSize 2 with
                                // data 0x12, 0x34 gives 00 00 12 34. A DataSize outside 1 to 4
                                // leaves all four bytes zero.
                                if (n.DataSize == 1)
                                {
                                    buf[9] = 0x00;
                                    buf[10] = 0x00;
                                    buf[11] = 0x00;
                                    buf[12] = n.DataBuf[0];
                                }
                                else if (n.DataSize == 2)
                                {
                                    buf[9] = 0x00;
                                    buf[10] = 0x00;
                                    buf[11] = n.DataBuf[0];
                                    buf[12] = n.DataBuf[1];
                                }
                                else if (n.DataSize == 3)
                                {
                                    buf[9] = 0x00;
                                    buf[10] = n.DataBuf[0];
                                    buf[11] = n.DataBuf[1];
                                    buf[12] = n.DataBuf[2];
                                }
                                else if (n.DataSize == 4)
                                {
                                    buf[9] = n.DataBuf[0];
                                    buf[10] = n.DataBuf[1];
                                    buf[11] = n.DataBuf[2];
                                    buf[12] = n.DataBuf[3];
                                }
                            }
                            // Each frame is added under the buffedEvents lock, which keeps it
                            // paired with its timestamp while the notifier trims the lists.
                            lock (buffedEvents)
                            {
                                this.buffedEvents.Add(buf);
                                this.EventsTick.Add(DateTime.Now);
                            }
                        }
                    }
                }
                // A 1 ms pause follows every batch that was not null, even an empty one.
                Thread.Sleep(1);
            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Sends one two-byte frame, target then command, or two identical frames when repeattimes
        /// is 1, and does not wait for a reply. The second argument to the server, 2, matches the
        /// bytes per frame; the 103 and 105 methods pass 3 and 4.
        /// </summary>
        public uint sendDALI102Command(ushort channel, byte DALI102Target, byte DALI102Command, short priorty = 2, short repeattimes = 0)
        {
            lock (this)
            {
                // Only 0 or 1 repeat is supported. A larger count returns 0 without sending.
                if (repeattimes > 1)
                {
                    return 0;
                }

                // This advances the local counter only. The value returned comes from the gateway
                // send, not from this counter.
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                opCodes.Add(DALI102Target);
                opCodes.Add(DALI102Command);
                if (repeattimes == 1)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add(DALI102Command);
                }
                // No frame is buffered here. Any reply has to be polled later through
                // preCheckResponse or checkResponse.
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 2, opCodes);
                if (sendingResult < 0)
                {
                    // 0xFFFFFF is above any 16-bit serial, so callers can tell a network error
                    // apart from a real serial.
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }

        /// <summary>
        /// Builds one batch in a fixed order: DTR loads, the command, its optional repeat, then the
        /// DTR queries. Example: DTR0 5 with queryDTR0 gives SetDTR0, 5, target, command, target,
        /// QueryDTR0.
        /// </summary>
        public uint sendDALI102CommandWithDTRs(ushort channel, byte DALI102Target, byte DALI102Command, bool twice = false,
            short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                // A negative DTR value means "do not set". Values 0 to 255 are sent before the
                // command so it can read them.
                if (DTR0 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR0);
                    // The short is cast to a byte, so a value above 255 keeps only its low byte;
                    // 300 becomes 44.
                    opCodes.Add((byte)DTR0);
                }
                if (DTR1 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR1);
                    opCodes.Add((byte)DTR1);
                }
                if (DTR2 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR2);
                    opCodes.Add((byte)DTR2);
                }
                opCodes.Add(DALI102Target);
                opCodes.Add(DALI102Command);
                if (twice)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add(DALI102Command);
                }
                // Query frames come last so that they read the DTR values after the command has
                // run.
                if (queryDTR0)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR0);
                }
                if (queryDTR1)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR1);
                }
                if (queryDTR2)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR2);
                }
                // Uses the same send path and the same 0xFFFFFF error value as sendDALI102Command.
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 2, opCodes);
                if (sendingResult < 0)
                {
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }

        /// <summary>
        /// Builds the same batch as sendDALI102CommandWithDTRs, with the device-type enable pair
        /// inserted before the command. When twice is set, the repeat follows without a second
        /// enable.
        /// </summary>
        public uint sendDALI102DeviceTypeCommandWithDTRs(ushort channel,
            byte DeviceType, byte DALI102Target, byte DALI102Command, bool twice = false,
            short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                if (DTR0 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR0);
                    opCodes.Add((byte)DTR0);
                }
                if (DTR1 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR1);
                    opCodes.Add((byte)DTR1);
                }
                if (DTR2 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI102Special_SetDTR2);
                    opCodes.Add((byte)DTR2);
                }
                // The device-type enable has to come right before the command it applies to, after
                // the DTR settings and before the target/command pair.
                opCodes.Add((byte)DALIOpCodes.DALI102Special_EnableDeviceX);
                opCodes.Add(DeviceType);
                opCodes.Add(DALI102Target);
                opCodes.Add(DALI102Command);
                if (twice)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add(DALI102Command);
                }
                if (queryDTR0)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR0);
                }
                if (queryDTR1)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR1);
                }
                if (queryDTR2)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add((byte)DALIOpCodes.DALI102Gear_QueryDTR2);
                }
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 2, opCodes);
                if (sendingResult < 0)
                {
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }

        /// <summary>
        /// Sends three-byte frames of target, opcode and command. repeattimes above 1 returns 0
        /// without sending, and 1 repeats the frame once.
        /// </summary>
        public uint sendDALI103Command(ushort channel,
            byte DALI103Target, byte DALI103OpCode, byte DALI103Command,
            short priorty = 2, short repeattimes = 0)
        {
            lock (this)
            {
                if (repeattimes > 1)
                {
                    return 0;
                }
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                opCodes.Add(DALI103Target);
                opCodes.Add(DALI103OpCode);
                opCodes.Add(DALI103Command);
                if (repeattimes == 1)
                {
                    opCodes.Add(DALI103Target);
                    opCodes.Add(DALI103OpCode);
                    opCodes.Add(DALI103Command);
                }
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 3, opCodes);
                if (sendingResult < 0)
                {
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }

        public uint sendDALI103CommandWithDTRs(ushort channel,
            byte DALI103Target, byte DALI103OpCode, byte DALI103Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                // Where possible, DTR pairs are loaded with one combined frame. DTR1 is repeated
                // in the second frame when all three are set. If not, each DTR is set with its own
                // 193-prefixed three-byte frame.
                if (DTR0 >= 0 && DTR1 >= 0)
                {
                    // The combined frame carries DTR1 before DTR0. Example: DTR0 1, DTR1 2 and
                    // DTR2 3 give a C7 frame with 2, 1 and then a C9 frame with 3, 2.
                    opCodes.Add((byte)DALIOpCodes.DALI103_0xC7_DTR1_DTR0);
                    opCodes.Add((byte)(DTR1));
                    opCodes.Add((byte)(DTR0));
                    if (DTR2 >= 0)
                    {
                        opCodes.Add((byte)DALIOpCodes.DALI103_0xC9_DTR2_DTR1);
                        opCodes.Add((byte)(DTR2));
                        opCodes.Add((byte)(DTR1));
                    }
                }
                else if (DTR1 >= 0 && DTR2 >= 0)
                {
                    opCodes.Add((byte)DALIOpCodes.DALI103_0xC9_DTR2_DTR1);
                    opCodes.Add((byte)(DTR2));
                    opCodes.Add((byte)(DTR1));
                }
                else
                {
                    // Example: DTR0 1 and DTR2 3 without DTR1 land here. They are sent as two
                    // separate frames: 193, C1_DTR0, 1 and 193, C1_DTR2, 3.
                    if (DTR0 >= 0)
                    {
                        opCodes.Add(193);
                        opCodes.Add((byte)DALIOpCodes.DALI103_0xC1_DTR0);
                        opCodes.Add((byte)DTR0);
                    }
                    if (DTR1 >= 0)
                    {
                        opCodes.Add(193);
                        opCodes.Add((byte)DALIOpCodes.DALI103_0xC1_DTR1);
                        opCodes.Add((byte)DTR1);
                    }
                    if (DTR2 >= 0)
                    {
                        opCodes.Add(193);
                        opCodes.Add((byte)DALIOpCodes.DALI103_0xC1_DTR2);
                        opCodes.Add((byte)DTR2);
                    }
                }

                // After the DTR frames come the command and its optional repeat, then the queries.
                opCodes.Add(DALI103Target);
                opCodes.Add(DALI103OpCode);
                opCodes.Add(DALI103Command);
                if (twice)
                {
                    opCodes.Add(DALI103Target);
                    opCodes.Add(DALI103OpCode);
                    opCodes.Add(DALI103Command);
                }
                if (queryDTR0)
                {
                    opCodes.Add(DALI103Target);
                    // The 0xfe opcode byte in each query frame is the same as the one used for
                    // memory reads in send103Code calls.
                    opCodes.Add(0xfe);
                    opCodes.Add((byte)DALIOpCodes.DALI103Input_QUERY_DTR0);
                }
                if (queryDTR1)
                {
                    opCodes.Add(DALI103Target);
                    opCodes.Add(0xfe);
                    opCodes.Add((byte)DALIOpCodes.DALI103Input_QUERY_DTR1);
                }
                if (queryDTR2)
                {
                    opCodes.Add(DALI103Target);
                    opCodes.Add(0xfe);
                    opCodes.Add((byte)DALIOpCodes.DALI103Input_QUERY_DTR2);
                }
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 3, opCodes);
                if (sendingResult < 0)
                {
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }



        /// <summary>
        /// Returns the first reply byte, 0 to 255. It returns 0xFFFF when the send failed or was
        /// corrupted, and 0x1000 when no proper reply came. Callers treat any value above 255 as
        /// "no data".
        /// </summary>
        private uint send102Code(ushort channel, byte DALI102Target, byte DALI102Command, bool twice)
        {
            // Waits for the gateway result, unlike the NoWait sends. Both failure paths pause 30
            // ms before returning.
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                opCodes.Add(DALI102Target);
                opCodes.Add(DALI102Command);
                if (twice)
                {
                    opCodes.Add(DALI102Target);
                    opCodes.Add(DALI102Command);
                }
                var sendingResult = this.lorbetor3Imp.directCustomSend(channel, 2, opCodes);
                if (sendingResult == null || sendingResult.SendingCorrupted)
                {
                    Thread.Sleep(30);
                    return 0xFFFF;
                }
                else
                {
                    if (sendingResult.hasProperReply())
                    {
                        return sendingResult.firstReply();
                    }
                    Thread.Sleep(30);
                    return 0x1000;
                }
            }

        }

        /// <summary>
        /// Sends the batch in one go as two-byte frames and returns the raw result, null included,
        /// leaving all checks to the caller.
        /// </summary>
        private LORBETOR3DirectCommandResult send102Codes(ushort channel, byte[] codes)
        {
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                opCodes.AddRange(codes);

                return this.lorbetor3Imp.directCustomSend(channel, 2, opCodes);

            }
        }

        /// <summary>
        /// Three-byte counterpart of send102Code with the same return codes: the reply byte, 0xFFFF
        /// for a failed or corrupted send, and 0x1000 when no proper reply came.
        /// </summary>
        private uint send103Code(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, bool twice)
        {
            lock (this)
            {
                getSerialNumber();
                List<byte> opCodes = new List<byte>();

                opCodes.Add(DALI103Target);
                opCodes.Add(DALI103OpCode);
                opCodes.Add(DALI103Command);
                if (twice)
                {
                    opCodes.Add(DALI103Target);
                    opCodes.Add(DALI103OpCode);
                    opCodes.Add(DALI103Command);
                }
                var sendingResult = this.lorbetor3Imp.directCustomSend(channel, 3, opCodes);
                if (sendingResult == null || sendingResult.SendingCorrupted)
                {
                    Thread.Sleep(30);
                    return 0xFFFF;
                }
                else
                {
                    if (sendingResult.hasProperReply())
                    {
                        return sendingResult.firstReply();
                    }
                    Thread.Sleep(30);
                    return 0x1000;
                }
            }

        }

        /// <summary>
        /// Reads count bytes from a memory bank in one batch and buffers the result as a frame. It
        /// returns the serial to pass to checkResponse.
        /// </summary>
        public uint sendDALI102ReadBank(ushort channel,
            byte DALI102Target, int bank, int start, int count,
            short priorty = 2)

        {
            lock (this)
            {
                List<byte> allcodes = new List<byte>();
                // DTR0 is set to the start offset and DTR1 to the bank, and then one read is made
                // per requested byte. Start and bank are cut to one byte each.
                allcodes.Add((byte)(DALIOpCodes.DALI102Special_SetDTR0));
                allcodes.Add((byte)(start));
                allcodes.Add((byte)(DALIOpCodes.DALI102Special_SetDTR1));
                allcodes.Add((byte)(bank));
                for (int i = 0; i < count; i++)
                {
                    allcodes.Add(DALI102Target);
                    allcodes.Add((byte)(DALIOpCodes.DALI102Gear_ReadMemoryLocation));
                }

                // All DTR loads and reads go out in a single gateway send.
                var sendResult = this.send102Codes(channel, allcodes.ToArray());
                List<byte> founddatas = new List<byte>();
                byte[] sendingResultWithMivanorControl = null;
                if (sendResult != null)
                {
                    for (int i = 0; i < sendResult.Replies.Length; i++)
                    {
                        // Only good replies are kept, so one lost reply shortens the array below
                        // count and the whole read becomes an error frame. Example: count 3 with
                        // two good replies gives an 8-byte error frame.
                        if (sendResult.Replies[i].isGoodReply())
                        {
                            founddatas.Add(sendResult.Replies[i].ReplyData);
                        }
                    }
                    sendingResultWithMivanorControl = founddatas.ToArray();
                }
                if (sendingResultWithMivanorControl == null || sendingResultWithMivanorControl.Length == 0)
                {
                    sendingResultWithMivanorControl = null;
                    Thread.Sleep(30);
                }
                //build reply
                int founded = 0x1;
                // The caller must pass this serial to checkResponse to get the buffered frame.
                uint retSN = getSerialNumber();
                byte[] buf;
                // Any lost or bad reply turns the whole result into an 8-byte error frame. A
                // partial result is never returned.
                if (sendingResultWithMivanorControl == null || sendingResultWithMivanorControl.Length != count)
                {
                    buf = new byte[8];
                    buf[2] = 0x8;
                    buf[3] = (byte)(channel);
                    buf[4] = (byte)(retSN);
                    buf[5] = (byte)(retSN >> 8);
                    buf[6] = (byte)(AccessReply.ReplyError_BadData);
                    buf[7] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    // Bit i marks byte i as present. Only 16 bits reach bytes 8 and 9, so for
                    // count above 16 the higher bits are lost.
                    for (int i = 0; i < count; i++)
                    {
                        founded |= (1 << i);
                    }
                    // The payload starts at byte 10, after the two bitmap bytes. Example: count 4
                    // gives a 14-byte frame with size 14 and bitmap 0x000F.
                    buf = new byte[10 + sendingResultWithMivanorControl.Length];
                    buf[2] = (byte)(10 + sendingResultWithMivanorControl.Length); //size
                    buf[3] = (byte)(channel); //channel
                    buf[4] = (byte)(retSN);
                    buf[5] = (byte)(retSN >> 8);
                    buf[6] = 0x00;
                    buf[7] = 0x00;
                    buf[8] = (byte)(founded);
                    buf[9] = (byte)(founded >> 8);
                    for (int i = 0; i < sendingResultWithMivanorControl.Length; i++)
                    {
                        buf[10 + i] = sendingResultWithMivanorControl[i];
                    }
                }
                // Unlike preCheckResponse, this add takes the buffedReplies lock as well as
                // lock(this).
                lock (this.buffedReplies)
                {
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(buf);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return retSN;
            }
        }


        /// <summary>
        /// Reads a whole bank: the byte at offset 0 gives the length, and the bytes after it are
        /// read next. The result is buffered in 104-byte frames that share one serial.
        /// </summary>
        public uint sendDALI102ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            lock (this)
            {

                // Reading starts at offset 0 of the bank. The first byte read is used as the
                // length of the rest.
                send102Code(channel, (byte)(DALIOpCodes.DALI102Special_SetDTR0), 0, false);
                send102Code(channel, (byte)(DALIOpCodes.DALI102Special_SetDTR1), (byte)(bank), false);

                List<byte> databytes = new List<byte>();

                int len = 2;
                byte[] groupxinbytes = new byte[32];
                // len starts at 2 only so that the loop runs once. After the first read, len + 1
                // reads are made in total. If the first read fails the loop stops, and databytes
                // stays empty.
                for (int i = 0; i < len + 1; i++)
                {
                    // Example: a first read of 10 sets len to 10, which gives 11 reads in all,
                    // offsets 0 to 10, with the length byte itself kept in databytes.
                    var result = send102Code(channel, DALI102Target, (byte)(DALIOpCodes.DALI102Gear_ReadMemoryLocation), false);
                    if (i == 0)
                    {
                        if (result > 255)
                        {
                            break;
                        }
                        else
                        {
                            len = (int)result;
                        }
                    }
                    // A failed later read stores 0 and leaves its bitmap bit clear, so the caller
                    // can tell it apart from a real zero.
                    if (result > 255)
                    {
                        databytes.Add((byte)(0));
                        continue;
                    }
                    // The presence bitmap holds up to 256 bits in 32 bytes, one bit for each byte
                    // read.
                    groupxinbytes[i / 8] |= (byte)(1 << (i % 8));
                    databytes.Add((byte)(result));
                }
                uint serialnumber = getSerialNumber();
                int processOffset = 0;
                // With nothing read, one 104-byte frame with an empty bitmap and zero data is
                // still buffered, so checkResponse finds a frame for the returned serial.
                if (databytes.Count == 0)
                {
                    byte[] buf = new byte[104];
                    buf[2] = 15;
                    buf[3] = (byte)(channel);
                    buf[4] = (byte)(serialnumber);
                    buf[5] = (byte)(serialnumber >> 8);
                    buf[6] = (byte)(0);
                    buf[7] = (byte)(0);
                    lock (this.buffedReplies)
                    {
                        while (this.buffedReplies.Count > 256)
                        {
                            this.buffedReplies.RemoveAt(0);
                        }
                        while (this.RepliesTick.Count > 256)
                        {
                            this.RepliesTick.RemoveAt(0);
                        }
                        this.buffedReplies.Add(buf);
                        this.RepliesTick.Add(DateTime.Now);
                    }
                }
                else
                    while (processOffset < databytes.Count)
                    {
                        // Each 104-byte frame carries 8 bitmap bytes and up to 64 data bytes. Byte
                        // 6 is set to 8 while more frames follow. Example: 100 bytes give two
                        // frames, of 64 and 36 bytes, and only the first has byte 6 set to 8.
                        // Every frame shares one serial number.
                        byte[] buf = new byte[104];
                        // The size byte is fixed at 15 for every 104-byte frame.
                        buf[2] = 15;
                        buf[3] = (byte)(channel);
                        buf[4] = (byte)(serialnumber);
                        buf[5] = (byte)(serialnumber >> 8);
                        buf[6] = (byte)(0);
                        buf[7] = (byte)(0);
                        for (int i = 0; i < 8; i++)
                        {
                            // processOffset / 8 picks this frame's slice of the bitmap, so the
                            // second frame, at offset 64, copies bitmap bytes 8 to 15. A length
                            // byte of 255 gives 256 reads, four frames and all 32 bitmap bytes.
                            buf[8 + i] = groupxinbytes[i + processOffset / 8];
                        }
                        for (int i = 0; (i + processOffset) < databytes.Count && i < 64; i++)
                        {
                            buf[16 + i] = databytes[i + processOffset];
                        }
                        processOffset += 64;
                        if (processOffset < databytes.Count)
                        {
                            buf[6] = (byte)(8);
                        }
                        lock (this.buffedReplies)
                        {
                            while (this.buffedReplies.Count > 256)
                            {
                                this.buffedReplies.RemoveAt(0);
                            }
                            while (this.RepliesTick.Count > 256)
                            {
                                this.RepliesTick.RemoveAt(0);
                            }
                            this.buffedReplies.Add(buf);
                            this.RepliesTick.Add(DateTime.Now);
                        }
                    }
                return serialnumber;
            }
        }
        /// <summary>
        /// Unlike the 102 version, each byte here is read by its own waiting send.
        /// </summary>
        public uint sendDALI103ReadBank(ushort channel,
            byte DALI103Target, int bank, int start, int count,
            short priorty = 2)

        {
            lock (this)
            {
                // The 103 form sets DTR1 to the bank and DTR0 to the start in one frame before the
                // reads.
                send103Code(channel, (byte)(DALIOpCodes.DALI103_0xC7_DTR1_DTR0), (byte)(bank), (byte)(start), false);
                List<byte> databytes = new List<byte>();
                int founded = 0x0;
                // A failed read stores 0 with its bit clear instead of failing the whole read, so
                // the frame always carries count data bytes.
                for (int i = 0; i < count; i++)
                {
                    var result = send103Code(channel, DALI103Target, (byte)(254), (byte)(DALIOpCodes.DALI103Input_READ_MEMORY), false);
                    if (result > 255)
                    {
                        databytes.Add((byte)(0));
                    }
                    else
                    {
                        founded |= (1 << i);
                        databytes.Add((byte)(result));
                    }
                    // 5 ms pause between successive reads.
                    Thread.Sleep(5);
                }
                // The bitmap is an int, but only bits 0 to 15 reach bytes 8 and 9.
                uint serialnumber = getSerialNumber();
                byte[] buf = new byte[10 + databytes.Count];
                buf[2] = (byte)(10 + databytes.Count); //size
                buf[3] = (byte)(channel); //channel
                buf[4] = (byte)(serialnumber);
                buf[5] = (byte)(serialnumber >> 8);
                buf[6] = 0x00;
                buf[7] = 0x00;
                buf[8] = (byte)(founded);
                buf[9] = (byte)(founded >> 8);
                for (int i = 0; i < databytes.Count; i++)
                {
                    buf[10 + i] = databytes[i];
                }
                lock (this.buffedReplies)
                {
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(buf);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return serialnumber;
            }
        }

        /// <summary>
        /// Works like sendDALI102ReadWholeBank, except that DTR1 (the bank) and DTR0 (zero) are
        /// loaded with one combined frame and each read is a three-byte frame with opcode 254.
        /// </summary>
        public uint sendDALI103ReadWholeBank(ushort channel, byte DALI103Target, int bank, short priorty = 2)
        {
            lock (this)
            {
                send103Code(channel, (byte)(DALIOpCodes.DALI103_0xC7_DTR1_DTR0), (byte)(bank), (byte)(0), false);

                List<byte> databytes = new List<byte>();

                int len = 2;
                byte[] groupxinbytes = new byte[32];
                // The same length-driven loop: the first byte read sets how many more follow, and
                // a failed first read leaves databytes empty.
                for (int i = 0; i < len + 1; i++)
                {
                    var result = send103Code(channel, DALI103Target, (byte)(254), (byte)(DALIOpCodes.DALI103Input_READ_MEMORY), false);
                    if (i == 0)
                    {
                        if (result > 255)
                        {
                            break;
                        }
                        else
                        {
                            len = (int)result;
                        }
                    }
                    if (result > 255)
                    {
                        databytes.Add((byte)(0));
                        continue;
                    }
                    groupxinbytes[i / 8] |= (byte)(1 << (i % 8));
                    databytes.Add((byte)(result));
                }
                uint serialnumber = getSerialNumber();
                int processOffset = 0;
                if (databytes.Count == 0)
                {
                    byte[] buf = new byte[104];
                    buf[2] = 15;
                    buf[3] = (byte)(channel);
                    buf[4] = (byte)(serialnumber);
                    buf[5] = (byte)(serialnumber >> 8);
                    buf[6] = (byte)(0);
                    buf[7] = (byte)(0);
                    lock (this.buffedReplies)
                    {
                        while (this.buffedReplies.Count > 256)
                        {
                            this.buffedReplies.RemoveAt(0);
                        }
                        while (this.RepliesTick.Count > 256)
                        {
                            this.RepliesTick.RemoveAt(0);
                        }
                        this.buffedReplies.Add(buf);
                        this.RepliesTick.Add(DateTime.Now);
                    }
                }
                else
                    while (processOffset < databytes.Count)
                    {
                        // The same 104-byte layout as the 102 version: bitmap slice at bytes 8-15,
                        // up to 64 data bytes from byte 16, and byte 6 set to 8 while more frames
                        // follow.
                        byte[] buf = new byte[104];
                        buf[2] = 15;
                        buf[3] = (byte)(channel);
                        buf[4] = (byte)(serialnumber);
                        buf[5] = (byte)(serialnumber >> 8);
                        buf[6] = (byte)(0);
                        buf[7] = (byte)(0);
                        for (int i = 0; i < 8; i++)
                        {
                            buf[8 + i] = groupxinbytes[i + processOffset / 8];
                        }
                        for (int i = 0; (i + processOffset) < databytes.Count && i < 64; i++)
                        {
                            buf[16 + i] = databytes[i + processOffset];
                        }
                        processOffset += 64;
                        if (processOffset < databytes.Count)
                        {
                            buf[6] = (byte)(8);
                        }
                        lock (this.buffedReplies)
                        {
                            while (this.buffedReplies.Count > 256)
                            {
                                this.buffedReplies.RemoveAt(0);
                            }
                            while (this.RepliesTick.Count > 256)
                            {
                                this.RepliesTick.RemoveAt(0);
                            }
                            this.buffedReplies.Add(buf);
                            this.RepliesTick.Add(DateTime.Now);
                        }
                    }
                return serialnumber;
            }
        }


        /// <summary>
        /// Sends caller-supplied two-byte frames as one batch and buffers every reply. It returns
        /// the local serial to use with checkResponse.
        /// </summary>
        public uint sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            lock (this)
            {
                List<byte> opCodes = new List<byte>();
                // An odd trailing byte in mcds is ignored; only whole pairs are sent.
                for(int i=0;i< mcds.Length / 2; i++)
                {
                    // Example: a 5-byte mcds gives two frames, from bytes 0-1 and 2-3.
                    opCodes.Add(mcds[i * 2]);
                    opCodes.Add(mcds[i * 2 + 1]);
                }
                LORBETOR3DirectCommandResult oResult = this.send102Codes(channel, opCodes.ToArray());
                int bitmap = 0;
                uint serialnumber = getSerialNumber();
                byte[] buf;
                if (oResult == null || oResult.SendingCorrupted)
                {
                    buf = new byte[8];
                    buf[2] = (byte)(0x8);
                    // Bit 7 of the channel byte is set in both frames built here.
                    buf[3] = (byte)(channel | 0x80);
                    buf[4] = (byte)(serialnumber);
                    buf[5] = (byte)(serialnumber >> 8);
                    buf[6] = (byte)(AccessReply.ReplyError_BadData);
                    buf[7] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    // The bitmap uses hasReply, but every reply's data byte is copied anyway, so a
                    // byte whose bit is clear holds whatever ReplyData returned.
                    for (int i = 0; i < oResult.Replies.Length; i++)
                    {
                        if (oResult.Replies[i].hasReply())
                        {
                            // Bit i marks reply i as present. The bitmap keeps 16 bits.
                            bitmap |= (1 << i);
                        }
                    }
                    // Example: three replies with only the first and third answered give a 13-byte
                    // frame with bitmap 0x0005.
                    buf = new byte[10 + oResult.Replies.Length];
                    buf[2] = (byte)(10 + oResult.Replies.Length);
                    buf[3] = (byte)(channel | 0x80);
                    buf[4] = (byte)(serialnumber >> 0);
                    buf[5] = (byte)(serialnumber >> 8);
                    buf[6] = (byte)(0);
                    buf[7] = (byte)(0);
                    buf[8] = (byte)(bitmap);
                    buf[9] = (byte)(bitmap >> 8);
                    for (int i = 0; i < oResult.Replies.Length; i++)
                    {
                        buf[10 + i] = oResult.Replies[i].ReplyData;
                    }
                }
                lock (this.buffedReplies)
                {
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(buf);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return serialnumber;
            }
        }

        /// <summary>
        /// Sends four-byte frames Op1 to Op4 with frame size 4. repeattimes is handled as in the
        /// 102 and 103 commands.
        /// </summary>
        public uint sendDALI105Command(ushort channel,
            byte Op1, byte Op2, byte Op3, byte Op4,
            short priorty = 2, short repeattimes = 0)
        {
            lock (this)
            {
                if (repeattimes > 1)
                {
                    return 0;
                }
                getSerialNumber();
                List<byte> opCodes = new List<byte>();
                opCodes.Add(Op1);
                opCodes.Add(Op2);
                opCodes.Add(Op3);
                opCodes.Add(Op4);
                if (repeattimes == 1)
                {
                    opCodes.Add(Op1);
                    opCodes.Add(Op2);
                    opCodes.Add(Op3);
                    opCodes.Add(Op4);
                }
                int sendingResult = this.lorbetor3Imp.directCustomSendNoWait(channel, 4, opCodes);
                if (sendingResult < 0)
                {
                    return 0xFFFFFF;//total networking error
                }
                return (uint)sendingResult;
            }
        }


        public uint stopAllRunningCommands(ushort channel)
        {
            return 0;
        }

        /// <summary>
        /// Reports that this access layer offers no Mivanor addressing. The next method does the
        /// same for the smart engine.
        /// </summary>
        public bool supportMivanorAddressing()
        {
            return false;
        }

        public bool supportMivanorSmartEngine()
        {
            return false;
        }


        /// <summary>
        /// The single server object behind every gateway call. Each constructor creates one, and
        /// changeConnection replaces it.
        /// </summary>
        public LORBETOR3ServerTCP lorbetor3Imp;

        /// <summary>
        /// Passes the credentials straight to the server and returns its result.
        /// </summary>
        public bool signIn(string username, string password)
        {
            return lorbetor3Imp.signIn(username, password);
        }

    }
}
