/*
 * Finds gateways through mDNS by browsing two service types with Tmds.MDns. Each announcement
 * arrives in IPV3FoundServerCallback, which skips addresses already in the shared list. For a new
 * address, it builds a gateway object, briefly marks its access layer online to read the device's
 * identity, then appends it. startSearchLORBETOR3Server can be called again to restart browsing.
 * stopSearchLORBETOR3Server drops the browser, so the next start creates a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old.cmdobj;
using Tmds.MDns;
using System.Net;

namespace mivanor.jalrevo.configurator.util
{
    /// <summary>
    /// This class is used to discover the mivanor gateway which is using the V3 discover protocol, which is a MDNS API. The mDNS       
    /// API should be supported by (build-in or loaded) both in operating system and web browser. For windows7 and above, the mDNS is 
    /// build-in at the operating system level, and for earlier version of windows, user must install additional software to enable the
    /// mDNS API support from the system. For example, the Bonjour is a Apple Inc. who edit the API and supplies it on a free basis.
    /// 
    /// Also, for the application who uses this tool, or do device-discover function which uses this tool, if it supports WebInterface
    /// via a html client, it also needs to support the mDNS API on the web browser. However, a special websocket program is using the 
    /// original client to do the mdns search, as a compromise.
    /// </summary>
    public class IPV3Discoverer
    {
        ServiceBrowser V3Discover;
        /// <summary>
        /// This is the caller's list, shared by reference. The callback both reads it for
        /// duplicates and appends to it, so it must be non-null for any gateway to be recorded.
        /// </summary>
        public List<MivanorGateway> FoundGateways;

        public IPV3Discoverer(List<MivanorGateway> fndList)
        {
            FoundGateways = fndList;
        }
        /// <summary>
        /// Start to search for all gateway supports the V3 discover protocol.
        /// </summary>
        public bool startSearchLORBETOR3Server()
        {
            try
            {
                // The handler is attached only when a browser is created, so restarting with the
                // existing browser does not subscribe the callback twice.
                if (V3Discover == null)
                {
                    V3Discover = new ServiceBrowser();
                    V3Discover.ServiceAdded += new EventHandler<ServiceAnnouncementEventArgs>(IPV3FoundServerCallback);
                }
                // An active browse is stopped before starting again, so repeated calls restart the
                // search instead of failing.
                if (V3Discover.IsBrowsing)
                    V3Discover.StopBrowse();
                string[] services = new string[] {"_agstt._tcp", "_agsts._tcp"};
                V3Discover.StartBrowse(services, true);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Stop the search. Better call this method when the parent progress exists.
        /// </summary>
        public void stopSearchLORBETOR3Server()
        {
            if (V3Discover != null)
            {
                if (V3Discover.IsBrowsing)
                    V3Discover.StopBrowse();
                V3Discover = null;
            }
        }
        
        /// <summary>
        /// This method is used as the listener for found server.
        /// </summary>
        private void IPV3FoundServerCallback(object sender, ServiceAnnouncementEventArgs e)
        {
            // Announcements with no address are ignored, and only the first address is used for
            // the gateway and for duplicate matching.
            if (e.Announcement.Addresses.Count <= 0)
                return;
            IPAddress address = e.Announcement.Addresses[0];
            byte[] addB = address.GetAddressBytes();
            string strAddr = address.ToString();
            int port = e.Announcement.Port;
            string hostName = e.Announcement.Hostname;
            string instanceName = e.Announcement.Instance;
            if (FoundGateways != null)
            {
                // A gateway counts as a duplicate only when it has the LORBETOR3 connection type
                // and its CONNECTION value equals the announced address text. The port and host
                // name are not compared.
                for (int i = 0; i < FoundGateways.Count; i ++)
                {
                    if (FoundGateways[i].getConfigurationValue("CONNTYPE", "") == APIMivanorGateway.GATEWAY_TYPE_LORBETOR3)
                    {
                        if (FoundGateways[i].getConfigurationValue("CONNECTION", "") == strAddr)
                            return;// already exists.
                    }
                }
            }
            // The mDNS text records are parsed first to get the DALI channel count that gateway
            // creation needs. They are parsed again into the gateway's own cache below.
            ControlDeviceInformation cInfo = new ControlDeviceInformation();
            cInfo.parseLORBETOR3MDNSText(e.Announcement.Txt.ToArray());
            MivanorGateway gwObj = MivanorGatewayManager.createGatewayConnectionByLORBETOR3(strAddr, port, cInfo.LORBETOR3Extend.DALIChannelCount, hostName, instanceName, CommonAttributes.DefaultUsername, CommonAttributes.DefaultUserPassword);
            MivanorV3AccessImp aai = (MivanorV3AccessImp)gwObj.AccessLayer;
            // The access layer stays online only for the identity queries below. The finally block
            // takes it offline on every path, including a failed query.
            aai.setOnline();
            try
            {
            gwObj.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName = e.Announcement.Hostname;
            gwObj.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName = e.Announcement.Instance;
            gwObj.Cache.DeviceInformation.parseLORBETOR3MDNSText(e.Announcement.Txt.ToArray());
            gwObj.Cache.DeviceInformation.LORBETOR3Extend.TCPPort = e.Announcement.Port;
            gwObj.Cache.DeviceInformation.LORBETOR3Extend.ServerIP = e.Announcement.Addresses[0].ToString();
            // SigninRequired is true only when the connection test reports LOGIN_REQUIRED. Any
            // other result leaves it false.
            gwObj.Cache.DeviceInformation.SigninRequired = (aai.sendTest(300) == TestConnectionResult.LOGIN_REQUIRED); 
            LORBETOR3ServerUIDAndVersion uidvs = ((MivanorV3AccessImp)gwObj.AccessLayer).lorbetor3Imp.Configurator.GetUniqueIDAndVersion();
            if (uidvs != null)
            {
                // Each 64-bit UUID half puts the first ID in the upper 32 bits and the second in
                // the lower 32. For example, IDs 1 and 2 give 0x0000000100000002.
                gwObj.Cache.DeviceInformation.DeviceUUID1 = ((UInt64)uidvs.UniqueID1) << 32 | uidvs.UniqueID2;
                gwObj.Cache.DeviceInformation.DeviceUUID2 = ((UInt64)uidvs.UniqueID3) << 32 | uidvs.UniqueID4;
                // If the identity query succeeds, the host and instance names read from the device
                // replace the ones taken from the announcement.
                gwObj.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName = ((MivanorV3AccessImp)gwObj.AccessLayer).lorbetor3Imp.Configurator.getServiceHostName();
                gwObj.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName = ((MivanorV3AccessImp)gwObj.AccessLayer).lorbetor3Imp.Configurator.getServiceInstanceName();
            }
            // Program protection is switched on for any discovered gateway that does not already
            // have it. This writes to the device during discovery.
            if (!((MivanorV3AccessImp)gwObj.AccessLayer).lorbetor3Imp.Configurator.isProgramProtected())
                ((MivanorV3AccessImp)gwObj.AccessLayer).lorbetor3Imp.Configurator.turnonProgramProtection();
            }
            catch (Exception)
            {
                // Any failure while querying the device discards the gateway, so it is never added
                // to the list. The finally block still takes it offline.
                return;
            }
            finally
            {
                aai.setOffline();
            }
            // The gateway is appended only after all queries succeeded and the access layer is
            // offline again.
            FoundGateways.Add(gwObj);
        }
    }
}
