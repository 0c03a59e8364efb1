/*
 * Probes each serial port the operating system reports for a gateway reachable with the given
 * credentials. checkGateways drives the scan and keeps the gateways that testComPort accepts.
 * testComPort opens a connection, runs a connection test and then reads device information into
 * the gateway's cache. Its finally block closes the connection however the try block ends, so
 * returned gateways are already closed but keep the information they read.
 */
using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using System.IO.Ports;

namespace mivanor.jalrevo.implement.serial
{
    public class SerialPortScanner
    {
        public SerialPortScanner()
        {
        }

        public string[] listAvailablePorts()
        {
            return SerialPort.GetPortNames();
        }

        public List<MivanorGateway> checkGateways(string username, string password)
        {
            List<MivanorGateway> found_gateway = new List<MivanorGateway>();
            string[] ports = this.listAvailablePorts();
            for(int i=0;i< ports.Length;i++)
            {
                try
                {
                    // A null result means the port was rejected; an exception is dropped so the
                    // scan goes on to the next port.
                    MivanorGateway g = testComPort(ports[i], username, password);
                    if(g != null)
                    {
                        found_gateway.Add(g);
                    }
                }catch(Exception) 
                { 

                }
            }

            return found_gateway;
        }

        public MivanorGateway testComPort(string portName, string username, string password)
        {
            MivanorGateway gateway = MivanorGatewayManager.createGatewayConnectionBySerialPort(portName, username, password);
            gateway.AccessLayer.setOnline();
            try
            {
                // Only FAILED rejects the port; any other test result goes on to the device reads.
                if(gateway.testConnection(3000)== TestConnectionResult.FAILED)
                {
                    gateway.closeConnection();
                    return null;
                }
                // This read must succeed for the port to count, while the result of the fuller
                // read below is not checked.
                if (!gateway.SmartEngineV4.readDeviceOpenInformation(gateway.Cache.DeviceInformation))
                {
                    gateway.closeConnection();
                    return null;
                }
                gateway.SmartEngineV4.readDeviceInformation(gateway.Cache.DeviceInformation);

                gateway.closeConnection();
                return gateway;
            }
            finally
            {
                gateway.closeConnection();
            }
        }
    }
}
