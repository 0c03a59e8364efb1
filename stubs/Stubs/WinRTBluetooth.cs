// Stand-in for the Windows Runtime Bluetooth LE API (Windows.Devices.Bluetooth, GenericAttributeProfile,
// Enumeration, Windows.Foundation, Windows.Storage.Streams and the AsTask/AsBuffer/ToArray extensions),
// which does not exist under Mono. Only the members that Mivanor.Jalrevo.Dali/src/implement/ble calls.
// There is no radio: a "device" is the stand-in gateway's BLE bridge, a TCP port on this machine. The
// watcher tries each address of the setting MIVANOR_BLE_GATEWAYS (comma-separated host:port, default
// 127.0.0.1:8019); the bridge greets each connection with one line "<address> <name>" and then carries
// the bytes of the Nordic UART service: writes to 6e400002 go to it, its bytes come back as
// ValueChanged of 6e400003. A device id is "BluetoothLE#BluetoothLE<host:port>-<address>".
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperation<TResult>
    {
        TResult GetResults();
        System.Threading.Tasks.Task<TResult> Task { get; }
    }

    /// <summary>The work runs at once in the caller's thread, so writes keep their order.</summary>
    internal class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        public System.Threading.Tasks.Task<TResult> Task { get; private set; }
        /// <summary>
        /// Unlike WinRT, where the operation completes later on another thread, the work runs here
        /// before the constructor returns. Any exception it throws comes straight out of the call
        /// that starts the operation.
        /// </summary>
        public AsyncOperation(System.Func<TResult> work) { Task = System.Threading.Tasks.Task.FromResult(work()); }
        public TResult GetResults() { return Task.Result; }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> operation)
        {
            return operation.Task;
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal class ByteBuffer : IBuffer
    {
        internal readonly byte[] Data;
        public ByteBuffer(byte[] data) { Data = data; }
        public uint Length { get { return (uint)Data.Length; } }
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source)
        {
            return new ByteBuffer(source);
        }

        public static byte[] ToArray(this IBuffer source)
        {
            // This only works on buffers made by AsBuffer. Any other IBuffer throws
            // InvalidCastException here, while the WinRT extension copies any buffer.
            return (byte[])((ByteBuffer)source).Data.Clone();
        }
    }
}

namespace Windows.Devices.Enumeration
{
    public enum DeviceInformationKind { AssociationEndpoint = 5 }
    public enum DevicePairingKinds { ConfirmOnly = 1, ProvidePin = 4 }
    public enum DevicePairingProtectionLevel { None = 1 }
    public enum DevicePairingResultStatus { Paired = 0, NotReadyToPair = 1 }

    public class DeviceInformation
    {
        public string Id { get; private set; }
        public string Name { get; private set; }
        public IReadOnlyDictionary<string, object> Properties { get; private set; }
        public DeviceInformationPairing Pairing { get; private set; }

        internal DeviceInformation(string id, string name, bool connected)
        {
            Id = id;
            Name = name;
            Properties = new Dictionary<string, object> {
                { "System.Devices.Aep.SignalStrength", -60 },
                { "System.Devices.Aep.IsConnected", connected },
                { "System.Devices.Aep.Bluetooth.Le.IsConnectable", true } };
            Pairing = new DeviceInformationPairing(id);
        }

        public void Update(DeviceInformationUpdate update)
        {
            if (update.Properties != null) Properties = update.Properties;
        }

        public static DeviceWatcher CreateWatcher(string aqsFilter, IEnumerable<string> additionalProperties, DeviceInformationKind kind)
        {
            // The filter, the extra properties and the kind are all ignored. Every watcher probes
            // the same gateway list, while WinRT enumerates only the devices matching the AQS
            // filter.
            return new DeviceWatcher();
        }

        /// <summary>Null when no bridge answers under the id's address.</summary>
        public static IAsyncOperation<DeviceInformation> CreateFromIdAsync(string deviceId)
        {
            return new AsyncOperation<DeviceInformation>(() => BleBridge.Probe(deviceId));
        }
    }

    public class DeviceInformationUpdate
    {
        public string Id { get; internal set; }
        public IReadOnlyDictionary<string, object> Properties { get; internal set; }
    }

    public class DevicePairingResult
    {
        public DevicePairingResultStatus Status { get; internal set; }
        public DevicePairingProtectionLevel ProtectionLevelUsed { get; internal set; }
    }

