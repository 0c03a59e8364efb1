// Stand-in gateway (a device we do not have): command line start of StandInGateway.
//   mono StandInGateway.exe [--tcp N] [--udp N] [--ble N] [--mdns N] [--v3 N] [--modbus N] [--firmware N]
//        [--serial PATH|off] [--channel SPEC]... [--name NAME] [--password PW] [--no-signin] [--seed N]
//        [--firmware-date YYYYMMDD]
// A port of 0 picks a free one, "off" leaves that service out. Each --channel adds one DALI
// channel (see StandInGateway.parseChannel); without any, two example channels are built.
// --firmware-date sets the date of the firmware the gateway runs (an older one lets the
// configurator's older-firmware check be tried).
using System;
using System.Collections.Generic;
using System.Threading;

namespace mivanor.jalrevo.standin
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInGateway g = new StandInGateway { SerialLink = "/dev/ttyUSB-standin", Log = Console.WriteLine };
            List<string> channels = new List<string>();
            uint date = 0;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string v = i + 1 < args.Length ? args[i + 1] : "";
                    Func<int> port = () => { i++; return v == "off" ? -1 : int.Parse(v); };
                    switch (args[i])
                    {
                        case "--tcp": g.TcpPort = port(); break;
                        case "--udp": g.UdpPort = port(); break;
                        case "--ble": g.BlePort = port(); break;
                        case "--mdns": g.MdnsPort = port(); break;
                        case "--v3": g.V3Port = port(); break;
                        case "--modbus": g.ModbusPort = port(); break;
                        case "--firmware": g.FirmwarePort = port(); break;
                        case "--firmware-date": date = uint.Parse(v); i++; break;
                        case "--serial": g.SerialLink = v == "off" ? null : v; i++; break;
                        case "--channel": channels.Add(v); i++; break;
                        case "--name": g.Name = v; i++; break;
                        case "--password": g.Password = v; i++; break;
                        case "--no-signin": g.SigninRequired = false; break;
                        case "--seed": g.Seed = int.Parse(v); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
                if (channels.Count > 0) g.ChannelSpecs = channels;
                g.Start();
                if (date > 0) g.Device.VersionDate = date;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine(e.Message);
                return 2;
            }
            Console.WriteLine("Stand-in gateway \"" + g.Name + "\" on 127.0.0.1: V4 TCP " + g.TcpPort + ", UDP/discovery " + g.UdpPort
                + ", BLE bridge " + g.BlePort + ", V3 TCP " + g.V3Port + ", mDNS " + g.MdnsPort + ", Modbus TCP " + g.ModbusPort + ", firmware server " + g.FirmwarePort);
            for (int c = 0; c < g.Channels.Count; c++)
                Console.WriteLine("  channel " + c + ": " + g.Channels[c].Gears.Count + " gear, " + g.Channels[c].Inputs.Count + " input devices");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            g.Stop();
            return 0;
        }
    }
}
