/*
 * Wraps one access-layer connection as a gateway. It holds the channel controllers, configuration
 * pairs, cached device data and UI configuration, and passes connection, sign-in, test and
 * listener calls through to the access layer. startDaemonNotifier starts two background loops that
 * share the stopThread flag: one notifies listeners every pauseTime milliseconds, and the other
 * polls for events and retests the connection while it is down but not offline. saveToStream and
 * loadFromTokenStream write and read this gateway's block in the configuration document. Its
 * Properties section holds the settings MivanorConfiguration uses to recreate the connection.
 */
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace mivanor.jalrevo.dali
{
    public class MivanorGateway : APIMivanorGateway
    {
        public IntermediaAccessLayer AccessLayer;
        public DALIChannelControl[] Channels;

        /// <summary>
        /// Setting stopThread makes both loops exit at their next check.
        /// </summary>
        ~MivanorGateway() {
            stopThread = true;
        }

        public readonly MivanorSmartEngine SmartEngineV4;
        ///-------THREAD BY GATEWAY---------
        Thread runThread;
        /// <summary>
        /// Each thread field is set back to null when its loop exits. isConnected and
        /// startDaemonNotifier check these nulls.
        /// </summary>
        Thread runThread2;

        /// <summary>
        /// Starts false, so isConnected will not restart the loops until something has set this
        /// flag to true.
        /// </summary>
        bool stopThread = false;

        public Dictionary<String, String> Configurations = new Dictionary<string, string>();

        public readonly DALIQuickAccess DALIQuicks = new DALIQuickAccess();
        public readonly DALIGatewayCachedData Cache = new DALIGatewayCachedData();
        public UIConfiguration UIConfig = new UIConfiguration();
        /// <summary>
        /// Registers this gateway with the access layer it wraps. The smart engine is built on the
        /// same layer.
        /// </summary>
        public MivanorGateway(IntermediaAccessLayer imp)
        {
            SmartEngineV4 = new MivanorSmartEngine(imp, 0);
            AccessLayer = imp;
            imp.setMivanorGateway(this);
        }

        /// <summary>
        /// Keeps existing controllers for indices present in both arrays, creates new controllers
        /// for added indices using the index as the channel number, and drops any extras. For
        /// example, resizing from 2 to 4 keeps channels 0 and 1 and creates 2 and 3. Channels must
        /// already be set, and the method always returns true.
        /// </summary>
        public bool changeChannelSize(int newSize)
        {
            DALIChannelControl[] newChannels = new DALIChannelControl[newSize];
            for(int i = 0; i < newChannels.Length; i++)
            {
                if (Channels.Length > i)
                    newChannels[i] = Channels[i];
                else
                    newChannels[i] = new DALIChannelControl(this, AccessLayer, (ushort)i);
            } 
            Channels = newChannels;
            return true;
        }

        //------------------REAL TIME STATUS CHECKING-------------------
        int pauseTime = 500;

        /// <summary>
        /// An offline report also sets stopThread, which ends both background loops.
        /// </summary>
        public bool isOffline()
        {
            bool off = AccessLayer.isOffline();
            if (off)
                stopThread = true;
            return off;
        }
        public void setOffline()
        {
            AccessLayer.setOffline();
        }
        public void setOnline()
        {
            AccessLayer.setOnline();
            // Running a 300 ms test after going online updates lastTest.
            testConnection(300);
        }

        public void closeConnection()
        {
            stopThread = true;
            AccessLayer.closeConnection();
        }
        /// <summary>
        /// Restarts the loops only when the layer is connected, stopThread is set, and both threads
        /// have already exited.
        /// </summary>
        public bool isConnected()
        {
            bool connected = AccessLayer.isConnected();
            if (connected && stopThread && runThread == null && runThread2 == null)
            {
                startDaemonNotifier();
            }
            return connected;
        }
        /// <summary>
        /// Stays FAILED until testConnection first runs.
        /// </summary>
        TestConnectionResult lastTest = TestConnectionResult.FAILED;
        public string getConfigurationValue(string key, string def = "")
        {
            if (Configurations.ContainsKey(key))
                return Configurations[key];
            else
                return def;
        }

        public string getGatewayType()
        {
            return getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, "");
        }
        /// <summary>
        /// Compares connect type and connection string. This gateway's lookups default to null
        /// while gw's default to "", so a key missing on both sides gives "" != null and the method
        /// returns false.
        /// </summary>
        public bool isSameConnection(MivanorGateway gw)
        {
            if (gw.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, "") != getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, null))
                return false;
            if (gw.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTION,"") != getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTION, null))
                return false;
            return true;
        }

        /// <summary>
        /// Matches on connect type and both device UUIDs. The connection string is not compared.
        /// </summary>
        public bool isSameGateway(MivanorGateway gw)
        {
            if (gw.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, "") != getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, null))
                return false;
            if (gw.Cache.DeviceInformation.DeviceUUID1 != Cache.DeviceInformation.DeviceUUID1)
                return false;
            if (gw.Cache.DeviceInformation.DeviceUUID2 != Cache.DeviceInformation.DeviceUUID2)
                return false;

            return true;
        }

        public TestConnectionResult testConnection(int waittime)
        {
            lastTest = AccessLayer.sendTest(waittime);
            return lastTest;
        }

        public TestConnectionResult lastTestConnection()
        {
            return lastTest;
        }
        /// <summary>
        /// The credentials are stored in Configurations only after a successful sign-in.
        /// </summary>
        public bool signIn(string userName, string password)
        {
            if (!AccessLayer.signIn(userName, password))
                return false;
            Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME] = userName;
            Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = password;
            return true;
        }
        /// <summary>
        /// Signs in with the stored credentials. The dictionary indexer throws KeyNotFoundException
        /// if either key is absent.
        /// </summary>
        public bool signIn()
        {
            string userName = Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME];
            string password = Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD];
            return AccessLayer.signIn(userName, password);
        }
        /// <summary>
        /// Sends the stop command to address 255, then waits up to 1000 ms for the response
        /// carrying the returned serial number. The result is whether that response arrived.
        /// </summary>
        public bool stopAllRunningCommands()
        {
            uint serialNumber = AccessLayer.stopAllRunningCommands(255); //Big to everybody
            byte[] response = null;
            DateTime tdt;
            return AccessLayer.checkResponse(255,
                serialNumber,
                out response,
                out tdt, 1000);
        }

        /// <summary>
        /// Returns early only when both thread references are set. Otherwise it clears stopThread
        /// and starts both loops.
        /// </summary>
        public void startDaemonNotifier()
        {
            if (runThread != null && runThread2 != null)
                return;
            runThread = new Thread(new ThreadStart(threadExecutor));
            stopThread = false;
            runThread.Start();
            runThread2 = new Thread(new ThreadStart(threadExecutor2));
            runThread2.Start();
        }
        public void stopDaemonNotifier()
        {
            stopThread = true;
        }
        public bool isDaemonRunning()
        {
            return runThread != null;
        }
        /// <summary>
        /// Notifies listeners and then sleeps pauseTime whenever the layer is connected, or always
        /// for MivanorV3AccessImp. Otherwise it checks again every 100 ms. An exception ends the
        /// loop, and clearing runThread makes isDaemonRunning return false.
        /// </summary>
        private void threadExecutor()
        {
            try
            {
                while (!stopThread)
                {
                    if (AccessLayer.isConnected())
                    {
                        AccessLayer.eventNotifier_NotifyListeners();
                        if (pauseTime > 0)
                            Thread.Sleep(pauseTime);
                    }
                    else if (AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)
                    {
                        AccessLayer.eventNotifier_NotifyListeners();
                        if (pauseTime > 0)
                            Thread.Sleep(pauseTime);
                    }
                    else
                        Thread.Sleep(100);
                }
            }
            catch (Exception er)
            {

                er.ToString();
            }
            runThread = null;
        }
        /// <summary>
        /// Polls for events with no pause of its own while connected, or always for
        /// MivanorV3AccessImp. While disconnected but not offline, it sleeps 500 ms per pass and
        /// retests with a 1500 ms wait once loopcount reaches 10, roughly every 5 seconds. Going
        /// offline sets stopThread and ends the loop.
        /// </summary>
        private void threadExecutor2()
        {
            try
            {
                int loopcount = 0;
                while (!stopThread)
                {
                    if (AccessLayer.isConnected())
                    {
                        AccessLayer.eventNotifier_checkEvents();
                        loopcount = 0;
                    }
                    else if (AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)
                    {
                        AccessLayer.eventNotifier_checkEvents();
                        loopcount = 0;
                    }
                    else
                    {
                        if (isOffline() == false)
                        {
                            if (loopcount >= 10)
                            {
                                testConnection(1500);
                                loopcount = 0;
                            }
                            if (isConnected() == false)
                                Thread.Sleep(500);
                            loopcount++;
                        }
                        else
                            Thread.Sleep(500);
                    }
                }
            }
            catch (Exception er)
            {

                er.ToString();
            }
            runThread2 = null;
        }


        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            AccessLayer.registerNotifyListeners(listener);
        }

        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            AccessLayer.unregisterNotifyListeners(listener);
        }

        /// <summary>
        /// Writes the GatewayInfo section, then Properties with both device UUIDs as 16 hex digits
        /// ahead of every configuration pair, with a comma after all but the last. One "Channels_i"
        /// block follows for each channel, then the UI configuration and the Cache section.
        /// </summary>
        public void saveToStream(System.IO.StreamWriter otBuf)
        {
            otBuf.WriteLine("\"GatewayInfo\" : { ");
            Cache.DeviceInformation.saveToStream(otBuf);

            otBuf.WriteLine("\"END\":\"END\"");
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"Properties\" : { ");
            int cs = Configurations.Keys.Count;
            SerializeSaver.saveToStream(otBuf, "GATEWAY_UUID1", Cache.DeviceInformation.DeviceUUID1.ToString("X16"), true);
            SerializeSaver.saveToStream(otBuf, "GATEWAY_UUID2", Cache.DeviceInformation.DeviceUUID2.ToString("X16"), true);
            for (int i = 0; i < cs; i++)
            {
                String key = Configurations.Keys.ElementAt(i);
                SerializeSaver.saveToStream(otBuf, key, Configurations[key], i < cs - 1);
            }
            otBuf.WriteLine("}, ");
            for(int i = 0; i < Channels.Length; i++)
            {
                otBuf.WriteLine("\"Channels_"+i.ToString()+"\" : { ");
                Channels[i].saveToStream(otBuf);
                otBuf.WriteLine("\"END\":\"END\"");
                otBuf.WriteLine("}, ");
            }
            UIConfig.saveToStream(otBuf);

            otBuf.WriteLine("\"Cache\" : { ");
            Cache.saveToStream(otBuf);
            otBuf.WriteLine("}, ");
            otBuf.WriteLine("\"END\":\"END\"");
        }

        /// <summary>
        /// Loads device information from the GatewayInfo section, or from the whole block when that
        /// section is absent. Properties then replaces Configurations.
        /// </summary>
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            SerialTokens subTk = tks.findSubTokenByName("GatewayInfo");
            if(subTk == null)
            {
                Cache.DeviceInformation.loadFromTokenStream(cnfFile, tks);
            }
            else
            {
                Cache.DeviceInformation.loadFromTokenStream(cnfFile, subTk);
            }

            subTk = tks.findSubTokenByName("Properties");
            Configurations.Clear();
            foreach (var d in subTk.SubTokens)
            {
                // Duplicate names keep their first value. Because the GATEWAY_UUID entries are
                // copied into Configurations here, a later save can write them twice, and this
                // check keeps only the first copy.
                if(!Configurations.ContainsKey(d.Name))
                    Configurations.Add(d.Name, d.value);
            }

            // This must run after device information is loaded, because it reads the grid
            // settings, and before the channel loop, so added channels exist to receive their
            // blocks. For example, GRIDMaxChannel 6 is stored back as 4 and gives 4 channels,
            // while grid disabled or a maximum of 1 or less gives 1 channel.
            if(AccessLayer is mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp)
            {
                if(Cache.DeviceInformation.USB_GRID_Enabled && Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 1)
                {
                    if (Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 4)
                        Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 4;
                    changeChannelSize((int)Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel);
                }
                else
                    changeChannelSize(1);
            }
            for(int i = 0; i < Channels.Length; i++)
            {
                // A missing "Channels_i" block leaves that channel's current state unchanged.
                subTk = tks.findSubTokenByName("Channels_" + i.ToString());
                if (subTk != null)
                {
                    Channels[i].loadFromTokenStream(subTk);
                }
            }
            // UIConfig reads from the whole gateway block, while Cache reads only its own section.
            UIConfig.loadFromTokenStream(cnfFile, tks);
            subTk = tks.findSubTokenByName("Cache");
            if (subTk != null)
                Cache.loadFromTokenStream(cnfFile, subTk);
        }
    }
}
