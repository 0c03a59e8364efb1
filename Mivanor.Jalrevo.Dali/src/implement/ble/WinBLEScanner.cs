/*
 * Two routes to Bluetooth LE devices are provided. The first is a serial-port adapter driven by
 * text AT commands; every send or read opens the port on demand through setupPort. The second uses
 * the Windows Runtime Bluetooth APIs. WinBLEScanner runs a DeviceWatcher whose event handlers keep
 * a locked list of DeviceInformation, and getFoundDevices wraps the named entries as BLEDevices.
 * BLEDevices.getServices blocks on getDeviceServices2, which pairs with a pin when needed, and
 * wraps each GATT service as a BLEService holding BLECharacter objects; these collect notified
 * bytes until readCharacter drains them.
 */
using System;
using System.Threading;

using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;

namespace mivanor.jalrevo.implement.ble {
    /// <summary>
    /// 獲取USB-BLE串口及Serial Port Profile (SPP)藍牙串列埠適配器訪問功能
    /// </summary>
    public class USBBLEScanner{
        /// <summary>
        /// Null until the first sendText or readText opens it; closeConnection sets it back to null
        /// so the next call reopens the port.
        /// </summary>
        private SerialPort sPort;  
        /// <summary>
        /// 獲取當前系統中的串列埠清單
        /// </summary>
        /// <returns></returns>
        public static string[] listSerialPorts() {
            // Returns whatever port names the system reports, which can be an empty array.
            return SerialPort.GetPortNames();
        }

        private string portName = "";
        /// <summary>
        /// Timeouts in milliseconds applied when the port is built; readText then replaces
        /// ReadTimeout with its own wtime on every call.
        /// </summary>
        private int ReadWaitTime = 10;
        private int WriteWaitTime = 20;
        /// <summary>
        /// 初始化串列埠藍牙適配器通訊類
        /// </summary>
        /// <param name="serialPortName">串列埠名稱，參考當前系統的<see cref="listSerialPorts"/>及<see cref="isConnected"/></param>
        public USBBLEScanner(string serialPortName) {
            // No port is opened here; opening waits for the first send or read.
            this.portName = serialPortName;
        }

        /// <summary>
        /// 強制關閉當前串口
        /// </summary>
        public void closeConnection() {
            if (this.sPort == null) { return; }
            this.sPort.Close();
            // Clearing the field makes isConnected return false and lets setupPort build a fresh
            // port later.
            this.sPort = null;
        }

        /// <summary>
        /// 返回當前串口是否已經成功連接設備
        /// </summary>
        /// <returns></returns>
        public bool isConnected() {
            if (this.sPort == null) { return false; }
            return this.sPort.IsOpen;
        }

        private void initializeAccess() {
        }

        private void setupPort() {
            // An open port is reused as is; a non-null port that is no longer open is discarded
            // and rebuilt with the settings below.
            if ((this.sPort != null) && (this.sPort.IsOpen)) { return; }
            this.sPort = null;

            this.sPort = new SerialPort();
            this.sPort.PortName = this.portName;
            this.sPort.BaudRate = 115200;
            this.sPort.Parity = Parity.None;
            this.sPort.DataBits = 8;
            this.sPort.StopBits = StopBits.One;
            this.sPort.Handshake = Handshake.None;
            this.sPort.ReadTimeout = this.ReadWaitTime;
            this.sPort.WriteTimeout = this.WriteWaitTime;
            // 1024 * 10 * 10 = 102400 bytes in the driver buffer, far more than the 2048-byte
            // receiveBuffers, so replies can pile up between readText calls and come back in later
            // reads.
            this.sPort.ReadBufferSize = 1024 * 10 * 10;
            // If Open throws, sPort stays assigned to a port that is not open, so the next
            // setupPort call replaces it instead of reusing it.
            this.sPort.Open();

            this.initializeAccess();
        }

