using System;
using System.Linq;
using mivanor.jalrevo.standin;

namespace mivanor.jalrevo.tests
{
    /// <summary>
    /// Starts the stand-in gateway in this process on free loopback ports (no serial link) and
    /// points the BLE and mDNS stand-ins at it; Dispose stops it. Without channel specs the
    /// gateway gets its two example channels (see StandInGateway.parseChannel).
    /// </summary>
    internal sealed class StandInGatewayHost : IDisposable
    {
        public readonly StandInGateway Gateway;

        public StandInGatewayHost(params string[] channels)
        {
            Gateway = new StandInGateway { TcpPort = 0, UdpPort = 0, BlePort = 0, MdnsPort = 0, V3Port = 0, ModbusPort = 0, FirmwarePort = 0 };
            if (channels.Length > 0) Gateway.ChannelSpecs = channels.ToList();
            Gateway.Start();
            Environment.SetEnvironmentVariable("MIVANOR_BLE_GATEWAYS", "127.0.0.1:" + Gateway.BlePort);
            Environment.SetEnvironmentVariable("MIVANOR_MDNS_RESPONDERS", "127.0.0.1:" + Gateway.MdnsPort);
        }

        public void Dispose()
        {
            Gateway.Stop();
            Environment.SetEnvironmentVariable("MIVANOR_BLE_GATEWAYS", null);
            Environment.SetEnvironmentVariable("MIVANOR_MDNS_RESPONDERS", null);
        }
    }
}
