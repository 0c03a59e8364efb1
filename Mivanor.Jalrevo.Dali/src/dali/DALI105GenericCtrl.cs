using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Wraps one DALI channel to send firmware-update commands; each call goes out through the
    /// channel controller, and block data goes to the access layer for that channel.
    /// </summary>
    public class DALI105GenericCtrl
    {
        IntermediaAccessLayer physicalLaer;
        DALIChannelControl daliController;

        ushort ChannelID;

        /// <summary>
        /// This method is to pack the address for the processing of
        /// Firmware Updating command
        /// </summary>
        /// <param name="isGear">true if the target is a gear</param>
        /// <param name="addr">the address of the gear or device</param>
        /// <returns>the address with the T/A bit set to indicate the target type</returns>
        public static int packIndividualAddress(bool isGear, int addr)
        {
            // Only the low six bits of addr are kept, shifted left one place, and the lowest bit
            // is 0 for a gear and 1 for a device. Example: addr 5 as a device gives (5 << 1) | 1 =
            // 11; addr 70 wraps to 6.
            return (addr & 64-1) << 1|(isGear==true?0:1);
        }

        /// <summary>
        /// This method is to pack the address to all devices/gears
        /// </summary>
        /// <param name="isGear">true if it is all gears</param>
        /// <returns>the addressing byte</returns>
        public static int packToAllAddress(bool isGear)
        {
            // Devices use the broadcast byte 255 and gears use 254, so the lowest bit keeps the
            // same gear/device meaning as in packIndividualAddress.
            if(isGear==false)

                return 255;

            return 254;

        }

        /// <summary>
        /// This method is to pack the unaddress to all devices/gears
        /// </summary>
        /// <param name="isGear">true if it is unaddress gears</param>
        /// <returns>the addressing byte</returns>

        public static int packToUnaddress(bool isGear)
        {
            // Same lowest-bit rule as the broadcast bytes: 253 for unaddressed devices, 252 for
            // unaddressed gears.
            if (isGear == false)

                return 253;

            return 252;
        }


        public DALI105GenericCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, ushort cnl)
        {
            daliController = dctrl;
            physicalLaer = imp;
            ChannelID = cnl;
        }

        protected bool send105Command(byte op1, byte op2, byte op3, byte op4)
        {
            // Returns only whether the controller processed the frame; any reply byte from the
            // target is ignored.
            AccessReply ret = daliController.direct105Command(op1, op2, op3, op4);
            if (ret.isSuccessfullyProcessed()) return true;
            return false;
        }


        protected  int send105CommandWithReply(byte op1, byte op2, byte op3, byte op4)
        {
            AccessReply ret = daliController.direct105Command(op1, op2, op3, op4);
            // -1 covers both a failed send and no reply, and -2 marks a corrupted reply, so
            // callers must treat any negative value as "no data".
            if (ret.isSuccessfullyProcessed()==false) return -1;

            if (ret.isReplyValid(0) == false)
            {
                if (ret.isReplyCorrupted(0) == true) return -2;
                return -1;
            }


            return ret.GetReplyData(0);
        }

        protected bool sendTwice105Command(byte op1, byte op2, byte op3, byte op4)
        {
            // The frame is sent twice through the controller, as the transfer-control commands
            // below need.
            AccessReply ret = daliController.direct105CommandTwice(op1, op2, op3, op4);
            if (ret.isSuccessfullyProcessed()) return true;
            return false;
        }


        /// <summary>
        /// The command “Start Firmware Transfer” prepares the device to load new firmware.After sending this command the device will answer with 255(corresponding to YES) on a following Commissioning Response.To prevent an accidental loading of arbitrary data as firmware
        /// </summary>

        public bool StartFirmwareTransfer(int addr)
        {
            // The target address must already be packed, for example by packIndividualAddress. The
            // cast keeps only its low byte.
            return sendTwice105Command((byte)addr, 251, 0, 0);
        }

        /// <summary>
        /// The device shall reset and execute the new firmware immediately.A power loss for a certain period shall do the same.Note that this is possible regardless whether firmware update is running or not.The actual firmware image shall be checked after power on, a faulty image shall be reported using the "Memory Bank Check" command.A reset/restart is the only way to activate new firmware, even if all data has been transferred.
        /// </summary>
        public bool RestartFirmware(int addr)
        {
            return sendTwice105Command((byte)addr, 251, 1, 0);
        }

        /// <summary>
        /// The command “Enable Restart” is used to enable device restart after firmware transfer.If restart is not enabled execution of Restart Device command will be ignored.
        /// </summary>
        public bool EnableRestart(int addr)
        {
            return sendTwice105Command((byte)addr, 251, 2, 0);
        }

        /// <summary>
        /// Command “Finish Firmware Update” completes the new firmware transfer process and allows the device to check the new firmware.If the new firmware is correct the device shall answer on a following Commissioning Response with 255(YES).If the new firmware is faulty, the verification will fail, and the device will answer with 0(NO).
        /// </summary>

        public bool FinishFirmwareUpdate(int addr)
        {
            return sendTwice105Command((byte)addr, 251, 3, 0);
        }

        /// <summary>
        /// The command “CancelFirmware Update” is used to cancel a firmware transfer process.The device shall stop the firmware transfer and wait for a new “Start Firmware Transfer”.The already transferred data shall be discarded, but the old firmware will not be affected.
        /// </summary>

        public bool CancelFirmwareUpdate(int addr)
        {
            return sendTwice105Command((byte)addr, 251, 4, 0);
        }

        /// <summary>
        /// This command is to request the device to transfer its firmware feature.
        /// </summary>
        /// <param name="addr">the firmware target address</param>

        public bool QueryFirmwareFeature(int addr)
        {
            // This query reports only whether the frame went out, not the device's answer; the
            // answer has to be read separately.
            return send105Command((byte)addr, 251, 5, 0);
        }



        public bool isRestartEnabled(int addr)
        {
            return send105CommandWithReply((byte)addr, 251, 6, 0) == 255;
        }
        public bool isFirmwareUpdateRunning(int addr)
        {
            return send105CommandWithReply((byte)addr, 251, 7, 0) == 255;
        }
        public bool isBlockNFault(int addr)
        {
            return send105CommandWithReply((byte)addr, 251, 8, 0) == 255;
        }

        /// <summary>
        /// This command is to query the target device (gear) firmware update version
        /// </summary>
        /// <param name="addr">the target address</param>
        /// <returns>the firmware version or -1 if failure</returns>
        public int QueryFirmwareUpdateVersion(int addr)
        {
            byte temp = (byte)addr;
            return send105CommandWithReply(temp, 251, 9, 0);
        }


        public bool isBlock0Accepted(int addr)
        {
           int ret= send105CommandWithReply((byte)addr, 251, 10, 0);
            
            // Only 255 counts as accepted; no reply, a corrupted reply or any other value all give
            // false.
            return ret == 255;

        }



        public bool BeginBlock(int blockNo)
        {
            // The block number goes out big-endian in three bytes, so only its low 24 bits are
            // used. Example: 0x012345 is sent as 0x01, 0x23, 0x45.
            return sendTwice105Command(203, (byte)(blockNo>>16), (byte)(blockNo>>8), (byte)blockNo);
        }


        /// <summary>
        /// The data goes out in frames of three bytes, and a short final group is padded with
        /// zeros. The reply to each frame is checked only after the next frame has been sent, so
        /// two frames are in flight at a time. data must not be empty, because data[0] is read
        /// without a check.
        /// </summary>
        public bool TransferBlocks2(byte [] data)
        {
            bool suc=true;
            uint retCode=uint.MaxValue;
            uint retCodePrev=uint.MaxValue; 

            
                byte D0 = data[0];
                byte D1 = 1 >= data.Length ? (byte)0 : data[1];
                byte D2 = 2 >= data.Length ? (byte)0 : data[2];

                retCodePrev = physicalLaer.sendDALI105Command
                    (ChannelID, 189, D0, D1, D2, 2, 0);
            for (int i = 3; i < data.Length; i += 3)
            {

                D0 = data[i];
                D1 = i + 1 >= data.Length ? (byte)0 : data[i + 1];
                D2 = i + 2 >= data.Length ? (byte)0 : data[i + 2];
                // retCode holds the frame sent one step earlier, and that is the one checked here.
                // uint.MaxValue marks "nothing to check".
                retCode = retCodePrev;
                retCodePrev = physicalLaer.sendDALI105Command
                    (ChannelID, 189, D0, D1, D2, 2, 0);

                if (retCode != uint.MaxValue)
                {
                    AccessReply stat = new AccessReply(daliController.checkResponse(retCode, 1000));
                    if (stat.isSuccessfullyProcessed() == false)
                    {
                        suc = false;
                        // The first failed reply stops the loop, and the frames already sent are
                        // not taken back.
                        break;
                    }
                }
            }
            // The last frame sent has not been checked inside the loop, so its reply is checked
            // here.
            retCode = retCodePrev;
            if(retCode != uint.MaxValue)
            {
                AccessReply stat = new AccessReply(daliController.checkResponse(retCode, 1000));
                if (stat.isSuccessfullyProcessed() == false)
                {
                    suc = false;
                    
                }
            }

            return suc;
        }

        public bool TransferBlocks(byte[] blkdata)
        {

            // This access-layer type takes the path through sendDALI105Command; every other layer
            // gets raw code frames.
            if (physicalLaer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp) return TransferBlocks2(blkdata);

            byte[] ret;
            DateTime replyTime;
            List<byte> data = new List<byte>();
            uint last_dali_command,current;
            int lgth = blkdata.Length;
            data.Clear();
            // Each frame starts with the same four bytes and then the three data bytes. This path
            // reads blkdata[0..2] without a length check, so it needs at least three bytes.
            data.Add(1);
            data.Add(32);
            data.Add(2);
            data.Add(189);
            data.Add(blkdata[0]);
            data.Add(blkdata[1]);
            data.Add(blkdata[2]);
            last_dali_command = physicalLaer.sendCodes(ChannelID, data);

            for (int i = 3; i < lgth; i += 3)
            {

                byte D0, D1, D2;

                D0 = blkdata[i];
                D1 = i + 1 >= blkdata.Length ? (byte)0 : blkdata[i+1];
                D2 = i + 2 >= blkdata.Length ? (byte)0 : blkdata[i + 2];
                data.Clear();
                data.Add(1);
                data.Add(32);
                data.Add(2);
                data.Add(189);
                data.Add(D0);
                data.Add(D1);
                data.Add(D2);
                current = physicalLaer.sendCodes(ChannelID, data);

                // On a failed check last_dali_command is not moved forward, so the next pass
                // checks the same older frame again.
                if ( physicalLaer.checkResponse(ChannelID,last_dali_command, out ret, out replyTime, 1000))
                {

                    last_dali_command = current;


                }
                else
                {
                    /*if we don't receive the successful reponse from the DALI controller, we don't need to meanage anything*/
                }
            }

            // A frame whose reply never came holds last_dali_command back, so its final check
            // fails and the block is reported as not transferred.
            return physicalLaer.checkResponse(ChannelID,last_dali_command, out ret, out replyTime, 1000);
        }
    }
}