        /// <summary>
        /// 發送串列埠指令
        /// </summary>
        /// <param name="txt">文本指令</param>
        public void sendText(string txt) {
            this.setupPort();
            // The text is sent exactly as UTF-8 bytes with nothing appended, so commands such as
            // "AT+NAME" + name reach the adapter unterminated.
            byte[] cmdbuf = System.Text.Encoding.UTF8.GetBytes(txt);
            this.sPort.Write(cmdbuf, 0, cmdbuf.Length);
        }

        /// <summary>
        /// One shared buffer for all reads; a single readText returns at most 2048 bytes and any
        /// rest stays in the driver buffer.
        /// </summary>
        private byte[] receiveBuffers = new byte[2048];
        /// <summary>
        /// 讀取串列埠指令返回的資訊
        /// </summary>
        /// <param name="wtime">毫秒計數的讀取時間限制，運算機將讀取<paramref name="wtime"/>毫秒的回應資訊</param>
        /// <returns></returns>
        public string readText(int wtime = 1000) {
         
            this.setupPort();
            // The new timeout stays on the port and also governs any later read that does not set
            // its own.
            this.sPort.ReadTimeout = wtime;

            int len;
            try {
                // Read returns as soon as at least one byte is available, so the result can be
                // only part of a reply rather than everything sent within wtime.
                len = this.sPort.Read(receiveBuffers, 0, receiveBuffers.Length);
            } catch (TimeoutException) {
                // A timeout means nothing arrived within wtime, reported as an empty string rather
                // than an exception.
                return "";
            }
            if (len <= 0) return "";
            return System.Text.Encoding.UTF8.GetString(receiveBuffers, 0, len);
        }

        /// <summary>
        /// 設置設備USB-BLE進入掃描模式，方便掃描設備
        /// </summary>
        public void enterCentralMode() {
            // Nothing is read back here; the adapter's reply stays buffered until the next
            // readText.
            this.sendText("AT+CENTRAL");
        }
        /// <summary>
        /// 設置USB-BLE的設備名稱
        /// </summary>
        /// <param name="name">定義USB-BLE的設備名稱</param>
        public void setUSBBLEName(string name) {
            this.sendText("AT+NAME" + name);
        }
        /// <summary>
        /// 返回設備USB-BLE的工作模式<br></br>
        /// 當用戶發送AT-掃描設備指令后，此值應當為"Central"
        /// </summary>
        /// <returns></returns>
        public string getDeviceRole() {
            // The reply is returned as raw text from one read of up to one second, without
            // parsing.
            this.sendText("AT?ROLE");
            return this.readText(1000);
        }
        /// <summary>
        /// 返回此USB-BLE適配器的設備名稱
        /// </summary>
        /// <returns></returns>
        public string getDeviceName() {
            this.sendText("AT?NAME");
            return this.readText(1000);
        }


        /// <summary>
        /// 掃描/發現藍牙個人域網絡設備<br></br>
        /// 原來已經和USB-BLE配對過的設備才能被掃描到<br></br>
        /// 未配對過的設備將發現不了
        /// </summary>
        public void scanPairedDevices() {

            // Results of the scan are not parsed here; the caller collects them through readText.
            this.sendText("AT+SCANOLDSTART");
        }
        /// <summary>
        /// 掃描/發現所有藍牙個人域網絡設備<br></br>
        /// 原來已經和USB-BLE配對過的設備和沒經過配對的設備都能被掃描到
        /// </summary>
        public void scanAllDevices() {
            this.sendText("AT+SCANNEWSTART");
        }
        /// <summary>
        /// 設置USB-BLE設備停止掃描設備
        /// </summary>
        public void stopScan() {
            // Like the scan commands, the adapter's acknowledgement is left for readText.
            this.sendText("AT+SCANSTOP");
        }
    }



