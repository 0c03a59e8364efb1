/*
 * Builds MivanorGateway objects for several transports (ZenriVan Modbus TCP, the older LORBETOR3
 * access, BLE, serial and simple IP), and reads device information over a serial port. Each
 * factory follows the same path: construct the transport's access layer, wrap it in a
 * MivanorGateway, fill Channels with DALIChannelControl objects that share that gateway and layer,
 * set AccessLayer, then record the connection settings in Configurations. The channels and the
 * gateway hold the same layer instance, so changeGatewayConnection must update both together. Some
 * factories also seed the cached device information with a name and zeroed identifiers.
 */
using System;

namespace mivanor.jalrevo.dali
{
	    /* 
         * DALI Connection Wrapper Manager,
         * 
         * This class is used to create and to manage the connections
         * to the DALI Driver.
         * 
         * The DALI Driver can connect to PC via Bluetooth, Serial, IP or Modbus TCP.
         * 
         * 
         */ 
	    public class MivanorGatewayManager
	    {
            /*Create Gateway according to the implement Layer*/
            public static MivanorGateway createGatewayConnection( IntermediaAccessLayer impLayer, int noChnls)
            {
				// The access layer goes to the gateway constructor here and is also assigned to
				// AccessLayer below, so both paths see the same instance.
				MivanorGateway daliConn = new MivanorGateway( impLayer);

                // A noChnls of zero yields an empty array and no channels, while a negative count
                // makes the array allocation throw.
                daliConn.Channels = new DALIChannelControl[noChnls];
                for (int i = 0; i < daliConn.Channels.Length; i++)
                {
                    // Each channel gets a back-reference to its gateway, the shared layer and its
                    // zero-based index as UInt16.
                    daliConn.Channels[i] = new DALIChannelControl(daliConn, impLayer, (UInt16)i);
                }
				daliConn.AccessLayer = impLayer;

				return daliConn;
            }