    public class DeviceUnpairingResult { }

    public class DevicePairingRequestedEventArgs
    {
        internal string AcceptedPin;
        public void Accept(string pin) { AcceptedPin = pin; }
    }

    /// <summary>Pairing is kept per device id for the run; unpairing also drops the GATT link.</summary>
    public class DeviceInformationPairing
    {
        internal static readonly HashSet<string> Paired = new HashSet<string>();
        private readonly string id;
        public DeviceInformationCustomPairing Custom { get; private set; }

        internal DeviceInformationPairing(string id)
        {
            this.id = id;
            Custom = new DeviceInformationCustomPairing(id);
        }

        public bool IsPaired { get { lock (Paired) { return Paired.Contains(id); } } }

        public IAsyncOperation<DeviceUnpairingResult> UnpairAsync()
        {
            return new AsyncOperation<DeviceUnpairingResult>(() => {
                BleBridge.Drop(id);
                lock (Paired) Paired.Remove(id);
                return new DeviceUnpairingResult();
            });
        }
    }

    public class DeviceInformationCustomPairing
    {
        private readonly string id;
        public event TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs> PairingRequested;

        internal DeviceInformationCustomPairing(string id) { this.id = id; }

        /// <summary>A ConfirmOnly request is raised to PairingRequested; the pairing holds once it is accepted.</summary>
        public IAsyncOperation<DevicePairingResult> PairAsync(DevicePairingKinds kinds, DevicePairingProtectionLevel minProtectionLevel)
        {
            return new AsyncOperation<DevicePairingResult>(() => {
                DevicePairingRequestedEventArgs args = new DevicePairingRequestedEventArgs();
                PairingRequested?.Invoke(this, args);
                // ProtectionLevelUsed echoes the requested level, whereas WinRT reports the level
                // the pairing achieved.
                DevicePairingResult result = new DevicePairingResult { ProtectionLevelUsed = minProtectionLevel, Status = DevicePairingResultStatus.NotReadyToPair };
                // Pairing needs a handler that called Accept with a non-null pin, even for
                // ConfirmOnly. In WinRT, ConfirmOnly is accepted with the parameterless Accept.
                if (args.AcceptedPin == null || BleBridge.Probe(id) == null) return result;
                lock (DeviceInformationPairing.Paired) { DeviceInformationPairing.Paired.Add(id); }
                result.Status = DevicePairingResultStatus.Paired;
                return result;
            });
        }
    }

    /// <summary>Looks for bridges every two seconds until stopped; raises Added, Removed and, after the first round, EnumerationCompleted.</summary>
    public class DeviceWatcher
    {
        public event TypedEventHandler<DeviceWatcher, DeviceInformation> Added;
        /// <summary>
        /// Updated is never raised in this stub, unlike the WinRT watcher, which reports property
        /// changes.
        /// </summary>
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Updated;
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Removed;
        public event TypedEventHandler<DeviceWatcher, object> EnumerationCompleted;
        public event TypedEventHandler<DeviceWatcher, object> Stopped;
        private volatile bool running;

        public void Start()
        {
            running = true;
            Thread t = new Thread(Watch);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            running = false;
        }

        private void Watch()
        {
            HashSet<string> present = new HashSet<string>();
            bool first = true;
            while (running) {
                HashSet<string> seen = new HashSet<string>();
                foreach (string endpoint in BleBridge.Endpoints()) {
                    DeviceInformation info = BleBridge.Probe("BluetoothLE#BluetoothLE" + endpoint + "-");
                    if (info == null || !running) continue;
                    seen.Add(info.Id);
                    if (present.Add(info.Id)) Added?.Invoke(this, info);
                }
                foreach (string gone in present.Where(id => !seen.Contains(id)).ToList()) {
                    present.Remove(gone);
                    Removed?.Invoke(this, new DeviceInformationUpdate { Id = gone });
                }
                if (first) EnumerationCompleted?.Invoke(this, null);
                first = false;
                for (int i = 0; i < 20 && running; i++) Thread.Sleep(100);
            }
            Stopped?.Invoke(this, null);
        }
    }