    /// <summary>
    /// Snapshot of one DeviceInformation; ID, name and the property keys and values are copied into
    /// new arrays at construction, so later watcher updates do not show in an existing instance.
    /// </summary>
    public class BLEDevices {
        internal DeviceInformation devinfo;
        /// <summary>
        /// 設備的ID值
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// 設備的暱稱
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// BLE設備內屬性參數的命名數組
        /// </summary>
        public string[] Keys;
        /// <summary>
        /// BLE設備內屬性參數的數值數組
        /// </summary>
        public object[] Values;

        internal BLEDevices(DeviceInformation i) {
            this.devinfo = i;
            this.DeviceID = i.Id;
            this.DeviceName = i.Name;
            var proproties = i.Properties;
            this.Keys = proproties.Keys.ToArray();
            this.Values = proproties.Values.ToArray();
        }

        /// <summary>
        /// Returns the name, so a list of devices shows by name; it may be empty for devices built
        /// through getBLEDevice.
        /// </summary>
        public override string ToString() {
            return this.DeviceName;
        }

        /// <summary>
        /// Cache filled by the first successful getServices call; later calls return it no matter
        /// which pin they pass.
        /// </summary>
        private BLEService[] svrs;
        /// <summary>
        /// 獲取設備的BLE服務信息
        /// </summary>
        /// <param name="pin">BLE設備與PC配對時使用的特徵碼密碼</param>
        /// <returns></returns>
        public BLEService[] getServices(string pin = "0") {
            if (this.svrs != null) { return this.svrs; }
            // Blocks the calling thread and may pair the device with pin before reading its
            // services.
            GattDeviceService[] rs = WinBLEScanner.getDeviceServices2(this.DeviceID, pin);
            BLEService[] bs = new BLEService[rs.Length];
            for (int i = 0; i < rs.Length; i++) {
                bs[i] = new BLEService(rs[i]);
            }
            this.svrs = bs;
            return this.svrs;
        }

        /// <summary>
        /// 查找BLE設備中指定的特徵串口
        /// </summary>
        /// <param name="uuid">指定BLE特徵串口的uuid標籤號</param>
        /// <returns>找到就返回對應的BLE特徵串口，否則返回NULL</returns>
        public BLECharacter searchCharacter(string uuid) {
            // Calls getServices with the default pin unless the services are already cached.
            var svrs = this.getServices();
            for (int i = 0; i < svrs.Length; i++) {
                for (int j = 0; j < svrs[i].Characters.Length; j++) {
                    // Ordinal string comparison against Guid.ToString(), which is lowercase,
                    // hyphenated and without braces, so uuid must use the same form to match.
                    if (svrs[i].Characters[j].UUID == uuid) {
                        return svrs[i].Characters[j];
                    }
                }
                // Only one level of included services is searched, and the first match in service
                // order wins.
                for (int k = 0; k < svrs[i].Subservices.Length; k++) {
                    for (int l = 0; l < svrs[i].Subservices[k].Characters.Length; l++) {
                        if (svrs[i].Subservices[k].Characters[l].UUID == uuid) {
                            return svrs[i].Subservices[k].Characters[l];
                        }
                    }
                }
            }
            return null;
        }

    }


    public class BLECharacter {
        internal GattCharacteristic character;
        /// <summary>
        /// BLE特徵串口的操作句柄
        /// </summary>
        public UInt16 AttributeHandle;
        /// <summary>
        /// BLE特徵串口的uuid標籤
        /// </summary>
        public string UUID;
        /// <summary>
        /// BLE特徵串口的描述文本
        /// </summary>
        public string Description;

