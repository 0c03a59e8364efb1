/*
 * Finds DALI control gear (DALI 102 commands) and input devices (DALI 103 commands) on gateway
 * channels with a binary search over their 24-bit random addresses, and hands out short addresses
 * from a prepared list as each device is isolated. startAutoSearching drives the run from the
 * public channel lists and flags, calling AutoAddressDALIGears or AutoAddressDALIInputs once per
 * configured channel. Each of those calls clears and refills the shared private
 * FoundLongAddress/FoundShortAddress lists, so the driver copies them into the tagged All* lists
 * before it moves to the next channel. Afterwards it can optionally read attributes and memory
 * banks of the devices in each channel's cache. Progress text and cancellation both go through the
 * ProcessStatusControl passed in.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.configurator.util;

using System;
using System.Collections.Generic;
using System.Threading;

namespace mivanor.jalrevo.configurator.engines.advutil
{
    public class DALIAutoAddressing
    {
        /// <summary>
        /// Message templates whose %1%/%2% placeholders are filled with string.Replace, usually
        /// with a channel letter and a count; the constructor passes this dictionary to
        /// ToolDisplayLanguage under the set name DALIADDRSEARCH.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            {"msgA01", "Do DALI gear addressing on Channel %1%, Found: %2% gears." },
            {"msgA02", "Do DALI gear addressing on Channel %1%, Found: %2% input devices." },
            {"msgA03", "Do DALI luminaire addressing on Channel %1%." },
            {"msgA04", "Unmatched number of DALI luminaires, re-address again." },
            {"msgA05", "Channel %1% has %2% DALI luminaires(s)." },
            {"msgA06", "Do DALI input device addressing on Channel %1%." },
            {"msgA07", "Unmatched number of DALI input devices, re-address again." },
            {"msgA08", "Channel %1% has %2% DALI input device(s)." },
            {"msgA09", "Read DALI luminaire %1%'s attributes." },
            {"msgA10", "Read DALI luminaire %1%'s memory banks." },
            {"msgA11", "Read DALI input device %1%'s attributes." },
            {"msgA12", "Read DALI input device %1%'s memory banks." },
            {"msgA13", "Finished. Please, click on Close." },
            {"msgA14", "Luminaire #%1%, Load Banks: #%2%/%3%" },
            {"msgA15", "Read Input Device #%1%, Instance: #%2%/%3%" },
            {"msgA16", "Input Device #%1%, Load Banks: #%2%/%3%" }
        };

        /// <summary>
        /// A pending search range, inclusive at both ends, pushed on a stack while the search
        /// descends into the lower half and popped to resume the upper half.
        /// </summary>
        private class SearchAddr
        {
            internal uint RanBtmAddr;
            /// <summary>
            /// 0xFFFFFF is the largest 24-bit random address, though every use in this class sets
            /// both fields explicitly.
            /// </summary>
            internal uint RanTopAddr = 0xFFFFFF;
        }

        /// <summary>
        /// Must be set before any addressing call; Channels is indexed by the channel number taken
        /// from GearChannels/InputChannels.
        /// </summary>
        public MivanorGateway Gateway;
        /// <summary>
        /// GearChannels, NoOfGears, TargetGears and StartAddrGears are read in parallel by list
        /// position, so the last three need at least as many entries as GearChannels.
        /// </summary>
        public List<int> GearChannels = new List<int>();
        public List<int> NoOfGears = new List<int>();
        /// <summary>
        /// Target -2 selects all gear, 0..63 one short address, and any other value unaddressed
        /// gear only.
        /// </summary>
        public List<int> TargetGears = new List<int>();
        /// <summary>
        /// First short address to hand out; a negative value is treated as 0.
        /// </summary>
        public List<int> StartAddrGears = new List<int>();
        /// <summary>
        /// InputChannels and its three companion lists follow the same parallel-index rules as the
        /// gear lists.
        /// </summary>
        public List<int> InputChannels = new List<int>();
        public List<int> NoOfInputs = new List<int>();
        public List<int> TargetInputs = new List<int>();
        public List<int> StartAddrInputs = new List<int>();
        public bool GearDoAddress = true;
        /// <summary>
        /// A retry happens only when the found count differs from an expected count of 1..64 and
        /// the target was all devices.
        /// </summary>
        public bool GearRetryOnce = false;
        public bool GearReadAttributes = false;
        public bool GearReadMemory = false;
        public bool GearReadKnown = false;
        public bool InputDoAddress = true;
        public bool InputRetryOnce = false;
        public bool InputReadAttributes = false;
        public bool InputReadMemory = false;

        /// <summary>
        /// Results of the most recent single-channel search; entries at the same index describe the
        /// same device, because both lists are appended in the same branch.
        /// </summary>
        private List<uint> FoundLongAddress = new List<uint>();
        private List<uint> FoundShortAddress = new List<uint>();
        /// <summary>
        /// Combined results: bits 24 and up hold the position in GearChannels or InputChannels, not
        /// the channel number, and bit 31 is set for input devices, e.g. the second input entry
        /// with short address 5 gives 0x81000005.
        /// </summary>
        public List<uint> AllFoundLongAddress = new List<uint>();
        public List<uint> AllFoundShortAddress = new List<uint>();

        public DALIAutoAddressing()
        {
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALIADDRSEARCH");
        }

        /// <summary>
        /// Sends Terminate over the raw access layer and waits up to 1000 for the reply; the
        /// outcome of checkResponse is not used.
        /// </summary>
        public void callTerminate(IntermediaAccessLayer accly, int chnl)
        {
            uint retVl = accly.sendDALI102Command((ushort)chnl, (byte)DALIOpCodes.DALI102Special_Terminate, 0x0, 2, 1);
            byte[] data;
            DateTime startTime;
            accly.checkResponse((int)(ushort)chnl, retVl, out data, out startTime, 1000);
        }

        /// <summary>
        /// The twice flag becomes 1 or 0 in the last argument; if no good response arrives, a
        /// Terminate is sent so the bus does not stay in initialise state.
        /// </summary>
        public void callInstruction(IntermediaAccessLayer accly, int chnl, int code1, int code2, bool twice, bool terminate)
        {
            uint retVl = accly.sendDALI102Command((ushort)chnl, (byte)code1, (byte)code2, 2, (short)(twice ? 1 : 0));
            byte[] data;
            DateTime startTime;
            if (!accly.checkResponse((int)(ushort)chnl, retVl, out data, out startTime, 1000))
                callTerminate(accly, chnl);
        }

        /// <summary>
        /// Writes DTR0, DTR1 and DTR2 in that order, skipping any negative value; it returns false
        /// at the first failed write, and registers already written keep their new values.
        /// </summary>
        public bool setDTR012(DALI102GenericGearCtrl accly, int dtr0, int dtr1, int dtr2)
        {
            if (dtr0 >= 0)
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SetDTR0, (byte)dtr0, false).isSuccessfullyProcessed()) return false;
            }

            if (dtr1 >= 0)
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SetDTR1, (byte)dtr1, false).isSuccessfullyProcessed()) return false;
            }

            if (dtr2 >= 0)
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SetDTR2, (byte)dtr2, false).isSuccessfullyProcessed()) return false;
            }

            return true;
        }

        /// <summary>
        /// Splits the 24-bit search address into high, middle and low bytes, e.g. 0x123456 sends
        /// 0x12, 0x34, 0x56, and stops with false at the first byte that is not processed.
        /// </summary>
        public bool setSearchaddress(DALI102GenericGearCtrl accly, uint addr)
        {
            if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SearchAddrH, (byte)((addr >> 16) & 0xFF), false).isSuccessfullyProcessed()) return false;

            if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SearchAddrM, (byte)((addr >> 8) & 0xFF), false).isSuccessfullyProcessed()) return false;

            if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_SearchAddrL, (byte)(addr & 0xFF), false).isSuccessfullyProcessed()) return false;

            return true;
        }

        /// <summary>
        /// Same three-byte split as the gear overload, but each byte goes as a DALI 103 instruction
        /// with 0xC1 as the first byte and the instruction code as the second.
        /// </summary>
        public bool setSearchaddress(DALI103GenericInputsCtrl accly, uint addr)
        {
            if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_SEARCH_ADDR_H, (byte)((addr >> 16) & 0xFF), false).isSuccessfullyProcessed()) return false;

            if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_SEARCH_ADDR_M, (byte)((addr >> 8) & 0xFF), false).isSuccessfullyProcessed()) return false;

            if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_SEARCH_ADDR_L, (byte)(addr & 0xFF), false).isSuccessfullyProcessed()) return false;

            return true;
        }

        /// <summary>
        /// Isolates devices one at a time: the search address is set to the top of the current
        /// range, and Compare answers when any device's random address is at or below it, so the
        /// top is halved until one address remains. Returns how many devices were found;
        /// newAddrList supplies short addresses in order, and stopOnAssigned ends the run once
        /// every list entry has been used.
        /// </summary>
        public int AutoAddressDALIGears(ProcessStatusControl stfm, int chnl, DALIAddress wrkDevs, List<int> newAddrList, bool doRandom, bool stopOnAssigned)
        {
            // Current range [ranBtmAddr, ranTopAddr]; only ranTopAddr is sent as the search
            // address.
            uint ranTopAddr = 0xFFFFFF, ranBtmAddr = 0;
            // Counts found devices and also indexes the next entry of newAddrList.
            int carryChars = 0;
            AccessReply retVl;
            DALI102GenericGearCtrl accly = Gateway.Channels[chnl].CtrlGear;
            List<SearchAddr> aSearch = new List<SearchAddr>();

            FoundLongAddress.Clear();
            FoundShortAddress.Clear();
            // Input devices on the channel are put into quiescent mode before the gear search
            // starts.
            Gateway.Channels[chnl].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            // A leading Terminate ends any earlier initialise state; if it is not processed,
            // nothing else is sent and 0 is returned.
            if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_Terminate, 0x0, true).isSuccessfullyProcessed()) return 0;
            // The Initialise data picks who joins: 0x00 for all gear, short address shifted left
            // with bit 0 set for one device (address 5 gives 0x0B), and 0xFF for gear without a
            // short address.
            if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.ALL)
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_Initialise, 0x0, true).isSuccessfullyProcessed()) return 0;
            }
            else if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL)
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_Initialise, (byte)(wrkDevs.Address << 1 | 0x01), true).isSuccessfullyProcessed()) return 0;
            }
            else
            {
                if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_Initialise, 0xFF, true).isSuccessfullyProcessed()) return 0;
            }
            // If Randomise fails, Terminate is sent before returning 0, so the selected gear is
            // not left initialised.
            if (doRandom && !accly.directCommand((byte)DALIOpCodes.DALI102Special_Randomise, 0x0, true).isSuccessfullyProcessed())
            {
                accly.directCommand((byte)DALIOpCodes.DALI102Special_Terminate, 0x0, true);
                return 0;
            }

            while (true)
            {
                if (stfm.isCancel()) break;
                // The search address is tried up to three times, 100 ms apart; a third failure
                // ends the search.
                if (!setSearchaddress(accly, ranTopAddr))
                {
                    Thread.Sleep(100);
                    if (!setSearchaddress(accly, ranTopAddr))
                    {
                        Thread.Sleep(100);
                        if (!setSearchaddress(accly, ranTopAddr)) break;
                    }
                }

                retVl = accly.directCommand((byte)DALIOpCodes.DALI102Special_Compare, 0x0, false);
                // A Compare that is not processed ends the search, which then falls through to the
                // final Terminate.
                if (!retVl.isSuccessfullyProcessed()) break;

                // A valid reply or a corrupted reply both mean at least one device is at or below
                // ranTopAddr; a corrupted reply usually means several answered at once.
                if (retVl.isReplyCorrupted(0) || retVl.isReplyValid(0))
                {
                    if (retVl.isReplyCorrupted(0))
                        Thread.Sleep(30);
                    // The range has narrowed to one random address, so the device or devices there
                    // are fully located.
                    if (ranTopAddr == ranBtmAddr)
                    {
                        // A collision at a single address means two or more devices share that
                        // random address; with doRandom they get new random addresses and the
                        // search restarts over the full range. Devices already withdrawn stay out
                        // of it, and earlier entries in the found lists are kept.
                        if (retVl.isReplyCorrupted(0) & doRandom)
                        {
                            if (!accly.directCommand((byte)DALIOpCodes.DALI102Special_Randomise, 0x0, true).isSuccessfullyProcessed()) break;

                            ranTopAddr = 0xFFFFFF;
                            ranBtmAddr = 0;
                            aSearch.Clear();
                        }
                        else
                        {
                            // Short addresses go out shifted left with bit 0 set, e.g. 3 becomes
                            // 0x07; once the list is used up, the device keeps whatever short
                            // address it already had.
                            if (newAddrList.Count > 0 && carryChars < newAddrList.Count) accly.directCommand((byte)DALIOpCodes.DALI102Special_ProgramShortAddr, (byte)(newAddrList[carryChars] << 1 | 0x01), true);

                            FoundLongAddress.Add(ranTopAddr);
                            // The reply holds the short address in the same shifted form, hence
                            // the right shift; 0xFF is recorded when no valid reply comes back.
                            retVl = accly.directCommand((byte)DALIOpCodes.DALI102Special_QueryShortAddr, (byte)(carryChars < newAddrList.Count ? newAddrList[carryChars] : 0), false);
                            if (retVl.isReplyValid(0))
                                FoundShortAddress.Add((uint)(retVl.GetReplyData(0) >> 1));
                            else
                                FoundShortAddress.Add(0xFF);
                            // Withdraw stops this device from answering later Compare commands, so
                            // the search can move past it.
                            accly.directCommand((byte)DALIOpCodes.DALI102Special_Withdraw, 0x0, true);

                            carryChars++;
                            // With a non-empty list, the run stops once a device beyond the list
                            // length has been found; that device is recorded but not programmed,
                            // so the count can exceed the list length by one.
                            if (newAddrList.Count > 0 && carryChars > newAddrList.Count) break;
                            // The channel number becomes a letter: 0 gives 'A', 2 gives 'C'.
                            stfm.setMessage(suplTexts["msgA01"].Replace("%1%", ((char)(0x41 + chnl)).ToString()).Replace("%2%", carryChars.ToString()));
                            if (stopOnAssigned)
                            {
                                if (carryChars >= newAddrList.Count) break;
                            }

                            // After a device is found, the search resumes with the most recently
                            // deferred upper range, starting just above the found address; an
                            // empty stack means nothing is left to search.
                            if (aSearch.Count == 0) break;
                            SearchAddr sAddr = aSearch[aSearch.Count - 1];
                            sAddr.RanBtmAddr = ranTopAddr + 1;
                            ranTopAddr = sAddr.RanTopAddr;
                            ranBtmAddr = sAddr.RanBtmAddr;
                            aSearch.RemoveAt(aSearch.Count - 1);
                        }
                    }
                    else
                    {
                        // On a positive Compare over a wider range, the full range is saved and
                        // the top is moved to the midpoint, e.g. [0, 0xFFFFFF] is saved and the
                        // top becomes 0x7FFFFF.
                        SearchAddr sAddr = new SearchAddr();
                        sAddr.RanTopAddr = ranTopAddr;
                        sAddr.RanBtmAddr = ranBtmAddr;
                        aSearch.Add(sAddr);
                        ranTopAddr = (ranTopAddr + ranBtmAddr) / 2;
                    }
                }
                else
                {
                    // No reply means no device lies in [ranBtmAddr, ranTopAddr]; the saved range
                    // is reopened above it, e.g. after 0x7FFFFF fails, the range becomes
                    // [0x800000, 0xFFFFFF].
                    if (aSearch.Count == 0) break;
                    SearchAddr sAddr = aSearch[aSearch.Count - 1];
                    sAddr.RanBtmAddr = ranTopAddr + 1;
                    ranTopAddr = sAddr.RanTopAddr;
                    ranBtmAddr = sAddr.RanBtmAddr;
                    aSearch.RemoveAt(aSearch.Count - 1);
                }
            }
            // Terminate is sent however the loop ended, including on cancel, so devices leave
            // initialise state.
            accly.directCommand((byte)DALIOpCodes.DALI102Special_Terminate, 0x0, true);
            return carryChars;
        }

        /// <summary>
        /// Same search as AutoAddressDALIGears, using DALI 103 instructions; here the Initialise
        /// data, programmed short addresses and query replies use plain unshifted addresses.
        /// </summary>
        public int AutoAddressDALIInputs(ProcessStatusControl stfm, int chnl, DALIAddress wrkDevs, List<int> newAddrList, bool doRandom, bool stopOnAssigned)
        {
            uint ranTopAddr = 0xFFFFFF, ranBtmAddr = 0;
            int carryChars = 0;
            AccessReply retVl;
            DALI103GenericInputsCtrl accly = Gateway.Channels[chnl].CtrlInput;
            List<SearchAddr> aSearch = new List<SearchAddr>();

            FoundLongAddress.Clear();
            FoundShortAddress.Clear();
            Gateway.Channels[chnl].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
            // As for gear, a Terminate that is not processed returns 0 before anything else is
            // sent.
            if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_TERMINATE, 0x0, true).isSuccessfullyProcessed()) return 0;
            // Initialise data here is 0xFF for all devices, the plain short address for one
            // device, and 0x7F for devices without a short address.
            if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.ALL)
            {
                if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_INITIALISE, (byte)0xFF, true).isSuccessfullyProcessed()) return 0;
            }
            else if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL)
            {
                if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_INITIALISE, (byte)wrkDevs.Address, true).isSuccessfullyProcessed()) return 0;
            }
            else
            {
                if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_INITIALISE, 0x7F, true).isSuccessfullyProcessed()) return 0;
            }
            if (doRandom && !accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_RANDOMISE, 0x0, true).isSuccessfullyProcessed())
            {
                accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_TERMINATE, 0x0, true);
                return 0;
            }

            while (true)
            {
                if (stfm.isCancel()) break;
                if (!setSearchaddress(accly, ranTopAddr)) 
                {
                    Thread.Sleep(100);
                    if (!setSearchaddress(accly, ranTopAddr))
                    {
                        Thread.Sleep(100);
                        if (!setSearchaddress(accly, ranTopAddr)) break;
                    }
                }

                retVl = accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_COMPARE, 0x0, false);
                if (!retVl.isSuccessfullyProcessed()) break;

                if (retVl.isReplyCorrupted(0) || retVl.isReplyValid(0))
                {
                    if (retVl.isReplyCorrupted(0))
                        Thread.Sleep(30);
                    if (ranTopAddr == ranBtmAddr)
                    {
                        if (retVl.isReplyCorrupted(0) & doRandom) 
                        {
                            if (!accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_RANDOMISE, 0x0, true).isSuccessfullyProcessed()) break;

                            ranTopAddr = 0xFFFFFF;
                            ranBtmAddr = 0;
                            aSearch.Clear();
                        }
                        else
                        {
                            // The address from the list is sent as is, without the
                            // shift-and-set-bit form that gear uses.
                            if (newAddrList.Count > 0 && carryChars < newAddrList.Count) accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_PROGRAM_SHORT_ADDR, (byte)newAddrList[carryChars], true);

                            FoundLongAddress.Add(ranTopAddr);
                            // The query reply carries the plain, unshifted address.
                            retVl = accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_QUERY_SHORT_ADDR, (byte)(carryChars < newAddrList.Count ? newAddrList[carryChars] : 0), false);
                            if (retVl.isReplyValid(0))
                                FoundShortAddress.Add((uint)retVl.GetReplyData(0));
                            else
                                FoundShortAddress.Add(0xFF);
                            accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_WITHDRAW, 0x0, true);

                            // Stop rules match the gear search: one device past a non-empty list,
                            // or the end of the list when stopOnAssigned is set.
                            carryChars++;
                            if (newAddrList.Count > 0 && carryChars > newAddrList.Count) break;
                            stfm.setMessage(suplTexts["msgA02"].Replace("%1%", ((char)(0x41 + chnl)).ToString()).Replace("%2%", carryChars.ToString()));
                            if (stopOnAssigned)
                            {
                                if (carryChars >= newAddrList.Count) break;
                            }

                            if (aSearch.Count == 0) break;
                            SearchAddr sAddr = aSearch[aSearch.Count - 1];
                            sAddr.RanBtmAddr = ranTopAddr + 1;
                            ranTopAddr = sAddr.RanTopAddr;
                            ranBtmAddr = sAddr.RanBtmAddr;
                            aSearch.RemoveAt(aSearch.Count - 1);
                        }
                    }
                    else
                    {
                        // Range halving and the stack of pending upper ranges behave exactly as in
                        // the gear search.
                        SearchAddr sAddr = new SearchAddr();
                        sAddr.RanTopAddr = ranTopAddr;
                        sAddr.RanBtmAddr = ranBtmAddr;
                        aSearch.Add(sAddr);
                        ranTopAddr = (ranTopAddr + ranBtmAddr) / 2;
                    }
                }
                else
                {
                    if (aSearch.Count == 0) break;
                    SearchAddr sAddr = aSearch[aSearch.Count - 1];
                    sAddr.RanBtmAddr = ranTopAddr + 1;
                    ranTopAddr = sAddr.RanTopAddr;
                    ranBtmAddr = sAddr.RanBtmAddr;
                    aSearch.RemoveAt(aSearch.Count - 1);
                }
            }
            // Final Terminate ends the input devices' initialise state whatever ended the loop.
            accly.directCommand((byte)0xC1, (byte)DALIOpCodes.DALI103_0xC1_TERMINATE, 0x0, true);
            return carryChars;
        }

        /// <summary>
        /// Runs gear addressing and then input addressing for each configured channel, gathers the
        /// results into AllFoundShortAddress and AllFoundLongAddress, and then performs whichever
        /// read phases the flags request. Cancellation stops the current phase loop, and later
        /// phases still check it.
        /// </summary>
        public void startAutoSearching(ProcessStatusControl stfm)
        {
            // This 0..63 list is cleared and rebuilt for each channel before it is used.
            List<int> lstAddress = new List<int>();
            for (int count = 0; count < 64; count++)
                lstAddress.Add(count);

            AllFoundShortAddress.Clear();
            AllFoundLongAddress.Clear();
            if (GearDoAddress)
            {
                for (int count = 0; count < GearChannels.Count; count++)
                {
                    int targeta = TargetGears[count];
                    int nums = NoOfGears[count];
                    DALIAddress wrkDevs = null;
                    // Maps the target code to the Initialise scope used by AutoAddressDALIGears.
                    if (targeta == -2) wrkDevs = DALIAddress.fromAllShortAddress();
                    else if (targeta >= 0 && targeta < 64) wrkDevs = DALIAddress.fromIndividualShortAddress(targeta);
                    else wrkDevs = DALIAddress.fromUnaddressedShortAddress();

                    lstAddress.Clear();
                    targeta = StartAddrGears[count];
                    if (targeta < 0) targeta = 0;
                    // An expected count of 1..64 limits the list to that many addresses from the
                    // start, e.g. start 10 with 5 devices gives 10..14, while start 62 gives only
                    // 62 and 63; any other count allows every address from the start up to 63.
                    if (nums > 0 && nums <= 64)
                    {
                        int carryChars = 0;
                        for (int scan = targeta; scan < 64; scan++)
                        {
                            lstAddress.Add(scan);
                            carryChars++;
                            if (carryChars >= nums) break;
                        }
                    }
                    else
                    {
                        for (int scan = targeta; scan < 64; scan++)
                            lstAddress.Add(scan);
                    }

                    stfm.setMessage(suplTexts["msgA03"].Replace("%1%", ((char)(0x41 + GearChannels[count])).ToString()));
                    // Randomising is always on here, and stopOnAssigned is off, so the search
                    // keeps going until the bus stops answering or the list runs out.
                    int rs = AutoAddressDALIGears(stfm, GearChannels[count], wrkDevs, lstAddress, true, false);
                    // On cancel, this channel's results are neither aggregated nor reported.
                    if (stfm.isCancel()) break;
                    // The retry repeats the full search with the same address list; because the
                    // Found lists are cleared at the start of each search, only the retry's
                    // results are kept.
                    if (GearRetryOnce && rs != nums && nums > 0 && nums <= 64)
                    {
                        if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.ALL)
                        {
                            stfm.appendStatusReport(suplTexts["msgA04"]);
                            rs = AutoAddressDALIGears(stfm, GearChannels[count], DALIAddress.fromAllShortAddress(), lstAddress, true, false);
                        }
                    }
                    for (int count2 = 0; count2 < FoundShortAddress.Count; count2++)
                    {
                        // The gear tag is the list position shifted into the top byte, e.g.
                        // position 1 and short address 7 give 0x01000007.
                        uint temp_ = (uint)(count << 24) + FoundShortAddress[count2];
                        AllFoundShortAddress.Add(temp_);
                    }

                    for (int count2 = 0; count2 < FoundLongAddress.Count; count2++)
                    {
                        uint temp_ = (uint)(count << 24) + FoundLongAddress[count2];
                        AllFoundLongAddress.Add(temp_);
                    }
                    // Reports the final count for the channel, which is the retry's count if a
                    // retry ran.
                    stfm.appendStatusReport(suplTexts["msgA05"].Replace("%1%", ((char)(0x41 + GearChannels[count])).ToString()).Replace("%2%", rs.ToString()));
                }
            }

            if (InputDoAddress)
            {
                for (int count = 0; count < InputChannels.Count; count++)
                {
                    int targeta = TargetInputs[count];
                    int nums = NoOfInputs[count];
                    DALIAddress wrkDevs = null;
                    if (targeta == -2) wrkDevs = DALIAddress.fromAllShortAddress();
                    else if (targeta >= 0 && targeta < 64) wrkDevs = DALIAddress.fromIndividualShortAddress(targeta);
                    else wrkDevs = DALIAddress.fromUnaddressedShortAddress();

                    lstAddress.Clear();
                    targeta = StartAddrInputs[count];
                    if (targeta < 0) targeta = 0;
                    if (nums > 0 && nums <= 64)
                    {
                        int carryChars = 0;
                        for (int scan = targeta; scan < 64; scan++)
                        {
                            lstAddress.Add(scan);
                            carryChars++;
                            if (carryChars >= nums) break;
                        }
                    }
                    else
                    {
                        for (int scan = targeta; scan < 64; scan++)
                            lstAddress.Add(scan);
                    }

                    stfm.appendStatusReport(suplTexts["msgA06"].Replace("%1%", ((char)(0x41 + InputChannels[count])).ToString()));
                    int rs = AutoAddressDALIInputs(stfm, InputChannels[count], wrkDevs, lstAddress, true, false);
                    // Same cancel, retry and aggregation rules as for gear, using the input lists
                    // and flags.
                    if (stfm.isCancel()) break;
                    if (InputRetryOnce && rs != nums && nums > 0 && nums <= 64)
                    {
                        if (wrkDevs.Type == DALIAddress.ADDRESS_TYPE.ALL)
                        {
                            stfm.appendStatusReport(suplTexts["msgA07"]);
                            rs = AutoAddressDALIInputs(stfm, InputChannels[count], DALIAddress.fromAllShortAddress(), lstAddress, true, false);
                        }
                    }
                    for (int count2 = 0; count2 < FoundShortAddress.Count; count2++)
                    {
                        // Input entries also set bit 31, so they stay distinguishable from gear
                        // entries at the same list position.
                        uint temp_ = (uint)((count << 24) + 0x80000000) + FoundShortAddress[count2];
                        AllFoundShortAddress.Add(temp_);
                    }

                    for (int count2 = 0; count2 < FoundLongAddress.Count; count2++)
                    {
                        uint temp_ = (uint)((count << 24) + 0x80000000) + FoundLongAddress[count2];
                        AllFoundLongAddress.Add(temp_);
                    }
                    stfm.appendStatusReport(suplTexts["msgA08"].Replace("%1%", ((char)(0x41 + InputChannels[count])).ToString()).Replace("%2%", rs.ToString()));
                }
            }

            // Attribute reads cover every gear entry in each channel's cache, whether or not it
            // replied before; this method does not fill the cache itself.
            if (GearReadAttributes)
            {
                for (int scan = 0; scan < GearChannels.Count; scan++)
                {
                    if (stfm.isCancel()) break;
                    mivanor.jalrevo.dali.DALIChannelControl chnl = Gateway.Channels[GearChannels[scan]];
                    for (int sdx = 0; sdx < chnl.Cache.Gears.Length; sdx++)
                    {
                        if (stfm.isCancel()) break;
                        // The device label is the channel letter followed by the short address,
                        // e.g. "B7".
                        stfm.appendStatusReport(suplTexts["msgA09"].Replace("%1%", (((char)(0x41 + GearChannels[scan])).ToString() + chnl.Cache.Gears[sdx].ShortAddress.Address.ToString()).ToString()));
                        Gateway.DALIQuicks.loadDALI102AllAttributes(chnl, chnl.Cache.Gears[sdx], ref stfm.getCancelObject());
                    }
                }
            }

            if (GearReadMemory)
            {
                for (int scan = 0; scan < GearChannels.Count; scan++)
                {
                    if (stfm.isCancel()) break;
                    mivanor.jalrevo.dali.DALIChannelControl chnl = Gateway.Channels[GearChannels[scan]];
                    for (int sdx = 0; sdx < chnl.Cache.Gears.Length; sdx++)
                    {
                        if (stfm.isCancel()) break;
                        // Gear flagged as not replying is skipped for memory bank reads.
                        if (!chnl.Cache.Gears[sdx].Status.NoReply)
                        {
                            stfm.appendStatusReport(suplTexts["msgA10"].Replace("%1%", (((char)(0x41 + GearChannels[scan])).ToString() + chnl.Cache.Gears[sdx].ShortAddress.Address.ToString()).ToString()));
                            // The msgA14 template is passed on for per-bank progress text.
                            DALIQuickAccess.loadAllDALI102Banks(chnl, chnl.Cache.Gears[sdx], !GearReadKnown, stfm, ref stfm.getCancelObject(), suplTexts["msgA14"]);
                        }
                    }
                }
            }

            if (InputReadAttributes)
            {
                for (int scan = 0; scan < InputChannels.Count; scan++)
                {
                    if (stfm.isCancel()) break;
                    mivanor.jalrevo.dali.DALIChannelControl chnl = Gateway.Channels[InputChannels[scan]];
                    for (int sdx = 0; sdx < chnl.Cache.Inputs.Length; sdx++)
                    {
                        if (stfm.isCancel()) break;
                        stfm.appendStatusReport(suplTexts["msgA11"].Replace("%1%", (((char)(0x41 + InputChannels[scan])).ToString() + chnl.Cache.Inputs[sdx].ShortAddress.Address.ToString()).ToString()));
                        // The msgA15 template is passed on for per-instance progress text.
                        Gateway.DALIQuicks.loadDALI103AllAttributes(chnl, chnl.Cache.Inputs[sdx], ref stfm.getCancelObject(), suplTexts["msgA15"]);
                    }
                }
            }

            if (InputReadMemory)
            {
                for (int scan = 0; scan < InputChannels.Count; scan++)
                {
                    if (stfm.isCancel()) break;
                    mivanor.jalrevo.dali.DALIChannelControl chnl = Gateway.Channels[InputChannels[scan]];
                    for (int sdx = 0; sdx < chnl.Cache.Inputs.Length; sdx++)
                    {
                        if (stfm.isCancel()) break;
                        // Input devices flagged as not replying are skipped for memory bank reads.
                        if (!chnl.Cache.Inputs[sdx].Status.NoReply)
                        {
                            stfm.appendStatusReport(suplTexts["msgA12"].Replace("%1%", (((char)(0x41 + InputChannels[scan])).ToString() + chnl.Cache.Inputs[sdx].ShortAddress.Address.ToString()).ToString()));
                            Gateway.DALIQuicks.loadAllDALI103Banks(chnl, chnl.Cache.Inputs[sdx], stfm, ref stfm.getCancelObject(), suplTexts["msgA16"]);
                        }
                    }
                }
            }

            // Two blank lines set the closing message apart in the status report.
            stfm.appendStatusReport("");
            stfm.appendStatusReport("");
            stfm.appendStatusReport(suplTexts["msgA13"]);
        }

        /// <summary>
        /// Gives one gear device the short address from to; stopOnAssigned ends the search after
        /// the first device found, so the result is 0 or 1. The argument from chooses which gear
        /// joins Initialise.
        /// </summary>
        public int startOneDeviceAddress(ProcessStatusControl stfm, int channel, DALIAddress from, DALIAddress to)
        {
            List<int> lstAddress = new List<int>();
            lstAddress.Add(to.Address);
            return AutoAddressDALIGears(stfm, channel, from, lstAddress, true, true);
        }

        /// <summary>
        /// Input-device counterpart of startOneDeviceAddress, also returning 0 or 1.
        /// </summary>
        public int startOneInputDeviceAddress(ProcessStatusControl stfm, int channel, DALIAddress from, DALIAddress to)
        {
            List<int> lstAddress = new List<int>();
            lstAddress.Add(to.Address);
            return AutoAddressDALIInputs(stfm, channel, from, lstAddress, true, true);
        }
    }
}
