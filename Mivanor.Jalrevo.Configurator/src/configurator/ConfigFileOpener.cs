/*
 * Loads a saved configuration from a file, then tries to bring its gateway back online. Any
 * exception while opening or parsing makes the method return null, so a partly loaded
 * configuration is never returned. Gateways after the first are dropped. The remaining one goes to
 * a serial, BLE, simple IP, v3-over-TCP or ZenriVan routine, but only when both its access-layer
 * class and its CONNTYPE setting match that routine. Each routine switches the access layer
 * online, runs testConnection, tries a sign-in if a login is asked for, and switches the gateway
 * offline when the check fails.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.zenrivan;
using mivanor.jalrevo.implement.serial;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace mivanor.jalrevo.configurator
{
    public class ConfigFileOpener
    {
        /// <summary>
        /// Returns null when the file cannot be opened or loadFromStream throws; otherwise it
        /// returns the configuration even if its gateway ends offline. tryAllCnts matters only to
        /// the v3 routine, where it allows the NAT and cloud fallbacks.
        /// </summary>
        public static MivanorConfiguration OpenConfigurationFile(String fileName, Boolean tryAllCnts)
        {
            MivanorConfiguration retMivanorCnf = new MivanorConfiguration();
            retMivanorCnf.FileName = fileName;

            FileStream ioFS = null;
            StreamReader ioSR = null;
            try
            {
                // FileMode.Open needs an existing file; a missing file throws here and ends in the
                // null return.
                ioFS = new FileStream(fileName, System.IO.FileMode.Open);
                ioSR = new StreamReader(ioFS);

                retMivanorCnf.loadFromStream(ioSR);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // The reader is closed before the stream it wraps, and each null check covers a
                // failure in either constructor.
                if (ioSR != null) { ioSR.Close(); }
                if (ioFS != null) { ioFS.Close(); }
            }

            // reconnect the gateway.
            String[] portNames = SerialPort.GetPortNames();
            // Filled at most once per call, index for index with portNames, so gwInf[i] describes
            // the gateway found on portNames[i].
            ControlDeviceInformation[] gwInf = null;

            // Only the first gateway is kept; an empty list stays empty.
            while (retMivanorCnf.Gateways.Count > 1)
            {
                retMivanorCnf.Gateways.RemoveAt(1);
            }

            foreach (MivanorGateway gateway in retMivanorCnf.Gateways)
            {
                // A gateway whose access-layer class and stored CONNTYPE disagree matches no
                // branch and is returned untouched.
                if (gateway.AccessLayer is LORBETOR4SerialAccessImp &&
                    gateway.getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_SERIAL)
                { // this is the type of v4 USB gateway.
                    if (gwInf == null)
                    {
                        gwInf = new ControlDeviceInformation[portNames.Length];
                        for (int i = 0; i < portNames.Length; i++)
                        {
                            gwInf[i] = MivanorGatewayManager.getGatewayInformationBySerialPort(portNames[i]);
                        }
                    }

                    LORBETOR4SerialAccessImp imp = (LORBETOR4SerialAccessImp)gateway.AccessLayer;
                    String comKey = gateway.getConfigurationValue("CONNECTION", "");
                    String user = gateway.getConfigurationValue("USER", "");
                    String password = gateway.getConfigurationValue("PASS", "");

                    bool alreadyChanged = false;
                    for (int i = 0; i < gwInf.Length; i++) {
                        // Looks for the port whose gateway reports the same two UUIDs as the
                        // cached device information. A match on a port other than the stored
                        // CONNECTION moves the access layer there and skips the connection test
                        // below. Example: stored COM3, ports [COM3, COM5], UUIDs match at COM5, so
                        // changePortName(COM5) is called.
                        if (gwInf[i].DeviceUUID1 == gateway.Cache.DeviceInformation.DeviceUUID1 && gwInf[i].DeviceUUID2 == gateway.Cache.DeviceInformation.DeviceUUID2 && comKey != portNames[i]) {
                            imp.changePortName(portNames[i]);
                            alreadyChanged = true;
                            break;
                        }
                    }

                    if (!alreadyChanged)
                    {
                        // When the stored port is absent, setOnline is skipped but the test still
                        // runs; any result other than a pass ends in setOffline below.
                        if (portNames.Contains(comKey)) { gateway.AccessLayer.setOnline(); }
                        TestConnectionResult r = gateway.testConnection(1000);

                        if (r == TestConnectionResult.LOGIN_REQUIRED)
                        {
                            // On LOGIN_REQUIRED, a sign-in with an empty user and the stored
                            // configurator password is tried.
                            if (gateway.signIn("", gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]))
                            {
                                r = TestConnectionResult.LOGIN_PASSED;
                            }
                        }

                        switch (r)
                        {
                            case TestConnectionResult.PASSED:
                            case TestConnectionResult.LOGIN_PASSED:
                                // continue moves to the next gateway and skips setOffline. Every
                                // other result falls through to it, including LOGIN_REQUIRED left
                                // after a failed sign-in.
                                continue;
                        }

                        gateway.AccessLayer.setOffline();
                    }
                }
                else if (gateway.AccessLayer is LORBETOR4BLEAccessImp &&
                         gateway.getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_BLE)
                { // v4 BLE gateway
                    gateway.AccessLayer.setOnline();
                    // A BLE gateway that is not connected after setOnline goes straight back
                    // offline, with no connection test.
                    if (!gateway.isConnected())
                    {
                        gateway.AccessLayer.setOffline();
                    }
                    else
                    {
                        TestConnectionResult r = gateway.testConnection(1000);

                        if (r == TestConnectionResult.LOGIN_REQUIRED)
                        {
                            if (gateway.signIn("", gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]))
                            {
                                r = TestConnectionResult.LOGIN_PASSED;
                            }
                        }

                        switch (r)
                        {
                            case TestConnectionResult.PASSED:
                            case TestConnectionResult.LOGIN_PASSED:
                                continue;
                        }

                        gateway.AccessLayer.setOffline();
                    }
                }
                else if (gateway.AccessLayer is LORBETOR4SimpleIPAccessImp &&
                         gateway.getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP)
                { // this is the type of v4 simple ip gateway.
                    gateway.AccessLayer.setOnline();
                    // Uses 3000 as the test value instead of the 1000 used for serial and BLE; the
                    // rest matches the serial flow.
                    TestConnectionResult r = gateway.testConnection(3000);

                    if (r == TestConnectionResult.LOGIN_REQUIRED)
                    {
                        if (gateway.signIn("", gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]))
                        {
                            r = TestConnectionResult.LOGIN_PASSED;
                        }
                    }

                    switch (r)
                    {
                        case TestConnectionResult.PASSED:
                        case TestConnectionResult.LOGIN_PASSED:
                            continue;
                    }

                    gateway.AccessLayer.setOffline();
                }
                else if (gateway.AccessLayer is MivanorV3AccessImp &&
                         gateway.getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_LORBETOR3)
                { // this is the type of v3 over tcp gateway.
                    MivanorV3AccessImp imp = (MivanorV3AccessImp)gateway.AccessLayer;
                    LORBETOR3ExtendDeviceInformation info = gateway.Cache.DeviceInformation.LORBETOR3Extend;
                    // When a NAT or cloud address is known, the access layer gets the direct, NAT
                    // and cloud endpoints plus the four cloud service keys before the direct test
                    // and the fallbacks run.
                    if (info.AGCloudServer.NATIP != null || info.AGCloudServer.ServerIP != null)
                    {
                        imp.lorbetor3Imp.changeServerConnection(
                            info.ServerIP, info.TCPPort, info.AGCloudServer.NATIP, info.AGCloudServer.NATPort, info.AGCloudServer.ServerIP, info.AGCloudServer.ServerPort,
                            info.CloudServiceKeys[0], info.CloudServiceKeys[1], info.CloudServiceKeys[2], info.CloudServiceKeys[3]);
                    }
                    // Set when a mode passes or asks for a login; once it is set, no later mode is
                    // tried.
                    bool alreadyConnected = false;
                    gateway.AccessLayer.setOnline();
                    TestConnectionResult r = gateway.testConnection(500);
                    if (r == TestConnectionResult.LOGIN_REQUIRED)
                    {
                        String u = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_USERNAME, "");
                        String p = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, "");
                        if (!gateway.signIn(u, p))
                        {
                            gateway.AccessLayer.setOffline();
                        }
                        // Set even when sign-in fails and the gateway was just set offline, so a
                        // rejected password stops the fallbacks and also skips the final offline
                        // check.
                        alreadyConnected = true;
                    }
                    if (r == TestConnectionResult.PASSED || r == TestConnectionResult.LOGIN_PASSED)
                    {
                        alreadyConnected = true;
                    }

                    // Fallback order is direct, then NAT, then cloud. Each step is tried only if
                    // no earlier mode connected or prompted for a password, and only when tryAllCnts is set.
                    if (!alreadyConnected && info.AGCloudServer.NATIP!=null && tryAllCnts)
                    {
                        imp.lorbetor3Imp.changeToNATMode();
                        r = gateway.testConnection(1000);
                        if (r == TestConnectionResult.LOGIN_REQUIRED)
                        {
                            String u = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_USERNAME, "");
                            String p = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, "");
                            if (!gateway.signIn(u, p))
                            {
                                gateway.AccessLayer.setOffline();
                            }
                            alreadyConnected = true;
                        }
                    }

                    // r holds the NAT result if the NAT step ran, otherwise still the direct
                    // result.
                    if (r == TestConnectionResult.PASSED || r == TestConnectionResult.LOGIN_PASSED)
                    {
                        alreadyConnected = true;
                    }

                    if (!alreadyConnected && info.AGCloudServer.ServerIP != null && tryAllCnts)
                    {
                        imp.lorbetor3Imp.changeToCloudMode();
                        r = gateway.testConnection(1000);
                        if (r == TestConnectionResult.LOGIN_REQUIRED)
                        {
                            String u = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_USERNAME, "");
                            String p = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, "");
                            if (!gateway.signIn(u, p))
                            {
                                gateway.AccessLayer.setOffline();
                            }
                            alreadyConnected = true;
                        }
                    }

                    // r comes from the last mode tried; a gateway that never passed and never
                    // asked for a login ends offline.
                    if (!alreadyConnected && r != TestConnectionResult.LOGIN_PASSED && r != TestConnectionResult.PASSED)
                    {
                        gateway.AccessLayer.setOffline();
                    }
                }
                // ZenriVan gateway
                else if (gateway.AccessLayer is ZenriVanModbusTCPAccessImp &&
                         gateway.getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_ZENRIVAN)
                {
                    // Check certification
                    String code = ComputerIDTool.GeneratedCertificationCode;
                    // A null or empty cached certification code is recomputed before the
                    // activation code is derived.
                    if (code == null || code.Length == 0)
                    {
                        code = ComputerIDTool.getCertificationCodes();
                    }
                    String activationCode = ComputerIDTool.getActivationCode(code, ComputerIDTool.CertificationSubKey);

                    // The ZenriVan gateway is reconnected only when the activation code computed
                    // for this computer equals the stored one; otherwise it is left as loaded.
                    if (activationCode == CommonAttributes.ZenriVanActivationCode)
                    {
                        String mwhost = gateway.getConfigurationValue("CONNECTION", "");
                        String mwport = gateway.getConfigurationValue("PORT", "");
                        int portNum = 502;
                        // TryParse writes 0 on failure, so 502 has to be assigned again when PORT
                        // is missing or not a number.
                        if (!Int32.TryParse(mwport, out portNum))
                        {
                            portNum = 502;
                        }

                        ((ZenriVanModbusTCPAccessImp)gateway.AccessLayer).changeConnection(mwhost, portNum);

                        gateway.AccessLayer.setOnline();
                        // Only PASSED counts here: no sign-in is tried, so LOGIN_REQUIRED or
                        // LOGIN_PASSED also sets the gateway offline.
                        if (gateway.testConnection(1000) != TestConnectionResult.PASSED)
                        {
                            gateway.AccessLayer.setOffline();
                        }

                        // The cached device information gets a fixed name and zeroed UUID and
                        // version fields whether or not the test passed.
                        gateway.Cache.DeviceInformation.DeviceName = "ZenriVan DALI Gateway";
                        gateway.Cache.DeviceInformation.DeviceUUID1 = 0;
                        gateway.Cache.DeviceInformation.DeviceUUID2 = 0;
                        gateway.Cache.DeviceInformation.VersionCode = 0;
                        gateway.Cache.DeviceInformation.VersionDate = 0;
                    }
                }
            }

            return retMivanorCnf;
        }
    }
}
