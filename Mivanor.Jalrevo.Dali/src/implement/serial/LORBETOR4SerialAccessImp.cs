/*
 * Talks to a DALI gateway over a serial port using a framed byte protocol. Each outgoing payload
 * is wrapped as D5 D5, a length byte, the channel, a 16-bit serial and a D5 trailer, and that
 * serial is the handle a caller uses to collect the matching reply. Incoming bytes build up in a
 * fixed receive buffer, from which readDataFromPort resynchronises on the header and cuts out
 * whole frames. checkResponse pulls frames until one with the wanted serial appears and parks
 * every other frame, with its receive time, in a shared reply list. Event frames in that list are
 * left for eventNotifier_NotifyListeners to hand to registered listeners. The instance starts
 * offline, so setOnline must be called before any send can open the port.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Threading;

namespace mivanor.jalrevo.implement.serial
{
    /// <summary>
    /// One instance owns one port. The reply list, the receive buffer and the serial counter belong
    /// to the instance and are shared by all of its callers.
    /// </summary>
    public class LORBETOR4SerialAccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// setupPort opens the port under this name. changePortName also closes any open port, so
        /// the next send reopens it under the new name.
        /// </summary>
        private String portName = "";
        /// <summary>
        /// Milliseconds, applied as SerialPort.ReadTimeout when the port is opened.
        /// </summary>
        private int ReadWaitTime = 10;
        /// <summary>
        /// Milliseconds, applied as SerialPort.WriteTimeout when the port is opened.
        /// </summary>
        private int WriteWaitTime = 20;
        /// <summary>
        /// Passed as the first argument to every listener call. It stays null until
        /// setMivanorGateway is called.
        /// </summary>
        private MivanorGateway ownerGateway = null;
        /// <summary>
        /// The open port, or null, in which case the next setupPort builds a new one. It also
        /// serves as the lock that keeps port reads and writes apart.
        /// </summary>
        private SerialPort sPort = null;
        
        /// <summary>
        /// The last serial handed out. getSerialNumber keeps it within 1 to 65535.
        /// </summary>
        private uint   SerialNumberCount = 0;
        /// <summary>
        /// Raw byte accumulator. Port bytes are appended at receivedCount, complete frames are cut
        /// from the front, and the remainder shifts down. Reads are capped to the free space, so
        /// the buffer never overflows.
        /// </summary>
        private byte[] receiveBuffers = new byte[2048];
        /// <summary>
        /// Number of valid bytes at the start of receiveBuffers.
        /// </summary>
        private int    receivedCount = 0;
        
        /// <summary>
        /// Frames read but not yet claimed: replies waiting for a checkResponse caller, and event
        /// frames waiting for the notifier. It is guarded by locking this list.
        /// </summary>
        private List<byte[]>   buffedReplies = new List<byte[]>();
        /// <summary>
        /// Receive time of the buffedReplies entry at the same index. Every add and remove touches
        /// both lists so the indexes stay aligned.
        /// </summary>
        private List<DateTime> RepliesTick   = new List<DateTime>();
	    /// <summary>
	    /// Once the buffered count reaches this value the oldest entries are dropped, leaving at
	    /// most 1023.
	    /// </summary>
	    private int            BufferSize    = 1024;
        
        /// <summary>
        /// Registered listeners, guarded by locking this list.
        /// </summary>
        private List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();
        /// <summary>
        /// Array snapshot of eventListeners used during delivery. It is rebuilt when it is null or
        /// when eventListenersRenewed is set.
        /// </summary>
        private APIMivanorGateway.DALIEventListener[] listeners = null;
        private bool eventListenersRenewed = false;
        /// <summary>
        /// Set after every successful write in setupPort and sendCodes.
        /// </summary>
        public  DateTime LastWriteTime    = DateTime.MinValue;
        /// <summary>
        /// Starts true, so no port opens and checkResponse returns false until setOnline is called.
        /// </summary>
        private bool     statusOffline    = true;

        /// <summary>
        /// Only stores the name. The port opens on the first send after setOnline.
        /// </summary>
        public LORBETOR4SerialAccessImp(String serialPortName)
        {
            this.portName = serialPortName;
        }

        public void                changePortName        (String serialPortName)
        {
            this.portName = serialPortName;
            // Closing here makes setupPort build a new SerialPort with the new name on the next
            // send.
            closeConnection();
        }
        public void                setMivanorGateway    (MivanorGateway gw)
        {
            ownerGateway = gw;
        }
        public void                closeConnection       ()
        {
            // This is the same instance lock that sendDALI102MultipleCodes holds for a whole
            // batch, so a close waits for a running batch to finish.
            lock (this)
            {
                if(sPort!=null)
                {
                    if (sPort.IsOpen)
                    {
                        sPort.BaseStream.Close();
                    }
                    sPort.Close();
                    sPort.Dispose();
                    // With the field cleared, isConnected reports false and setupPort creates a
                    // fresh port.
                    sPort = null;
                }
            }
        }

        /// <summary>
        /// Drops every buffered frame, its time and any partial bytes in the receive buffer. It
        /// takes the same lock under which checkResponse and eventNotifier_checkEvents read the
        /// port.
        /// </summary>
        public void clearBuffers()
        {
            lock (this.buffedReplies)
            {
                this.buffedReplies.Clear();
                this.RepliesTick.Clear();
                receivedCount = 0;
            }
        }

        public DateTime getLastWriteTime()
        {
            return LastWriteTime;
        }

        /// <summary>
        /// True only when a SerialPort exists and reports itself open. An exception from IsOpen
        /// counts as not connected.
        /// </summary>
        public bool isConnected()
        {
            try
            {
                if (sPort == null) return false;
                return sPort.IsOpen;
            }
            catch (Exception) 
            {
                return false;
            }
        }


        /// <summary>
        /// Writes the D5 D5 header and fills the byte at data[2] + 2, which is the last byte of a
        /// frame built by sendCodes. With crctype true that byte is D5; otherwise it is the XOR of
        /// bytes 2 through data[2] + 1, XORed with their 8-bit sum. Example: bytes 04 04 00 00 give
        /// XOR 0x00 and sum 0x08, so 0x08 is written.
        /// </summary>
        void lorbetor4CRCCaculate(byte[] data, bool crctype)
        {
            data[0] = 0xd5;
            data[1] = 0xd5;

            if (crctype)
            {
                data[data[2] + 2] = 0xd5;
            }
            else
            {
                byte xorc = 0;
                byte plus = 0;
                for (ushort i = 0; i < data[2]; i++)
                {
                    xorc ^= data[i + 2];
                    // Byte addition wraps modulo 256 in C#'s default unchecked context.
                    plus += data[i + 2];
                }
                data[data[2] + 2] = (byte) (xorc ^ plus);
            }
        }

        /// <summary>
        /// Returns true when the port is already open. Returns false while offline or when opening
        /// fails, which leaves sPort null. A port object that exists but is closed is disposed and
        /// replaced rather than reopened.
        /// </summary>
        bool setupPort()
        {
            if (statusOffline)
            {
                return false;
            }
            if ((sPort != null) && sPort.IsOpen) return true;
            if (sPort != null) sPort.Dispose();
            sPort = null;
            try
            {
                // Eight 0xDA bytes are written immediately after opening, and LastWriteTime
                // records that write.
                byte[] dat1 = new byte[] {0xDA,0xDA,0xDA,0xDA,0xDA,0xDA,0xDA,0xDA};
                
                sPort = new SerialPort();
                sPort.PortName = this.portName;
                // The line runs at 256000 baud, 8 data bits, no parity, one stop bit, no flow
                // control.
                sPort.BaudRate = 256000;
                sPort.Parity = Parity.None;
                sPort.DataBits = 8;
                sPort.StopBits = StopBits.One;
                sPort.Handshake = Handshake.None;
                sPort.ReadTimeout = ReadWaitTime;
                sPort.WriteTimeout = WriteWaitTime;
                // The driver-side read buffer is 102400 bytes.
                sPort.ReadBufferSize = 1024 * 100;
                sPort.Open();
                sPort.Write(dat1, 0, dat1.Length);
                LastWriteTime = DateTime.Now;
            }
            catch (Exception) { sPort = null; return false; }
            return true;
        }


        private void SPORTErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        private void SPORTPinChanged(object sender, SerialPinChangedEventArgs e)
        {
        }

        /// <summary>
        /// Advances a 16-bit counter and skips zero, so the value runs from 1 to 65535 and wraps
        /// back to 1: from 0xFFFF the next value masks to 0 and becomes 1. Because it never exceeds
        /// 0xFFFF, it can never equal UInt32.MaxValue, which sendCodes uses to signal failure.
        /// </summary>
        public uint getSerialNumber()
        {
            SerialNumberCount = (SerialNumberCount + 1) & 0xFFFF;
            if (SerialNumberCount == 0) SerialNumberCount = 1;
            return SerialNumberCount;
        }

        public uint sendCodes(ushort channel, List<byte> barys)
        {
            return sendCodes(channel, barys.ToArray());
        }

        /// <summary>
        /// Returns the serial stamped into the frame. Returns UInt32.MaxValue when offline, when
        /// the port cannot be opened, when the payload is too long or when the write throws. A
        /// 6-byte payload becomes a 13-byte frame with length byte 10.
        /// </summary>
        public uint sendCodes(ushort channel, byte[] barys)
        {
            try
            {
                if (!setupPort())
                {
                    return UInt32.MaxValue;
                }

                // Payloads of 250 bytes or more are rejected, so the length byte (payload + 4)
                // always fits in one byte.
                if (barys.Length + 5 >= 255)
                {
                    return UInt32.MaxValue;
                }

                if (sPort == null) return UInt32.MaxValue;
                // The serial is drawn only after the checks pass, so a rejected send does not use
                // one up.
                uint serialnumber = this.getSerialNumber();
                byte[] cbary = new byte[barys.Length + 7];
                cbary[0] = 0xd5;
                cbary[1] = 0xd5;
                cbary[2] = (byte)(barys.Length + 4);
                // Only the low byte of channel is sent. Replies echo it in byte 3 with 0x80 set,
                // which checkResponse matches on.
                cbary[3] = (byte)channel;
                cbary[4] = (byte)(serialnumber);
                cbary[5] = (byte)(serialnumber >> 8);
                Array.Copy(barys, 0, cbary, 4 + 2, barys.Length);
                cbary[barys.Length + 6] = 0xD5;
                // With crctype true this only rewrites the header and the D5 trailer, so the frame
                // carries no checksum.
                lorbetor4CRCCaculate(cbary, true);
                // Writes lock the port object, the same lock readDataFromPort takes when reading.
                lock (sPort)
                {
                    sPort.Write(cbary, 0, cbary.Length);
                }
                LastWriteTime = DateTime.Now;
                return serialnumber;
            }
            catch (Exception) 
            {
                return UInt32.MaxValue;
            }
        }

        
        /// <summary>
        /// Sends six zero bytes on channel 0xFF and accepts a reply on any channel. The low two
        /// bits of reply byte 6 decide the result: 2 means login required, 3 means login passed,
        /// and 0 or 1 mean passed. A failed send gives UInt32.MaxValue, which checkResponse rejects
        /// at once, so the result is FAILED.
        /// </summary>
        public TestConnectionResult sendTest (int timeout = 300)
        {
            byte[] instVec = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            uint serial = this.sendCodes(0xFF, instVec);
            byte[] replyVec;
            DateTime dt;
            if (this.checkResponse(-1, serial, out replyVec, out dt, timeout))
            {
                if (replyVec.Length < 8) return TestConnectionResult.FAILED;
                if ((replyVec[6] & 3) == 2) return TestConnectionResult.LOGIN_REQUIRED;
                if ((replyVec[6] & 3) == 3) return TestConnectionResult.LOGIN_PASSED;
                return TestConnectionResult.PASSED;
            }
            return TestConnectionResult.FAILED;
        }

        /// <summary>
        /// Returns at most one complete frame, or null. It first tries to cut a frame from bytes
        /// already held. Only if none is complete does it wait on the port, read what has arrived
        /// and try again. Leftover bytes stay for the next call.
        /// </summary>
        private byte[] readDataFromPort(int timeout = 100)
        {
	        if(sPort==null)
            {
                return null;
            }
            // Resync: drop one byte at a time until the buffer starts with D5 D5 followed by a
            // length byte that is not D5. A length byte above 237, which would make a frame longer
            // than 240 bytes, discards the three header bytes. The total frame size is the length
            // byte plus 3, so 0x0A means 13 bytes.
            while (receivedCount > 2)
            {
                if ((receiveBuffers[0] != 0xD5) || (receiveBuffers[1] != 0xD5) || (receiveBuffers[2] == 0xD5))
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    continue;
                }
                if (receivedCount > 3)
                {
                    int length = (receiveBuffers[2] & 0xff) + 3;
                    if (length >= 2 && length <= 240) break;
                    Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                    receivedCount -= 3;
                }
                else
                {
                    break;
                }
            }

            if (receivedCount > 2)
            {
                if ((receiveBuffers[0] != 0xD5) || (receiveBuffers[1] != 0xD5) || (receiveBuffers[2] == 0xD5))
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    return null;
                }
                if (receivedCount > 3)
                {
                    int length = (receiveBuffers[2] & 0xff) + 3;
                    if (length < 2 || length > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;
                        return null;
                    }

                    // A frame is returned only once all of its bytes are present. It is copied out
                    // and the rest of the buffer moves to the front.
                    if (receivedCount >= length)
                    {
                        byte[] rtn = new byte[length];
                        Array.Copy(receiveBuffers, 0, rtn, 0, length);
                        Array.Copy(receiveBuffers, length, receiveBuffers, 0, receivedCount - length);
                        receivedCount -= length;
                        return rtn;
                    }

                }
            }
            // Polls BytesToRead up to timeout times. Each pause is a TimeSpan of 50 ticks, which
            // is 5 microseconds, so timeout counts polls rather than milliseconds.
            for (int i = 0; i < timeout; i++)
            {
                if (sPort.BytesToRead != 0) break;
                Thread.Sleep(new TimeSpan(50));
            }
            // With timeout 0 and nothing pending, this returns without locking the port, which
            // keeps the polling in eventNotifier_checkEvents cheap.
            if (sPort.BytesToRead == 0 && timeout == 0)
            {
                return null;
            }
            lock (sPort)
            {
                try
                {
                    int readlen = sPort.BytesToRead;
                    // Clamps the request to the free space in the 2048-byte buffer. Any excess
                    // stays in the driver for a later call.
                    if (readlen > (receiveBuffers.Length - receivedCount))
                    {
                        readlen = receiveBuffers.Length - receivedCount;
                    }
                    if (readlen > 0)
                    {
                        // Only the number of bytes actually read is added. An exception here
                        // leaves the buffer unchanged.
                        receivedCount += sPort.Read(
                        receiveBuffers,
                        receivedCount,
                        readlen
                        );
                    }
                }
                catch (Exception)
                {
                }
            }



            // The same resync and extraction as above, now applied after the new bytes have been
            // appended.
            while (receivedCount > 2)
            {
                if ((receiveBuffers[0] != 0xD5) || (receiveBuffers[1] != 0xD5) || (receiveBuffers[2] == 0xD5))
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    continue;
                }
                if (receivedCount > 3)
                {
                    int length = (receiveBuffers[2] & 0xff) + 3;
                    if (length>=2 && length<=240) break;
                    Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                    receivedCount-=3;
                }
                else
                {
                    break;
                }
            }

            if (receivedCount > 2)
            {
                if ((receiveBuffers[0] != 0xD5) || (receiveBuffers[1] != 0xD5) || (receiveBuffers[2] == 0xD5))
                {
                    Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                    receivedCount--;
                    return null;
                }
                if (receivedCount > 3)
                {
                    int length = (receiveBuffers[2] & 0xff) + 3;
                    if (length < 2 || length > 240)
                    {
                        Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                        receivedCount -= 3;
                        return null;
                    }
                    if (receivedCount >= length)
                    {
                        byte[] rtn = new byte[length];
                        Array.Copy(receiveBuffers, 0, rtn, 0, length);
                        Array.Copy(receiveBuffers,length,receiveBuffers,0,receivedCount-length);
                        receivedCount -= length;
                        return rtn;
                    }

                }
            }
            
            // No complete frame yet; partial bytes remain held for the next call.
            return null;                        
        }

        /// <summary>
        /// Waits for the reply carrying serialnumber. A channel of -1 accepts any channel;
        /// otherwise byte 3 must equal channel | 0x80. On success, data holds the whole frame and
        /// time holds its receive time.
        /// </summary>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 1000)
        {
            if (statusOffline)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            
            DateTime dts = DateTime.Now;
            // Converts milliseconds to ticks at 10,000 per ms, so the default of 1000 adds
            // 10,000,000 ticks.
            long ts = dts.Ticks + timeout * 1000L * 10;
            int i = 0;
            int startIndex = 0;
            byte[] newResponse = null;
            
            // UInt32.MaxValue is the failed-send value from sendCodes, so there is no reply to
            // wait for.
            if ((sPort == null) || (serialnumber == UInt32.MaxValue))
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }


            // The first five passes always run, even with a timeout of 0 or a deadline already
            // past.
            while (i < 5 || DateTime.Now.Ticks < ts)
            {
                lock (this.buffedReplies)
                {
                    newResponse = null;
                    try
                    {
                        // Every buffered entry is scanned on each pass, because another thread
                        // may remove entries and shift the rest to lower indexes.
                        if (startIndex >= this.buffedReplies.Count)
                        {
                            startIndex = 0;
                        }
                        for (int j = 0; j < this.buffedReplies.Count; j++)
                        {
                            byte[] dat = this.buffedReplies[j];
                            // Frames of 6 bytes or fewer have no serial field. Event frames are
                            // skipped so the notifier still gets them.
                            if (dat == null || dat.Length <= 6)
                            {
                                continue;
                            }
                            if (isResponse_Event(dat))
                            {
                                continue;
                            }
                            DateTime tk = this.RepliesTick[j];
                            // The serial sits little-endian in bytes 4 and 5, as sendCodes wrote
                            // it.
                            UInt32 serial = (((UInt32)dat[5]) << 8) | dat[4];
                            if (channel >= 0)
                            {
                                if (dat[3] != (channel | 0x80))
                                {
                                    continue;
                                }
                            }
                            if (serial == serialnumber)
                            {
                                // The match is removed from both lists so it is handed out only
                                // once.
                                this.buffedReplies.RemoveAt(j);
                                this.RepliesTick.RemoveAt(j);
                                data = dat;
                                time = tk;
                                return true;
                            }
                        }
                        startIndex = this.buffedReplies.Count;

                        // Polls the port up to 10 times for at most one new frame while still
                        // holding the reply lock.
                        newResponse = this.readDataFromPort(10);
                    }
                    catch (Exception)
                    {
                    }

                    if (newResponse != null && newResponse.Length > 6)
                    {
                        UInt32 serial = (((UInt32)newResponse[5]) << 8) | newResponse[4];
                        if (!isResponse_Event(newResponse))
                        {
                            // A matching new frame is returned directly, without buffering,
                            // stamped with the current time.
                            if (channel < 0 || newResponse[3] == (channel | 0x80))
                            {
                                if (serial == serialnumber)
                                {
                                    data = newResponse;
                                    time = DateTime.Now;
                                    return true;
                                }
                            }
                        }
                        // Any other frame, including events and replies meant for other callers,
                        // is kept for later.
                        this.buffedReplies.Add(newResponse);
                        this.RepliesTick.Add(DateTime.Now);
                        while (this.buffedReplies.Count >= this.BufferSize)
                        {
                            this.buffedReplies.RemoveAt(0);
                            this.RepliesTick.RemoveAt(0);
                        }
                    }
                }

                i++;
            }
            data = null;
            time = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Recognises an event frame: length byte 11 (a 14-byte frame), 0xFF in byte 6, and top
        /// three bits of byte 3 equal to 110 (the 0x80 reply flag plus 0x40). A byte 3 of 0xC2
        /// matches; 0x82 does not. The caller must supply at least 7 bytes.
        /// </summary>
        private bool isResponse_Event(byte[] msg)
        {
            if (msg[2] != 11) return false;
            if (msg[6] != 0xFF) return false;
            if ((msg[3] & 0xE0) != (0x80 + 0x40)) return false;
            return true;
        }


        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                // Registering a listener that is already present does nothing.
                if (this.eventListeners.Contains(listener)) return;
                this.eventListeners.Add(listener);
                this.eventListenersRenewed = true;
            }
        }
        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                // Only an actual removal marks the snapshot for a rebuild.
                if (this.eventListeners.Remove(listener)) this.eventListenersRenewed = true;
            }
        }

        /// <summary>
        /// Walks the buffered frames and leaves non-event frames in place. Event frames older than
        /// 30 minutes are dropped. Every other event goes to each listener in the snapshot with the
        /// gateway and its receive time, and is then removed. Any exception ends the pass silently.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] obj = null;
            DateTime tick = DateTime.MinValue;
            DateTime timeout = DateTime.Now.AddMinutes(-30);
            try
            {
                int alcnt = 1;
                // Starts at the buffered count, read before the lock is taken, and drops by one
                // per delivered event; delivery stops when it reaches zero.
                alcnt = this.buffedReplies.Count;
                if (this.eventListenersRenewed || this.listeners == null)
                {
                    // The snapshot is rebuilt under the listener lock only, without the reply
                    // lock.
                    lock (this.eventListeners)
                    {
                        this.eventListenersRenewed = false;
                        this.listeners = this.eventListeners.ToArray();
                    }
                }

                lock (this.buffedReplies)
                {
                    int i = 0;
                    while (i < this.buffedReplies.Count)
                    {
                        obj = this.buffedReplies[i];
                        if (!isResponse_Event(obj))
                        {
                            i++;
                            continue;
                        }
                        tick = this.RepliesTick[i];
                        if (obj == null)
                        {
                            this.buffedReplies.RemoveAt(i);
                            this.RepliesTick.RemoveAt(i);
                        }
                        else if (tick.CompareTo(timeout) < 0)
                        {
                            this.buffedReplies.RemoveAt(i);
                            this.RepliesTick.RemoveAt(i);
                        }
                        else
                        {
                            if (obj != null)
                            {
                                foreach (APIMivanorGateway.DALIEventListener ll in this.listeners)
                                {
                                    try
                                    {
                                        ll(this.ownerGateway, obj, tick);
                                    }
                                    catch (Exception ec)
                                    {
                                        ec.ToString();
                                        // A listener that throws is removed from the registered
                                        // list, and delivery continues with the next listener.
                                        this.eventListeners.Remove(ll);
                                    }
                                }

                                // Removing at i without advancing i moves the next entry into slot
                                // i, so the loop examines it next.
                                this.buffedReplies.RemoveAt(i);
                                this.RepliesTick.RemoveAt(i);
                                alcnt--;
                                if (alcnt <= 0) break;
                            }
                        }
                    }

                    // Trims from the oldest end until the count is below BufferSize.
                    while (this.buffedReplies.Count >= this.BufferSize)
                    {
                        this.buffedReplies.RemoveAt(0);
                        this.RepliesTick.RemoveAt(0);
                    }
                }
            }
	        catch (Exception) 
            {
            }
        }

        /// <summary>
        /// Each call reads at most one frame without waiting and buffers it with the current time,
        /// whether or not it is an event. When offline, or when nothing was read, it sleeps 1 ms.
        /// Exceptions are swallowed.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try
            {
                if (statusOffline)
                {
                    Thread.Sleep(1);
                    return;
                }
                lock (this.buffedReplies)
                {
                    byte[] obj = this.readDataFromPort(0);
                    if (obj != null)
                    {
                        this.buffedReplies.Add(obj);
                        this.RepliesTick.Add(DateTime.Now);
                        // Returning straight after a frame skips the sleep, so a backlog drains
                        // quickly.
                        return;
                    }
                }
                Thread.Sleep(1);
            }
            catch (Exception)
            {
            }
        }


        public bool isOffline()
        {
            return statusOffline;
        }
        public void setOffline()
        {
            // The port closes before the flag is set, so later sends cannot reopen it.
            closeConnection();
            statusOffline = true;
        }
        public void setOnline()
        {
            // Only clears the flag; the port opens on the next send.
            statusOffline = false;
        }

        public static String[] listSerialPorts()
        {
            return SerialPort.GetPortNames();
        }
        /// <summary>
        /// Builds the payload 01 10, then a control byte with priority in bits 0-2 and repeat count
        /// in bits 3-5, two zero bytes, then target and command. Priority 2 with repeat 1 gives
        /// 0x02 | 0x08 = 0x0A. Values above 7 are masked.
        /// </summary>
        public uint sendDALI102Command(ushort channel, byte DALI102Target, byte DALI102Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x01;
            instVec[0x01] = 0x10;
            instVec[0x02] = (byte)((priorty & 0x07) | ((repeattimes & 0x07) << 3));
            instVec[0x03] = 0x00;
            instVec[0x04] = 0x00;
            instVec[0x05] = DALI102Target;
            instVec[0x06] = DALI102Command;
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Byte 1 bit 0 carries twice. Byte 3 flags which DTR values are set (bits 0-2, for
        /// arguments of 0 or more) and which to query (bits 4-6). A negative DTR still fills its
        /// slot with its low byte but leaves its flag clear. DTR0 = 5 with queryDTR1 gives flags
        /// 0x21 and slots 05 FF FF.
        /// </summary>
        public uint sendDALI102CommandWithDTRs
            (
            ushort channel, byte DALI102Target, byte DALI102Command, bool twice = false,
            short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2
            )
        {
                byte[] instVec = new byte[9];
                instVec[0x00] = 0x20;
                instVec[0x01] = (byte)((twice ? 0x01 : 0x00));
                instVec[0x02] = (byte)((priorty & 0x07));
                instVec[0x03] = (byte)(
                    (DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0)
                    | (queryDTR0?0x10:0) | (queryDTR1?0x20:0) | (queryDTR2?0x40:0)
                    );
                instVec[0x04] = (byte)(DTR0);
                instVec[0x05] = (byte)(DTR1);
                instVec[0x06] = (byte)(DTR2);

                instVec[0x07] = DALI102Target;
                instVec[0x08] = DALI102Command;
                return this.sendCodes(channel, instVec);
        }



        /// <summary>
        /// Uses the same layout as sendDALI102CommandWithDTRs, with 0x10 added to byte 1 and the
        /// device type inserted at byte 7, which moves target and command to bytes 8 and 9.
        /// </summary>
        public uint sendDALI102DeviceTypeCommandWithDTRs
            (
            ushort channel, byte DeviceType, byte DALI102Target, byte DALI102Command, bool twice = false,
            short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2
            )
        {
                byte[] instVec = new byte[10];               
                instVec[0x00] = 0x20;
                instVec[0x01] = (byte)((twice ? 0x01 : 0x00) | 0x10);
                instVec[0x02] = (byte)((priorty & 0x07));
                instVec[0x03] = (byte)(
                    (DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0)
                    | (queryDTR0 ? 0x10 : 0) | (queryDTR1 ? 0x20 : 0) | (queryDTR2 ? 0x40 : 0)
                    );
                instVec[0x04] = (byte)(DTR0);
                instVec[0x05] = (byte)(DTR1);
                instVec[0x06] = (byte)(DTR2);
                instVec[0x07] = DeviceType;
                instVec[0x08] = DALI102Target;
                instVec[0x09] = DALI102Command;
                
                return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Same control byte as sendDALI102Command, but 0x18 goes in byte 1, and target, opcode and
        /// command fill bytes 4-6.
        /// </summary>
        public uint sendDALI103Command(ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x01;
            instVec[0x01] = 0x18;
            instVec[0x02] = (byte)((priorty & 0x07) | ((repeattimes & 0x07) << 3));
            instVec[0x03] = 0x00;
            instVec[0x04] = DALI103Target;
            instVec[0x05] = DALI103OpCode;
            instVec[0x06] = DALI103Command;
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Uses the DTR layout of sendDALI102CommandWithDTRs with 0x30 first and the opcode placed
        /// between target and command.
        /// </summary>
        public uint sendDALI103CommandWithDTRs
            (
            ushort channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, bool twice = false,
            short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2
            )
        {
            byte[] instVec = new byte[10];
            instVec[0x00] = 0x30;
            instVec[0x01] = (byte)((twice ? 0x01 : 0x00));
            instVec[0x02] = (byte)((priorty & 0x07));
            instVec[0x03] = (byte)(
                        (DTR0 >= 0 ? 1 : 0) | (DTR1 >= 0 ? 2 : 0) | (DTR2 >= 0 ? 4 : 0)
                        | (queryDTR0 ? 0x10 : 0) | (queryDTR1 ? 0x20 : 0) | (queryDTR2 ? 0x40 : 0)
                        );
            instVec[0x04] = (byte)(DTR0);
            instVec[0x05] = (byte)(DTR1);
            instVec[0x06] = (byte)(DTR2);
            instVec[0x07] = DALI103Target;
            instVec[0x08] = DALI103OpCode;
            instVec[0x09] = DALI103Command;
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Builds the payload 20 81, priority, target, bank, start and end. The int arguments keep
        /// only their low 8 bits.
        /// </summary>
        public uint sendDALI102ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x20;
            instVec[0x01] = 0x81;
            instVec[0x02] = (byte)((priorty & 0x07) | 0);
            instVec[0x03] = DALI102Target;
            instVec[0x04] = (byte)bank;
            instVec[0x05] = (byte)(start);
            instVec[0x06] = (byte)(end);
            return this.sendCodes(channel, instVec);
        }
        /// <summary>
        /// Same as sendDALI102ReadBank but with 0x80 in byte 1 and start and end sent as zero.
        /// </summary>
        public uint sendDALI102ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x20;
            instVec[0x01] = 0x80;
            instVec[0x02] = (byte)((priorty & 0x07) | 0);
            instVec[0x03] = DALI102Target;
            instVec[0x04] = (byte)bank;
            instVec[0x05] = (byte)(0);
            instVec[0x06] = (byte)(0);
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Same as sendDALI102ReadBank except for the leading 0x30.
        /// </summary>
        public uint sendDALI103ReadBank(ushort channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x30;
            instVec[0x01] = 0x81;
            instVec[0x02] = (byte)((priorty & 0x07) | 0);
            instVec[0x03] = DALI102Target;
            instVec[0x04] = (byte)bank;
            instVec[0x05] = (byte)(start);
            instVec[0x06] = (byte)(end);
            return this.sendCodes(channel, instVec);
        }
        /// <summary>
        /// Same as sendDALI102ReadWholeBank except for the leading 0x30.
        /// </summary>
        public uint sendDALI103ReadWholeBank(ushort channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x30;
            instVec[0x01] = 0x80;
            instVec[0x02] = (byte)((priorty & 0x07) | 0);
            instVec[0x03] = DALI102Target;
            instVec[0x04] = (byte)bank;
            instVec[0x05] = (byte)(0);
            instVec[0x06] = (byte)(0);
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Same control byte as sendDALI102Command after 01 20; the four operands are sent
        /// unchanged.
        /// </summary>
        public uint sendDALI105Command(ushort channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = 2, short repeattimes = 0)
        {
            byte[] instVec = new byte[7];
            instVec[0x00] = 0x01;
            instVec[0x01] = 0x20;
            instVec[0x02] = (byte)((priorty & 0x07) | ((repeattimes & 0x07) << 3));
            instVec[0x03] = Op1;
            instVec[0x04] = Op2;
            instVec[0x05] = Op3;
            instVec[0x06] = Op4;
            return this.sendCodes(channel, instVec);
        }

        public uint stopAllRunningCommands (ushort channel)
        {
            byte[] instVec = new byte[2];
            instVec[0x00] = 0;
            instVec[0x01] = 0xFF;
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Seven fixed bytes followed by the address list. A null or empty list sends addresses 0
        /// to 63, a 71-byte payload. Lists of 243 bytes or more push the payload past the sendCodes
        /// limit, which then returns UInt32.MaxValue.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] instVec;
            if (addrs == null || addrs.Length == 0)
            {
                instVec = new byte[7 + 64];
            }
            else
            {
                instVec = new byte[7 + addrs.Length];
            }
            instVec[0x00] = 0x40;
            instVec[0x01] = 0x02;
            instVec[0x02] = 0xF9;
            instVec[0x03] = 0x01;
            instVec[0x04] = 0x00;
            instVec[0x05] = 0xFE;
            // The target byte here is TARGET_INPUT_ALL (0xFF); the gear variants use
            // TARGET_GEAR_ALL (0).
            instVec[0x06] = (byte)TARGET_INPUT_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    instVec[0x07 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    instVec[0x07 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Same layout as sendStart103AutoAddress, with 01 FF in bytes 1 and 2 and target 0.
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] instVec;
            if (addrs == null || addrs.Length == 0)
            {
                instVec = new byte[7 + 64];
            }
            else
            {
                instVec = new byte[7 + addrs.Length];
            }
            instVec[0x00] = 0x40;
            instVec[0x01] = 0x01;
            instVec[0x02] = 0xFF;
            instVec[0x03] = 0x01;
            instVec[0x04] = 0x00;
            instVec[0x05] = 0xFE;
            instVec[0x06] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    instVec[0x07 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    instVec[0x07 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, instVec);
        }
        /// <summary>
        /// Builds exactly the payload of sendStart102AutoAddress.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] instVec;
            if (addrs == null || addrs.Length == 0)
            {
                instVec = new byte[7 + 64];
            }
            else
            {
                instVec = new byte[7 + addrs.Length];
            }
            instVec[0x00] = 0x40;
            instVec[0x01] = 0x01;
            instVec[0x02] = 0xFF;
            instVec[0x03] = 0x01;
            instVec[0x04] = 0x00;
            instVec[0x05] = 0xFE;
            instVec[0x06] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    instVec[0x07 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    instVec[0x07 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, instVec);
        }

        /// <summary>
        /// Like sendStart102AutoAddress, but byte 6 carries the caller's srcDev.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev, byte[] addrs)
        {
            byte[] instVec;
            if (addrs == null || addrs.Length == 0)
            {
                instVec = new byte[7 + 64];
            }
            else
            {
                instVec = new byte[7 + addrs.Length];
            }
            instVec[0x00] = 0x40;
            instVec[0x01] = 0x01;
            instVec[0x02] = 0xFF;
            instVec[0x03] = 0x01;
            instVec[0x04] = 0x00;
            instVec[0x05] = 0xFE;
            instVec[0x06] = srcDev;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    instVec[0x07 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    instVec[0x07 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, instVec);
        }


        /// <summary>
        /// Differs from sendStart102AutoAddress only in byte 2, which is 0xC0.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] instVec;
            if (addrs == null || addrs.Length == 0)
            {
                instVec = new byte[7 + 64];
            }
            else
            {
                instVec = new byte[7 + addrs.Length];
            }
            instVec[0x00] = 0x40;
            instVec[0x01] = 0x01;
            instVec[0x02] = 0xC0;
            instVec[0x03] = 0x01;
            instVec[0x04] = 0x00;
            instVec[0x05] = 0xFE;
            instVec[0x06] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    instVec[0x07 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    instVec[0x07 + i] = addrs[i];
                }
            }
            return this.sendCodes(channel, instVec);
        }

       

        /// <summary>
        /// Takes (target, command) pairs and ignores an odd trailing byte. Each pair is sent and
        /// awaited in turn, and the first missing reply ends the batch. No combined command is
        /// sent: a synthetic reply is stored in buffedReplies under a fresh serial, which is
        /// returned for collection with checkResponse on the same channel.
        /// </summary>
        public uint sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            // The instance lock keeps two batches from interleaving their pairs.
            lock (this)
            {
                List<byte> replies = new List<byte>();
                ulong mask = 0;
                byte[] rpl;
                DateTime dt;
                byte repValue = 0;
                bool r_codeOK = true;
                for (int i = 0; i < mcds.Length / 2; i++)
                {
                    repValue = 0;
                    uint dataSerial = this.sendDALI102Command(channel, mcds[i * 2], mcds[i * 2 + 1], priorty, 0);
                    if (!this.checkResponse(channel, dataSerial, out rpl, out dt))
                    {
                        r_codeOK = false;
                        break;
                    }
                    // Bit i marks the i-th pair as validly answered. Only the low 16 bits go into
                    // the reply, at bytes 8 and 9. Example: three valid answers give a mask of
                    // 0x0007.
                    AccessReply rp = new AccessReply(rpl);
                    if (rp.isSuccessfullyProcessed() && rp.isReplyValid(0))
                    {
                        mask = mask | (1UL << i);
                        repValue = rp.GetReplyData(0);
                    }
                    // A pair without a valid answer still gets a 0 entry, so entry i always
                    // belongs to pair i.
                    replies.Add(repValue);
                }
                uint mSerial = this.getSerialNumber();
                byte[] mrp;
                // The failure frame is 8 bytes, with AccessReply.ReplyError_BadData low byte first
                // in bytes 6 and 7. Neither synthetic frame has a D5 header or trailer.
                if (!r_codeOK)
                {
                    mrp = new byte[8];
                    mrp[0x02] = (byte)8;
                    mrp[0x03] = (byte)(channel | 0x80);
                    mrp[0x04] = (byte)(mSerial);
                    mrp[0x05] = (byte)(mSerial >> 8);
                    mrp[0x06] = (byte)(AccessReply.ReplyError_BadData);
                    mrp[0x07] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    // Success frame: zero status in bytes 6-7, the mask in 8-9, then one byte per
                    // pair. Three pairs give 13 bytes and a length byte of 13.
                    mrp = new byte[10 + replies.Count];
                    mrp[0x02] = (byte)(10 + replies.Count);
                    mrp[0x03] = (byte)(channel | 0x80);
                    mrp[0x04] = (byte)(mSerial);
                    mrp[0x05] = (byte)(mSerial >> 8);
                    mrp[0x06] = (byte)(0);
                    mrp[0x07] = (byte)(0);
                    mrp[0x08] = (byte)(mask);
                    mrp[0x09] = (byte)(mask >> 8);
                    for (int i = 0; i < replies.Count; i++)
                    {
                        mrp[10 + i] = replies[i];
                    }

                }
                lock (this.buffedReplies)
                {
                    // Each list is trimmed to 256 entries before the add, so up to 257 remain
                    // afterwards.
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(mrp);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return mSerial;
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

        /// <summary>
        /// Returns false on timeout or on a short reply, so a gateway that does not answer is
        /// treated as not needing sign-in. Bit 1 of reply byte 6 signals that sign-in is required.
        /// </summary>
        public bool isSignInRequired()
        {
            byte[] instVec = new byte[2];
            instVec[0x00] = 0xF0;
            instVec[0x01] = 0x02;
            uint Serial = this.sendCodes(255, instVec);
            byte[] replies;
            DateTime dt;
            if (!this.checkResponse(-1, Serial, out replies, out dt, 300))
            {
                return false;
            }
            if (replies == null || replies.Length < 7) return false;
            return ((replies[6] & 0x02) != 0);
        }

        /// <summary>
        /// Places the first 16 bytes of the UTF-8 password after F0 01 and pads shorter ones with
        /// spaces (32). Longer passwords are cut at 16 bytes, which can split a multi-byte
        /// character. Success needs a reply of at least 8 bytes with bytes 6 and 7 both zero.
        /// </summary>
        public bool signIn(String username, String password)
        {
            byte[] instVec = new byte[18];
            instVec[0x00] = 0xF0;
            instVec[0x01] = 0x01;
            byte[] pwd_bytes = System.Text.Encoding.UTF8.GetBytes(password);
            for (int i = 0; i < 16; i++)
            {
                if (i < pwd_bytes.Length)
                {
                    instVec[0x02+i] = pwd_bytes[i];
                }else
                {
                    instVec[0x02 + i] = 32;
                }
            }
            uint Serial = this.sendCodes(255, instVec);
            byte[] replies;
            DateTime dt;
            if (!this.checkResponse(-1, Serial, out replies, out dt, 300))
            {
                return false;
            }
            if (replies == null || replies.Length < 8) return false;
            return ((replies[6] == 0) && (replies[7] == 0));
        }

        /// <summary>
        /// Sends F0 03, the local date and time, and key1, all masked with 16 random bytes, then
        /// expRpl unmasked, on channel 0. Running 32-bit values over every byte after the first two
        /// predict the reply. Bytes 6-11 must hold the low 16 bits of crc32a, crc32b and crc32c.
        /// Bytes 12-19, once unmasked, must begin with up to eight bytes of expRpl. Replies of 20
        /// bytes or fewer fail.
        /// </summary>
        public bool checkHandshaking(byte[] key1, byte[] expRpl)
        {
            byte[] xorencode = new byte[16];
            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
            {
                r.GetBytes(xorencode);
            }
            DateTime dt = DateTime.Now;
            List<byte> codes = new List<byte>();
            codes.Add(0xf0);
            codes.Add(0x03);
            // The year goes out big-endian in two bytes. DayOfYear keeps only its low 8 bits, so
            // day 300 becomes 0x2C.
            codes.Add((byte)(dt.Year >> 8));
            codes.Add((byte)(dt.Year));
            codes.Add((byte)(dt.Month));
            codes.Add((byte)(dt.Day));
            codes.Add((byte)(dt.DayOfYear));
            codes.Add((byte)(dt.Hour));
            codes.Add((byte)(dt.Minute));
            codes.Add((byte)(dt.Second));



            codes.AddRange(key1);

            // Each byte from index 2 on is XORed with the pad, which repeats when key1 makes the
            // list longer than 18 bytes.
            for (int i = 2; i < codes.Count; i++)
            {
                codes[i] = (byte)(codes[i] ^ (xorencode[(i - 2) % xorencode.Length]));
            }




            // expRpl is appended after masking, so it is sent as given but still feeds the running
            // values below.
            codes.AddRange(expRpl);



            UInt32 crc32a = 0;
            UInt32 crc32b = 0;
            UInt32 crc32c = 0;
            UInt32 crc32d = 0;
            for (int i = 2; i < codes.Count; i++)
            {
                // uint arithmetic wraps modulo 2^32 in C#'s default unchecked context.
                crc32a = (crc32a << 1) ^ codes[i];
                crc32b = (crc32b + codes[i]) ^ 0x55AA;
                crc32c = (crc32c + 0x3465) ^ codes[i];
                crc32d = crc32d + codes[i];
            }
            // crc32a now combines a with b, and crc32c combines c with d. crc32b is then
            // recomputed from the new crc32c plus crc32d, so the earlier crc32b is no longer used.
            crc32a = crc32a ^ crc32b;
            crc32c = crc32c ^ crc32d;
            crc32b = crc32c + crc32d;

            // A failed send gives UInt32.MaxValue, which makes the wait below fail at once.
            uint serial = this.sendCodes(0, codes);

            // The reply frame replaces the random pad in xorencode.
            if (this.checkResponse(0, serial, out xorencode, out dt))
            {
                if (xorencode.Length > 20)
                {
                    bool allEquals = true;
                    allEquals = allEquals && (xorencode[0x06] == (byte)(crc32a));
                    allEquals = allEquals && (xorencode[0x07] == (byte)(crc32a >> 8));
                    allEquals = allEquals && (xorencode[0x08] == (byte)(crc32b));
                    allEquals = allEquals && (xorencode[0x09] == (byte)(crc32b >> 8));
                    allEquals = allEquals && (xorencode[0x0A] == (byte)(crc32c));
                    allEquals = allEquals && (xorencode[0x0B] == (byte)(crc32c >> 8));
                    // The products use the combined values. Reply bytes 12-15 are unmasked with
                    // crc32d and bytes 16-19 with crc32b, low byte first.
                    crc32d = crc32d * crc32c;
                    crc32b = crc32b * crc32c;
                    xorencode[0x0c] = (byte)(xorencode[0x0c] ^ ((byte)(crc32d)));
                    xorencode[0x0d] = (byte)(xorencode[0x0d] ^ ((byte)(crc32d >> 8)));
                    xorencode[0x0e] = (byte)(xorencode[0x0e] ^ ((byte)(crc32d >> 16)));
                    xorencode[0x0f] = (byte)(xorencode[0x0f] ^ ((byte)(crc32d >> 24)));
                    xorencode[0x10] = (byte)(xorencode[0x10] ^ ((byte)(crc32b)));
                    xorencode[0x11] = (byte)(xorencode[0x11] ^ ((byte)(crc32b >> 8)));
                    xorencode[0x12] = (byte)(xorencode[0x12] ^ ((byte)(crc32b >> 16)));
                    xorencode[0x13] = (byte)(xorencode[0x13] ^ ((byte)(crc32b >> 24)));
                    for (int i = 0; i < expRpl.Length && i < 8; i++)
                    {
                        // Byte i of expRpl is compared with reply byte 12 + i. With an empty
                        // expRpl, only bytes 6-11 decide the result.
                        allEquals = allEquals && (expRpl[i] == xorencode[i + 6 + 6]);
                    }
                    return allEquals;
                }
            }
            return false;
        }

        /// <summary>
        /// Target values for byte 6 of the auto-addressing payloads.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0;
        public static readonly int TARGET_GEAR_UNADDR = 0xFF;
        public static readonly int TARGET_INPUT_ALL = 0xFF;
        public static readonly int TARGET_INPUT_UNADDR = 0x7F;
    }
}
