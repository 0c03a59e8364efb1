/*
 * Talks to a device over Bluetooth LE GATT. Commands are written to one characteristic, and
 * notifications from a second characteristic are rebuilt into frames. The sendDALI…, sign-in and
 * addressing methods build payloads, and sendCodes wraps each one in a frame with a D5 D5 header,
 * a length, a channel and a 16-bit serial number. The notification handler appends raw bytes to
 * receiveBuffers. checkResponse() cuts one frame at a time from that buffer, and
 * checkResponse(channel, serial, …) returns the frame whose serial matches, parking every other
 * frame in buffedReplies with its arrival time. Event frames parked there are handed to registered
 * listeners by eventNotifier_NotifyListeners, and eventNotifier_checkEvents pulls frames in while
 * no caller is waiting. setOnline has to succeed first, because sendCodes and checkResponse refuse
 * to work while statusOffline is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Cryptography;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement;

namespace mivanor.jalrevo.implement.ble
{
    public class LORBETOR4BLEAccessImp : IntermediaAccessLayer, IntermediaDALIControlLayer
    {
        /// <summary>
        /// GUID of the receive characteristic. setOnline and setupPort2 store it in bleRx and
        /// subscribe to its notifications.
        /// </summary>
        private static Guid rid = Guid.Parse("6e400003-b5a3-f393-e0a9-e50e24dcca9e");
        /// <summary>
        /// GUID of the write characteristic, stored in bleTx. The receive characteristic is
        /// subscribed only when this one is found.
        /// </summary>
        private static Guid wid = Guid.Parse("6e400002-b5a3-f393-e0a9-e50e24dcca9e");

        /// <summary>
        /// TARGET_GEAR_ALL and TARGET_INPUT_ALL are written as byte 6 of the auto-address payloads
        /// further down.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0;
        public static readonly int TARGET_GEAR_UNADDR = 0xff;
        public static readonly int TARGET_INPUT_ALL = 0xff;
        public static readonly int TARGET_INPUT_UNADDR = 0x7f;

        /// <summary>
        /// Raw notification bytes in arrival order, of which the first receivedCount are valid.
        /// dataincome appends to the end and checkResponse() removes from the front, both under a
        /// lock on this array. Bytes arriving when all 2048 are filled are dropped.
        /// </summary>
        byte[] receiveBuffers = new byte[2048];
        /// <summary>
        /// Passed as the first argument to every listener call in eventNotifier_NotifyListeners.
        /// </summary>
        private MivanorGateway ownerGateway;

        private String deviceID;
        /// <summary>
        /// Set by sendCodes after each write is started. It is returned by both getLastWriteTime
        /// and getLastCheckTime.
        /// </summary>
        public DateTime LastWriteTime = DateTime.MinValue;

        private BLEDevices bleDev = null;
        /// <summary>
        /// Starts true, so sendCodes and checkResponse do nothing until setOnline clears it.
        /// </summary>
        private bool statusOffline = true;

        private GattCharacteristic bleTx;
        private GattCharacteristic bleRx;

        /// <summary>
        /// Static, so one semaphore is shared by all instances: a notification on any device wakes
        /// waiters in all of them. Its count is capped at 1000.
        /// </summary>
        private static Semaphore mut = new Semaphore(0, 1000);

        /// <summary>
        /// Last serial handed out. getSerialNumber keeps it in 1..0xFFFF, which fits the two serial
        /// bytes of a frame.
        /// </summary>
        private uint SerialNumberCount = 0;

        /// <summary>
        /// Frames that arrived but were not yet claimed, parallel to RepliesTick. Entry k of
        /// RepliesTick is the arrival time of entry k here, so they are added and removed together
        /// and always under a lock on buffedReplies.
        /// </summary>
        private List<byte[]> buffedReplies = new List<byte[]>();
        private List<DateTime> RepliesTick = new List<DateTime>();
        private int receivedCount = 0;
        /// <summary>
        /// Upper bound for buffedReplies. Once the count reaches it, the oldest entries are removed
        /// until the count is below it again.
        /// </summary>
        private int BufferSize = 1024;

        /// <summary>
        /// Drops all parked frames and their times and sets receivedCount to 0, so checkResponse()
        /// treats the raw receive buffer as empty.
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
        public LORBETOR4BLEAccessImp(String bleDeviceID)
        {
            deviceID = bleDeviceID;
        }

        /// <summary>
        /// Only the DeviceID is kept. setOnline later builds its own BLEDevices from that ID.
        /// </summary>
        public LORBETOR4BLEAccessImp(BLEDevices bleDevice)
        {
            deviceID = bleDevice.DeviceID;
        }

        /// <summary>
        /// Returns the text after the last '-' of deviceID; for "x-aa:bb" that is "aa:bb". An ID
        /// with no '-', or with '-' only at index 0, gives an empty string.
        /// </summary>
        public string getMacAddress()
        {
            String s = deviceID;
            int p = s.LastIndexOf('-');
            if (p > 0)
            {
                return s.Substring(p + 1);
            }
            return "";
        }

        /// <summary>
        /// Each dash- or colon-separated hex group becomes one byte, most significant first; a trailing group
        /// with no separators gives a single value.
        /// </summary>
        public UInt64 getMacAddressInLong()
        {
            // getMacAddress has already cut at the last '-', so in practice this split only
            // separates ':' groups. For "aa:bb:cc" the loop gives 0xAABBCC.
            String[] sub = getMacAddress().Split('-', ':');
            UInt64 xx = 0;
            if (sub.Length == 1)
            {
                return Convert.ToUInt64(sub[0], 16);
            }
            for (int i = 0; i < sub.Length; i++)
            {
                int x = Convert.ToInt32(sub[i], 16);
                // Each group is masked to 8 bits, so a group such as "1ff" adds only 0xFF. With
                // more than eight groups, the earliest ones are shifted out of the 64 bits.
                xx = (xx << 8) + ((uint)x & 0xff);
            }
            return xx;
        }

        public void setMivanorGateway(MivanorGateway gw)
        {
            this.ownerGateway = gw;
        }
        public DateTime getLastWriteTime()
        {
            return LastWriteTime;
        }
        public void changeBLEDeviceName(String bleDevice)
        {
            this.deviceID = bleDevice;
        }
        /// <summary>
        /// Runs only when a device with device info is held. It unpairs it, then clears both
        /// characteristics, so isConnected turns false and setOnline may reconnect. The lock on
        /// this also serializes it with sendDALI102MultipleCodes.
        /// </summary>
        public void closeConnection()
        {
            lock (this)
            {
                if (bleDev != null && bleDev.devinfo != null)
                {
                    // Waits at most one second for the unpair to finish, then continues whatever
                    // the outcome.
                    bleDev.devinfo.Pairing.UnpairAsync().AsTask().Wait(1000);
                    bleRx = null;
                    bleTx = null;
                    bleDev = null;
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Counts as connected only when both the receive and write characteristics were found.
        /// </summary>
        public bool isConnected()
        {
 
            return bleRx != null && bleTx != null;
        }

        public bool isOffline()
        {
            return statusOffline;
        }

        /// <summary>
        /// Closes the connection before setting the flag, so later sends and response checks fail
        /// at once.
        /// </summary>
        public void setOffline()
        {
            closeConnection();
            statusOffline = true;
        }

        /// <summary>
        /// Does nothing when a device object is already held, even if it lacks characteristics.
        /// Otherwise it resolves deviceID synchronously and looks up both characteristics. On any
        /// failure, or when either characteristic is missing, it leaves statusOffline true and
        /// closes what was opened.
        /// </summary>
        public void setOnline()
        {
            if (bleDev != null)
                return;
            try
            {
                var dev = DeviceInformation.CreateFromIdAsync(deviceID);
                // Blocks the caller until Windows returns the device information; GetResults reads
                // the finished operation.
                dev.AsTask().Wait();
                var device = new BLEDevices(dev.GetResults());
                this.bleDev = device;
                BLECharacter ch = bleDev.searchCharacter("" + rid);
                if (ch != null)
                {
                    bleRx = ch.character;
                }
                ch = bleDev.searchCharacter("" + wid);
                if (ch != null)
                {
                    bleTx = ch.character;

                    // The handler is attached before notifications are enabled, so no notification
                    // arrives without a listener. The descriptor write is given two seconds.
                    bleRx.ValueChanged += dataincome;
                    bleRx.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify).AsTask().Wait(2000);
                }

                // Both characteristics are needed: bleTx for sendCodes and bleRx for
                // checkResponse.
                if (bleTx == null || bleRx == null)
                {
                    statusOffline = true;
                    closeConnection();
                    return;
                }
            }
            catch (Exception)
            {
                statusOffline = true;
                closeConnection();
                return;
            }
            statusOffline = false;        

        }

        /// <summary>
        /// CRC-16 with initial value 0xFFFF and reflected polynomial 0xA001, as used in Modbus RTU,
        /// over the first len bytes. The array needs at least len + 2 bytes, because the result is
        /// stored after the data.
        /// </summary>
        private void ModBUSRTU_CRC(byte[] data, UInt16 len)
        {
            int i, j;
            ushort crc = 0xffff;

            for (j = 0; j < len; j++)
            {
                crc ^= data[j];
                for (i = 8; i != 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xa001;
                    }
                    else
                        crc >>= 1;
                }
            }
            // The low byte of the CRC comes first, then the high byte.
            data[len] = (byte)crc;
            data[len + 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Sets the two D5 header bytes and writes the trailer at index data[2] + 2, which needs
        /// the length byte already set. With crctype true the trailer is simply 0xD5.
        /// </summary>
        private void lorbetor4CRCCaculate(byte[] data, bool crctype)
        {
            data[0] = 0xd5;
            data[1] = 0xd5;
            if (crctype)
            {
                data[data[2] + 2] = 0xd5;
            }
            else
            {
                byte crc = 0, crc2 = 0;
                // XOR and 8-bit sum are taken over data[2] bytes starting at the length byte. For
                // bytes 04 01 05 00 the XOR is 0x00 and the sum 0x0A, so the trailer is 0x0A.
                for (ushort i = 0; i < data[2]; i++)
                {
                    crc ^= data[i + 2];
                    crc2 += data[i + 2];
                }
                data[data[2] + 2] = (byte)(crc ^ crc2);
            }
        }



        /// <summary>
        /// Used by sendCodes before each write. It fails while offline, reuses existing
        /// characteristics, and otherwise asks WinBLEScanner for the device and looks up both
        /// characteristics again. It returns true even if they are still missing; sendCodes then
        /// checks bleTx itself.
        /// </summary>
        private bool setupPort2()
        {
            if(statusOffline)
            {
                return false;
            }
            if (isConnected())
                return true;
            bleDev = WinBLEScanner.getBLEDevice(deviceID, "0");

            if (bleDev == null)
                return false;
            BLECharacter ch = bleDev.searchCharacter("" + rid);
            if (ch != null)
            {
                bleRx = ch.character;
            }
            ch = bleDev.searchCharacter("" + wid);
            if (ch != null)
            {
                bleTx = ch.character;

                bleRx.ValueChanged += dataincome;
                bleRx.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify).AsTask().Wait(2000);
            }
            return true;
        }

        /// <summary>
        /// GATT notification handler. It appends the notified bytes to receiveBuffers and wakes any
        /// thread waiting in checkResponse().
        /// </summary>
        void dataincome(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            if (sender == null)
            {
                return;
            }
            byte[] ret = args.CharacteristicValue.ToArray();
            lock (receiveBuffers)
            {
                // Copies only what still fits. With receivedCount at 2040 and a 20-byte
                // notification, 8 bytes are kept and 12 lost.
                int available = receiveBuffers.Length - receivedCount;
                if (ret.Length < available)
                {
                    available = ret.Length;
                }
                Array.Copy(ret, 0, receiveBuffers, receivedCount, available);
                receivedCount += available;
            }
            try
            {
                // Adds 1000 counts, so the next waits return at once. If the count would pass the
                // maximum of 1000, Release throws; that is caught, so the handler never fails
                // here.
                mut.Release(1000);
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// Goes 1, 2, …, 0xFFFF, then wraps to 1 and skips 0. It never returns uint.MaxValue, so
        /// that value stays free to mean failure in sendCodes.
        /// </summary>
        public UInt32 getSerialNumber()
        {
            this.SerialNumberCount = (this.SerialNumberCount + 1) & 0xffff;
            if (this.SerialNumberCount == 0)
            {
                this.SerialNumberCount = 1;
            }
            return this.SerialNumberCount;
        }
        public uint sendCodes(UInt16 channel, List<byte> barys)
        {
            return sendCodes(channel, barys.ToArray());
        }
        /// <summary>
        /// Frame layout: D5 D5, length = payload + 4, channel, serial low, serial high, payload,
        /// trailer. For the 6-byte payload of sendTest that gives 13 bytes with 0x0A at index 2 and
        /// the trailer at index 12. It returns the serial to match the reply, or uint.MaxValue on
        /// any failure.
        /// </summary>
        public uint sendCodes(UInt16 channel, byte[] barys)
        {
            byte[] bobj;
            try
            {
                if (setupPort2() == false)
                    return uint.MaxValue;
                // Keeps the length byte below 255: a payload of at most 249 bytes gives a length
                // of at most 253.
                if (barys.Length + 5 >= 255)
                {
                    return uint.MaxValue;
                }
                if (bleTx == null)
                {
                    return uint.MaxValue;
                }
                uint snd = getSerialNumber();
                // Total size is payload + 7, which equals the length byte + 3, the same size
                // checkResponse() expects when it cuts a frame.
                bobj = new byte[barys.Length + 7];

                bobj[0] = 0xd5;
                bobj[1] = 0xd5;
                bobj[2] = (byte)(barys.Length + 4);
                bobj[3] = (byte)channel;
                bobj[4] = (byte)snd;
                bobj[5] = (byte)(snd >> 8);
                Array.Copy(barys, 0, bobj, 6, barys.Length);
                // The trailer byte sits at index length + 2; lorbetor4CRCCaculate with true sets it to
                // 0xD5 again, so the XOR and sum check path is not used here.
                bobj[barys.Length + 6] = 0xd5;
                lorbetor4CRCCaculate(bobj, true);
                // Writes are serialized per characteristic. The returned operation is not waited
                // on, so the method returns once the write has been started.
                lock (bleTx)
                {
                    bleTx.WriteValueAsync(bobj.AsBuffer());
                }
                LastWriteTime = DateTime.Now;
                return snd;
            }
            catch (Exception )
            {
                return uint.MaxValue;
            }
        }


        /// <summary>
        /// Sends a 6-byte all-zero payload on channel 255 and reads the low two bits of byte 6 of
        /// the reply. 2 means login required, 3 login passed, and anything else passed. No reply
        /// within timeout ms, or a reply shorter than 8 bytes, means failed.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 300)
        {
            byte[] bs = new byte[6];
            bs[0] = 0;//ver
            bs[1] = 0;//feature
            bs[2] = 0;
            bs[3] = 0;
            bs[4] = 0;
            bs[5] = 0;
            UInt32 snd = sendCodes(255, bs);
            byte[] ret ;
            DateTime stick;
            // Channel -1 makes checkResponse match by serial number alone.
            if (!checkResponse(-1, snd, out ret, out stick, timeout))
            {
                return TestConnectionResult.FAILED;
            }
            if(ret.Length<8)
            {
                return TestConnectionResult.FAILED;
            }

            if ((ret[6] & 3) == 2)
            {
                return TestConnectionResult.LOGIN_REQUIRED;
            }
            else if ((ret[6] & 3) == 3)
            {
                return TestConnectionResult.LOGIN_PASSED;
            }
            else
            {
                return TestConnectionResult.PASSED;
            }

        }

        /// <summary>
        /// Cuts at most one whole frame from receiveBuffers, waiting at most about 100 ms for data.
        /// It returns null when no whole frame is there yet or when bytes had to be discarded.
        /// </summary>
        private byte[] checkResponse()
        {
            if (bleRx == null)
            {
                return null;
            }
            lock (receiveBuffers)
            {
                // Resynchronizes: leading bytes are dropped one at a time until the buffer starts
                // with D5 D5 followed by a non-D5 byte. For "00 D5 D5 0A …" only the 00 is
                // dropped.
                while (receivedCount > 2)
                {
                    if (receiveBuffers[0] != 0xd5
                        || receiveBuffers[1] != 0xd5
                        || receiveBuffers[2] == 0xd5)
                    {
                        Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                        receivedCount--;
                        continue;
                    }
                    if (receivedCount > 3)
                    {
                        // Whole frame size is the length byte + 3; 0x0A gives 13. A size above 240
                        // drops the first three bytes and keeps searching.
                        int len = (receiveBuffers[2] & 0xff) + 3;
                        if (len < 2 || len > 240)
                        {
                            Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                            receivedCount -= 3;
                            continue;
                        }
                        break;

                    }
                    break;
                }
            }

            // Done outside the lock so dataincome can add bytes meanwhile. It returns early when
            // counts from a notification are left, and otherwise times out after 100 ms.
            mut.WaitOne(100);

            lock (receiveBuffers)
            {
                if (receivedCount > 2)
                {

                    // The header is checked again because new bytes may have arrived during the
                    // wait. A bad header drops one byte and returns null, so the caller retries.
                    if (receiveBuffers[0] != 0xd5
                        || receiveBuffers[1] != 0xd5
                        || receiveBuffers[2] == 0xd5)
                    {
                        Array.Copy(receiveBuffers, 1, receiveBuffers, 0, receivedCount - 1);
                        receivedCount--;
                        return null;
                    }
                    if (receivedCount > 3)
                    {
                        int len = (receiveBuffers[2] & 0xff) + 3;
                        if (len < 2 || len > 240)
                        {
                            Array.Copy(receiveBuffers, 3, receiveBuffers, 0, receivedCount - 3);
                            receivedCount -= 3;
                            return null;

                        }
                        // Only a complete frame is taken. The rest of the buffer is moved to the
                        // front, and receivedCount drops by the frame size.
                        if (receivedCount >= len)
                        {

                            byte[] data = new byte[len];
                            Array.Copy(receiveBuffers, 0, data, 0, len);
                            Array.Copy(receiveBuffers, len, receiveBuffers, 0, receivedCount - len);
                            receivedCount -= len;
                            return data;
                        }

                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Waits for the reply with the given serial number and, when channel is 0 or more, with
        /// byte 3 equal to channel | 0x80. Event frames never match. Each pass first looks through
        /// the parked frames, then pulls one new frame, and parks it if it does not match. On
        /// success, data is the frame and time is its arrival time.
        /// </summary>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 1000)
        {
            if(statusOffline)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            // DateTime ticks are 100 ns, so 10000 ticks are one millisecond; a timeout of 300
            // gives a deadline 3,000,000 ticks ahead.
            long deadline = DateTime.Now.Ticks + 10000 * timeout;
            int startIndex = 0;
            byte[] ret = null;
            // uint.MaxValue is what sendCodes returns on failure, so there is no reply to wait
            // for.
            if (bleRx == null || serialnumber == uint.MaxValue)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }
            int retryCount = 0;
            // The loop runs at least 20 passes even after the deadline, and keeps going until the
            // deadline after that.
            while (retryCount < 20 || DateTime.Now.Ticks < deadline)
            {
                lock (this.buffedReplies)
                {
                    ret = null;
                    try
                    {
                        // Each pass scans from the start, because other threads may remove
                        // entries while the lock is released and shift the indices.
                        startIndex = 0;
                        for (int k = startIndex; k < this.buffedReplies.Count; k++)
                        {
                            byte[] bs = this.buffedReplies[k];
                            if(isResponse_Event(bs))
                            {
                                continue;
                            }
                            DateTime dk = this.RepliesTick[k];
                            // Serial number is little-endian in bytes 4 and 5: 34 12 gives 0x1234.
                            UInt32 snr = (UInt32)(((bs[5] & 0xff) << 8) | (bs[4] & 0xff));
                            // The device marks a reply by setting bit 7 of the channel byte;
                            // channel 2 must appear as 0x82.
                            if (channel >= 0 && bs[3] != (channel | 0x80))
                            {
                                continue;
                            }
                            if (snr == serialnumber)
                            {
                                // A matched frame is removed so no other caller or the event
                                // notifier sees it again.
                                this.buffedReplies.RemoveAt(k);
                                this.RepliesTick.RemoveAt(k);
                                data = bs;
                                time = dk;
                                return true;
                            }
                            
                        }
                        startIndex = this.buffedReplies.Count;
                    }
                    catch (Exception )
                    {
                    }
                }
                // Called outside the buffedReplies lock, because it can wait up to about 100 ms.
                ret = checkResponse();
                lock (this.buffedReplies)
                {
                    // Frames of 6 bytes or fewer have no status byte and are neither matched nor
                    // parked.
                    if (ret != null && ret.Length > 6)
                    {
                        UInt32 snr = (UInt32)(((ret[5] & 0xff) << 8) | (ret[4] & 0xff));
                        if (!isResponse_Event(ret))
                        {
                            if (!(channel >= 0 && ret[3] != (channel | 0x80)))
                            {
                                if (snr == serialnumber)
                                {
                                    data = ret;
                                    time = DateTime.Now;
                                    return true;

                                }
                            }
                        }
                        // A frame meant for another caller, or an event, is parked with its
                        // arrival time, where other waiters and eventNotifier_NotifyListeners look
                        // for it.
                        this.buffedReplies.Add(ret);
                        this.RepliesTick.Add(DateTime.Now);
                        while (this.buffedReplies.Count >= this.BufferSize)
                        {
                            this.buffedReplies.RemoveAt(0);
                            this.RepliesTick.RemoveAt(0);
                        }
                    }
                }

                // With nothing new, waits up to another 100 ms on the shared semaphore before the
                // next pass.
                if (ret == null)
                {
                    mut.WaitOne(100);
                }
                retryCount++;
            }
            data = null;
            time = DateTime.MinValue;
            return false;
        }
        /// <summary>
        /// Event frames have length byte 0x0B (14 bytes in all), 0xFF in byte 6, and 110 in the top
        /// three bits of byte 3, so byte 3 lies in 0xC0..0xDF.
        /// </summary>
        private bool isResponse_Event(byte[] msg)
        {
            return  msg != null
                && msg.Length > 6
                && msg[2] == 0x0b
                && msg[6] == 0xff
                && (msg[3] & 0xe0) == 0xc0;
        }
        /// <summary>
        /// Registered listeners. listeners holds an array copy of this list, rebuilt only when
        /// eventListenersRenewed is set, so delivery iterates the copy and never a list being
        /// changed.
        /// </summary>
        private List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();
        private bool eventListenersRenewed = false;
        private APIMivanorGateway.DALIEventListener[] listeners = null;

        /// <summary>
        /// Adding the same listener twice has no effect.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (this.eventListeners)
            {
                if (eventListeners.Contains(listener))
                    return;
                this.eventListeners.Add(listener);
                eventListenersRenewed = true;
            }
        }

        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (eventListeners)
            {
                if (this.eventListeners.Remove(listener))
                {
                    eventListenersRenewed = true;
                }
            }
        }

        /// <summary>
        /// Hands parked event frames to every listener and removes each one after delivery.
        /// Non-event frames are left in place for checkResponse. Events older than 30 minutes are
        /// removed without delivery, and any exception inside is swallowed.
        /// </summary>
        public void eventNotifier_NotifyListeners()
        {
            byte[] reply = null;
            DateTime repltick = DateTime.MinValue;
            DateTime expireTime = DateTime.Now.AddMinutes(-30);
            try
            {
                // maxCount caps deliveries in one call at the list size read when the call began;
                // skipped non-event frames are not counted.
                int maxCount = 1;
                // maxCount caps the number of events delivered in one call at the list size taken
                // when the call began.
                maxCount = buffedReplies.Count;

                // Takes a fresh copy of the listener list only after a registration change or on
                // first use.
                if (eventListenersRenewed || listeners == null)
                {
                    lock (eventListeners)
                    {
                        eventListenersRenewed = false;
                        listeners = eventListeners.ToArray();
                    }
                }
                lock (buffedReplies)
                {
                    int i = 0;
                    while (i < buffedReplies.Count)
                    {
                        reply = buffedReplies[i];
                        if(!isResponse_Event(reply))
                        {
                            i++;
                            continue;
                        }
                        repltick = RepliesTick[i];
                        if (reply == null)
                        {
                            buffedReplies.RemoveAt(i);
                            RepliesTick.RemoveAt(i);
                            continue;
                        }
                        // Arrival time before the cutoff of now minus 30 minutes.
                        if (repltick.CompareTo(expireTime) < 0)
                        {
                            buffedReplies.RemoveAt(i);
                            RepliesTick.RemoveAt(i);
                            continue;
                        }
                        if (reply != null)
                        {
                            foreach (APIMivanorGateway.DALIEventListener listener in listeners)
                            {
                                try
                                {
                                    listener(ownerGateway, reply, repltick);
                                }
                                catch (Exception eq)
                                {
                                    (eq + "").ToString();
                                    // A listener that throws is removed from the registered list.
                                    // The copy in use still holds it for the rest of this call.
                                    eventListeners.Remove(listener);
                                }

                            }
                        }
                        buffedReplies.RemoveAt(i);
                        RepliesTick.RemoveAt(i);
                        maxCount--;
                        if (maxCount <= 0)
                            break;
                    }

                    // Trims from the oldest end until fewer than BufferSize frames remain.
                    while (buffedReplies.Count >= BufferSize)
                    {
                        buffedReplies.RemoveAt(0);
                        RepliesTick.RemoveAt(0);
                    }
                }
                return;


            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// One polling step: pulls at most one frame and parks it with its arrival time. It sleeps
        /// 10 ms when offline or when nothing arrived, and swallows any exception.
        /// </summary>
        public void eventNotifier_checkEvents()
        {
            try
            {
          
                byte[] reply;
                if(statusOffline)
                {
                    Thread.Sleep(10);
                    return;
                }

                reply = checkResponse();
                lock (this.buffedReplies)
                {
                    if (reply != null)
                    {
                        this.buffedReplies.Add(reply);
                        this.RepliesTick.Add(DateTime.Now);
                        return;
                    }
                }
                Thread.Sleep(10);
            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Seven-byte payload: 01 10, a flags byte, two zero bytes, target, command. It returns the
        /// serial from sendCodes to pass to checkResponse.
        /// </summary>
        public UInt32 sendDALI102Command(UInt16 channel, byte DALI102Target, byte DALI102Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x01;//exID
            bs[1] = 0x10;//exCmd
            // Priority goes in bits 0–2 and the repeat count in bits 3–5; priority 2 with 1 repeat
            // gives 0x0A. Both are masked to 3 bits, so 9 acts as 1.
            bs[2] = (byte)((priorty & 7) | ((repeattimes & 7) << 3));
            bs[3] = 0;//resereved
            bs[4] = 0;//reserved
            bs[5] = DALI102Target;//Target
            bs[6] = DALI102Command;
            return this.sendCodes(channel, bs);
        }
        /// <summary>
        /// Nine-byte payload starting 20 00, or 20 01 when twice is set. After the priority byte it
        /// carries a DTR flag byte, the three DTR values, the target and the command.
        /// </summary>
        public UInt32 sendDALI102CommandWithDTRs(UInt16 channel, byte DALI102Target, byte DALI102Command,
           bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
           bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
           short priorty = 2)
        {
            byte[] bs = new byte[9];
            bs[0] = 0x20;//exID
            bs[1] = (byte)(twice ? 0x01 : 0x00);//exCmd
            bs[2] = (byte)((priorty & 7));
            // Bits 0–2 mark which DTR values are sent (value 0 or more), and bits 4–6 ask for DTR
            // values back. DTR0 = 5, DTR1 = -1 and queryDTR0 give 0x11.
            bs[3] = (byte)(((DTR0 >= 0) ? 0x01 : 0x00)
                | ((DTR1 >= 0) ? 0x02 : 0x00)
                | ((DTR2 >= 0) ? 0x04 : 0x00)
                | ((queryDTR0 ? 0x10 : 0x00))
                | ((queryDTR1 ? 0x20 : 0x00))
                | ((queryDTR2 ? 0x40 : 0x00)));//DTR
            // An unused DTR of -1 is sent as 0xFF; its flag bit is clear.
            bs[4] = (byte)DTR0;//DTR0
            bs[5] = (byte)DTR1;//DTR1
            bs[6] = (byte)DTR2;//DTR2
            bs[7] = DALI102Target;//Target

            bs[8] = DALI102Command;
            return this.sendCodes(channel, bs);
        }
        /// <summary>
        /// Same layout as sendDALI102CommandWithDTRs, with exCmd 0x10 or 0x11 and the device type
        /// placed before the target, giving 10 bytes.
        /// </summary>
        public UInt32 sendDALI102DeviceTypeCommandWithDTRs(UInt16 channel, byte DeviceType, byte DALI102Target, byte DALI102Command,
           bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
           bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
           short priorty = 2)
        {
            byte[] bs = new byte[10];
            bs[0] = 0x20;//exID
            bs[1] = (byte)(twice ? 0x11 : 0x10);//exCmd
            bs[2] = (byte)((priorty & 7));
            bs[3] = (byte)(((DTR0 >= 0) ? 0x01 : 0x00)
                | ((DTR1 >= 0) ? 0x02 : 0x00)
                | ((DTR2 >= 0) ? 0x04 : 0x00)
                | ((queryDTR0 ? 0x10 : 0x00))
                | ((queryDTR1 ? 0x20 : 0x00))
                | ((queryDTR2 ? 0x40 : 0x00)));//DTR
            bs[4] = (byte)DTR0;//DTR0
            bs[5] = (byte)DTR1;//DTR1
            bs[6] = (byte)DTR2;//DTR2
            bs[7] = DeviceType;//DeviceType
            bs[8] = DALI102Target;//Target

            bs[9] = DALI102Command;
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Seven-byte payload 01 18, flags, one zero byte, target, opcode, command, with flags
        /// built as in sendDALI102Command.
        /// </summary>
        public UInt32 sendDALI103Command(UInt16 channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x01;//exID
            bs[1] = 0x18;//exCmd
            bs[2] = (byte)((priorty & 7) | ((repeattimes & 7) << 3));
            bs[3] = 0;//resereved
            bs[4] = DALI103Target;//Target
            bs[5] = DALI103OpCode;//OpCode
            bs[6] = DALI103Command;
            return this.sendCodes(channel, bs);
        }
        /// <summary>
        /// Ten-byte payload under exID 0x30 with the DTR flag layout of sendDALI102CommandWithDTRs,
        /// followed by target, opcode and command.
        /// </summary>
        public UInt32 sendDALI103CommandWithDTRs(UInt16 channel, byte DALI103Target, byte DALI103OpCode, byte DALI103Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
            short priorty = 2)
        {
            byte[] bs = new byte[10];
            bs[0] = 0x30;//exID
            bs[1] = (byte)(twice ? 0x01 : 0x00);//exCmd
            bs[2] = (byte)((priorty & 7));
            bs[3] = (byte)(((DTR0 >= 0) ? 0x01 : 0x00)
                | ((DTR1 >= 0) ? 0x02 : 0x00)
                | ((DTR2 >= 0) ? 0x04 : 0x00)
                | ((queryDTR0 ? 0x10 : 0x00))
                | ((queryDTR1 ? 0x20 : 0x00))
                | ((queryDTR2 ? 0x40 : 0x00)));//DTR
            bs[4] = (byte)DTR0;//DTR0
            bs[5] = (byte)DTR1;//DTR1
            bs[6] = (byte)DTR2;//DTR2
            bs[7] = DALI103Target;//Target
            bs[8] = DALI103OpCode;//OpCode
            bs[9] = DALI103Command;
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Reads part of a bank: exCmd 0x81, then target and bank, start and end, each cut to one
        /// byte, so 256 is sent as 0.
        /// </summary>
        public UInt32 sendDALI102ReadBank(UInt16 channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x20;//exID
            bs[1] = 0x81;//exCmd
            bs[2] = (byte)((priorty & 7) | 0);
            bs[3] = DALI102Target;//Target
            bs[4] = (byte)bank;
            bs[5] = (byte)start;
            bs[6] = (byte)end;
            return this.sendCodes(channel, bs);
        }
        /// <summary>
        /// Whole-bank read: exCmd 0x80 with start and end sent as zero.
        /// </summary>
        public UInt32 sendDALI102ReadWholeBank(UInt16 channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x20;//exID
            bs[1] = 0x80;//exCmd
            bs[2] = (byte)((priorty & 7) | 0);
            bs[3] = DALI102Target;//Target
            bs[4] = (byte)bank;
            bs[5] = 0;
            bs[6] = 0;
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Same layout as sendDALI102ReadBank under exID 0x30.
        /// </summary>
        public UInt32 sendDALI103ReadBank(UInt16 channel, byte DALI102Target, int bank, int start, int end, short priorty = 2)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x30;//exID
            bs[1] = 0x81;//exCmd
            bs[2] = (byte)((priorty & 7) | 0);
            bs[3] = DALI102Target;//Target
            bs[4] = (byte)bank;
            bs[5] = (byte)start;
            bs[6] = (byte)end;
            return this.sendCodes(channel, bs);
        }
        /// <summary>
        /// Same layout as sendDALI102ReadWholeBank under exID 0x30.
        /// </summary>
        public UInt32 sendDALI103ReadWholeBank(UInt16 channel, byte DALI102Target, int bank, short priorty = 2)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x30;//exID
            bs[1] = 0x80;//exCmd
            bs[2] = (byte)((priorty & 7) | 0);
            bs[3] = DALI102Target;//Target
            bs[4] = (byte)bank;
            bs[5] = 0;
            bs[6] = 0;
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Seven-byte payload 01 20, flags as in sendDALI102Command, then the four operand bytes
        /// unchanged.
        /// </summary>
        public UInt32 sendDALI105Command(UInt16 channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = 2, short repeattimes = 0)
        {
            byte[] bs = new byte[7];
            bs[0] = 0x01;//exID
            bs[1] = 0x20;//exCmd
            bs[2] = (byte)((priorty & 7) | ((repeattimes & 7) << 3));
            bs[3] = Op1;
            bs[4] = Op2;
            bs[5] = Op3;
            bs[6] = Op4;
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Two-byte payload 00 FF sent on the given channel.
        /// </summary>
        public uint stopAllRunningCommands(ushort channel)
        {
            byte[] bs = new byte[2];
            bs[0] = 0x00;//ver
            bs[1] = 0xff;//feature
            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Seven header bytes (40 02 F9 01 00 FE, then TARGET_INPUT_ALL), followed by one byte per
        /// address. A null or empty list sends 0..63. sendCodes rejects lists longer than 242
        /// bytes.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bs;
            if ((addrs == null) || (addrs.Length == 0))
            {
                // 7 + 64 bytes leaves room for the default addresses 0 to 63.
                bs = new byte[7 + 64];
            }
            else
            {
                bs = new byte[7 + addrs.Length];
            }
            bs[0] = 0x40;//ver
            bs[1] = 0x02;//feature
            bs[2] = 0xf9;//feature
            bs[3] = 0x01;//feature
            bs[4] = 0x00;//feature
            bs[5] = 0xfe;//feature
            bs[6] = (byte)TARGET_INPUT_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    bs[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bs[7 + i] = addrs[i];
                }

            }

            return this.sendCodes(channel, bs);
        }


        /// <summary>
        /// Same shape as sendStart103AutoAddress with header 40 01 FF 01 00 FE and TARGET_GEAR_ALL
        /// in byte 6.
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bs;
            if ((addrs == null) || (addrs.Length == 0))
            {
                bs = new byte[7 + 64];
            }
            else
            {
                bs = new byte[7 + addrs.Length];
            }
            bs[0] = 0x40;//ver
            bs[1] = 0x01;//feature
            bs[2] = 0xff;//feature
            bs[3] = 0x01;//feature
            bs[4] = 0x00;//feature
            bs[5] = 0xfe;//feature
            bs[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    bs[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bs[7 + i] = addrs[i];
                }

            }

            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Builds the same bytes as sendStart102AutoAddress.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] bs;
            if ((addrs == null) || (addrs.Length == 0))
            {
                bs = new byte[7 + 64];
            }
            else
            {
                bs = new byte[7 + addrs.Length];
            }
            bs[0] = 0x40;//ver
            bs[1] = 0x01;//feature
            bs[2] = 0xff;//feature
            bs[3] = 0x01;//feature
            bs[4] = 0x00;//feature
            bs[5] = 0xfe;//feature
            bs[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    bs[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bs[7 + i] = addrs[i];
                }

            }

            return this.sendCodes(channel, bs);
        }


        /// <summary>
        /// Same bytes as sendStart102AutoAddress except that byte 6 is srcDev.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev, byte[] addrs)
        {
            byte[] bs;
            if ((addrs == null) || (addrs.Length == 0))
            {
                bs = new byte[7 + 64];
            }
            else
            {
                bs = new byte[7 + addrs.Length];
            }
            bs[0] = 0x40;//ver
            bs[1] = 0x01;//feature
            bs[2] = 0xff;//feature
            bs[3] = 0x01;//feature
            bs[4] = 0x00;//feature
            bs[5] = 0xfe;//feature
            bs[6] = srcDev;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    bs[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bs[7 + i] = addrs[i];
                }

            }

            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Same as sendStart102AutoAddress except that byte 2 is 0xC0.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] bs;
            if ((addrs == null) || (addrs.Length == 0))
            {
                bs = new byte[7 + 64];
            }
            else
            {
                bs = new byte[7 + addrs.Length];
            }
            bs[0] = 0x40;//ver
            bs[1] = 0x01;//feature
            bs[2] = 0xc0;//feature
            bs[3] = 0x01;//feature
            bs[4] = 0x00;//feature
            bs[5] = 0xfe;//feature
            bs[6] = (byte)TARGET_GEAR_ALL;
            if ((addrs == null) || (addrs.Length == 0))
            {
                for (int i = 0; i < 64; i++)
                {
                    bs[7 + i] = (byte)i;
                }
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bs[7 + i] = addrs[i];
                }

            }

            return this.sendCodes(channel, bs);
        }

        /// <summary>
        /// Sends each target/command pair in turn and waits up to one second for each reply. It
        /// then parks one combined frame under a new serial, which it returns for use with
        /// checkResponse. The lock on this keeps two batches, or a close, from interleaving.
        /// </summary>
        public UInt32 sendDALI102MultipleCodes(UInt16 channel, byte[] mcds, short priorty = 2)
        {
            lock (this)
            {
                List<byte> reps = new List<byte>();
                UInt64 mask = 0;
                byte[] obj;
                DateTime DateTick;
                byte rpl = 0;
                bool OK = true;
                // An odd trailing byte in mcds is ignored.
                for (int i = 0; i < mcds.Length / 2; i++)
                {
                    rpl = 0;
                    UInt32 sid = this.sendDALI102Command(channel, mcds[i * 2], mcds[i * 2 + 1], priorty, 0);
                    // The first missing reply stops the batch, and the result becomes an error
                    // frame.
                    if (!this.checkResponse(channel, sid, out obj, out DateTick, 1000))
                    {
                        OK = false;
                        break;
                    }
                    AccessReply reply = new AccessReply(obj);

                    if (reply.isSuccessfullyProcessed() && reply.isReplyValid(0))
                    {
                        // Bit i marks that pair i got a valid reply. Only the low 16 bits are
                        // stored, in bytes 8 and 9; pair 3 answered sets 0x0008.
                        mask |= ((UInt64)1) << i;
                        rpl = reply.GetReplyData(0);
                    }

                    reps.Add(rpl);
                }
                // A fresh serial lets the caller tell this combined result from the replies to
                // each single command.
                UInt32 serialn = this.getSerialNumber();
                byte[] s;
                if (!OK)
                {
                    // Error frame: no header bytes or trailer, byte 2 holds the array length 8,
                    // byte 3 the channel with bit 7 set, bytes 4–5 the serial, and bytes 6–7
                    // AccessReply.ReplyError_BadData, low byte first.
                    s = new byte[8];
                    s[2] = (byte)8;
                    s[3] = (byte)(channel | 0x80);
                    s[4] = (byte)serialn;
                    s[5] = (byte)(serialn >> 8);
                    s[6] = (byte)AccessReply.ReplyError_BadData;
                    s[7] = (byte)(AccessReply.ReplyError_BadData >> 8);
                }
                else
                {
                    // Success frame: status 0 in bytes 6–7, the mask in bytes 8–9, then one reply
                    // byte per pair (0 where none was valid). Byte 2 holds the array length, so 3
                    // pairs give 13.
                    s = new byte[10 + reps.Count];
                    s[2] = (byte)(10 + reps.Count);
                    s[3] = (byte)(channel | 0x80);
                    s[4] = (byte)serialn;
                    s[5] = (byte)(serialn >> 8);
                    s[6] = (byte)0;
                    s[7] = (byte)(0);
                    s[8] = (byte)(mask);
                    s[9] = (byte)(mask >> 8);
                    for (int i = 0; i < reps.Count; i++)
                    {
                        s[10 + i] = reps[i];
                    }
                }
                // Each list is trimmed to 256 entries before the frame is parked, so checkResponse
                // can find it under buffedReplies.
                lock (buffedReplies)
                {
                    while (this.buffedReplies.Count > 256)
                    {
                        this.buffedReplies.RemoveAt(0);
                    }
                    while (this.RepliesTick.Count > 256)
                    {
                        this.RepliesTick.RemoveAt(0);
                    }
                    this.buffedReplies.Add(s);
                    this.RepliesTick.Add(DateTime.Now);
                }
                return serialn;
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
        /// Sends F0 02 on channel 255 and reports bit 1 of status byte 6. No reply within 300 ms,
        /// or a reply shorter than 7 bytes, gives false.
        /// </summary>
        public bool isSignInRequired()
        {
            byte[] bs = new byte[2];
            bs[0] = 0xF0;//exID
            bs[1] = 0x02;//exCmd
            UInt32 ss = sendCodes(0xff, bs);
            byte[] reply;
            DateTime rt;
            if (!checkResponse(-1, ss, out reply, out rt, 300))
            {
                return false;
            }
            if (reply == null || reply.Length < 7)
                return false;

            return ((reply[6] & 2) != 0);
        }

        /// <summary>
        /// Sends F0 01 followed by a 16-byte password field on channel 255. Success means status
        /// bytes 6 and 7 of the reply are both zero.
        /// </summary>
        public bool signIn(String username, String password)
        {
            byte[] bs = new byte[16 + 2];
            bs[0] = 0xF0;//exID
            bs[1] = 0x01;//exCmd
            byte[] pw = Encoding.UTF8.GetBytes(password);
            // The UTF-8 password is cut to 16 bytes or padded with spaces; "abc" becomes "abc"
            // plus 13 spaces.
            for (int i = 0; i < 16; i++)
            {
                if (i < pw.Length)
                    bs[2 + i] = pw[i];
                else
                    bs[2 + i] = (byte)' ';
            }
            UInt32 ss = sendCodes(0xff, bs);
            byte[] reply;
            DateTime rt;
            if (!checkResponse(-1, ss, out reply, out rt, 300))
            {
                return false;
            }
            if (reply == null || reply.Length < 8)
                return false;

            return (reply[6] == 0) && (reply[7] == 0);
        }

        /// <summary>
        /// Sends F0 03 with the local date and time and key1, all XOR-masked with 16 fresh random
        /// bytes, followed by expRpl. The reply must echo three 16-bit checksums of the sent bytes
        /// in bytes 6–11 and then expRpl from byte 12.
        /// </summary>
        public bool checkHandshaking(byte[] key1, byte[] expRpl)
        {
            var rng = RandomNumberGenerator.Create();
            byte[] rnds = new byte[16];
            rng.GetBytes(rnds);

            DateTime d = DateTime.Now;
            List<byte> bss = new List<byte>();
            bss.Add(0xF0);
            bss.Add(0x3);

            // Eight bytes: year high and low, month, day, day of year, hour, minute, second. Day
            // of year is cut to one byte, so day 300 is sent as 44.
            bss.Add((byte)(d.Year >> 8));
            bss.Add((byte)(d.Year));
            bss.Add((byte)(d.Month));
            bss.Add((byte)(d.Day));
            bss.Add((byte)(d.DayOfYear));
            bss.Add((byte)(d.Hour));
            bss.Add((byte)(d.Minute));
            bss.Add((byte)(d.Second));
            bss.AddRange(key1);
            // The masking skips the two command bytes and covers the time and key1. Byte index i
            // uses random byte (i - 2) mod 16.
            for (int i = 2; i < bss.Count; i++)
            {
                bss[i] ^= rnds[(i - 2) % rnds.Length];
            }
            // Added after masking, so the expected reply bytes go out unmasked.
            bss.AddRange(expRpl);//expected replies

            int checksum1 = 0;
            int checksum2 = 0;
            int checksum3 = 0;
            int checksum4 = 0;
            // Four running values over every byte after the command bytes, including expRpl: a
            // shift-and-XOR, an add-then-XOR with 0xAA, an add-0x95-then-XOR, and a plain sum.
            for (int i = 2; i < bss.Count; i++)
            {
                checksum1 = (checksum1 << 1) ^ bss[i];
                checksum2 = (checksum2 + bss[i]) ^ 0xaa;
                checksum3 = (checksum3 + 0x95) ^ bss[i];
                checksum4 = checksum4 + bss[i];
            }
            // Combined into three values. Only the low 16 bits of each are compared, low byte
            // first.
            checksum1 = checksum1 ^ checksum2;
            checksum3 = checksum3 ^ checksum4;
            checksum2 = checksum3 + checksum4;
            UInt32 ss = sendCodes(0xff, bss);
            // A channel of 0xFF requires reply byte 3 to be 0xFF, since 0xFF | 0x80 is 0xFF. The
            // random buffer is reused to receive the reply.
            if (checkResponse(0xff, ss, out rnds, out d, 1000))
            {
                if (rnds.Length <= 2)//only contains snr
                {
                    return false;
                }
                // Needs 6 header bytes, 6 checksum bytes and every expected reply byte; with a
                // 4-byte expRpl the reply must have at least 16 bytes.
                if (rnds.Length < 6 + 6 + expRpl.Length)
                {
                    return false;
                }
                bool ret = true;
                ret &= rnds[6 + 0] == (byte)(checksum1);
                ret &= rnds[6 + 1] == (byte)(checksum1 >> 8);
                ret &= rnds[6 + 2] == (byte)(checksum2);
                ret &= rnds[6 + 3] == (byte)(checksum2 >> 8);
                ret &= rnds[6 + 4] == (byte)(checksum3);
                ret &= rnds[6 + 5] == (byte)(checksum3 >> 8);
                for (int i = 0; i < expRpl.Length; i++)
                {
                    ret &= expRpl[i] == rnds[i + 6 + 6];
                }
                return ret;
            }
            return false;
        }
        /// <summary>
        /// Returns the time of the last started write, the same value as getLastWriteTime.
        /// </summary>
        public DateTime getLastCheckTime()
        {
            return LastWriteTime;
        }



    }
}
