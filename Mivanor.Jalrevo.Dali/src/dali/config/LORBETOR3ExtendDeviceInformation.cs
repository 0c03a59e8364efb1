/*
 * Writes and reads the extended gateway device record as named keys, and the two methods must stay
 * in step: a value is restored only if the loader asks for the same key and converts it the same
 * way the saver wrote it. saveToStream turns each property into a string or array under a fixed
 * key. It writes scenes, triggers and running scenes as nested blocks, each filled by the child
 * object's own saveToStream. loadFromTokenStream reads those keys back from a SerialTokens tree
 * and rebuilds numbered lists by probing consecutive keys rather than stored counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.util;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;

namespace mivanor.jalrevo.dali.config
{
    /**
     * LORBETOR3 的扩展的内容。
     **/
    public class LORBETOR3ExtendDeviceInformation : LORBETOR3ServerParameters
    {
        /// <summary>
        /// 序列化。
        /// </summary>
        /// <param name="otBuf"></param>
        public new void saveToStream(System.IO.StreamWriter otBuf)
        {
            // Because this method is declared with new rather than override, a call made through a
            // LORBETOR3ServerParameters reference runs the base method, not this one, and the
            // extended keys are not written; call it on the derived type.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_1", ServiceInstanceName, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_2", ServiceHostName, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_3", ServerIP, true);
            // Numbers are stored as decimal text; the loader reads them with
            // getSubTokenULongByName, so a missing key comes back as 0.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_4", ConfiguratorNo.ToString (), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_5", StateNo.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_6", Company, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_7", URL, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_8", SupportFeature, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_9", ModelName, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_10", FirmProtocol, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_11", Email, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_12", UUID, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_13", TCPPort.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_14", DALIChannelCount.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_15", PreferConnection, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_16", MacAddress, true);
            // Both server objects are written as their configure strings; the loader hands each
            // string back to asFromString on the same existing object, so TimeServer and
            // AGCloudServer must be non-null before either call.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_17", TimeServer.asConfigureString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_18", AGCloudServer.asConfigureString(), true);
            // Written as an array; on load it is restored only when the token is an array of at
            // least four values.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_19", CloudServiceKeys, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_20", NAT_ExtIP, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_21", NAT_ExtPort.ToString (), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_22", EthernetIPConfig, true);
            // Only "1" is read back as true, so the boolean is written as "1" or "0" rather than
            // as text.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_23", EthernetUseStatic ? "1" : "0", true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_24", EthernetLocalIPv4, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_25", EthernetGatewayIPv4, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_26", EthernetMaskv4, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_27", DALIChannelTemperature, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_28", DALIChannelOverheat, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_29", ModBusDelay.ToString(), true);
            // SecurityFlag is packed into one unsigned integer here and unpacked by copyFromUInt
            // on load.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_31", SecurityFlag.copyToUInt().ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_32", DALIThermalPoints.copyToString().ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_33", FirmwareVersion, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_34", HardwareVersion, true);
            // The SmartGrid enable state is packed into a number that CopyEnableFrom restores, and
            // it is read before the multicast settings.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_35", SmartGrid.CopyEnableTo ().ToString (), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_36", SmartGrid.GRIDMulticastPort.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_37", SmartGrid.GRIDMulticastIP, true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_38", SmartGrid.myGRIDIndex.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_39", SmartGrid.myGRIDID.ToString(), true);
            // One key is written per server, LORBETOR3_40_0 upwards. The loader stops at the first
            // empty value, so a server that serializes to an empty string also hides every server
            // after it.
            for (int i = 0; i < SmartGrid.GRIDServers.Length; i++)
            {
                SerializeSaver.saveToStream(otBuf, "LORBETOR3_40_" + i.ToString(), SmartGrid.GRIDServers[i].serializeData(), true);
            }
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_41", DiskSpace.ToString (), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_42", DiskFreeSpace.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_43", MaxFile.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_44", MaxFileSize.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_45", DALIChannelPowerFlag.ToString (), true);
            // Both variable tables are written as arrays of their current values in list order.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_GVLS", GlobalSceneVariables.ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_NVMS", NonVolatiledVariables.ToArray(), true);
            // The loader does not read this count. It walks LORBETOR3_SMScene_0, LORBETOR3_SMScene_1 and so
            // on until one is missing.
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_SMScene_SIZE", SmartScenes.Count.ToString(), true);
            for (int i = 0; i < SmartScenes.Count; i++)
            {
                // Each scene block is written by hand: a quoted numbered key line, then the
                // scene's own fields, then "}, ". On load findSubTokenByName finds the block by
                // this key and passes the whole sub-token to the scene's loadFromTokenStream.
                otBuf.WriteLine("\"LORBETOR3_SMScene_"+i.ToString()+"\" : { ");
                SmartScenes[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_SMTrigger_SIZE", SmartTriggers.Count.ToString(), true);
            for (int i = 0; i < SmartTriggers.Count; i++)
            {
                // Triggers use the same hand-written block layout and numbered keys as scenes.
                otBuf.WriteLine("\"LORBETOR3_SMTrigger_"+i.ToString()+"\" : { ");
                SmartTriggers[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            SerializeSaver.saveToStream(otBuf, "LORBETOR3_RunSMSCE_SIZE", RunningScenes.Count.ToString(), true);
            for (int i = 0; i < RunningScenes.Count; i++)
            {
                // Running scenes use the same block layout, under their own key prefix.
                otBuf.WriteLine("\"LORBETOR3_RunSMSCE_"+i.ToString()+"\" : { ");
                RunningScenes[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="cnfFile"></param>
        /// <param name="tks"></param>
        public void loadFromTokenStream (MivanorConfiguration cnfFile, SerialTokens tks)
        {
            // Every scalar key falls back to a default when it is absent, "" for strings and 0 for
            // numbers, so loading a partial record resets the missing fields instead of keeping
            // their earlier values.
            ServiceInstanceName = (tks.getSubTokenStringByName ("LORBETOR3_1", ""));
            ServiceHostName = (tks.getSubTokenStringByName ("LORBETOR3_2", ""));
            ServerIP = (tks.getSubTokenStringByName ("LORBETOR3_3", ""));
            ConfiguratorNo = tks.getSubTokenULongByName("LORBETOR3_4", 0);
            StateNo = tks.getSubTokenULongByName("LORBETOR3_5", 0);
            Company = (tks.getSubTokenStringByName ("LORBETOR3_6", ""));
            URL = (tks.getSubTokenStringByName ("LORBETOR3_7", ""));
            SupportFeature = (tks.getSubTokenStringByName ("LORBETOR3_8", ""));
            ModelName = (tks.getSubTokenStringByName ("LORBETOR3_9", ""));
            FirmProtocol = (tks.getSubTokenStringByName ("LORBETOR3_10", ""));
            Email = (tks.getSubTokenStringByName ("LORBETOR3_11", ""));
            UUID = (tks.getSubTokenStringByName ("LORBETOR3_12", ""));
            // The value is read as a ulong and narrowed to int with a plain cast.
            TCPPort = (int)(tks.getSubTokenULongByName ("LORBETOR3_13", 0));
            DALIChannelCount = (int)(tks.getSubTokenULongByName ("LORBETOR3_14", 0));
            PreferConnection = (tks.getSubTokenStringByName ("LORBETOR3_15", ""));
            MacAddress = (tks.getSubTokenStringByName ("LORBETOR3_16", ""));
            TimeServer.asFromString(tks.getSubTokenStringByName("LORBETOR3_17", ""));
            AGCloudServer.asFromString(tks.getSubTokenStringByName("LORBETOR3_18", ""));
            SerialTokens sbs = tks.findSubTokenByName("LORBETOR3_19");
            // CloudServiceKeys is changed only when the token exists, is an array and has four or
            // more values; otherwise it keeps its current contents. An entry that fails to parse
            // becomes 0, because TryParse sets its out value to 0 on failure.
            if (sbs != null && sbs.isArray == true && sbs.values.Count>=4)
            {
                for (int i = 0; i < CloudServiceKeys.Length; i++)
                {
                    ulong.TryParse(sbs.values[i], out CloudServiceKeys[i]);
                }
            }
            NAT_ExtIP = (tks.getSubTokenStringByName ("LORBETOR3_20", ""));
            NAT_ExtPort = (int)(tks.getSubTokenULongByName ("LORBETOR3_21", 0));
            EthernetIPConfig =(tks.getSubTokenStringByName ("LORBETOR3_22", ""));
            // Only the exact text "1" gives true; a missing key yields "" and so false.
            EthernetUseStatic = tks.getSubTokenStringByName("LORBETOR3_23", "") == "1";
            EthernetLocalIPv4 = (tks.getSubTokenStringByName ("LORBETOR3_24", ""));
            EthernetGatewayIPv4 = (tks.getSubTokenStringByName ("LORBETOR3_25", ""));
            EthernetMaskv4 = (tks.getSubTokenStringByName ("LORBETOR3_26", ""));
            sbs = tks.findSubTokenByName("LORBETOR3_27");
            // Temperatures follow the same rule as the cloud keys: the array is kept unless the
            // token has four or more values, and unparsable entries become 0.
            if (sbs != null && sbs.isArray == true && sbs.values.Count>=4)
            {
                for (int i = 0; i < DALIChannelTemperature.Length; i++)
                {
                    uint.TryParse(sbs.values[i], out DALIChannelTemperature[i]);
                }
            }
            sbs = tks.findSubTokenByName("LORBETOR3_28");
            // Overheat values use the same four-value check and the same 0 for an unparsable
            // entry.
            if (sbs != null && sbs.isArray == true && sbs.values.Count >= 4)
            {
                for (int i = 0; i < DALIChannelOverheat.Length; i++)
                {
                    uint.TryParse(sbs.values[i], out DALIChannelOverheat[i]);
                }
            }
            ModBusDelay = (int)(tks.getSubTokenULongByName("LORBETOR3_29", 0));
            // This reads back the value written by copyToUInt under LORBETOR3_31.
            SecurityFlag.copyFromUInt((uint)(tks.getSubTokenULongByName("LORBETOR3_31",0)));
            DALIThermalPoints.copyFromString(tks.getSubTokenStringByName("LORBETOR3_32", ""));
            FirmwareVersion = tks.getSubTokenStringByName("LORBETOR3_33", "");
            HardwareVersion = tks.getSubTokenStringByName("LORBETOR3_34", "");
            SmartGrid.CopyEnableFrom ((uint)(tks.getSubTokenULongByName ("LORBETOR3_35",0)));
            SmartGrid.GRIDMulticastPort = (uint)(tks.getSubTokenULongByName ("LORBETOR3_36",0));
            SmartGrid.GRIDMulticastIP = (tks.getSubTokenStringByName ("LORBETOR3_37", ""));
            SmartGrid.myGRIDIndex = (uint)(tks.getSubTokenULongByName ("LORBETOR3_38",0));
            SmartGrid.myGRIDID = (uint)(tks.getSubTokenULongByName ("LORBETOR3_39",0));
            // A fresh list is built so that GRIDServers ends up holding exactly the servers loaded
            // here; with no LORBETOR3_40_0 key it becomes an empty array.
            List<LORBETOR3SmartGridServerConfig> gridServers = new List<LORBETOR3SmartGridServerConfig>();
            // Grid servers are read in index order, at most 256, and the first missing or empty
            // entry ends the list. With LORBETOR3_40_0 and LORBETOR3_40_1 present and LORBETOR3_40_2 empty, two
            // servers load and any later index is ignored.
            for (int i = 0; i < 256; i++)
            {
                String ng = tks.getSubTokenStringByName("LORBETOR3_40_" + (i.ToString()), "");
                if (ng == null || ng.Length == 0) break;
                LORBETOR3SmartGridServerConfig serverCfg = new LORBETOR3SmartGridServerConfig();
                serverCfg.deserializeData(ng);
                gridServers.Add(serverCfg);
            }
            // The old server array is replaced, not merged.
            SmartGrid.GRIDServers = gridServers.ToArray();
            DiskSpace = (tks.getSubTokenULongByName ("LORBETOR3_41", 0));
            DiskFreeSpace = (tks.getSubTokenULongByName ("LORBETOR3_42", 0));
            MaxFile = (uint)(tks.getSubTokenULongByName ("LORBETOR3_43", 0));
            MaxFileSize = (uint)(tks.getSubTokenULongByName ("LORBETOR3_44", 0));
            DALIChannelPowerFlag = (uint)(tks.getSubTokenULongByName ("LORBETOR3_45", 0));
            
            /** 全局场景变量表 */
            uint[] uia = tks.getSubTokenUINTArrayByName ("LORBETOR3_GVLS",0, 0);
            // When the call returns null, the table is left as it was; otherwise it is cleared and
            // refilled in stored order.
            if (uia != null)
            {
                GlobalSceneVariables.Clear();
                GlobalSceneVariables.AddRange (uia);
            }
            /** 非易失性变量表 */
            uia = tks.getSubTokenUINTArrayByName ("LORBETOR3_NVMS",0, 0);
            // Same null rule as the global table above.
            if (uia != null)
            {
                NonVolatiledVariables.Clear();
                NonVolatiledVariables.AddRange (uia);
            }
            /** 场景对象的内容 */
            List<LORBETOR3SmartScene> sms = new List<LORBETOR3SmartScene>();
            // Scenes are found by index, not through LORBETOR3_SMScene_SIZE. At most 500 load, and the
            // first gap ends the list, so the indexes must run on from 0 without holes.
            for (int i = 0; i < 500; i++)
            {
                sbs = tks.findSubTokenByName("LORBETOR3_SMScene_" + i.ToString());
                if (sbs == null) break;
                LORBETOR3SmartScene scx = new LORBETOR3SmartScene();
                // cnfFile is only passed through to each child loader.
                scx.loadFromTokenStream(cnfFile, sbs);
                sms.Add(scx);
            }
            // Unlike the variable tables, scenes are always cleared, so a record with no
            // LORBETOR3_SMScene_0 leaves SmartScenes empty. The list is cleared only after every
            // scene has loaded, so an exception inside a scene loader leaves the old scenes in
            // place.
            SmartScenes.Clear();
            SmartScenes.AddRange (sms);
            /** 触发器对象的内容 */
            List<LORBETOR3Trigger> tgs = new List<LORBETOR3Trigger>();
            // Triggers are probed the same way as scenes: consecutive indexes from 0, at most 500,
            // stopping at the first missing one; LORBETOR3_SMTrigger_SIZE is not read.
            for (int i = 0; i < 500; i++)
            {
                sbs = tks.findSubTokenByName("LORBETOR3_SMTrigger_" + i.ToString());
                if (sbs == null) break;
                LORBETOR3Trigger scx = new LORBETOR3Trigger();
                scx.loadFromTokenStream(cnfFile, sbs);
                tgs.Add(scx);
            }
            SmartTriggers.Clear();
            SmartTriggers.AddRange (tgs);
            /** 运行中的场景 */
            List<LORBETOR3ActiveSmartScene> asc = new List<LORBETOR3ActiveSmartScene>();
            // Running scenes use the same probing, cap and stop rule; LORBETOR3_RunSMSCE_SIZE is
            // not read.
            for (int i = 0; i < 500; i++)
            {
                sbs = tks.findSubTokenByName("LORBETOR3_RunSMSCE_" + i.ToString());
                if (sbs == null) break;
                LORBETOR3ActiveSmartScene scx = new LORBETOR3ActiveSmartScene();
                scx.loadFromTokenStream(cnfFile, sbs);
                asc.Add(scx);
            }
            RunningScenes.Clear();
            RunningScenes.AddRange (asc);
        }
    }
}