    /// <summary>The TCP side of the stand-in radio: probing a bridge and one GATT link per device id.</summary>
    internal class BleBridge
    {
        private static readonly Dictionary<string, BleBridge> links = new Dictionary<string, BleBridge>();
        private readonly TcpClient client;
        private readonly NetworkStream stream;
        internal readonly string Id;
        internal readonly string Name;
        internal volatile bool NotifyEnabled;
        private readonly List<GattCharacteristic> listeners = new List<GattCharacteristic>();

        internal static string[] Endpoints()
        {
            string s = System.Environment.GetEnvironmentVariable("MIVANOR_BLE_GATEWAYS");
            if (string.IsNullOrEmpty(s)) s = "127.0.0.1:8019";
            return s.Split(new char[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).ToArray();
        }

        /// <summary>The endpoint sits between the id's prefix and its last '-'.</summary>
        private static string EndpointOf(string id)
        {
            const string prefix = "BluetoothLE#BluetoothLE";
            int dash = id.LastIndexOf('-');
            if (!id.StartsWith(prefix) || dash < prefix.Length) return null;
            return id.Substring(prefix.Length, dash - prefix.Length);
        }

        private BleBridge(string endpoint)
        {
            int colon = endpoint.LastIndexOf(':');
            client = new TcpClient();
            if (!client.ConnectAsync(endpoint.Substring(0, colon), int.Parse(endpoint.Substring(colon + 1))).Wait(1000)) {
                client.Close();
                throw new SocketException((int)SocketError.TimedOut);
            }
            stream = client.GetStream();
            stream.ReadTimeout = 1000;
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n') line.Append((char)b);
            stream.ReadTimeout = Timeout.Infinite;
            string greeting = line.ToString().Trim();
            int space = greeting.IndexOf(' ');
            if (space <= 0) { client.Close(); throw new SocketException((int)SocketError.ConnectionRefused); }
            Id = "BluetoothLE#BluetoothLE" + endpoint + "-" + greeting.Substring(0, space);
            Name = greeting.Substring(space + 1);
        }

        /// <summary>
        /// The device under the id, or null when its bridge does not answer. An id that ends in '-'
        /// takes whatever address the bridge greets with. An id with a live link is answered from it.
        /// </summary>
        internal static DeviceInformation Probe(string id)
        {
            string endpoint = EndpointOf(id);
            if (endpoint == null) return null;
            lock (links) {
                BleBridge live;
                if (links.TryGetValue(id, out live)) return new DeviceInformation(live.Id, live.Name, true);
            }
            try {
                BleBridge probe = new BleBridge(endpoint);
                probe.client.Close();
                if (!id.EndsWith("-") && probe.Id != id) return null;
                return new DeviceInformation(probe.Id, probe.Name, false);
            } catch (System.Exception) {
                return null;
            }
        }

        /// <summary>The GATT link of the id, connecting it the first time it is needed.</summary>
        internal static BleBridge Link(string id)
        {
            lock (links) {
                BleBridge link;
                if (links.TryGetValue(id, out link)) return link;
                link = new BleBridge(EndpointOf(id));
                if (link.Id != id) { link.client.Close(); throw new SocketException((int)SocketError.HostNotFound); }
                links[id] = link;
                Thread t = new Thread(link.Receive);
                t.IsBackground = true;
                t.Start();
                return link;
            }
        }

        internal static void Drop(string id)
        {
            BleBridge link;
            lock (links) {
                if (!links.TryGetValue(id, out link)) return;
                links.Remove(id);
            }
            link.client.Close();
        }

        internal void Listen(GattCharacteristic c)
        {
            lock (listeners) { if (!listeners.Contains(c)) listeners.Add(c); }
        }

        internal void Write(byte[] data)
        {
            lock (stream) { stream.Write(data, 0, data.Length); }
        }

        private void Receive()
        {
            byte[] buf = new byte[244];
            try {
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0) {
                    if (!NotifyEnabled) continue;
                    byte[] chunk = new byte[n];
                    System.Array.Copy(buf, chunk, n);
                    GattCharacteristic[] to;
                    lock (listeners) { to = listeners.ToArray(); }
                    foreach (GattCharacteristic c in to) c.Notify(chunk);
                }
            } catch (System.Exception) {
            }
            lock (links) { if (links.ContainsKey(Id) && links[Id] == this) links.Remove(Id); }
            client.Close();
        }
    }
}