			/* Zenrivan support */
			public static MivanorGateway createGatewayConnectionByZenriVan(String ip, int port, int noChnls)
			{
				// The Modbus TCP layer is built from ip and port, then passed to the helper and to
				// every channel created below.
				mivanor.jalrevo.implement.zenrivan.ZenriVanModbusTCPAccessImp modbusImp =
						new mivanor.jalrevo.implement.zenrivan.ZenriVanModbusTCPAccessImp(ip, port);

                // The helper builds two channels here, but a new array sized from noChnls replaces
                // them further down, so noChnls decides the final count.
                MivanorGateway daliConn = createGatewayConnection(modbusImp, 2);
                // Configurations records how the gateway was made: the connect type, the address,
                // and the port stored as its decimal string.
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_ZENRIVAN);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, ip);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PORT, port.ToString());

            // Replaces the helper's channel array. For noChnls of 3 this gives channels with
            // indices 0, 1 and 2, all bound to modbusImp.
            daliConn.Channels = new DALIChannelControl[noChnls];
                for (int i = 0; i < daliConn.Channels.Length; i++)
                {
                    daliConn.Channels[i] = new DALIChannelControl(daliConn, modbusImp, (UInt16)i);
                }
				daliConn.AccessLayer = modbusImp;

                // The cached device information gets a fixed display name and zeroed identifier
                // and version fields, because nothing is read from the device during creation.
                daliConn.Cache.DeviceInformation.DeviceName = "ZenriVan DALI Gateway";
                daliConn.Cache.DeviceInformation.DeviceUUID1 = 0;
                daliConn.Cache.DeviceInformation.DeviceUUID2 = 0;
                daliConn.Cache.DeviceInformation.VersionCode = 0;
                daliConn.Cache.DeviceInformation.VersionDate = 0;

                return daliConn;
			}

			/** Mivanor version Old */
			public static MivanorGateway createGatewayConnectionByLORBETOR3(String ip, int port, int NoDALIChnls, 
			    String HostName, String InstanceName, String userName, String password)
			{
				// The older access layer is built from a direct address and port.
				mivanor.jalrevo.implement.v3old.MivanorV3AccessImp avcOld = 
						new mivanor.jalrevo.implement.v3old.MivanorV3AccessImp(ip, port);

				// A channel count of zero or below falls back to 4, so -1 and 0 both produce four
				// channels and "4" is stored in the DALICHANNELS setting.
				if(NoDALIChnls <= 0)
					NoDALIChnls = 4;
				
				MivanorGateway daliConn = createGatewayConnection( avcOld, NoDALIChnls);
                // The stored settings hold the host, instance, user and password strings as given,
                // plus the port and the channel count as text, so the gateway carries everything
                // that describes this connection.
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_LORBETOR3);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, ip);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_HOSTNAME, HostName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_INSTANCENAME, InstanceName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, password);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PORT, port.ToString() );
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_DALICHANNELS, NoDALIChnls.ToString() );

				// Rebuilds the channels with the same count the helper used, so the result matches
				// the helper's array in size and indices.
				daliConn.Channels = new DALIChannelControl[NoDALIChnls];
				for (int i = 0; i < daliConn.Channels.Length; i++) 
				{
					daliConn.Channels[i] = new DALIChannelControl(daliConn, avcOld, (UInt16)i);
				}
				daliConn.AccessLayer = avcOld;

                // InstanceName doubles as the cached device name, and the identifier and version
                // fields start at zero.
                daliConn.Cache.DeviceInformation.DeviceName = InstanceName;
                daliConn.Cache.DeviceInformation.DeviceUUID1 = 0;
                daliConn.Cache.DeviceInformation.DeviceUUID2 = 0;
                daliConn.Cache.DeviceInformation.VersionCode = 0;
                daliConn.Cache.DeviceInformation.VersionDate = 0;

                return daliConn;
			}

			/// <summary>
			/// Overload for the same older gateway type, reached through extra addressing data.
			/// Only the layer constructor differs. The stored CONNECTION and PORT come from lip and
			/// lport, not from the NAT or cIP values.
			/// </summary>
			public static MivanorGateway createGatewayConnectionByLORBETOR3( String lip, int lport, String NATip, int NATport,
                String cIP, int cPort, UInt64 cid1, UInt64 cid2, UInt64 crc1, UInt64 crc2, int NoDALIChnls,
                String HostName, String InstanceName, String userName, String password)
			{
				mivanor.jalrevo.implement.v3old.MivanorV3AccessImp avcOld = 
						new mivanor.jalrevo.implement.v3old.MivanorV3AccessImp(lip, lport, NATip, NATport, cIP, cPort, cid1, cid2, crc1, crc2);

				if(NoDALIChnls <= 0)
					NoDALIChnls = 4;

				// Uses the same channel-count default and channel layout as the direct overload
				// above.
				MivanorGateway daliConn = createGatewayConnection( avcOld, NoDALIChnls);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_LORBETOR3);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, lip);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_HOSTNAME, HostName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_INSTANCENAME, InstanceName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, password);
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PORT, lport.ToString() );
				daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_DALICHANNELS, NoDALIChnls.ToString() );

				daliConn.Channels = new DALIChannelControl[NoDALIChnls];
				for (int i = 0; i < daliConn.Channels.Length; i++) 
				{
					daliConn.Channels[i] = new DALIChannelControl(daliConn, avcOld, (UInt16)i);
				}
				daliConn.AccessLayer = avcOld;

                daliConn.Cache.DeviceInformation.DeviceName = InstanceName;
                daliConn.Cache.DeviceInformation.DeviceUUID1 = 0;
                daliConn.Cache.DeviceInformation.DeviceUUID2 = 0;
                daliConn.Cache.DeviceInformation.VersionCode = 0;
                daliConn.Cache.DeviceInformation.VersionDate = 0;

                return daliConn;
			}


			/** Bluetooth suport */
			public static MivanorGateway createGatewayConnectionByBLE(String deviceID, 
                    String BLEName, String userName, String passWord)
			{
				// Any exception thrown while building the BLE layer or parsing the ID becomes a
				// null return instead of propagating, so callers must check for null.
				try 
				{
					mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp imp =
						new mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp(deviceID);

					/** Since we support multi-Gateway at this time, a control unit is required */
					MivanorGateway daliConn = new MivanorGateway(imp);
					
					// BLE gateways get exactly one channel, at index 0.
					daliConn.Channels = new DALIChannelControl[1];
					for (int i = 0; i < daliConn.Channels.Length; i++)
					{
						daliConn.Channels[i] = new DALIChannelControl(daliConn, imp, (UInt16)i);
					}
					/** Set the maccaddress from ID string */
					String fullbdaddr = deviceID;
					// The MAC part is whatever follows the last hyphen: for "dev-XYZ", loc is 3
					// and macaddr becomes "XYZ". With no hyphen (loc is -1), or with a hyphen only
					// at position 0, no MACADDR entry is added. A null deviceID throws here and
					// ends in the null return.
					int loc = fullbdaddr.LastIndexOf( '-');
					if( loc > 0)
					{
						String macaddr = fullbdaddr.Substring( loc+1);
                        daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_MACADDR, macaddr );
					}

					daliConn.AccessLayer = imp;
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_BLE);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, deviceID);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_BLENAME, BLEName);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, passWord);

					return daliConn;
				}
				catch (Exception) 
				{
					return null;
				}

			}
            
			/// <summary>
			/// Works like the string overload, but the ID and BLE name come from the BLEDevices
			/// object's DeviceID and DeviceName.
			/// </summary>
			public static MivanorGateway createGatewayConnectionByBLE(
                    mivanor.jalrevo.implement.ble.BLEDevices deviceID, 
                    String userName, String passWord)
			{
				try {
					mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp imp = 
						new mivanor.jalrevo.implement.ble.LORBETOR4BLEAccessImp( deviceID);

					/** Since we support multi-Gateway at this time, a control unit is required */
					MivanorGateway daliConn = new MivanorGateway(imp);
					
					daliConn.Channels = new DALIChannelControl[1];
					for (int i = 0; i < daliConn.Channels.Length; i++)
					{
						daliConn.Channels[i] = new DALIChannelControl(daliConn, imp, (UInt16)i);
					}

					/** Set the maccaddress from ID string */
					String fullbdaddr = deviceID.DeviceID;
					// A null DeviceID throws here, and the catch below turns it into a null
					// result.
					int loc = fullbdaddr.LastIndexOf( '-');
					if( loc > 0)
					{
						String macaddr = fullbdaddr.Substring( loc+1);
                        daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_MACADDR, macaddr );
					}

					daliConn.AccessLayer = imp;
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_BLE);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, deviceID.DeviceID);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_BLENAME, deviceID.DeviceName);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
                    daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, passWord);

					return daliConn;
				}
				catch (Exception) 
				{
					return null;
				}

			}

			/** Serial port supporting */
			public static MivanorGateway createGatewayConnectionBySerialPort( String portName, 
			    String userName, String passWord)
			{
				// Unlike the BLE factories, this method does not catch exceptions, so any
				// exception from the serial layer constructor or later steps reaches the caller.
				mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp imp = 
						new mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp( portName);

				/** Since we support multi-Gateway at this time, a control unit is required */
				MivanorGateway daliConn = new MivanorGateway(imp);
				
				// Serial gateways have a single channel, at index 0.
				daliConn.Channels = new DALIChannelControl[1];
				for (int i = 0; i < daliConn.Channels.Length; i++)
				{
					daliConn.Channels[i] = new DALIChannelControl(daliConn, imp, (UInt16)i);
				}

				daliConn.AccessLayer = imp;
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_SERIAL);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, portName);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, passWord);

				return daliConn;
			}

			/** V4 supporting by server */
			public static MivanorGateway createGatewayConnectionByV4(String serverIP, int serverPort, String userName, String passWord)
			{
				// The simple IP layer is keyed by server address and port and gets one channel.
				mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp imp = 
					        new mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp(serverIP, serverPort);

				/** Since we support multi-Gateway at this time, a control unit is required */
				MivanorGateway daliConn = new MivanorGateway(imp);
				
				daliConn.Channels = new DALIChannelControl[1];
				for (int i = 0; i < daliConn.Channels.Length; i++)
				{
					daliConn.Channels[i] = new DALIChannelControl(daliConn, imp, (UInt16)i);
				}
				daliConn.AccessLayer = imp;
                // The stored type is the simple IP type, and the port is saved as text.
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, serverIP);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PORT, serverPort.ToString() );
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, passWord);

				return daliConn;
			}


			/** V4 supporting by server */
			public static MivanorGateway createGatewayConnectionByV4SimpleIP(String serverIP, int serverPort, 
			    String userName, String passWord, int maxGRIDNo)
			{
				mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp imp = 
					new mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp(serverIP, serverPort);

				/** Since we support multi-Gateway at this time, a control unit is required */
				MivanorGateway daliConn = new MivanorGateway(imp);
				// Only counts from 2 to 8 are honored; anything else, including 1, 0, negatives or
				// 9, gives one channel. For a maxGRIDNo of 5 the gateway gets channels 0 to 4.
				if( (maxGRIDNo > 1) && (maxGRIDNo <= 8) )
					daliConn.Channels = new DALIChannelControl[maxGRIDNo];
				else
					daliConn.Channels = new DALIChannelControl[1];

				for (int i = 0; i < daliConn.Channels.Length; i++)
				{
					daliConn.Channels[i] = new DALIChannelControl(daliConn, imp, (UInt16)i);
				}
				daliConn.AccessLayer = imp;
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTTYPE, mivanor.jalrevo.dali.api.APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_CONNECTION, serverIP);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PORT, serverPort.ToString() );
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_USERNAME, userName);
                daliConn.Configurations.Add(mivanor.jalrevo.dali.api.APIMivanorGateway.CONFIGURATOR_PASSWORD, passWord);

				return daliConn;
			}


			/** Change the Communication Layer */
			public static MivanorGateway changeGatewayConnection(MivanorGateway gateway, IntermediaAccessLayer impLayer)
			{
				// Swaps the transport in place. Each existing channel's physicalLayer is pointed
				// at impLayer, then the gateway's own AccessLayer, so no part keeps the old layer.
				// The channel array itself is kept, so the count and indices do not change.
				int i = 0;
				for (i = 0; i < gateway.Channels.Length; i++) 
				{
					gateway.Channels[i].physicalLayer = impLayer;
				}					
				gateway.AccessLayer = impLayer;

				// Returns the same instance it was given, now changed, rather than a new gateway.
				return gateway;
			}


			/// <summary>
			/// Opens a serial link just long enough to read device information, without creating
			/// any channels.
			/// </summary>
			public static mivanor.jalrevo.dali.config.ControlDeviceInformation
				 getGatewayInformationBySerialPort( String portName)
			{
				mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp impSerial =
						new mivanor.jalrevo.implement.serial.LORBETOR4SerialAccessImp( portName); 

				// The layer is put online before the read and taken offline after the gateway's
				// connection is closed, which brackets the single query.
				impSerial.setOnline();
				MivanorGateway conn = new MivanorGateway( impSerial);
				mivanor.jalrevo.dali.config.ControlDeviceInformation DevInfo = new
						mivanor.jalrevo.dali.config.ControlDeviceInformation();

				// readDeviceInformation fills DevInfo in place, and that object is what the method
				// returns.
				conn.SmartEngineV4.readDeviceInformation( DevInfo);
				conn.closeConnection();

				impSerial.setOffline();

				return DevInfo;
			}
        }
}