        /// <summary>
        /// Holds bytes from change notifications and is also the lock object shared by the event
        /// thread and readCharacter.
        /// </summary>
        private List<byte> readBuffer = new List<byte>();
        internal BLECharacter(GattCharacteristic c) {
            this.character = c;
            this.AttributeHandle = this.character.AttributeHandle;
            this.UUID = this.character.Uuid.ToString();
            this.Description = this.character.UserDescription;
        }
        /// <summary>
        /// 讀取特徵串口緩衝區中的二進制數據
        /// </summary>
        /// <returns></returns>
        public byte[] readCharacter() {
            // Copy and clear happen under one lock, so no notification is lost or returned twice
            // between them.
            lock(this.readBuffer) {
                byte[] d = this.readBuffer.ToArray();
                this.readBuffer.Clear();
                return d;
            }
        }
        /// <summary>
        /// 啟動BLE特徵串口的監聽模式
        /// </summary>
        public void listenCharacter() {
            lock (this.readBuffer) {
                // Each call adds one more handler, and every handler appends each notified value,
                // so calling it twice stores every value twice.
                this.character.ValueChanged += valuechanged;
            }
        }

        private void valuechanged(GattCharacteristic sender, GattValueChangedEventArgs args) {
            // The bytes are copied out before locking, which keeps the time spent under the lock
            // short.
            byte[] data = args.CharacteristicValue.ToArray();
            lock (this.readBuffer) {
                this.readBuffer.AddRange(data);
            }
        }

        /// <summary>
        /// 寫入數據給BLE特徵串口
        /// </summary>
        /// <param name="data">字節數組</param>
        public void writeCharacter(byte[] data) {
            // The write is not awaited: the method returns before it completes and its outcome is
            // not observed here.
            this.character.WriteValueAsync(data.AsBuffer());
        }
    }


    public class BLEService {
        internal GattDeviceService service;
        /// <summary>
        /// BLE服務的設備標籤
        /// </summary>
        public string DeviceID;

        /// <summary>
        /// BLE服務的操作句柄
        /// </summary>
        public UInt16 AttributeHandle;
        /// <summary>
        /// BLE服務的目標uuid
        /// </summary>
        public string UUID;
        /// <summary>
        /// BLE服務內的下屬BLE服務
        /// </summary>
        public BLEService[] Subservices;
        /// <summary>
        /// BLE服務提供的特徵串口
        /// </summary>
        public BLECharacter[] Characters;


        /// <summary>
        /// Builds the whole tree eagerly: included services are wrapped recursively, then every
        /// characteristic of this service.
        /// </summary>
        internal BLEService(GattDeviceService s) {
            this.service = s;
            this.DeviceID = this.service.DeviceId;
            this.AttributeHandle = this.service.AttributeHandle;
            this.UUID = this.service.Uuid.ToString();
            var subser = this.service.GetAllIncludedServices().ToArray();
            this.Subservices = new BLEService[subser.Length];
            for (int i = 0; i < subser.Length; i++) {
                this.Subservices[i] = new BLEService(subser[i]);
            }
            var ch = this.service.GetAllCharacteristics().ToArray();
            this.Characters = new BLECharacter[ch.Length];
            for (int i = 0; i < ch.Length; i++) {
                this.Characters[i] = new BLECharacter(ch[i]);
            }
        }
    }

    /// <summary>
    /// 調用Microsoft響應的Windows 10版本以上的WIN10藍牙功能
    /// </summary>
    public class WinBLEScanner {

        /// <summary>
        /// Non-null only while scanning; startScanner and stopScanner use it as their guard.
        /// </summary>
        private DeviceWatcher deviceWatcher;
        /// <summary>
        /// AQS filter on the endpoint protocol id, passed to the watcher in startScanner.
        /// </summary>
        private static string aqsAllBluetoothLEDevices = "(System.Devices.Aep.ProtocolId:=\"{bb7bb05e-5972-42b5-94fc-76eaa7084d49}\")";
        /// <summary>
        /// Extra properties requested with each endpoint; they surface in BLEDevices Keys and
        /// Values.
        /// </summary>
        private static string[] requestedProperties = new string[] { 
            "System.Devices.Aep.SignalStrength",
            "System.Devices.Aep.IsConnected",
            "System.Devices.Aep.Bluetooth.Le.IsConnectable"
        };
        private static Guid rid = Guid.Parse("6e400003-b5a3-f393-e0a9-e50e24dcca9e");
        private static Guid wid = Guid.Parse("6e400002-b5a3-f393-e0a9-e50e24dcca9e");

