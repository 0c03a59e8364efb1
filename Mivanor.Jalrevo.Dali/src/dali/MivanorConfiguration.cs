/*
 * Keeps the gateway list for one configuration and converts it to and from a zipped text document.
 * saveToStream gives every gateway its list index and writes each one as a "Gateway_N" block.
 * compressContent puts that text into a single zip entry, and decompressContent reads the entry
 * back and passes it to loadFromStream. loadFromStream builds new gateway connections from each
 * block's Properties and then lets each gateway read the rest of its own block. The getCached
 * methods take dotted address strings and index through gateway, channel and slot to reach cached
 * gear, input and instance objects.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace mivanor.jalrevo.dali
{
    public class MivanorConfiguration
    {
        /// <summary>
        /// Thirty-two flags that renewAllUI sets to true all at once. Nothing in this class clears
        /// them.
        /// </summary>
        public bool[] RenewFlags = new bool[32];
        public string FileName = "";
        public List<MivanorGateway> Gateways = new List<MivanorGateway>();
        public int[] GatewayStatus = new int[1];
        //-------ALWAYS GATEWAY 0-------------
        private UIConfiguration UIConfig = new UIConfiguration();
        public void renewAllUI()
        {
            for (int i = 0; i < RenewFlags.Length; i++)
                RenewFlags[i] = true;
        }
        /// <summary>
        /// Returns the UIConfig of gateway 0 whenever any gateway exists. The local UIConfig is
        /// used only while the list is empty.
        /// </summary>
        public UIConfiguration mainUIFile()
        {
            if (Gateways.Count <= 0)
                return UIConfig;
            else
                return Gateways[0].UIConfig;
        }
        /// <summary>
        /// Rejects gw only when an existing entry matches on connect type and connection string and
        /// also on both device UUIDs. A gateway on the same connection but with different UUIDs is
        /// still added.
        /// </summary>
        public void addOneGateway(MivanorGateway gw)
        {
            for (int i = 0; i < Gateways.Count; i++)
            {
                if (Gateways[i].isSameConnection(gw))
                {
                        if (Gateways[i].isSameGateway(gw))
                            return;
                }
            }
            Gateways.Add(gw);
        }

        /// <summary>
        /// Registers the listener only with gateways already in the list. Gateways added later do
        /// not receive it.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            for (int i = 0; i < Gateways.Count; i++)
            {
                Gateways[i].registerNotifyListeners(listener);
            }
        }

        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            for (int i = 0; i < Gateways.Count; i++)
            {
                Gateways[i].unregisterNotifyListeners(listener);
            }
        }
        /// <summary>
        /// Writes a brace-delimited object with one "Gateway_N" block per gateway. Commas go only
        /// between blocks, so two gateways produce "Gateway_0" : {…}, then "Gateway_1" : {…} with
        /// no comma after the last one.
        /// </summary>
        public void saveToStream(StreamWriter writer)
        {
            writer.WriteLine("{");
            // Every GWYSequence is set to the gateway's list position before writing, so the
            // stored number matches its "Gateway_N" key.
            for (int i = 0; i < Gateways.Count; i++)
                Gateways[i].GWYSequence = i;
            for (int i = 0; i < Gateways.Count; i++)
            {
                writer.WriteLine("\"Gateway_" + i.ToString() + "\" : {");
                Gateways[i].saveToStream(writer);
                if (i < Gateways.Count - 1)
                    writer.WriteLine("},");
                else
                    writer.WriteLine("}");
            }
            writer.WriteLine("}");
        }

        public MemoryStream compressContent()
        {
            MemoryStream stream2 = new MemoryStream();
            // leaveOpen is true, so disposing the archive leaves stream2 open for the caller.
            ZipArchive zip = new ZipArchive(stream2, ZipArchiveMode.Create, true);
            Stream zipstream2 = zip.CreateEntry("FullConfig2.txt").Open();
            StreamWriter writer = new StreamWriter(zipstream2);
            saveToStream(writer);
            // The order matters: closing the writer flushes text into the entry, closing the entry
            // stream ends it, and disposing the archive writes the zip directory. The returned
            // stream is left positioned at the end of the data, so a reader must rewind it first,
            // as decompressContent does.
            writer.Close();
            zipstream2.Close();
            zip.Dispose();
            return stream2;
        }

        /// <summary>
        /// Returns false for an archive with no entries, a missing "FullConfig2.txt" entry, or any
        /// exception, including one thrown inside loadFromStream. Otherwise returns true.
        /// </summary>
        public bool decompressContent(MemoryStream zipstream2)
        {
            try
            {
                // Rewinds the stream so the archive is read from its beginning, whatever position
                // the caller left it at.
                zipstream2.Position=0;
                ZipArchive zip = new ZipArchive(zipstream2, ZipArchiveMode.Read, true);
                if(zip.Entries.Count < 1)
                    return false;
                ZipArchiveEntry ent= zip.GetEntry("FullConfig2.txt");
                if (ent == null)
                    return false;
                Stream readmem = ent.Open();
                // The buffer is sized to the entry's uncompressed length. Read may return fewer
                // bytes than requested, so the loop keeps reading until the buffer is full or the
                // stream reports no more data.
                byte[] entryBytes = new byte[ent.Length];
                int rdoff = 0;
                while (rdoff < entryBytes.Length)
                {
                    int rn = readmem.Read(entryBytes, rdoff, entryBytes.Length - rdoff);
                    if (rn <= 0)
                        break;
                    rdoff += rn;
                }
                readmem.Close();
                StreamReader read = null;
                read = new StreamReader(new MemoryStream(entryBytes));
                    loadFromStream(read);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the text into tokens and turns each "Gateway_N" block into a new gateway through
        /// the manager method that matches the block's connect type. It keeps each source block
        /// paired with its gateway so the block can be loaded once the gateway list is settled.
        /// </summary>
        public void loadFromStream(StreamReader inRd)
        {
            List<MivanorGateway> loadGateways = new List<MivanorGateway>();
            List<SerialTokens> loadTokens = new List<SerialTokens>();
            SerialTokens tks = SerializeDecoder.parseStreamFile(inRd);
            // Scans Gateway_0 to Gateway_99 and stops at the first missing index. For example,
            // with blocks 0, 1 and 3, only blocks 0 and 1 are read.
            for (int i = 0; i < 100; i++)
            {
                SerialTokens gatewayToken = tks.findSubTokenByName("Gateway_" + i);
                if (gatewayToken == null)
                    break;
                SerialTokens connectTypeToken = gatewayToken.findSubTokenByName("Properties");
                if (connectTypeToken != null)
                {
                    SerialTokens connectType = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE);
                    SerialTokens connectString = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_CONNECTION);
                    SerialTokens userName = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_USERNAME);
                    SerialTokens password = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_PASSWORD);
                    // A block without Properties, a connect type or a connection string creates no
                    // gateway.
                    if (connectType != null && connectString != null)
                    {
                        if (connectType.value == APIMivanorGateway.GATEWAY_TYPE_SERIAL)
                        {
                            MivanorGateway tgway = MivanorGatewayManager.createGatewayConnectionBySerialPort(connectString.value, userName.value, password.value);
                            loadGateways.Add(tgway);
                        }
                        else if (connectType.value == APIMivanorGateway.GATEWAY_TYPE_ZENRIVAN)
                        {
                            MivanorGateway tgway = null;
                            SerialTokens PORT = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_PORT);
                            int port_bgn = 0;
                            // The port stays 0 when the value cannot be parsed. The third
                            // argument, 2, is passed through unchanged.
                            int.TryParse(PORT.value, out port_bgn);
                            tgway = MivanorGatewayManager.createGatewayConnectionByZenriVan(connectString.value, port_bgn, 2);
                            loadGateways.Add(tgway);
                        }
                        else if (connectType.value == APIMivanorGateway.GATEWAY_TYPE_BLE)
                        {
                            SerialTokens BLENAME = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_BLENAME);
                            String connectid = "";
                            if (BLENAME != null)
                                connectid = BLENAME.value;
                            MivanorGateway ag = MivanorGatewayManager.createGatewayConnectionByBLE(connectString.value, connectid, userName.value, password.value);
                            // The BLE branch is the only one that checks the created gateway for
                            // null before adding it.
                            if (ag != null)
                                loadGateways.Add(ag);
                        }
                        else if (connectType.value == APIMivanorGateway.GATEWAY_TYPE_LORBETOR3)
                        {
                            // Port and channel count default to 0, and host name and instance name
                            // default to empty, when their entries are absent.
                            int port = connectTypeToken.getSubTokenIntByName(APIMivanorGateway.CONFIGURATOR_PORT, 0);
                            String HOSTNAME = connectTypeToken.getSubTokenStringByName(APIMivanorGateway.CONFIGURATOR_HOSTNAME, "");
                            String INSTANCENAME = connectTypeToken.getSubTokenStringByName(APIMivanorGateway.CONFIGURATOR_INSTANCENAME, "");
                            int DALICH = connectTypeToken.getSubTokenIntByName(APIMivanorGateway.CONFIGURATOR_DALICHANNELS, 0);

                            MivanorGateway tver = null;
                            tver = MivanorGatewayManager.createGatewayConnectionByLORBETOR3(connectString.value, port, DALICH, HOSTNAME, INSTANCENAME, userName.value, password.value);
                            loadGateways.Add(tver);
                        }
                        else if(connectType.value == APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP)
                        {
                            string hostname = connectString.value;
                            SerialTokens GRIDCHLCFG = connectTypeToken.findSubTokenByName(APIMivanorGateway.CONFIGURATOR_GRIDCHNLS);
                            int chls = 0;
                            MivanorGateway tver = null;
                            // The grid channel count stays 0 when the entry is missing or not a
                            // number, and the port defaults to 8011.
                            if (GRIDCHLCFG != null && GRIDCHLCFG.value != null)
                                int.TryParse(GRIDCHLCFG.value, out chls);
                            tver = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP(hostname, connectTypeToken.getSubTokenIntByName(APIMivanorGateway.CONFIGURATOR_PORT, 8011), userName.value, password.value, chls);
                            loadGateways.Add(tver);
                        }
                    }
                }
                // A block is recorded only when this pass added a gateway, so loadTokens[i] is
                // always the block that produced loadGateways[i]. A block that created no gateway
                // is dropped.
                if (loadGateways.Count > loadTokens.Count)
                    loadTokens.Add(gatewayToken);
            }
            // With exactly one existing gateway and one loaded gateway, the existing connection is
            // kept and the new one is discarded, but the loaded block is still applied to
            // Gateways[0]. Any other combination, such as one existing and two loaded, replaces
            // the whole list.
            if (Gateways.Count == 1 && loadGateways.Count == 1)
                loadGateways.Clear();
            else
            {
                Gateways.Clear();
                Gateways.AddRange(loadGateways);
            }
            for (int i = 0; i < loadTokens.Count; i++)
            {
                SerialTokens gatewayToken = loadTokens[i];
                if (gatewayToken != null)
                {
                    Gateways[i].loadFromTokenStream(this, gatewayToken);
                }
            }
        }


        /// <summary>
        /// Accepts "gw.ch.n", which always means an individual gear, or "gw.ch.kind.n", where kind
        /// is I, G or A. For example, "0.1.G.3" gives group 3 of channel 1 on gateway 0. Parts
        /// after the fourth are ignored. Any other kind, or a non-numeric part, returns null.
        /// </summary>
        public DALI102Gear getCachedGearByUUID(string uuid)
        {
            String[] tk = uuid.Split('.');
            int gw = 0;
            int ch = 0;
            String isgrp = "I";
            int iin = 0;
            if (tk.Length < 3)
                return null;
            else if (tk.Length == 3)
            {
                if (!int.TryParse(tk[0], out gw) ||
                     !int.TryParse(tk[1], out ch) ||
                     !int.TryParse(tk[2], out iin))
                    return null;
            }
            else if (tk.Length > 3)
            {
                if (!int.TryParse(tk[0], out gw) ||
                     !int.TryParse(tk[1], out ch) ||
                     !int.TryParse(tk[3], out iin))
                    return null;
                isgrp = tk[2];
            }
            if (gw >= Gateways.Count)
                return null;
            MivanorGateway gway = Gateways[gw];
            if (ch >= gway.Channels.Length)
                return null;
            DALIChannelControl chn = gway.Channels[ch];

            if (isgrp == "I")
            {
                // Individual gear slots run from 0 to 63.
                if (iin >= 64)
                    return null;
                return chn.Cache.Gears[iin];
            }
            else if (isgrp == "G")
            {
                // Group slots run from 0 to 15.
                if (iin >= 16)
                    return null;
                return chn.Cache.GearGroups[iin];
            }
            else if (isgrp == "A")
            {
                // For A the number only has to be below 64; the same GearAll object is returned
                // for every value.
                if (iin >= 64)
                    return null;
                return chn.Cache.GearAll;
            }
            return null;
        }

        /// <summary>
        /// Accepts "gw.ch.n", for example "1.0.12" for input 12 of channel 0 on gateway 1. Input
        /// slots run from 0 to 63, and parts after the third are ignored.
        /// </summary>
        public DALI103Inputs getCachedInputByUUID(string uuid)
        {
            String[] tk = uuid.Split('.');
            int gw = 0;
            int ch = 0;
            int iin = 0;
            if (tk.Length < 3)
                return null;

            if (!int.TryParse(tk[0], out gw) ||
                    !int.TryParse(tk[1], out ch) ||
                    !int.TryParse(tk[2], out iin))
                return null;
            if (gw >= Gateways.Count)
                return null;
            MivanorGateway gway = Gateways[gw];
            if (ch >= gway.Channels.Length)
                return null;
            DALIChannelControl chn = gway.Channels[ch];
            if (iin >= 64)
                return null;
            return chn.Cache.Inputs[iin];
        }


        /// <summary>
        /// Accepts "gw.ch.n.k" and returns instance k of input n. k is checked against that input's
        /// current instance count.
        /// </summary>
        public DALI103InputInstance getCachedInstanceByUUID(string uuid)
        {
            String[] tk = uuid.Split('.');
            int gw = 0;
            int ch = 0;
            int iin = 0;
            int iinsn = 0;
            if (tk.Length < 4)
                return null;
            if (!int.TryParse(tk[0], out gw) ||
                    !int.TryParse(tk[1], out ch) ||
                    !int.TryParse(tk[2], out iin) ||
                    !int.TryParse(tk[3], out iinsn))
                return null;
            if (gw >= Gateways.Count)
                return null;
            MivanorGateway gway = Gateways[gw];
            if (ch >= gway.Channels.Length)
                return null;
            DALIChannelControl chn = gway.Channels[ch];
            if (iin >= 64)
                return null;
            DALI103Inputs gin = chn.Cache.Inputs[iin];
            if (iinsn >= gin.Instances.Count)
                return null;
            return gin.Instances[iinsn];
        }
    }

}
