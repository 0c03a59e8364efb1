/*
 * Builds request frames for a DALI gateway device and turns its replies into typed values. Each
 * request is a byte list that starts with a command group byte and a block ID. It goes to
 * physicalLaer.sendCodes with ChannelID, and the returned sequence ID is passed to checkResponse
 * to fetch the matching reply. Success depends on a reply arriving and, for most calls, on a
 * minimum reply length; payload fields are read from index 6 (index 8 on the ISP flash path).
 * Variables, flash addresses and thread settings are little-endian, while the clock, ports, time
 * zone, channel temperature, monitor catalog and Ethernet fields are big-endian. Bulk reads keep
 * one request in flight, sending the next chunk before waiting for the previous reply.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.extFlash;
using mivanor.jalrevo.implement.smpip;

namespace mivanor.jalrevo.dali {
    /// <summary>
    /// Implements IntermediaGatewayControlLayer on top of an IntermediaAccessLayer. Only the
    /// constructors set the transport and the channel, so one instance stays bound to one channel
    /// for its whole lifetime.
    /// </summary>
    public class MivanorSmartEngine : IntermediaGatewayControlLayer
    {
        /// <summary>
        /// Flash helper built from the same access layer and channel number, so its requests travel
        /// over the same transport and channel as the requests in this class.
        /// </summary>
        public readonly MivanorExternalFlash Flash;
        /// <summary>
        /// Transport used for every request. Its runtime type also chooses which flash read variant
        /// readFlashStorage and readAllFlashStorage call.
        /// </summary>
        private IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Passed with every sendCodes and checkResponse call, so each reply is looked up on the
        /// channel its request was sent on.
        /// </summary>
        private UInt16 ChannelID;

        public MivanorSmartEngine(IntermediaAccessLayer imp, UInt16 cnl)
        {
            physicalLaer = imp;
            this.ChannelID = cnl;
            Flash = new MivanorExternalFlash(imp, cnl);
        }

        /// <summary>
        /// Sets up the same state as the two-argument constructor: the transport, the channel and a
        /// flash helper built on them.
        /// </summary>
        public MivanorSmartEngine(DALIChannelControl ctrl, IntermediaAccessLayer imp, UInt16 cnl)
        {
            physicalLaer = imp;
            this.ChannelID = cnl;
            Flash = new MivanorExternalFlash(imp, cnl);
        }

        /// <summary>
        /// Sends Control_Device / Enable_Bus_Power with selector byte 0. The toggles that follow
        /// reuse this block pair and differ only in the selector byte and in Enable versus Disable.
        /// Success means a matching reply of more than two bytes arrived; its content is not
        /// inspected.
        /// </summary>
        public bool enableDALIBus()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add(0);
            // sendCodes returns a sequence ID. checkResponse takes it back together with the
            // channel to fetch the reply to this request, with 1000 as its last argument.
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Same three-byte frame as enableDALIBus, but with the Disable_Bus_Power block and
        /// selector 0.
        /// </summary>
        public bool disableDALIBus()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add(0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Selector 1 under Enable_Bus_Power. Only the reply length is checked.
        /// </summary>
        public bool enableBLEAccess()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add((byte)1); // B1 = 0 for bus power setting and 1 for BLE modular setting 
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        public bool disableBLEAccess()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)1); // B1 = 0 for bus power setting and 1 for BLE modular setting 
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Selector 2 under Enable_Bus_Power, and selector 2 under Disable_Bus_Power in
        /// disableUSBAccess. Both succeed on any reply longer than two bytes.
        /// </summary>
        public bool enableUSBAccess()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add((byte)2);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        public bool disableUSBAccess()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)2);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }
         
        /// <summary>
        /// Selector 5 under Enable_Bus_Power. getDALIEngineInfo reports DALIApplicationControllerOn
        /// from bit 0 of byte 9 of its own reply.
        /// </summary>
        public bool enableDALIApplicationController()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add((byte)5);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        public bool disableDALIApplicationController()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)5);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Builds Disable_Bus_Power with selector 5, the same bytes as
        /// disableDALIApplicationController. The quiescent-mode flag is reported by
        /// getDALIEngineInfo from bit 1 of reply byte 9.
        /// </summary>
        public bool stopDALIQuiescentMode()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)5);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Queries with Enable_Bus_Power and selector 6 and needs a reply of at least 10 bytes.
        /// devInfo is written only on success, so after a failure it keeps whatever values it held
        /// before.
        /// </summary>
        public bool getDALIEngineInfo(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add(6);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length >= 10)
            {
                // Byte 9 carries two flags: bit 0 for the application controller and bit 1 for
                // quiescent mode. A value of 3 sets both.
                devInfo.DALIApplicationControllerOn = (rcvBuf[9] & 1) != 0;
                devInfo.DALIQuiescentModeOn = (rcvBuf[9] & 2) != 0;
                // The 0xEF mask clears bit 4 of byte 8 and keeps the other bits, so 0x15 gives
                // 0x05 and 0x0A stays 0x0A.
                devInfo.DALIEngineShortAddress = ((rcvBuf[8] & 0xFF) & 0xEF);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Selector 3 under Enable_Bus_Power; disableCheckBLEBaudRateOnBoot sends selector 3 under
        /// Disable_Bus_Power.
        /// </summary>
        public bool enableCheckBLEBaudRateOnBoot()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add((byte)3);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        public bool disableCheckBLEBaudRateOnBoot()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)3);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }
        /// <summary>
        /// Builds Enable_Bus_Power with selector 5, the same bytes as
        /// enableDALIApplicationController.
        /// </summary>
        public bool resetBLEModuleToModuleDefault()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Enable_Bus_Power);
            sndBlock.Add((byte)5);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Selector 4 under Disable_Bus_Power, judged like the other toggles by a reply longer than
        /// two bytes.
        /// </summary>
        public bool lockDALIUSBModule()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Disable_Bus_Power);
            sndBlock.Add((byte)4);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        //engine
        public ThreadControlInformation getSmartEngineInformation()
        {
            // Stays null unless a reply of at least 16 bytes arrives, so callers must check for
            // null. ThreadControlInformation.copyFrom parses the reply from index 6.
            ThreadControlInformation th = null;
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Read_Smart_Engine_Information);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 15)
            {
                th = new ThreadControlInformation();
                th.copyFrom(rcvBuf, 6);
            }
            return th;
        }

        /// <summary>
        /// Suspend, resume and restart each send their block ID followed by two zero bytes. Each
        /// counts as done only when the reply is longer than 12 bytes, and the reply content is not
        /// parsed.
        /// </summary>
        public bool suspendSmartEngine()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Suspend_Smart_Engine);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 12)
            {
                return true;
            }
            return false;
        }

        public bool resumeSmartEngine()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Resume_Smart_Engine);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 12)
            {
                return true;
            }
            return false;
        }

        public bool restartSmartEngine()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Restart_Smart_Engine);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 12)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The thread ID goes out as two little-endian bytes, so tID 0x0102 is sent as 02 01.
        /// ThreadID is assigned before copyFrom fills the rest from index 6. Returns null when the
        /// reply is missing or has 18 bytes or fewer.
        /// </summary>
        public ThreadConfiguration getThreadConfigs(int tID)
        {
            ThreadConfiguration th = null;
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Read_Thread_Config);
            sndBlock.Add((byte)tID);
            sndBlock.Add((byte)(tID >> 8));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
            {
                th = new ThreadConfiguration();
                th.ThreadID = tID;
                th.copyFrom(rcvBuf, 6);
            }
            return th;
        }

        /// <summary>
        /// th.copyTo appends the configuration directly after the four header bytes. The same
        /// ThreadConfiguration type parses the reply in getThreadConfigs. Success needs a reply
        /// longer than 18 bytes.
        /// </summary>
        public bool setThreadConfigs(int tID, ThreadConfiguration th)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Save_Thread_Config);
            sndBlock.Add((byte)tID);
            sndBlock.Add((byte)(tID >> 8));
            th.copyTo(sndBlock);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
                return true;
            return false;
        }

        /// <summary>
        /// Builds an 18-byte frame. The thread ID is one byte plus a fixed zero high byte, so IDs
        /// above 255 are cut to their low byte. Code start, maximum code size and variable storage
        /// start follow as 32-bit little-endian values, then variable storage size as 16 bits.
        /// Example: startCode 0x1000 goes out as 00 10 00 00.
        /// </summary>
        public bool startThread(int threadid, int startCode, int maxCodeSize, int startExtRam, int extRamSize)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Start_Smart_Thread);
            sndBlock.Add((byte)threadid);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)startCode);//start flash code offset
            sndBlock.Add((byte)(startCode >> 8));
            sndBlock.Add((byte)(startCode >> 16));
            sndBlock.Add((byte)(startCode >> 24));
            sndBlock.Add((byte)maxCodeSize);//max code length.
            sndBlock.Add((byte)(maxCodeSize >> 8));
            sndBlock.Add((byte)(maxCodeSize >> 16));
            sndBlock.Add((byte)(maxCodeSize >> 24));
            sndBlock.Add((byte)startExtRam);//variable flash storage offset
            sndBlock.Add((byte)(startExtRam >> 8));
            sndBlock.Add((byte)(startExtRam >> 16));
            sndBlock.Add((byte)(startExtRam >> 24));
            sndBlock.Add((byte)extRamSize);//variable flash storage size
            sndBlock.Add((byte)(extRamSize >> 8));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
                return true;
            return false;
        }

        /// <summary>
        /// Uses the Stop_Smart_Thread block. The byte after the thread ID selects the action: 2
        /// here, 1 in stopThread, and 0 with thread ID 0 in stopAllThread.
        /// </summary>
        public bool startThread(int threadid)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Stop_Smart_Thread);
            sndBlock.Add((byte)threadid);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)2);//run from start
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
                return true;
            return false;
        }

        /// <summary>
        /// Mode byte 1 under Stop_Smart_Thread. The thread ID is one byte followed by a zero, and
        /// success needs a reply longer than 18 bytes.
        /// </summary>
        public bool stopThread(int threadid)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Stop_Smart_Thread);
            sndBlock.Add((byte)threadid);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)1);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
                return true;
            return false;
        }

        /// <summary>
        /// Thread ID 0 and mode 0 under the same block, with the same reply length test as
        /// stopThread.
        /// </summary>
        public bool stopAllThread()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Stop_Smart_Thread);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 18)
                return true;
            return false;
        }

        /// <summary>
        /// Offset is sent as 24 bits and size as a single byte, so a size of 256 is sent as 0. The
        /// number of words returned comes from the reply length, not from size, and trailing bytes
        /// short of a full word are dropped. Any failure yields an empty array, never null.
        /// </summary>
        public uint[] readThreadRAMVariables(int tID, int offset, int size)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Read_Smart_Thread_State);
            sndBlock.Add((byte)tID);
            sndBlock.Add((byte)(tID >> 8));
            sndBlock.Add((byte)offset);
            sndBlock.Add((byte)(offset >> 8));
            sndBlock.Add((byte)(offset >> 16));
            sndBlock.Add((byte)size);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 10)
            {
                int cnt = (rcvBuf.Length - 6) / 4;
                uint[] vars = new uint[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    // Each word is assembled little-endian. For i = 1, bytes 10 to 13 holding 78
                    // 56 34 12 give 0x12345678, and an 18-byte reply gives (18 - 6) / 4 = 3 words.
                    vars[i] = (uint)rcvBuf[6 + i * 4 + 3] & 0xFF;
                    vars[i] = (vars[i] << 8) + ((uint)rcvBuf[6 + i * 4 + 2] & 0xFF);
                    vars[i] = (vars[i] << 8) + ((uint)rcvBuf[6 + i * 4 + 1] & 0xFF);
                    vars[i] = (vars[i] << 8) + ((uint)rcvBuf[6 + i * 4 + 0] & 0xFF);
                }
                return vars;
            }
            return new uint[0];
        }

        /// <summary>
        /// Writes one 32-bit value, preceded by a fixed count byte of 1. Success only needs a
        /// matching reply; its length is not checked.
        /// </summary>
        public bool changeThreadRAMVariables(int tID, int offset, uint values)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Change_Smart_Thread_State);
            sndBlock.Add((byte)tID);
            sndBlock.Add((byte)(tID >> 8));
            sndBlock.Add((byte)offset);
            sndBlock.Add((byte)(offset >> 8));
            sndBlock.Add((byte)(offset >> 16));
            sndBlock.Add(1);
            sndBlock.Add((byte)values);
            sndBlock.Add((byte)(values >> 8));
            sndBlock.Add((byte)(values >> 16));
            sndBlock.Add((byte)(values >> 24));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;

            return false;
        }

        /// <summary>
        /// Parses four 32-bit little-endian fields from bytes 6 to 21, which is why the reply must
        /// be longer than 21 bytes. Example: bytes 6 to 9 holding 00 00 10 00 give a flash size of
        /// 0x100000 (1048576). Returns null on failure. readDeviceInformation decodes the same four
        /// fields from bytes 74 to 89.
        /// </summary>
        public StorageInfo getStoragetInformation()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Storage_Information);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 21)
            {
                StorageInfo si = new StorageInfo();
                si.FlashStorageSize = rcvBuf[9] & 0xFF;
                si.FlashStorageSize = (si.FlashStorageSize << 8) + (rcvBuf[8] & 0xFF);
                si.FlashStorageSize = (si.FlashStorageSize << 8) + (rcvBuf[7] & 0xFF);
                si.FlashStorageSize = (si.FlashStorageSize << 8) + (rcvBuf[6] & 0xFF);

                si.FlashStoragePageSize = rcvBuf[13] & 0xFF;
                si.FlashStoragePageSize = (si.FlashStoragePageSize << 8) + (rcvBuf[12] & 0xFF);
                si.FlashStoragePageSize = (si.FlashStoragePageSize << 8) + (rcvBuf[11] & 0xFF);
                si.FlashStoragePageSize = (si.FlashStoragePageSize << 8) + (rcvBuf[10] & 0xFF);

                si.RAMVariableCount = rcvBuf[17] & 0xFF;
                si.RAMVariableCount = (si.RAMVariableCount << 8) + (rcvBuf[16] & 0xFF);
                si.RAMVariableCount = (si.RAMVariableCount << 8) + (rcvBuf[15] & 0xFF);
                si.RAMVariableCount = (si.RAMVariableCount << 8) + (rcvBuf[14] & 0xFF);

                si.NVMVariableCount = rcvBuf[21] & 0xFF;
                si.NVMVariableCount = (si.NVMVariableCount << 8) + (rcvBuf[20] & 0xFF);
                si.NVMVariableCount = (si.NVMVariableCount << 8) + (rcvBuf[19] & 0xFF);
                si.NVMVariableCount = (si.NVMVariableCount << 8) + (rcvBuf[18] & 0xFF);

                return si;
            }
            return null;
        }

        /// <summary>
        /// Reads count 32-bit words in chunks of at most 32, starting at a 24-bit address. One
        /// request is always sent ahead of the reply being waited on. For count 70: (addr, 32) is
        /// sent first; (addr+32, 32) is sent while the first reply is collected; (addr+64, 6) while
        /// the second is collected; the third reply is collected after the loop. values is cleared
        /// first and the method returns true in every case, so only values.Count shows how much
        /// arrived.
        /// </summary>
        public bool readRAMVariables(int addr, int count, List<uint> values)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            int tstCount = count;
            if (tstCount > 32)
                tstCount = 32;
            values.Clear();

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_RAM_Variables);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)tstCount);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            // The next chunk starts i words past addr. This means the device address is counted in
            // the same units as count.
            for (int i = tstCount; i < count; i += 32)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_RAM_Variables);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                tstCount = count - i;
                if (tstCount > 32)
                    tstCount = 32;
                sndBlock.Add((byte)tstCount);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);

                // Waits on the previous request, not the one just sent. If that reply is missing,
                // sndSeqID keeps the older ID. The next pass then waits on that same ID again, and
                // the reply to the request just sent is not collected.
                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    // Takes a word at j only while j + 4 is below the reply length, that is, when
                    // at least one byte follows the word. A 15-byte reply yields words at 6 and
                    // 10; a 14-byte reply yields only the word at 6.
                    for (int j = 6; (j + 4) < rcvBuf.Length; j += 4)
                    {
                        uint temp = 0;
                        temp = (uint)(rcvBuf[j + 3] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 2] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 1] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 0] & 0xFF);
                        values.Add(temp);
                    }
                    sndSeqID = lstSeqID;
                }
            }
            // Collects the reply to the last request sent. When count is 32 or less the loop never
            // runs, so this is the only reply read.
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 6; (j + 4) < rcvBuf.Length; j += 4)
                {
                    uint temp = 0;
                    temp = (uint)(rcvBuf[j + 3] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 2] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 1] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 0] & 0xFF);
                    values.Add(temp);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes values in chunks of at most 24 words, each addressed at addr plus its starting
        /// index. For example, 50 values go out as 24 at addr, 24 at addr+24 and 2 at addr+48. Each
        /// chunk waits for its reply before the next is sent. The first missing reply returns
        /// false, with earlier chunks already written. An empty list sends nothing and returns
        /// true.
        /// </summary>
        public bool changeRAMVariables(int addr, List<uint> values)
        {
            {
                byte[] rcvBuf;
                DateTime lstRcvTime;
                int valSize = values.Count;
                for (int i = 0; i < valSize; i += 24)
                {
                    int tstCount = valSize - i;
                    if (tstCount > 24)
                        tstCount = 24;
                    List<byte> sndBlock = new List<byte>();
                    sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                    sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_RAM_Variable);
                    sndBlock.Add((byte)(addr + i));
                    sndBlock.Add((byte)((addr + i) >> 8));
                    sndBlock.Add((byte)((addr + i) >> 16));
                    for (int j = 0; j < tstCount; j++)
                    {
                        uint temp = values[j + i];
                        sndBlock.Add((byte)(temp));
                        sndBlock.Add((byte)(temp >> 8));
                        sndBlock.Add((byte)(temp >> 16));
                        sndBlock.Add((byte)(temp >> 24));
                    }
                    uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
                    if (!physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Single-word form: a 24-bit little-endian address then the 32-bit value, with no count
        /// byte, unlike changeThreadRAMVariables. Only the arrival of a reply is checked.
        /// </summary>
        public bool changeRAMVariable(int addr, uint values)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_RAM_Variable);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)values);
            sndBlock.Add((byte)(values >> 8));
            sndBlock.Add((byte)(values >> 16));
            sndBlock.Add((byte)(values >> 24));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;

            return false;
        }

        /// <summary>
        /// Same 32-word chunking, one-ahead request order and word parsing as readRAMVariables,
        /// using the Read_NVM_Variables block ID. Like that method, it clears values first and
        /// returns true in every case.
        /// </summary>
        public bool readNVMVariables(int addr, int count, List<uint> values)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            int tstCount = count;
            if (tstCount > 32)
                tstCount = 32;
            values.Clear();

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_NVM_Variables);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)tstCount);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            for (int i = tstCount; i < count; i += 32)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_NVM_Variables);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                tstCount = count - i;
                if (tstCount > 32)
                    tstCount = 32;
                sndBlock.Add((byte)tstCount);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);

                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    for (int j = 6; (j + 4) < rcvBuf.Length; j += 4)
                    {
                        uint temp = 0;
                        temp = (uint)(rcvBuf[j + 3] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 2] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 1] & 0xFF);
                        temp = (temp << 8) + (uint)(rcvBuf[j + 0] & 0xFF);
                        values.Add(temp);
                    }
                    sndSeqID = lstSeqID;
                }
            }
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 6; (j + 4) < rcvBuf.Length; j += 4)
                {
                    uint temp = 0;
                    temp = (uint)(rcvBuf[j + 3] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 2] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 1] & 0xFF);
                    temp = (temp << 8) + (uint)(rcvBuf[j + 0] & 0xFF);
                    values.Add(temp);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes a single NVM word: a 24-bit little-endian address followed by the 32-bit value.
        /// Success needs only a matching reply.
        /// </summary>
        public bool changeNVMVariables(int addr, uint values)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_NVM_Variable);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)values);
            sndBlock.Add((byte)(values >> 8));
            sndBlock.Add((byte)(values >> 16));
            sndBlock.Add((byte)(values >> 24));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;

            return false;
        }

        /// <summary>
        /// Chooses the reader from the runtime type of physicalLaer. LORBETOR4SimpleIPAccessImp and
        /// LORBETOR4SimpleUDPAccessImp use readFlashStorage2 (ToISP block, 512-byte steps, payload
        /// from index 8). Every other transport uses readFlashStorage1 (128-byte steps, payload
        /// from index 6). Both place bytes from offset onward, overwriting or extending values
        /// rather than clearing it.
        /// </summary>
        public bool readFlashStorage(int addr, int count, List<byte> values, int offset)
        {
            if (physicalLaer is LORBETOR4SimpleIPAccessImp|| physicalLaer is LORBETOR4SimpleUDPAccessImp)
            {
                return readFlashStorage2(addr, count, values, offset);
            }
            else
            {
                return readFlashStorage1(addr, count, values, offset);
            }
        }
        /// <summary>
        /// First pads values with zeros until it holds at least addr + count bytes. Every request
        /// asks for 128 bytes, including the last one, so count 300 sends requests at addr,
        /// addr+128 and addr+256 and can place up to 384 bytes starting at offset. rcvOffset
        /// advances by 128 per collected reply, so each chunk lands after the previous one. A
        /// failed send or any missing reply returns false at once, keeping the bytes already
        /// placed.
        /// </summary>
        private bool readFlashStorage1(int addr, int count, List<byte> values, int offset)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            int rcvOffset = 0;
            while (addr + count > values.Count)
                values.Add(0);

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Flash_Storage);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)(tstAddr >> 24));
            // The length byte is fixed at 128 whatever count is; the loop below sends the same
            // value for every chunk.
            sndBlock.Add(128);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            for (int i = 128; i < count; i += 128)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Flash_Storage);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                sndBlock.Add((byte)(tstAddr >> 24));
                sndBlock.Add(128);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
                // The code treats UInt32.MaxValue from sendCodes as a failed send. It returns
                // before waiting on the request that is still outstanding.
                if (lstSeqID == UInt32.MaxValue) return false;

                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    // Copies Length - 7 bytes starting at index 6, leaving out the final byte of
                    // the reply. A 135-byte reply therefore yields exactly 128 payload bytes.
                    for (int j = 0; j < rcvBuf.Length - 7; j++)
                    {
                        // The append test and the assignment use the same index,
                        // rcvOffset + j + offset.
                        if (rcvOffset + j + offset >= values.Count)
                            values.Add(rcvBuf[6 + j]);
                        else
                            values[rcvOffset + j + offset] = rcvBuf[6 + j];
                    }
                    rcvOffset += 128;
                    sndSeqID = lstSeqID;
                }
                else return false;
            }
            // Collects the last outstanding reply. For count up to 128 the loop is skipped and
            // this is the only reply, placed at offset.
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 0; j < rcvBuf.Length - 7; j++)
                {
                    if (rcvOffset + j + offset >= values.Count)
                        values.Add(rcvBuf[6 + j]);
                    else
                        values[rcvOffset + j + offset] = rcvBuf[6 + j];
                }
            }
            else return false;
            rcvOffset += 128;
            return true;
        }
        /// <summary>
        /// Same structure as readFlashStorage1, but it uses the ToISP_Read_Flash_Storage block ID,
        /// a length byte of 4 and a 512-byte address step. Payload is read from index 8 up to one
        /// byte short of the end, so a 521-byte reply yields 512 bytes.
        /// </summary>
        private bool readFlashStorage2(int addr, int count, List<byte> values, int offset)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            int rcvOffset = 0;
            while (addr + count > values.Count)
                values.Add(0);

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.ToISP_Read_Flash_Storage);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)(tstAddr >> 24));
            // This path sends 4 in the length byte, and the loop below steps addresses by 512
            // while advancing rcvOffset by the same 512.
            sndBlock.Add(4);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            for (int i = 512; i < count; i += 512)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.ToISP_Read_Flash_Storage);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                sndBlock.Add((byte)(tstAddr >> 24));
                sndBlock.Add(4);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
                if (lstSeqID == UInt32.MaxValue) return false;

                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    for (int j = 0; j < rcvBuf.Length - 9; j++)
                    {
                        if (rcvOffset + j + offset >= values.Count)
                            values.Add(rcvBuf[8 + j]);
                        else
                            values[rcvOffset + j + offset] = rcvBuf[8 + j];
                    }
                    rcvOffset += 512;
                    sndSeqID = lstSeqID;
                }
                else return false;
            }
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 0; j < rcvBuf.Length - 9; j++)
                {
                    if (rcvOffset + j + offset >= values.Count)
                        values.Add(rcvBuf[8 + j]);
                    else
                        values[rcvOffset + j + offset] = rcvBuf[8 + j];
                }
            }
            else return false;
            rcvOffset += 512;
            return true;
        }

        /// <summary>
        /// Unlike readFlashStorage, only LORBETOR4SimpleIPAccessImp selects the ISP variant here;
        /// LORBETOR4SimpleUDPAccessImp goes to readAllFlashStorage1. With append false, values is
        /// cleared first. With append true, the new bytes follow what the list already holds.
        /// </summary>
        public bool readAllFlashStorage(int addr, int count, List<byte> values, bool append = false)
        {
            if (physicalLaer is LORBETOR4SimpleIPAccessImp)
                return readAllFlashStorage2( addr,  count,  values,  append);
            else
            return readAllFlashStorage1(addr, count, values, append);
        }
        /// <summary>
        /// Appends each reply's payload in arrival order instead of writing at an index. values
        /// grows by the payload bytes received, which can be more than count because every request
        /// asks for 128 bytes. Returns false on a failed send or the first missing reply, keeping
        /// the bytes already appended.
        /// </summary>
        public bool readAllFlashStorage1(int addr, int count, List<byte> values, bool append = false)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            if (!append)
                values.Clear();

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Flash_Storage);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)(tstAddr >> 24));
            sndBlock.Add(128);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            for (int i = 128; i < count; i += 128)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Flash_Storage);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                sndBlock.Add((byte)(tstAddr >> 24));
                sndBlock.Add(128);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
                if (lstSeqID == UInt32.MaxValue) return false;

                // As in readFlashStorage1, a missing reply aborts the read and returns false.
                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    for (int j = 0; j < rcvBuf.Length - 7; j++)
                    {
                        values.Add(rcvBuf[6 + j]);
                    }
                    sndSeqID = lstSeqID;
                }
                else return false;
            }
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 0; j < rcvBuf.Length - 7; j++)
                {
                    values.Add(rcvBuf[6 + j]);
                }
            }
            else return false;
            return true;
        }
		
        /// <summary>
        /// ISP counterpart of readAllFlashStorage1: 512-byte address steps, length byte 4, and
        /// payload from index 8 to one byte before the end, appended in order. A failed send or
        /// missing reply returns false.
        /// </summary>
        public bool readAllFlashStorage2(int addr, int count, List<byte> values, bool append = false)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            UInt32 sndSeqID, lstSeqID;
            int tstAddr = addr;
            if (!append)
                values.Clear();

            sndBlock.Clear();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.ToISP_Read_Flash_Storage);
            sndBlock.Add((byte)tstAddr);
            sndBlock.Add((byte)(tstAddr >> 8));
            sndBlock.Add((byte)(tstAddr >> 16));
            sndBlock.Add((byte)(tstAddr >> 24));
            sndBlock.Add(4);
            sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);


            for (int i = 512; i < count; i += 512)
            {
                tstAddr = addr + i;
                sndBlock.Clear();
                sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
                sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.ToISP_Read_Flash_Storage);
                sndBlock.Add((byte)tstAddr);
                sndBlock.Add((byte)(tstAddr >> 8));
                sndBlock.Add((byte)(tstAddr >> 16));
                sndBlock.Add((byte)(tstAddr >> 24));
                sndBlock.Add(4);
                lstSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
                if (lstSeqID == UInt32.MaxValue) return false;

                if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                {
                    for (int j = 0; j < rcvBuf.Length - 9; j++)
                    {
                        values.Add(rcvBuf[8 + j]);
                    }
                    sndSeqID = lstSeqID;
                }
                else return false;
            }
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
            {
                for (int j = 0; j < rcvBuf.Length - 9; j++)
                {
                    values.Add(rcvBuf[8 + j]);
                }
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Sends a 32-bit little-endian address and a 16-bit little-endian page count, so counts
        /// above 65535 wrap. It passes 30000 instead of 1000 as the last checkResponse argument,
        /// and success needs only a matching reply.
        /// </summary>
        public bool eraseFlashByPageCount(int addr, int count)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Erase_Flash_Storage);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)(addr >> 24));
            sndBlock.Add((byte)count);
            sndBlock.Add((byte)(count >> 8));
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 30000))
                return true;
            return false;
        }

        /// <summary>
        /// Converts a byte size into 128-byte units, rounding up: size 300 gives (300 + 127) / 128
        /// = 3, size 128 gives 1 and size 0 gives 0. The frame and the checkResponse argument are
        /// otherwise the same as in eraseFlashByPageCount.
        /// </summary>
        public bool eraseFlashMemory(int addr, int size)
        {
            int count = (size + 127) / 128;
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Erase_Flash_Storage);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)(addr >> 24));
            sndBlock.Add((byte)count);
            sndBlock.Add((byte)(count >> 8));
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 30000))
                return true;
            return false;
        }
        /// <summary>
        /// Sends all cnt bytes from fbuf at offset in one frame, after a 32-bit little-endian
        /// address, with no splitting. If offset + cnt runs past the list, its indexer throws
        /// ArgumentOutOfRangeException. Success needs only a reply.
        /// </summary>
        public bool writeFlashPage(int addr, List<byte> fbuf, int offset, int cnt)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Write_Flash_Storage);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)(addr >> 24));
            for (int i = 0; i < cnt; i++)
            {
                sndBlock.Add(fbuf[offset + i]);
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;
            return false;
        }

        /// <summary>
        /// Array overload building the same frame. Indices past the end throw
        /// IndexOutOfRangeException.
        /// </summary>
        public bool writeFlashPage(int addr, byte[] fbuf, int offset, int cnt)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Access_Data_Flash_and_Memory);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Write_Flash_Storage);
            sndBlock.Add((byte)addr);
            sndBlock.Add((byte)(addr >> 8));
            sndBlock.Add((byte)(addr >> 16));
            sndBlock.Add((byte)(addr >> 24));
            for (int i = 0; i < cnt; i++)
            {
                sndBlock.Add(fbuf[offset + i]);
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;
            return false;
        }

        /// <summary>
        /// Appends cnt bytes from fbuf at offset directly after the block ID, with no address
        /// field. Success needs only a matching reply.
        /// </summary>
        public bool completeFirmwareUpdate(List<byte> fbuf, int offset, int cnt)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            // Firmware completion, enable and reboot are sent under the Control_Device command
            // group with a block ID from LORBETOR4BlckID_DataAccess.
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Complete_Firmware_Update);
            for (int i = 0; i < cnt; i++)
            {
                sndBlock.Add(fbuf[offset + i]);
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;
            return false;
        }

        /// <summary>
        /// Appends the whole uuids array after the block ID. AddRange throws ArgumentNullException
        /// if uuids is null.
        /// </summary>
        public bool enableFirmwareUpdate(Byte[] uuids)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Enable_Firmware_Update);
            sndBlock.AddRange(uuids);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;
            return false;
        }

        /// <summary>
        /// Same frame shape as enableFirmwareUpdate, with the Reboot block ID and the caller's
        /// uuids bytes appended unchanged.
        /// </summary>
        public bool reboot(Byte[] uuids)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Reboot);
            sndBlock.AddRange(uuids);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000))
                return true;
            return false;
        }

        /// <summary>
        /// Decodes one reply of more than 100 bytes into devInfo. It holds two 64-bit IDs at 6 and
        /// 14, version code and date at 22 and 26, a 32-byte name at 30, flag bytes 62, 63 and 66,
        /// temperatures at 67 and 68, storage fields at 74 to 89 and thread limits at 90 to 99.
        /// Numeric multi-byte fields are little-endian. It then sends a second request through
        /// getDALIEngineInfo.
        /// </summary>
        public bool readDeviceInformation(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Device_Information);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 100)
            {
                devInfo.DeviceUUID1 = 0;
                devInfo.DeviceUUID2 = 0;
                // Running i from 7 down to 0 makes the last byte of each group the most
                // significant. Bytes 6 to 13 holding 01 00 00 00 00 00 00 00 give DeviceUUID1 = 1.
                for (int i = 7; i >= 0; i--)
                {
                    devInfo.DeviceUUID1 = (devInfo.DeviceUUID1 << 8) + (uint)(rcvBuf[6 + i] & 0xFF);
                    devInfo.DeviceUUID2 = (devInfo.DeviceUUID2 << 8) + (uint)(rcvBuf[14 + i] & 0xFF);
                }
                devInfo.VersionCode = rcvBuf[25] & 0xFF;
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[24] & 0xFF);
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[23] & 0xFF);
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[22] & 0xFF);

                devInfo.VersionDate = rcvBuf[29] & 0xFF;
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[28] & 0xFF);
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[27] & 0xFF);
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[26] & 0xFF);

                // The name field is always 32 bytes. Trimming removes the space padding that
                // changeDeviceName adds, plus tabs, line breaks and NULs at either end.
                devInfo.DeviceName = Encoding.UTF8.GetString(rcvBuf, 30, 32).Trim(trimmarks).Trim(trimmarks);

                // Byte 62 is read bit by bit, from 1 up to 0x80. Bits 1 to 3 here and bit 0 of
                // byte 63 are the same flags that updateDeviceParameters packs as 0x2, 0x4, 0x8
                // and 0x100.
                devInfo.SigninPassed = (rcvBuf[62] & 1) != 0;
                devInfo.SigninRequired = (rcvBuf[62] & 2) != 0;
                devInfo.USB_GRID_Enabled = (rcvBuf[62] & 4) != 0;
                devInfo.BLE_GRIDEvt_Enabled = (rcvBuf[62] & 8) != 0;
                devInfo.BLEModuleInstalled = (rcvBuf[62] & 0x10) != 0;
                devInfo.USBConnected = (rcvBuf[62] & 0x20) != 0;
                devInfo.BLEConnected = (rcvBuf[62] & 0x40) != 0;
                devInfo.SmartEnginePaused = (rcvBuf[62] & 0x80) != 0;
                devInfo.DALIPlusUDP = (rcvBuf[63] & 0x01) != 0;
                // Byte 66 carries bus state in bits 0 to 4 and bit 7. Bit 0 is the bus power flag,
                // which updateDeviceParameters writes back as its own byte.
                devInfo.DALIBusPowerEnabled = (rcvBuf[66] & 0x01) != 0;
                devInfo.DALIBusHeatDown = (rcvBuf[66] & 0x02) != 0;
                devInfo.DALIBusFanOn = (rcvBuf[66] & 0x04) != 0;
                devInfo.DALIBusSignalDown = (rcvBuf[66] & 0x08) != 0;
                devInfo.DALIBusPowerOff = (rcvBuf[66] & 0x10) != 0;
                devInfo.DALIModuleLockable = (rcvBuf[66] & 0x80) != 0;

                // Temperatures are single raw bytes. The fan-on temperature is not in this reply
                // and is set to 0, and updateDeviceParameters sends that 0 unless the caller
                // changes it.
                devInfo.DALIBusDownTemperature = rcvBuf[67];
                devInfo.DALIBusRestoreTemperature = rcvBuf[68];
                devInfo.DALIBusFanOnTemperature = 0;

                devInfo.StorageInfo.FlashStorageSize = rcvBuf[77] & 0xFF;
                devInfo.StorageInfo.FlashStorageSize = (devInfo.StorageInfo.FlashStorageSize << 8) + (rcvBuf[76] & 0xFF);
                devInfo.StorageInfo.FlashStorageSize = (devInfo.StorageInfo.FlashStorageSize << 8) + (rcvBuf[75] & 0xFF);
                devInfo.StorageInfo.FlashStorageSize = (devInfo.StorageInfo.FlashStorageSize << 8) + (rcvBuf[74] & 0xFF);

                devInfo.StorageInfo.FlashStoragePageSize = rcvBuf[81] & 0xFF;
                devInfo.StorageInfo.FlashStoragePageSize = (devInfo.StorageInfo.FlashStoragePageSize << 8) + (rcvBuf[80] & 0xFF);
                devInfo.StorageInfo.FlashStoragePageSize = (devInfo.StorageInfo.FlashStoragePageSize << 8) + (rcvBuf[79] & 0xFF);
                devInfo.StorageInfo.FlashStoragePageSize = (devInfo.StorageInfo.FlashStoragePageSize << 8) + (rcvBuf[78] & 0xFF);

                devInfo.StorageInfo.RAMVariableCount = rcvBuf[85] & 0xFF;
                devInfo.StorageInfo.RAMVariableCount = (devInfo.StorageInfo.RAMVariableCount << 8) + (rcvBuf[84] & 0xFF);
                devInfo.StorageInfo.RAMVariableCount = (devInfo.StorageInfo.RAMVariableCount << 8) + (rcvBuf[83] & 0xFF);
                devInfo.StorageInfo.RAMVariableCount = (devInfo.StorageInfo.RAMVariableCount << 8) + (rcvBuf[82] & 0xFF);

                devInfo.StorageInfo.NVMVariableCount = rcvBuf[89] & 0xFF;
                devInfo.StorageInfo.NVMVariableCount = (devInfo.StorageInfo.NVMVariableCount << 8) + (rcvBuf[88] & 0xFF);
                devInfo.StorageInfo.NVMVariableCount = (devInfo.StorageInfo.NVMVariableCount << 8) + (rcvBuf[87] & 0xFF);
                devInfo.StorageInfo.NVMVariableCount = (devInfo.StorageInfo.NVMVariableCount << 8) + (rcvBuf[86] & 0xFF);

                // Thread limits are 16-bit little-endian values, except Performance, which is 32
                // bits taken from bytes 96 to 99.
                devInfo.ThreadInfo.MaxThread = rcvBuf[91] & 0xFF;
                devInfo.ThreadInfo.MaxThread = (devInfo.ThreadInfo.MaxThread << 8) + (rcvBuf[90] & 0xFF);

                devInfo.ThreadInfo.MaxActiveThread = rcvBuf[93] & 0xFF;
                devInfo.ThreadInfo.MaxActiveThread = (devInfo.ThreadInfo.MaxActiveThread << 8) + (rcvBuf[92] & 0xFF);

                devInfo.ThreadInfo.LocalAttributeSize = rcvBuf[95] & 0xFF;
                devInfo.ThreadInfo.LocalAttributeSize = (devInfo.ThreadInfo.LocalAttributeSize << 8) + (rcvBuf[94] & 0xFF);

                devInfo.ThreadInfo.Performance = rcvBuf[99] & 0xFF;
                devInfo.ThreadInfo.Performance = (devInfo.ThreadInfo.Performance << 8) + (rcvBuf[98] & 0xFF);
                devInfo.ThreadInfo.Performance = (devInfo.ThreadInfo.Performance << 8) + (rcvBuf[97] & 0xFF);
                devInfo.ThreadInfo.Performance = (devInfo.ThreadInfo.Performance << 8) + (rcvBuf[96] & 0xFF);

                // Sends a second request. Its result is not checked, so this method returns true
                // after a good first reply even if this call fails.
                getDALIEngineInfo(devInfo);

                return true;
            }


            return false;
        }
        /// <summary>
        /// Reads only the 16-byte BLE module name at bytes 6 to 21, the field that
        /// changeBLEDeviceName pads with spaces. It is trimmed with trimmarks.
        /// </summary>
        public bool readExtendedInformation(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Extended_Information);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);

            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 15)
            {
                devInfo.LORBETOR4Extend.BLEDeviceName = Encoding.UTF8.GetString(rcvBuf, 6, 16).Trim(trimmarks);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Decodes the same leading layout as readDeviceInformation, from the IDs through the two
        /// temperatures. It needs only more than 74 bytes, reads no storage or thread fields, and
        /// sends no follow-up request.
        /// </summary>
        public bool readDeviceOpenInformation(ControlDeviceInformation devInfo)
        {
             
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Device_Open_Information);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 74)
            {
                devInfo.DeviceUUID1 = 0;
                devInfo.DeviceUUID2 = 0;
                for (int i = 7; i >= 0; i--)
                {
                    devInfo.DeviceUUID1 = (devInfo.DeviceUUID1 << 8) + (uint)(rcvBuf[6 + i] & 0xFF);
                    devInfo.DeviceUUID2 = (devInfo.DeviceUUID2 << 8) + (uint)(rcvBuf[14 + i] & 0xFF);
                }
                devInfo.VersionCode = rcvBuf[25] & 0xFF;
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[24] & 0xFF);
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[23] & 0xFF);
                devInfo.VersionCode = (devInfo.VersionCode << 8) + (rcvBuf[22] & 0xFF);

                devInfo.VersionDate = rcvBuf[29] & 0xFF;
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[28] & 0xFF);
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[27] & 0xFF);
                devInfo.VersionDate = (devInfo.VersionDate << 8) + (rcvBuf[26] & 0xFF);

                devInfo.DeviceName = Encoding.UTF8.GetString(rcvBuf, 30, 32).Trim(trimmarks);

                devInfo.SigninPassed = (rcvBuf[62] & 1) != 0;
                devInfo.SigninRequired = (rcvBuf[62] & 2) != 0;
                devInfo.USB_GRID_Enabled = (rcvBuf[62] & 4) != 0;
                devInfo.BLE_GRIDEvt_Enabled = (rcvBuf[62] & 8) != 0;
                devInfo.BLEModuleInstalled = (rcvBuf[62] & 0x10) != 0;
                devInfo.USBConnected = (rcvBuf[62] & 0x20) != 0;
                devInfo.BLEConnected = (rcvBuf[62] & 0x40) != 0;
                devInfo.SmartEnginePaused = (rcvBuf[62] & 0x80) != 0;
                devInfo.DALIPlusUDP = (rcvBuf[63] & 0x01) != 0;
                devInfo.DALIBusPowerEnabled = (rcvBuf[66] & 0x01) != 0;
                devInfo.DALIBusHeatDown = (rcvBuf[66] & 0x02) != 0;
                devInfo.DALIBusFanOn = (rcvBuf[66] & 0x04) != 0;
                devInfo.DALIBusSignalDown = (rcvBuf[66] & 0x08) != 0;
                devInfo.DALIBusPowerOff = (rcvBuf[66] & 0x10) != 0;
                devInfo.DALIModuleLockable = (rcvBuf[66] & 0x80) != 0;

                devInfo.DALIBusDownTemperature = rcvBuf[67];
                devInfo.DALIBusRestoreTemperature = rcvBuf[68];
                devInfo.DALIBusFanOnTemperature = 0;
                
                return true;
            }


            return false;
        }
        /// <summary>
        /// chnlNo goes out as a 16-bit little-endian value, separate from the ChannelID used to
        /// route the request. devInfo is written only when the reply is longer than 10 bytes.
        /// </summary>
        public bool readChannelState(int chnlNo,ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Channel_State);
            sndBlock.Add((byte)chnlNo);
            sndBlock.Add((byte)(chnlNo >> 8));
 
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 10)
            {
                // The current temperature comes back big-endian in bytes 6 and 7, so 01 2C gives
                // 300. The next four bytes are copied as single-byte values.
                devInfo.DALIBusCurrentTemperature = rcvBuf[6];
                devInfo.DALIBusCurrentTemperature = (devInfo.DALIBusCurrentTemperature << 8) + rcvBuf[7];

                devInfo.DALIBusDownTemperature = rcvBuf[8];
                devInfo.DALIBusRestoreTemperature = rcvBuf[9];
                devInfo.DALIBusErrorOnTime = rcvBuf[10];
                devInfo.DALIBusErrorOffTime = rcvBuf[11];

                return true;
            }


            return false;
        }
        /// <summary>
        /// Decodes network settings from a reply of at least 82 bytes: IPv4 fields from bytes 6 to
        /// 23, the IPv6 address at 24 to 39, the prefix length at 40 and the IPv6 gateway bytes at
        /// 41 to 55.
        /// </summary>
        public bool readEthernetParameters(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Ethernet_Parameters);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length >= 82)
            {

                // The MAC is built big-endian from six bytes, 6 to 11. IPv4 address, mask and
                // gateway follow as four big-endian bytes each from 12, 16 and 20, so 01 02 03 04
                // gives 0x01020304.
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = rcvBuf[6];
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = (devInfo.LORBETOR4Extend.EthernetV4MacAddress << 8) + rcvBuf[7];
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = (devInfo.LORBETOR4Extend.EthernetV4MacAddress << 8) + rcvBuf[8];
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = (devInfo.LORBETOR4Extend.EthernetV4MacAddress << 8) + rcvBuf[9];
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = (devInfo.LORBETOR4Extend.EthernetV4MacAddress << 8) + rcvBuf[10];
                devInfo.LORBETOR4Extend.EthernetV4MacAddress = (devInfo.LORBETOR4Extend.EthernetV4MacAddress << 8) + rcvBuf[11];

                devInfo.LORBETOR4Extend.EthernetV4IP = rcvBuf[12];
                devInfo.LORBETOR4Extend.EthernetV4IP = (devInfo.LORBETOR4Extend.EthernetV4IP << 8) + rcvBuf[13];
                devInfo.LORBETOR4Extend.EthernetV4IP = (devInfo.LORBETOR4Extend.EthernetV4IP << 8) + rcvBuf[14];
                devInfo.LORBETOR4Extend.EthernetV4IP = (devInfo.LORBETOR4Extend.EthernetV4IP << 8) + rcvBuf[15];

                devInfo.LORBETOR4Extend.EthernetV4Mask = rcvBuf[16];
                devInfo.LORBETOR4Extend.EthernetV4Mask = (devInfo.LORBETOR4Extend.EthernetV4Mask << 8) + rcvBuf[17];
                devInfo.LORBETOR4Extend.EthernetV4Mask = (devInfo.LORBETOR4Extend.EthernetV4Mask << 8) + rcvBuf[18];
                devInfo.LORBETOR4Extend.EthernetV4Mask = (devInfo.LORBETOR4Extend.EthernetV4Mask << 8) + rcvBuf[19];

                devInfo.LORBETOR4Extend.EthernetV4Gateway = rcvBuf[20];
                devInfo.LORBETOR4Extend.EthernetV4Gateway = (devInfo.LORBETOR4Extend.EthernetV4Gateway << 8) + rcvBuf[21];
                devInfo.LORBETOR4Extend.EthernetV4Gateway = (devInfo.LORBETOR4Extend.EthernetV4Gateway << 8) + rcvBuf[22];
                devInfo.LORBETOR4Extend.EthernetV4Gateway = (devInfo.LORBETOR4Extend.EthernetV4Gateway << 8) + rcvBuf[23];

                // The prefix length sits at byte 40, directly after the 16 IPv6 address bytes at
                // 24 to 39.
                devInfo.LORBETOR4Extend.EthernetV6PreFix = rcvBuf[40] & 0xFF;
                StringBuilder sb = new StringBuilder();
                // Formats 16 bytes as eight colon-separated groups of four uppercase hex digits,
                // with a colon before every even index except 0. IPAddress.TryParse in
                // updateEthernetParameters accepts this form.
                for(int i = 0; i < 16; i ++)
                {
                    if (((i & 0x1) == 0 ) && (i != 0)) 
                        sb.Append(":");
                    sb.Append((rcvBuf[24 + i] & 0xFF).ToString("X2"));
                }
                devInfo.LORBETOR4Extend.EthernetV6IP = sb.ToString();
                // The frame holds only 15 gateway bytes, at 41 to 55. The gateway string therefore
                // takes its first byte from byte 24, the address's first byte.
                // updateEthernetParameters mirrors this by sending gateway bytes 1 to 15 only.
                sb.Clear();
                sb.Append((rcvBuf[24] & 0xFF).ToString("X2"));
                for (int i = 1; i < 16; i ++)
                {
                    if (((i & 0x1) == 0) && (i != 0))
                        sb.Append(":");
                    sb.Append((rcvBuf[40 + i] & 0xFF).ToString("X2"));
                }

                devInfo.LORBETOR4Extend.EthernetV6Gateway= sb.ToString();

                return true;
            }
            return false;
        }
        /// <summary>
        /// Parses the time zone and both ports big-endian, the group key little-endian from bytes
        /// 10 to 13, and two IPv6 addresses at 16 to 31 and 34 to 49 in the same hex-group form as
        /// the Ethernet read. updateCloudAndGRIDParameters writes these fields in the same order
        /// and byte orders.
        /// </summary>
        public bool readCloudAndGRIDParameters(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Read_Cloud_and_Grid_Parameters);
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && (rcvBuf.Length >= 30))
            {

                devInfo.LORBETOR4Extend.TimeZoneMinutes = rcvBuf[6];
                // Both bytes are taken unsigned and no sign is applied to the 16-bit result, so
                // 0xFF 0xC4 gives 65476.
                devInfo.LORBETOR4Extend.TimeZoneMinutes = (devInfo.LORBETOR4Extend.TimeZoneMinutes << 8) | (rcvBuf[7] & 0xFF);

                devInfo.LORBETOR4Extend.GRIDMaxChannel = rcvBuf[8];
                devInfo.LORBETOR4Extend.GRIDChannelID = rcvBuf[9];
                // Little-endian, unlike the ports around it: bytes 10 to 13 holding 01 00 00 00
                // give 1.
                devInfo.LORBETOR4Extend.GRIDGroupKey = ((uint)rcvBuf[10] & 0xFF) |
                    (((uint)rcvBuf[11] & 0xFF) << 8) |
                    (((uint)rcvBuf[12] & 0xFF) << 16) |
                    (((uint)rcvBuf[13] & 0xFF) << 24);

                devInfo.LORBETOR4Extend.CloudServerPort = rcvBuf[14];
                devInfo.LORBETOR4Extend.CloudServerPort = (devInfo.LORBETOR4Extend.CloudServerPort << 8) + rcvBuf[15];

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 16; i++)
                {
                    if (((i & 0x1) == 0) && (i != 0))
                        sb.Append(":");
                    sb.Append((rcvBuf[16 + i] & 0xFF).ToString("X2"));
                }
                devInfo.LORBETOR4Extend.CloudServerV6IP = sb.ToString();

                devInfo.LORBETOR4Extend.MQTTServerPort = rcvBuf[32];
                devInfo.LORBETOR4Extend.MQTTServerPort = (devInfo.LORBETOR4Extend.MQTTServerPort << 8) + rcvBuf[33];
                sb = new StringBuilder();
                for (int i = 0; i < 16; i++)
                {
                    if (((i & 0x1) == 0) && (i != 0))
                        sb.Append(":");
                    sb.Append((rcvBuf[34 + i] & 0xFF).ToString("X2"));
                }
                devInfo.LORBETOR4Extend.MQTTServerV6IP = sb.ToString();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Encodes the name as UTF-8 and always sends exactly 32 bytes. Shorter names are padded
        /// with spaces; longer ones are cut at byte 32, which can split a multi-byte character. For
        /// example, a 4-byte name goes out followed by 28 spaces. readDeviceInformation trims the
        /// padding when reading the name back.
        /// </summary>
        public bool changeDeviceName(string name)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_Device_Name);
            Byte[] buf = Encoding.UTF8.GetBytes(name);
            for (int i = 0; i < 32; i++)
            {
                if (i < buf.Length)
                    sndBlock.Add(buf[i]);
                else sndBlock.Add((byte)' ');
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Same padding scheme with a 16-byte field. readExtendedInformation reads this field back
        /// and trims the spaces.
        /// </summary>
        public bool changeBLEDeviceName(string name)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_BLE_Module_Name);
            Byte[] buf = Encoding.UTF8.GetBytes(name);
            for (int i = 0; i < 16; i++)
            {
                if (i < buf.Length)
                    sndBlock.Add(buf[i]);
                else sndBlock.Add((byte)' ');
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Same 16-byte space-padded UTF-8 field as the BLE name. Success only needs a reply of
        /// more than two bytes.
        /// </summary>
        public bool changePassword(string name)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Change_Password);
            Byte[] buf = Encoding.UTF8.GetBytes(name);
            for (int i = 0; i < 16; i++)
            {
                if (i < buf.Length)
                    sndBlock.Add(buf[i]);
                else sndBlock.Add((byte)' ');
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }

        /// <summary>
        /// Reserves 12 zero bytes after the header, then fills them by index, so the frame is
        /// always 14 bytes. Flags form a 32-bit little-endian word at indices 2 to 5, bus power is
        /// at 6, three temperatures are at 7 to 9, and 10 to 13 stay zero. Every flag not set in
        /// devInfo goes out as 0.
        /// </summary>
        public bool updateDeviceParameters(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Update_Device_Parameters);
            for (int i = 0; i < 12; i++)
            {
                sndBlock.Add((byte)0);
            }
            UInt32 val = 0;
            // SigninPassed, bit 0 in the read layout, is not packed. Example: SigninRequired and
            // DALIPlusUDP give val 0x102, so index 2 gets 0x02 and index 3 gets 0x01.
            val |= (UInt32)(devInfo.SigninRequired ? 0x2 : 0);
            val |= (UInt32)(devInfo.USB_GRID_Enabled ? 0x4 : 0);
            val |= (UInt32)(devInfo.BLE_GRIDEvt_Enabled ? 0x8 : 0);
            val |= (UInt32)(devInfo.DALIPlusUDP ? 0x100 : 0);
            sndBlock[2] = (byte)(val);
            sndBlock[3] = (byte)(val >> 8);
            sndBlock[4] = (byte)(val >> 16);
            sndBlock[5] = (byte)(val >> 24);

            val = 0;
            val |= (UInt32)((devInfo.DALIBusPowerEnabled) ? 0x1 : 0);
            sndBlock[6] = (byte)val;

            // Each temperature is cut to one byte, so values above 255 wrap.
            sndBlock[7] = (byte)devInfo.DALIBusDownTemperature;
            sndBlock[8] = (byte)devInfo.DALIBusRestoreTemperature;
            sndBlock[9] = (byte)devInfo.DALIBusFanOnTemperature;

            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;
            return false;
        }
        /// <summary>
        /// Writes fields in the order and byte order readEthernetParameters reads them. The MAC
        /// goes from bits 47 down to 0, then the IPv4 address, mask and gateway big-endian, 16 IPv6
        /// address bytes, the prefix, and 15 gateway bytes.
        /// </summary>
        public bool updateEthernetParameters(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Write_Ethernet_Parameters);
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress >> 40));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress >> 32));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress >> 24));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress >> 16));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4MacAddress));

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4IP >> 24));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4IP >> 16));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4IP >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4IP));

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Mask >> 24));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Mask >> 16));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Mask >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Mask));

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Gateway >> 24));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Gateway >> 16));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Gateway >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.EthernetV4Gateway));

            IPAddress ipa;
            byte[] addrbytes = null;
            // Sends a parsed address only if it has at least 16 bytes. An IPv4 string (4 bytes),
            // an unparsable string or null sends 16 zeros instead, keeping the frame length fixed.
            if (IPAddress.TryParse(devInfo.LORBETOR4Extend.EthernetV6IP, out ipa))
                addrbytes = ipa.GetAddressBytes();

            if ((addrbytes != null) && (addrbytes.Length >= 16))
            {
                for (int i = 0; i < 16; i ++)
                    sndBlock.Add(addrbytes[i]);
            }
            else
            {
                for (int i = 0; i < 16; i++)
                    sndBlock.Add(0);
            }

            sndBlock.Add((byte)devInfo.LORBETOR4Extend.EthernetV6PreFix);

            // addrbytes is reset before this parse, so an unparsable gateway string sends zeros
            // and never reuses the IPv6 address bytes.
            addrbytes = null;
            if (IPAddress.TryParse(devInfo.LORBETOR4Extend.EthernetV6Gateway, out ipa))
                addrbytes = ipa.GetAddressBytes();

            if ((addrbytes != null) && (addrbytes.Length >= 16))
            {
                // Starts at index 1, so the gateway's first byte is not sent. This matches the
                // 15-byte gateway field that readEthernetParameters reads.
                for (int i = 1; i < 16; i++)
                    sndBlock.Add(addrbytes[i]);
            }
            else
            {
                for (int i = 1; i < 16; i++)
                    sndBlock.Add(0);
            }
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;

            return false;
        }

        /// <summary>
        /// Builds a fixed-length frame. The time zone and both ports are big-endian, the channel
        /// count and ID are single bytes, the group key is little-endian, and each IPv6 address is
        /// 16 bytes, or 16 zeros when the string does not parse to a 16-byte address.
        /// </summary>
        public bool updateCloudAndGRIDParameters(ControlDeviceInformation devInfo)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_DataAccess.Write_Cloud_and_Grid_Parameters);
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.TimeZoneMinutes >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.TimeZoneMinutes));

            sndBlock.Add((byte)devInfo.LORBETOR4Extend.GRIDMaxChannel);
            sndBlock.Add((byte)devInfo.LORBETOR4Extend.GRIDChannelID);

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.GRIDGroupKey));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.GRIDGroupKey >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.GRIDGroupKey >> 16));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.GRIDGroupKey >> 24));

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.CloudServerPort >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.CloudServerPort));
            IPAddress ipa;
            byte[] addrbytes = null;
            if (IPAddress.TryParse(devInfo.LORBETOR4Extend.CloudServerV6IP, out ipa))
                addrbytes = ipa.GetAddressBytes();

            if ((addrbytes != null) && (addrbytes.Length >= 16))
            {
                for (int i = 0; i < 16; i ++)
                    sndBlock.Add(addrbytes[i]);
            }
            else
            {
                for (int i = 0; i < 16; i++)
                    sndBlock.Add(0);
            }

            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.MQTTServerPort >> 8));
            sndBlock.Add((byte)(devInfo.LORBETOR4Extend.MQTTServerPort));

            // addrbytes is reset so that a failed MQTT parse sends zeros rather than the cloud
            // server's address bytes.
            addrbytes = null;
            if (IPAddress.TryParse(devInfo.LORBETOR4Extend.MQTTServerV6IP, out ipa))
                addrbytes = ipa.GetAddressBytes();

            if ((addrbytes != null) && (addrbytes.Length >= 16))
            {
                for (int i = 0; i < 16; i++)
                    sndBlock.Add(addrbytes[i]);
            }
            else
            {
                for (int i = 0; i < 16; i++)
                    sndBlock.Add(0);
            }

            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 2)
                return true;

            return false;
        }

        /// <summary>
        /// The catalog goes out big-endian, highest byte first. readDALIBusSignalQuality sends all
        /// four bytes as 0xFF under the same block ID. Success needs a reply of more than 8 bytes.
        /// </summary>
        public bool startDALIBusSignalMonitor(int catalog)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Monitor_DALI_Bus_Signals);
            sndBlock.Add((byte)(catalog >> 24));
            sndBlock.Add((byte)(catalog >> 16));
            sndBlock.Add((byte)(catalog >> 8));
            sndBlock.Add((byte)(catalog));
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 8)
                return true;
            return false;
        }
        /// <summary>
        /// Always returns an object. Without a valid reply the two voltages and SignalVoltageRating
        /// stay 0.
        /// </summary>
        public DALISignalQualityInfo readDALIBusSignalQuality()
        {
            DALISignalQualityInfo sqinf = new DALISignalQualityInfo();
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Control_Device);
            sndBlock.Add((byte)LORBETOR4BlckID_ControlDevice.Monitor_DALI_Bus_Signals);
            sndBlock.Add((byte)0xFF);
            sndBlock.Add((byte)0xFF);
            sndBlock.Add((byte)0xFF);
            sndBlock.Add((byte)0xFF);
            sqinf.SignalVoltageRating = 0;
            sqinf.SignalVoltageHigh = 0;
            sqinf.SignalVoltageLow = 0;
            UInt32 sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 16)
            {
                // Voltages are 32-bit big-endian raw values at bytes 8 to 11 and 12 to 15. Int64
                // keeps 43500 * raw from overflowing for any 32-bit raw value.
                Int64 hv = 0;
                Int64 lv = 0;
                int i;
                for (i = 0; i < 4; i++)
                {
                    hv = hv << 8;
                    lv = lv << 8;
                    hv += (Int64)((rcvBuf[i + 8] & 0xFF));
                    lv += (Int64)((rcvBuf[i + 12] & 0xFF));
                }
                // Scales by 43500/4096 with integer division: a raw 2048 gives 21750 and a raw 100
                // gives 1062.
                sqinf.SignalVoltageHigh = (int)((43500 * hv) / 4096);
                sqinf.SignalVoltageLow = (int)((43500 * lv) / 4096);

                // The rating is 0 when the high value is 0 and 5 when the low value is 6400 or
                // more. Otherwise it rises from 5 as the low value drops and is capped at 100. Low
                // 3500 gives (2900 * 95) / 5800 + 5 = 52; low 0 gives 109, which is capped to 100.
                if (sqinf.SignalVoltageHigh == 0)
                    sqinf.SignalVoltageRating = 0;
                else
                {
                    if (sqinf.SignalVoltageLow >= 6400)
                    {
                        sqinf.SignalVoltageRating = 5;
                    }
                    else
                    {
                        int sv = ((6400 - sqinf.SignalVoltageLow) * 95) / 5800 + 5;
                        if (sv > 100)
                            sv = 100;
                        sqinf.SignalVoltageRating = sv;
                    }
                }
                // Timing data needs a reply longer than 48 bytes: sixteen 16-bit big-endian values
                // at bytes 16 to 47.
                if (rcvBuf.Length > 48)
                {
                    const int cm0_timing = 41670;
                    const int cm1_timing = 83330;
                    // mid_timing is (83330 + 41670) / 2 = 62500. Each scaled value is measured
                    // against the nearer of the two reference values, and deviations from the
                    // lower one count double.
                    const int mid_timing = (cm1_timing + cm0_timing) / 2;
                    sqinf.SignalTimingWorse = 0;
                    for (i = 0; i < 16; i++)
                    {
                        sqinf.SingalTimings[i] = (rcvBuf[16 + i * 2] & 0xFF);
                        sqinf.SingalTimings[i] = (sqinf.SingalTimings[i] << 8) + (rcvBuf[16 + i * 2 + 1] & 0xFF);
                        // Scales by 41670/13333, using ulong so the product cannot overflow. Raw
                        // 13333 gives 41670 and raw 14000 gives 43754.
                        sqinf.SingalTimings[i] = (int)((cm0_timing * (ulong)sqinf.SingalTimings[i]) / 13333UL);
                        if (sqinf.SingalTimings[i] > mid_timing)
                        {
                            int gt = ((sqinf.SingalTimings[i] > cm1_timing) ? (sqinf.SingalTimings[i] - cm1_timing) : (cm1_timing - sqinf.SingalTimings[i]));
                            if (gt > sqinf.SignalTimingWorse)
                                sqinf.SignalTimingWorse = gt;
                        }
                        else
                        {
                            // Example: 43754 is below 62500, so gt = (43754 - 41670) * 2 = 4168.
                            int gt = ((sqinf.SingalTimings[i] > cm0_timing) ? (sqinf.SingalTimings[i] - cm0_timing) : (cm0_timing - sqinf.SingalTimings[i]));
                            gt *= 2;
                            if (gt > sqinf.SignalTimingWorse)
                                sqinf.SignalTimingWorse = gt;
                        }
                    }
                    // SignalTimingWorse holds the largest deviation. The rating is 0 from 70000, 5
                    // from 30000, and otherwise (30000 - worst) * 95 / 30000 + 5. Worst 4168 gives
                    // 25832 * 95 / 30000 + 5 = 86, and worst 0 gives 100.
                    if (sqinf.SignalTimingWorse >= 70000)
                    {
                        sqinf.SignalTimingRating = 0;
                    }
                    else if (sqinf.SignalTimingWorse >= 30000)
                    {
                        sqinf.SignalTimingRating = 5;
                    }
                    else
                    {
                        sqinf.SignalTimingRating = ((30000 - sqinf.SignalTimingWorse) * 95) / 30000 + 5;
                    }
                }
            }
            return sqinf;
        }


        /// <summary>
        /// On failure returns a new DeviceClock rather than null, so a failed read cannot be
        /// detected by a null check. Success needs a reply longer than 28 bytes; copyFromBytes
        /// parses from index 6.
        /// </summary>
        public DeviceClock getDeviceClock()
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Read_Device_Clock);
            sndBlock.Add((byte)0);
            sndBlock.Add((byte)0);
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 28)
            {
                DeviceClock dc = new DeviceClock();
                dc.copyFromBytes(rcvBuf, 6);
                return dc;
            }
            return new DeviceClock();
        }

        /// <summary>
        /// Packs a 12-byte frame. Milliseconds and years are 16-bit big-endian; seconds, minutes,
        /// hours, day of week, day of month and month are one byte each, in that order. Miliseconds
        /// 0x0123 goes out as 01 23. Success needs a reply longer than 26 bytes.
        /// </summary>
        public bool setDeviceClock(DeviceClock clk)
        {
            byte[] rcvBuf;
            DateTime lstRcvTime;
            List<byte> sndBlock = new List<byte>();
            sndBlock.Add((byte)LORBETOR4DaliBusCommand.Smart_Engine_ControlCMD);
            sndBlock.Add((byte)LORBETOR4BlckID_SmartEngine.Write_Device_Clock);
            sndBlock.Add((byte)(clk.Miliseconds >> 8));
            sndBlock.Add((byte)(clk.Miliseconds));
            sndBlock.Add((byte)(clk.Seconds));
            sndBlock.Add((byte)(clk.Minutes));
            sndBlock.Add((byte)(clk.Hours));
            sndBlock.Add((byte)(clk.DayOfWeek));
            sndBlock.Add((byte)(clk.DayOfMonth));
            sndBlock.Add((byte)(clk.Months));
            sndBlock.Add((byte)(clk.Years >> 8));
            sndBlock.Add((byte)(clk.Years));
            uint sndSeqID = physicalLaer.sendCodes(ChannelID, sndBlock);
            if (physicalLaer.checkResponse(ChannelID, sndSeqID, out rcvBuf, out lstRcvTime, 1000) && rcvBuf.Length > 26)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Characters trimmed from both ends of names decoded from replies: space, tab, CR, LF and
        /// NUL. The array is static and shared by all instances.
        /// </summary>
        static char[] trimmarks = new char[] {' ', '\t', '\r', '\n', '\0'};
    }
}