        /// <summary>
        /// Written by watcher events on background threads and read by getFoundDevices, each under
        /// a lock on the list itself.
        /// </summary>
        private List<DeviceInformation> foundDevices = new List<DeviceInformation>();
        /// <summary>
        /// Blocks the calling thread until the device lookup finishes; an unknown ID gives null and
        /// so an empty array.
        /// </summary>
        internal static GattDeviceService[] getDeviceServices2(string deviceID, string pin = "0") {
            var p = BluetoothLEDevice.FromIdAsync(deviceID);
            p.AsTask().Wait();
            var d = p.GetResults();
            if (d == null) { return new GattDeviceService[0]; }
            // An unpaired device is paired first; the handler answers every pairing request with
            // pin, allowing confirm-only or pin-entry pairing.
            if (!d.DeviceInformation.Pairing.IsPaired) {
                TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs> pairRequested = 
                    delegate (DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args) {
                        args.Accept(pin);
                    };
                var p2 = d.DeviceInformation.Pairing.Custom;
                p2.PairingRequested += pairRequested;
                var p3 = d.DeviceInformation.Pairing.Custom.PairAsync(DevicePairingKinds.ConfirmOnly | DevicePairingKinds.ProvidePin, DevicePairingProtectionLevel.None);
                p3.AsTask().Wait();
                var rs = p3.GetResults();
                // Blocks a further two seconds after pairing, then writes the pairing result to
                // the console.
                Thread.Sleep(2000);
                Console.WriteLine("  STS: " + rs.ToString());
                Console.WriteLine("  STS: " + rs.Status.ToString());
                Console.WriteLine("  STS: " + rs.ProtectionLevelUsed.ToString());
            }
            // The GATT services are returned whatever the pairing status turned out to be.
            return d.GattServices.ToArray();
        }


        /// <summary>
        /// 獲得由ID指定的BLE設備信息
        /// </summary>
        /// <param name="deviceID">BLE設備的ID信息</param>
        /// <param name="pin">BLE設備與PC配對時使用的特徵碼密碼</param>
        /// <returns></returns>
        public static BLEDevices getBLEDevice(string deviceID, string pin = "0") {
            // Same lookup and pairing sequence as getDeviceServices2, but returns a device
            // snapshot, or null when the ID is not found.
            var p = BluetoothLEDevice.FromIdAsync(deviceID);
            p.AsTask().Wait();
            var d = p.GetResults();
            if (d == null) { return null; }
            if (!d.DeviceInformation.Pairing.IsPaired) {
                TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs> pairRequested = delegate (DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args) {
                    args.Accept(pin);
                };
                var p2 = d.DeviceInformation.Pairing.Custom;
                p2.PairingRequested += pairRequested;
                var p3 = d.DeviceInformation.Pairing.Custom.PairAsync(DevicePairingKinds.ConfirmOnly | DevicePairingKinds.ProvidePin, DevicePairingProtectionLevel.None);
                p3.AsTask().Wait();
                var p4 = p3.GetResults();
                Thread.Sleep(2000);
            }
            return new BLEDevices(d.DeviceInformation);
        }