namespace Windows.Devices.Bluetooth
{
    public class BluetoothLEDevice
    {
        public DeviceInformation DeviceInformation { get; private set; }
        public IReadOnlyList<GattDeviceService> GattServices { get; private set; }

        /// <summary>Null when no bridge answers under the id; the device offers the UART service.</summary>
        public static IAsyncOperation<BluetoothLEDevice> FromIdAsync(string deviceId)
        {
            return new AsyncOperation<BluetoothLEDevice>(() => {
                DeviceInformation info = BleBridge.Probe(deviceId);
                if (info == null) return null;
                BluetoothLEDevice d = new BluetoothLEDevice();
                d.DeviceInformation = info;
                d.GattServices = new GattDeviceService[] { new GattDeviceService(info.Id) };
                return d;
            });
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus { Success = 0, Unreachable = 1 }
    public enum GattClientCharacteristicConfigurationDescriptorValue { None = 0, Notify = 1 }

    public class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; internal set; }
    }

    /// <summary>The UART service 6e400001 with its write (6e400002) and notify (6e400003) characteristics.</summary>
    public class GattDeviceService
    {
        public string DeviceId { get; private set; }
        public ushort AttributeHandle { get { return 0x0010; } }
        public System.Guid Uuid { get { return System.Guid.Parse("6e400001-b5a3-f393-e0a9-e50e24dcca9e"); } }
        private readonly GattCharacteristic[] characteristics;

        internal GattDeviceService(string deviceId)
        {
            DeviceId = deviceId;
            characteristics = new GattCharacteristic[] {
                new GattCharacteristic(deviceId, 0x0012, System.Guid.Parse("6e400002-b5a3-f393-e0a9-e50e24dcca9e"), "TX"),
                new GattCharacteristic(deviceId, 0x0015, System.Guid.Parse("6e400003-b5a3-f393-e0a9-e50e24dcca9e"), "RX") };
        }

        public IReadOnlyList<GattDeviceService> GetAllIncludedServices() { return new GattDeviceService[0]; }
        public IReadOnlyList<GattCharacteristic> GetAllCharacteristics() { return characteristics; }
    }

    public class GattCharacteristic
    {
        private readonly string deviceId;
        public ushort AttributeHandle { get; private set; }
        public System.Guid Uuid { get; private set; }
        public string UserDescription { get; private set; }
        private TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> valueChanged;

        internal GattCharacteristic(string deviceId, ushort handle, System.Guid uuid, string description)
        {
            this.deviceId = deviceId;
            AttributeHandle = handle;
            Uuid = uuid;
            UserDescription = description;
        }

        /// <summary>Raised with the bridge's bytes once some client has turned notifications on.</summary>
        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged {
            add {
                lock (this) { valueChanged += value; }
                try { BleBridge.Link(deviceId).Listen(this); } catch (System.Exception) { }
            }
            remove { lock (this) { valueChanged -= value; } }
        }

        internal void Notify(byte[] data)
        {
            TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> h;
            lock (this) { h = valueChanged; }
            h?.Invoke(this, new GattValueChangedEventArgs { CharacteristicValue = new ByteBuffer(data) });
        }

        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value)
        {
            byte[] data = System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeBufferExtensions.ToArray(value);
            return new AsyncOperation<GattCommunicationStatus>(() => {
                try {
                    // Bytes written to either characteristic, RX included, go to the same link. In
                    // WinRT, a write reaches only the characteristic it is made on.
                    BleBridge.Link(deviceId).Write(data);
                    return GattCommunicationStatus.Success;
                } catch (System.Exception) {
                    return GattCommunicationStatus.Unreachable;
                }
            });
        }

        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue value)
        {
            return new AsyncOperation<GattCommunicationStatus>(() => {
                try {
                    BleBridge link = BleBridge.Link(deviceId);
                    link.Listen(this);
                    // The notify switch belongs to the link, not to this characteristic. Turning
                    // it on here sends the incoming bytes to every listening characteristic, and
                    // bytes that arrive while it is off are dropped.
                    link.NotifyEnabled = value == GattClientCharacteristicConfigurationDescriptorValue.Notify;
                    return GattCommunicationStatus.Success;
                } catch (System.Exception) {
                    return GattCommunicationStatus.Unreachable;
                }
            });
        }
    }
}