        /// <summary>
        /// 啟動BLE設備的掃描器
        /// </summary>
        public void startScanner() {
            // A second start while the watcher exists does nothing.
            if (this.deviceWatcher != null) { return; }
            this.deviceWatcher = DeviceInformation.CreateWatcher(aqsAllBluetoothLEDevices, requestedProperties, DeviceInformationKind.AssociationEndpoint);
            this.deviceWatcher.Added += DeviceWatcher_Added;
            this.deviceWatcher.Updated += DeviceWatcher_Updated;
            this.deviceWatcher.Removed += DeviceWatcher_Removed;
            this.deviceWatcher.EnumerationCompleted += DeviceWatcher_EnumerationCompleted;
            this.deviceWatcher.Stopped += DeviceWatcher_Stopped;
            // Added, Updated and Removed events then arrive on background threads and change
            // foundDevices under its lock.
            this.deviceWatcher.Start();
        }
        /// <summary>
        /// 停止BLE設備的掃描器
        /// </summary>
        public void stopScanner() {
            if (this.deviceWatcher != null) {
                this.deviceWatcher.Stop();
                this.deviceWatcher = null;
                // The list is emptied so the next scan begins with no devices from the previous
                // one.
                this.foundDevices.Clear();
            }
        }
        /// <summary>
        /// 獲取掃描器掃描到的BLE設備數組
        /// </summary>
        /// <returns></returns>
        public BLEDevices[] getFoundDevices() {
            lock (this.foundDevices) {
                List<BLEDevices> f = new List<BLEDevices>();
                for (int i = 0; i < this.foundDevices.Count;i++) {
                    // Endpoints without a name are skipped; each call builds new BLEDevices, so
                    // their service caches are not shared between calls.
                    if (this.foundDevices[i].Name == "") { continue; }
                    f.Add(new BLEDevices(foundDevices[i]));
                }
                return f.ToArray();
            }
        }
        /// <summary>
        /// 獲得由ID指定的BLE設備服務信息
        /// </summary>
        /// <param name="deviceID">BLE設備的ID信息</param>
        /// <param name="pin">BLE設備與PC配對時使用的特徵碼密碼</param>
        /// <returns></returns>
        public BLEService[] getDeviceServices(string deviceID, string pin = "0") {
            var p = getDeviceServices2(deviceID, pin);
            BLEService[] bs = new BLEService[p.Length];
            for (int i = 0; i < p.Length; i++) {
                bs[i] = new BLEService(p[i]);
            }
            return bs;
        }

        private void DeviceWatcher_Stopped(DeviceWatcher sender, object args) {
            Console.WriteLine("Stopped.");
        }

        private void DeviceWatcher_EnumerationCompleted(DeviceWatcher sender, object args) {
            Console.WriteLine("Completed.");
        }

        private void DeviceWatcher_Removed(DeviceWatcher sender, DeviceInformationUpdate args) {
            lock (this.foundDevices) {
                // Walking backwards lets RemoveAt run without skipping the next element, removing
                // every entry with that ID.
                for (int i = this.foundDevices.Count - 1; i >= 0; i--) {
                    if (foundDevices[i].Id == args.Id) {
                        this.foundDevices.RemoveAt(i);
                    }
                }
            }
            Console.WriteLine("Removed: " + args.Id);
        }

        private void DeviceWatcher_Updated(DeviceWatcher sender, DeviceInformationUpdate args) {
            lock (this.foundDevices) {
                for (int i = this.foundDevices.Count - 1; i >= 0; i--) {
                    if (foundDevices[i].Id == args.Id) {
                        // Merges the changed properties into the stored entry; when no entry
                        // matches, the update is dropped and only then is "Updated." printed.
                        this.foundDevices[i].Update(args);
                        return;
                    }
                }
            }
            Console.WriteLine("Updated.");
        }

        private void DeviceWatcher_Added(DeviceWatcher sender, DeviceInformation deviceInfo) {
            lock (this.foundDevices) {
                for (int i = this.foundDevices.Count - 1; i >= 0; i--) {
                    // An endpoint with an ID already in the list replaces that entry, so the list
                    // holds at most one entry per ID.
                    if (foundDevices[i].Id == deviceInfo.Id) {
                        this.foundDevices[i] = deviceInfo;
                        return;
                    }
                }
                this.foundDevices.Add(deviceInfo);
            }
        }
    }
}
