/*
 * Moves DALI control-gear and input-device settings between the bus and each channel's Cache. The
 * load jobs fill Cache.Gears and Cache.Inputs through DALIQuickAccess and gateway.DALIQuicks. The
 * upload jobs walk those same arrays and write each cached value to the device through the
 * channel's CtrlGear or CtrlInput. Every job follows one pattern: clear the shared
 * gateway.DALIQuicks.CancelReading flag, pick one channel or all of them, then step through the
 * cached devices in array order, labelling progress with a template from suplTexts. Two cancel
 * signals are shared with the helpers: CancelReading, checked once per channel, and
 * pm.Cancel.Value, passed by ref into the bus helpers and checked between single writes. Uploads
 * send whatever the cache holds, so the cache should be loaded or edited before an upload job
 * runs.
 */
using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.dali.api;

namespace mivanor.jalrevo.configurator.gateways
{
    /// <summary>
    /// Static entry points for long-running bus jobs. Each takes a ProcessingMessage whose
    /// Parameter1 is the MivanorGateway and whose Parameter2 is one DALIChannelControl, or null to
    /// run the job on every channel of the gateway in order. Progress is reported through
    /// pm.setMessage, and cancellation is polled between bus operations.
    /// </summary>
    public class ChannelMultiAccess
    {
        /// <summary>
        /// Progress templates keyed msgK1 to msgK17. Code here fills only %1%, with a channel
        /// letter plus a device index such as "B3". The msgK13 to msgK17 texts are handed unfilled
        /// to the status, bank and instance loaders, and only msgK15 to msgK17 carry %2% and %3% as
        /// well. The dictionary is public and static, so a replaced entry changes the text for
        /// every later job. A missing key makes the indexer throw KeyNotFoundException at the point
        /// a job looks it up.
        /// </summary>
        public static Dictionary<String, String> suplTexts = new Dictionary<String, String>()
        {
            { "msgK1", "Read luminaire attributes: #%1%" },
            { "msgK2", "Read luminaire memory banks: #%1%" },
            { "msgK3", "Upload luminaire fadings: #%1%" },
            { "msgK4", "Upload luminaire range limits: #%1%" },
            { "msgK5", "Upload luminaire groups: #%1%" },
            { "msgK6", "Upload luminaire scenes: #%1%" },
            { "msgK7", "Upload all luminaire attributes: #%1%" },
            { "msgK8", "Read input devices attributes: #%1%" },
            { "msgK9", "Read input instance/unit attributes: #%1%" },
            { "msgK10", "Read input devices' memory banks: #%1%" },
            { "msgK11", "Upload input devices attributes: #%1%" },
            { "msgK12", "Upload input instance/unit's attributes: #%1%" },
            { "msgK13", "Read luminaire status: #%1%" },
            { "msgK14", "Read intput device status: #%1%" },
            { "msgK15", "Luminaire #%1%, Load Banks: #%2%/%3%" },
            { "msgK16", "Read Input Device #%1%, Instance: #%2%/%3%" },
            { "msgK17", "Input Device #%1%, Load Banks: #%2%/%3%" },
        };

        /// <summary>
        /// All members are static, so an instance holds no state and every job can be called
        /// without one.
        /// </summary>
        public ChannelMultiAccess()
        {
        }

        /**
         * Load the further status entries of all DALI luminaires. withou blocking the pm system.
         */
        public static void GearLoadAllStatus(ProcessingMessage pm)
        {
            // A job without a gateway returns at once without reporting anything, and Parameter2
            // is then never read.
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            // Parameter2 is cast directly. Null selects the all-channel branch, while an object of
            // any other type throws InvalidCastException here.
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            // Cleared at the start so a cancel request left over from an earlier job cannot stop
            // this one before its first channel.
            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                // Channels are taken in the order gateway.Channels enumerates them. The check
                // below runs only before each channel, so this loop notices a cancel at the next
                // channel boundary, not in the middle of one.
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;
                    // The whole channel's status read is one helper call; pm and the
                    // still-unfilled msgK13 template go with it.
                    DALIQuickAccess.loadAllDALI102Status(chan, pm, ChannelMultiAccess.suplTexts["msgK13"]);
                }

            } else
            {
                // Same helper call as in the loop, with no cancel check beforehand because a
                // single channel has no boundary to stop at.
                DALIQuickAccess.loadAllDALI102Status(channel, pm, ChannelMultiAccess.suplTexts["msgK13"]);
            }

        }

        /**
         * Loads all DALI luminaire attributes from device. (DALI-1.02 attributes)
         */
        public static void GearLoadAllAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                // Unlike the status job, this one iterates the gears itself so that each read gets
                // its own progress label.
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // Walks every slot of Cache.Gears. The index j is the position in the cached
                    // array, and it also becomes the number in the progress label.
                    for (int j = 0; j < chan.Cache.Gears.Length; j++)
                    {
                        // Here the job uses return, not break, so a cancel ends the whole job,
                        // skipping the remaining gears and every later channel.
                        if (pm.Cancel.Value) return;

                        // Label example: ChannelID 1 gives 'A' + 1 = 'B', and gear index 4 appends
                        // "4", so %1% becomes "B4". The message is posted before the read, so the
                        // label names the gear about to be queried.
                        pm.setMessage(
                            ChannelMultiAccess.suplTexts["msgK1"].Replace("%1%",
                                ((char)('A' + chan.ChannelID)).ToString() + j.ToString()));
                        // pm.Cancel.Value is passed by ref, so the helper reads the same flag
                        // these checks poll and can also write it. The bool result is ignored in
                        // this job.
                        gateway.DALIQuicks.loadDALI102MostData(chan, chan.Cache.Gears[j], ref pm.Cancel.Value);
                    }
                }
            }
            else
            {
                // Single-channel path: the same per-gear loop, without the CancelReading check
                // that only the channel loop performs.
                for (int j = 0; j < channel.Cache.Gears.Length; j++)
                {
                    if (pm.Cancel.Value) return;

                    pm.setMessage(
                        ChannelMultiAccess.suplTexts["msgK1"].Replace("%1%",
                            ((char)('A' + channel.ChannelID)).ToString() + j.ToString()));
                    gateway.DALIQuicks.loadDALI102MostData(channel, channel.Cache.Gears[j], ref pm.Cancel.Value);
                }
            }
        }

        /**
         * Loas all memory banks and all attributes of DALI-1.02 devices.
         */
        public static void GearLoadAllAttributeMemory(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    // Same channel-boundary check as the other jobs; inside the channel only
                    // pm.Cancel.Value is polled.
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int j = 0; j < chan.Cache.Gears.Length; j++)
                    {
                        // A cancel written by the bank loader through its ref argument is caught
                        // here at the start of the next gear.
                        if (pm.Cancel.Value) return;

                        pm.setMessage(
                            ChannelMultiAccess.suplTexts["msgK2"]
                                .Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + j.ToString()));
                        // Memory banks are read only for gears where loadDALI102MostData returned
                        // true. On false the bank read is skipped and the loop moves straight on
                        // to the next index.
                        if (gateway.DALIQuicks.loadDALI102MostData(chan, chan.Cache.Gears[j], ref pm.Cancel.Value))
                        {
                            // CommonAttributes.DALI_102LoadAllBanks is passed through unchanged,
                            // together with pm and the unfilled msgK15 template, whose three
                            // placeholders are left to the bank loader.
                            DALIQuickAccess.loadAllDALI102Banks(chan, chan.Cache.Gears[j],
                                CommonAttributes.DALI_102LoadAllBanks, pm, ref pm.Cancel.Value,
                                ChannelMultiAccess.suplTexts["msgK15"]);
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < channel.Cache.Gears.Length; j++)
                {
                    if (pm.Cancel.Value) return;

                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK2"]
                        .Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + j.ToString()));
                    // Same gating as in the all-channel branch: banks only follow a successful
                    // attribute read of the same gear.
                    if (gateway.DALIQuicks.loadDALI102MostData(channel, channel.Cache.Gears[j], ref pm.Cancel.Value))
                    {
                        DALIQuickAccess.loadAllDALI102Banks(channel, channel.Cache.Gears[j],
                            CommonAttributes.DALI_102LoadAllBanks, pm, ref pm.Cancel.Value,
                            ChannelMultiAccess.suplTexts["msgK15"]);
                    }
                }
            }
        }

        /**
             * Upload the fadings of every DALI-1.02 device.
             */
        public static void GearUploadFadings(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // In this branch the cancel check sits once per channel before the gear loop
                    // rather than before each gear. Inside the loop every write is followed by its
                    // own check, so the next gear only starts after a passed check.
                    if (pm.Cancel.Value) return;
                    for (int i = 0; i < chan.Cache.Gears.Length; i++)
                    {
                        pm.setMessage(
                            ChannelMultiAccess.suplTexts["msgK3"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        // Each gear gets three writes in a fixed order: fade rate, fade time, then
                        // extended fade time. FadeRate and FadeTime are cast to int for the call,
                        // while the extended value comes from getUploadExtFadeTime rather than
                        // from a stored field.
                        chan.CtrlGear.setFadeRate(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].FadeRate);
                        // A check follows every single bus write, so a cancel can stop the job
                        // with only part of one gear's fading written. Nothing here reverts what
                        // was already sent to earlier gears.
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setFadeTime(chan.Cache.Gears[i].ShortAddress, (int)chan.Cache.Gears[i].FadeTime);
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setExtFadeTime(chan.Cache.Gears[i].ShortAddress,
                            chan.Cache.Gears[i].getUploadExtFadeTime());
                        if (pm.Cancel.Value) return;
                    }
                }
            }
            else
            {
                // The single-channel branch sends the same three writes per gear in the same
                // order, with the same check after each.
                for (int i = 0; i < channel.Cache.Gears.Length; i++)
                {
                    pm.setMessage(
                        ChannelMultiAccess.suplTexts["msgK3"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    channel.CtrlGear.setFadeRate(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].FadeRate);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setFadeTime(channel.Cache.Gears[i].ShortAddress, (int)channel.Cache.Gears[i].FadeTime);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setExtFadeTime(channel.Cache.Gears[i].ShortAddress,
                        channel.Cache.Gears[i].getUploadExtFadeTime());
                    if (pm.Cancel.Value) return;
                }
            }
        }

        /**
       * Uploads the range limits of every DALI-1.02 device.
       */
        public static void GearUploadLimits(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int i = 0; i < chan.Cache.Gears.Length; i++)
                    {
                        // Each gear gets up to six calls: max and min level, then the
                        // system-failure and power-on levels. For type-8 gear, a colour step comes
                        // ahead of each of those last two writes.
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK4"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        // Max level is written before min level, and every cached level is cast to
                        // int for the call.
                        chan.CtrlGear.setMaxLevel(chan.Cache.Gears[i].ShortAddress, (int)chan.Cache.Gears[i].MaxLevel);
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setMinLevel(chan.Cache.Gears[i].ShortAddress, (int)chan.Cache.Gears[i].MinLevel);
                        if (pm.Cancel.Value) return;

                        // For gear reporting device type 8, setTempOutput is called on the
                        // DT8Color entry matching the level about to be written, with the channel
                        // and short address. This keeps that colour step directly ahead of the
                        // level write for the same address.
                        if (chan.Cache.Gears[i].hasDeviceType(8))
                        {
                            chan.Cache.Gears[i].DT8Color.SystemFailureLevel.setTempOutput(chan,
                                chan.Cache.Gears[i].ShortAddress);
                        }
                        // This check sits between the colour step and its level write, so a cancel
                        // can leave a type-8 gear with the colour step sent but the level itself
                        // not written.
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setSystemFailureLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].SystemFailureLevel);
                        if (chan.Cache.Gears[i].hasDeviceType(8))
                        {
                            chan.Cache.Gears[i].DT8Color.PowerOnLevel.setTempOutput(chan, chan.Cache.Gears[i].ShortAddress);
                        }
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setPowerOnLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].PowerOnLevel);
                        if (pm.Cancel.Value) return;
                    }
                }
            }
            else
            {
                // The single-channel branch repeats the same write order and type-8 colour steps
                // for each cached gear.
                for (int i = 0; i < channel.Cache.Gears.Length; i++)
                {
                    pm.setMessage(
                        ChannelMultiAccess.suplTexts["msgK4"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    channel.CtrlGear.setMaxLevel(channel.Cache.Gears[i].ShortAddress, (int)channel.Cache.Gears[i].MaxLevel);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setMinLevel(channel.Cache.Gears[i].ShortAddress, (int)channel.Cache.Gears[i].MinLevel);
                    if (pm.Cancel.Value) return;

                    if (channel.Cache.Gears[i].hasDeviceType(8))
                    {
                        channel.Cache.Gears[i].DT8Color.SystemFailureLevel.setTempOutput(channel,
                            channel.Cache.Gears[i].ShortAddress);
                    }
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setSystemFailureLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].SystemFailureLevel);
                    if (channel.Cache.Gears[i].hasDeviceType(8))
                    {
                        channel.Cache.Gears[i].DT8Color.PowerOnLevel.setTempOutput(channel, channel.Cache.Gears[i].ShortAddress);
                    }
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setPowerOnLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].PowerOnLevel);
                    if (pm.Cancel.Value) return;
                }
            }
        }

        /**
		* Uploads the group memberships of every DALI-1.02 device.
		*/
        public static void GearUploadGroups(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int i = 0; i < chan.Cache.Gears.Length; i++)
                    {
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK5"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        // Every group index in the cached Groups array is sent, not only the set
                        // ones: true joins and false leaves. The device's membership is therefore
                        // driven to the cached pattern one group at a time. Example: Groups[3]
                        // false sends leaveDeviceGroup(address, 3) even if the gear was never in
                        // group 3.
                        for (int j = 0; j < chan.Cache.Gears[i].Groups.Length; j++)
                        {
                            if (chan.Cache.Gears[i].Groups[j])
                            {
                                chan.CtrlGear.joinDeviceGroup(chan.Cache.Gears[i].ShortAddress, j);
                            } else
                            {
                                chan.CtrlGear.leaveDeviceGroup(chan.Cache.Gears[i].ShortAddress, j);
                            }

                            // Checked after each group command, so a cancel can leave a gear with
                            // only its lower-numbered groups updated.
                            if (pm.Cancel.Value) return;
                        }

                        if (pm.Cancel.Value) return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < channel.Cache.Gears.Length; i++)
                {
                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK5"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    // Single-channel branch: the same join-or-leave pass over every group index of
                    // each cached gear.
                    for (int j = 0; j < channel.Cache.Gears[i].Groups.Length; j++)
                    {
                        if (channel.Cache.Gears[i].Groups[j])
                        {
                            channel.CtrlGear.joinDeviceGroup(channel.Cache.Gears[i].ShortAddress, j);
                        } else
                        {
                            channel.CtrlGear.leaveDeviceGroup(channel.Cache.Gears[i].ShortAddress, j);
                        }

                        if (pm.Cancel.Value) return;
                    }

                    if (pm.Cancel.Value) return;
                }
            }
        }

        /**
       * Uploads the scenes of every DALI-1.02 device.
       */
        public static void GearUploadScenes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int i = 0; i < chan.Cache.Gears.Length; i++)
                    {
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK6"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        DALI102Gear gear = chan.Cache.Gears[i];
                        // One command per scene slot, using the slot index j as the scene number
                        // and the cached Scenes[j] level cast to int. Every slot is written,
                        // whatever value it holds.
                        for (int j = 0; j < gear.Scenes.Length; j++)
                        {
                            // For type-8 gear, the matching DT8Color.Scenes[j] entry gets
                            // setTempOutput ahead of its level, following the same pattern as the
                            // limits job.
                            if (gear.hasDeviceType(8))
                            {
                                gear.DT8Color.Scenes[j].setTempOutput(chan, gear.ShortAddress);
                            }
                            // A cancel here can leave the colour step of scene j sent without its
                            // level, and every later scene untouched.
                            if (pm.Cancel.Value) return;
                            chan.CtrlGear.setDeviceSceneLevel(gear.ShortAddress, j, (int)gear.Scenes[j]);
                            if (pm.Cancel.Value) return;
                        }

                        if (pm.Cancel.Value) return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < channel.Cache.Gears.Length; i++)
                {
                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK6"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    DALI102Gear gear = channel.Cache.Gears[i];
                    // Single-channel branch: the same per-scene colour step and level write, in
                    // slot order.
                    for (int j = 0; j < gear.Scenes.Length; j++)
                    {
                        if (gear.hasDeviceType(8))
                        {
                            gear.DT8Color.Scenes[j].setTempOutput(channel, gear.ShortAddress);
                        }
                        if (pm.Cancel.Value) return;
                        channel.CtrlGear.setDeviceSceneLevel(gear.ShortAddress, j, (int)gear.Scenes[j]);
                        if (pm.Cancel.Value) return;
                    }

                    if (pm.Cancel.Value) return;
                }
            }
        }





        /**
         * Uploads DALI-1.02 attribute upload method.
         */
        public static void GearUploadAllAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int i = 0; i < chan.Cache.Gears.Length; i++)
                    {
                        // One pass per gear combines the four upload jobs in the order fadings,
                        // limits, groups, scenes, all under a single msgK7 label. A cancel
                        // anywhere returns at once, leaving the later sections of that gear and
                        // all later gears unsent.
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK7"].Replace("%1%",
                            ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        chan.CtrlGear.setFadeRate(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].FadeRate);
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setFadeTime(chan.Cache.Gears[i].ShortAddress, (int)chan.Cache.Gears[i].FadeTime);
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setExtFadeTime(chan.Cache.Gears[i].ShortAddress,
                            chan.Cache.Gears[i].getUploadExtFadeTime());
                        if (pm.Cancel.Value) return;

                        chan.CtrlGear.setMaxLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].MaxLevel);
                        if (pm.Cancel.Value) return;
                        chan.CtrlGear.setMinLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].MinLevel);
                        if (pm.Cancel.Value) return;

                        // Same type-8 colour step before the system-failure level as in
                        // GearUploadLimits.
                        if (chan.Cache.Gears[i].hasDeviceType(8))
                        {
                            chan.Cache.Gears[i].DT8Color.SystemFailureLevel.setTempOutput(chan,
                                chan.Cache.Gears[i].ShortAddress);
                        }
                        if (pm.Cancel.Value) return;

                        chan.CtrlGear.setSystemFailureLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].SystemFailureLevel);
                        if (pm.Cancel.Value) return;

                        if (chan.Cache.Gears[i].hasDeviceType(8))
                        {
                            chan.Cache.Gears[i].DT8Color.PowerOnLevel.setTempOutput(chan,
                                chan.Cache.Gears[i].ShortAddress);
                        }
                        if (pm.Cancel.Value) return;

                        chan.CtrlGear.setPowerOnLevel(chan.Cache.Gears[i].ShortAddress,
                            (int)chan.Cache.Gears[i].PowerOnLevel);
                        if (pm.Cancel.Value) return;

                        // Group section: every index is joined or left according to the cache,
                        // exactly as in GearUploadGroups.
                        for (int j = 0; j < chan.Cache.Gears[i].Groups.Length; j++)
                        {
                            if (chan.Cache.Gears[i].Groups[j])
                            {
                                chan.CtrlGear.joinDeviceGroup(chan.Cache.Gears[i].ShortAddress, j);
                            }
                            else
                            {
                                chan.CtrlGear.leaveDeviceGroup(chan.Cache.Gears[i].ShortAddress, j);
                            }

                            if (pm.Cancel.Value) return;
                        }

                        if (pm.Cancel.Value) return;

                        // Scene section: every slot is written, with the type-8 colour step first,
                        // as in GearUploadScenes.
                        DALI102Gear gear = chan.Cache.Gears[i];
                        for (int j = 0; j < gear.Scenes.Length; j++)
                        {
                            if (gear.hasDeviceType(8))
                            {
                                gear.DT8Color.Scenes[j].setTempOutput(chan, gear.ShortAddress);
                            }
                            if (pm.Cancel.Value) return;
                            chan.CtrlGear.setDeviceSceneLevel(gear.ShortAddress, j, (int)gear.Scenes[j]);
                            if (pm.Cancel.Value) return;
                        }

                        if (pm.Cancel.Value) return;
                    }
                }
            }
            else
            {


                // The single-channel branch repeats the same sequence. A change to the order or
                // the writes above has to be made here too, and in the four single-purpose upload
                // jobs, to keep them alike.
                for (int i = 0; i < channel.Cache.Gears.Length; i++)
                {
                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK7"].Replace("%1%",
                       ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    channel.CtrlGear.setFadeRate(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].FadeRate);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setFadeTime(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].FadeTime);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setExtFadeTime(channel.Cache.Gears[i].ShortAddress,
                        channel.Cache.Gears[i].getUploadExtFadeTime());
                    if (pm.Cancel.Value) return;

                    channel.CtrlGear.setMaxLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].MaxLevel);
                    if (pm.Cancel.Value) return;
                    channel.CtrlGear.setMinLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].MinLevel);
                    if (pm.Cancel.Value) return;

                    if (channel.Cache.Gears[i].hasDeviceType(8))
                    {
                        channel.Cache.Gears[i].DT8Color.SystemFailureLevel.setTempOutput(channel,
                            channel.Cache.Gears[i].ShortAddress);
                    }
                    if (pm.Cancel.Value) return;

                    channel.CtrlGear.setSystemFailureLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].SystemFailureLevel);
                    if (pm.Cancel.Value) return;

                    if (channel.Cache.Gears[i].hasDeviceType(8))
                    {
                        channel.Cache.Gears[i].DT8Color.PowerOnLevel.setTempOutput(channel,
                            channel.Cache.Gears[i].ShortAddress);
                    }
                    if (pm.Cancel.Value) return;

                    channel.CtrlGear.setPowerOnLevel(channel.Cache.Gears[i].ShortAddress,
                        (int)channel.Cache.Gears[i].PowerOnLevel);
                    if (pm.Cancel.Value) return;

                    for (int j = 0; j < channel.Cache.Gears[i].Groups.Length; j++)
                    {
                        if (channel.Cache.Gears[i].Groups[j])
                        {
                            channel.CtrlGear.joinDeviceGroup(channel.Cache.Gears[i].ShortAddress, j);
                        }
                        else
                        {
                            channel.CtrlGear.leaveDeviceGroup(channel.Cache.Gears[i].ShortAddress, j);
                        }

                        if (pm.Cancel.Value) return;
                    }

                    if (pm.Cancel.Value) return;

                    DALI102Gear gear = channel.Cache.Gears[i];
                    for (int j = 0; j < gear.Scenes.Length; j++)
                    {
                        if (gear.hasDeviceType(8))
                        {
                            gear.DT8Color.Scenes[j].setTempOutput(channel, gear.ShortAddress);
                        }
                        if (pm.Cancel.Value) return;
                        channel.CtrlGear.setDeviceSceneLevel(gear.ShortAddress, j, (int)gear.Scenes[j]);
                        if (pm.Cancel.Value) return;
                    }

                    if (pm.Cancel.Value) return;
                }
            }
        }

        public static void GearResetAllAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // Resets are broadcast: one resetDevice to the all-short-address target per
                    // channel, not one per cached gear. No progress text is set, and Cache.Gears
                    // is neither read nor changed by this job.
                    chan.CtrlGear.resetDevice(DALIAddress.fromAllShortAddress());
                }
            }
            else
            {
                // The single-channel reset is sent without any cancel check.
                channel.CtrlGear.resetDevice(DALIAddress.fromAllShortAddress());
            }
        }



        /**
        * DALI-1.03 read status flags of all inputs.
        */
        public static void InputLoadAllStatus(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // Input-device counterpart of GearLoadAllStatus: one status-helper call per
                    // channel, with the unfilled msgK14 template.
                    DALIQuickAccess.loadAllDALI103Status(chan, pm, ChannelMultiAccess.suplTexts["msgK14"]);
                }

            } else
            {
                DALIQuickAccess.loadAllDALI103Status(channel, pm, ChannelMultiAccess.suplTexts["msgK14"]);
            }

        }

        /**
        * Loads all the attributes of DALI 1.03 devices.
        */
        public static void InputLoadAllAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // Walks Cache.Inputs the way the gear loaders walk Cache.Gears. For example,
                    // ChannelID 0 and index 2 label the input "A2".
                    for (int j = 0; j < chan.Cache.Inputs.Length; j++)
                    {
                        if (pm.Cancel.Value) return;

                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK8"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (j).ToString()));
                        // The bool result of loadDALI103MostData is ignored here; the next
                        // iteration's check is what stops the loop on cancel.
                        gateway.DALIQuicks.loadDALI103MostData(chan, chan.Cache.Inputs[j], ref pm.Cancel.Value);
                    }
                }
            }
            else
            {
                // Single-channel branch: the same per-input read with the same label and cancel
                // check.
                for (int j = 0; j < channel.Cache.Inputs.Length; j++)
                {
                    if (pm.Cancel.Value) return;

                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK8"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (j).ToString()));
                    gateway.DALIQuicks.loadDALI103MostData(channel, channel.Cache.Inputs[j], ref pm.Cancel.Value);
                }
            }

        }

        /**
          * Loads all the attributes of the instances or unit devices presented at the connected DALI 1.03 device inputs.
          */
        public static void InputLoadAllAttributesInstances(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int j = 0; j < chan.Cache.Inputs.Length; j++)
                    {

                        if (pm.Cancel.Value) return;

                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK9"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (j).ToString()));
                        // Instances are read only when loadDALI103MostData returned true for the
                        // device itself. The extra check below stops before the instance pass if
                        // pm.Cancel.Value was set during the device read.
                        if (gateway.DALIQuicks.loadDALI103MostData(chan, chan.Cache.Inputs[j], ref pm.Cancel.Value))
                        {
                            if (pm.Cancel.Value) return;

                            // msgK16 is passed straight from the dictionary, so all three of its
                            // placeholders are still in place for the instance loader.
                            gateway.DALIQuicks.loadDALI103Instances(chan, chan.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK16"]);
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < channel.Cache.Inputs.Length; j++)
                {
                    if (pm.Cancel.Value) return;

                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK9"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (j).ToString()));
                    // Same gating in the single-channel branch: no instance read follows a failed
                    // or cancelled device read.
                    if (gateway.DALIQuicks.loadDALI103MostData(channel, channel.Cache.Inputs[j], ref pm.Cancel.Value))
                    {
                        if (pm.Cancel.Value) return;

                        gateway.DALIQuicks.loadDALI103Instances(channel, channel.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK16"]);
                    }
                }
            }

        }

        /**
         * Loads all the attributes from the device inputs, instances and units, and all the memory bank contents.
         */
        public static void InputLoadAllAndMemory(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    for (int j = 0; j < chan.Cache.Inputs.Length; j++)
                    {
                        if (pm.Cancel.Value) return;

                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK10"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (j).ToString()));
                        // Three reads per input, each gated: the attributes first, then, only if
                        // they loaded, the instances, then the memory banks. A cancel check
                        // separates every step.
                        if (gateway.DALIQuicks.loadDALI103MostData(chan, chan.Cache.Inputs[j], ref pm.Cancel.Value))
                        {
                            if (pm.Cancel.Value) return;
                            gateway.DALIQuicks.loadDALI103Instances(chan, chan.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK16"]);

                            if (pm.Cancel.Value) return;
                            // Unlike the gear bank loader, this one is called on
                            // gateway.DALIQuicks and takes no bank-selection setting; msgK17 goes
                            // in unfilled.
                            gateway.DALIQuicks.loadAllDALI103Banks(chan, chan.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK17"]);
                            if (pm.Cancel.Value) return;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < channel.Cache.Inputs.Length; j++)
                {
                    if (pm.Cancel.Value) return;

                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK10"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (j).ToString()));
                    // The single-channel branch follows the same attribute, instance and bank
                    // order with the same checks.
                    if (gateway.DALIQuicks.loadDALI103MostData(channel, channel.Cache.Inputs[j], ref pm.Cancel.Value))
                    {
                        if (pm.Cancel.Value) return;
                        gateway.DALIQuicks.loadDALI103Instances(channel, channel.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK16"]);
                        if (pm.Cancel.Value) return;
                        gateway.DALIQuicks.loadAllDALI103Banks(channel, channel.Cache.Inputs[j], pm, ref pm.Cancel.Value, ChannelMultiAccess.suplTexts["msgK17"]);
                        if (pm.Cancel.Value) return;
                    }
                }
            }
        }

        /**
        * Upload the attributes every DALI-1.03 device.
        */
        public static void InputUploadAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {

                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;
                    // A broadcast startQuiescent goes out to the whole channel before any input is
                    // uploaded. The matching stop is sent after the loop unless
                    // CommonAttributes.DALI_MuteAllDevices is set.
                    chan.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());

                    for (int i = 0; i < chan.Cache.Inputs.Length; i++)
                    {
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK11"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        // Cleared before each input, so a CancelReading set while uploading one
                        // input does not carry into the next. Only a flag set during the channel's
                        // last input is still set when the channel check runs.
                        gateway.DALIQuicks.CancelReading = false;

                        // Each cached input is uploaded with a fixed false as the last argument;
                        // pm.Cancel.Value goes by ref as in the loaders.
                        gateway.DALIQuicks.uploadDALI103Device(chan, chan.Cache.Inputs[i], ref pm.Cancel.Value, false);
                        // Here the loop uses break instead of return, so a cancel still reaches
                        // the stopQuiescent broadcast below. The channel loop's top check then
                        // decides whether another channel starts.
                        if (pm.Cancel.Value) break;
                    }

                    // With DALI_MuteAllDevices set, no stop is sent, so the channel's inputs are
                    // left as startQuiescent put them when the job returns.
                    if (!CommonAttributes.DALI_MuteAllDevices)
                    {
                        chan.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                    }
                }
            }
            else
            {
                // The single-channel branch brackets its whole input loop with the same start and
                // conditional stop broadcasts.
                channel.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());

                for (int i = 0; i < channel.Cache.Inputs.Length; i++)
                {
                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK11"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    gateway.DALIQuicks.CancelReading = false;

                    gateway.DALIQuicks.uploadDALI103Device(channel, channel.Cache.Inputs[i], ref pm.Cancel.Value, false);
                    if (pm.Cancel.Value) break;
                }

                if (!CommonAttributes.DALI_MuteAllDevices)
                {
                    channel.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                }
            }
        }

        /**
         * upload the attributes of the connected instance or unit devices at every DALI 1.03 device.
         */
        public static void InputUploadAttributesInstances(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    chan.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());

                    for (int i = 0; i < chan.Cache.Inputs.Length; i++)
                    {
                        pm.setMessage(ChannelMultiAccess.suplTexts["msgK12"].Replace("%1%", ((char)('A' + chan.ChannelID)).ToString() + (i).ToString()));

                        gateway.DALIQuicks.CancelReading = false;

                        gateway.DALIQuicks.uploadDALI103Device(chan, chan.Cache.Inputs[i], ref pm.Cancel.Value, false);
                        // A cancel after the device upload skips that input's instances as well as
                        // the remaining inputs.
                        if (pm.Cancel.Value) break;

                        // Instances is walked by Count and index after its device has been
                        // uploaded. An input with an empty list goes straight on to the next
                        // input.
                        for (int j = 0; j < chan.Cache.Inputs[i].Instances.Count; j++)
                        {
                            gateway.DALIQuicks.uploadDALI103Instance(chan, chan.Cache.Inputs[i].Instances[j], ref pm.Cancel.Value, false);
                            // This break leaves only the instance loop. The check after it carries
                            // the cancel out of the input loop too, so stopQuiescent is still
                            // reached.
                            if (pm.Cancel.Value) break;
                        }
                        if (pm.Cancel.Value) break;
                    }

                    if (!CommonAttributes.DALI_MuteAllDevices)
                    {
                        chan.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                    }
                }
            }
            else
            {
                // Single-channel branch: the device-then-instances order, the break chain and the
                // quiescent bracket are the same as above.
                channel.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());

                for (int i = 0; i < channel.Cache.Inputs.Length; i++)
                {
                    pm.setMessage(ChannelMultiAccess.suplTexts["msgK12"].Replace("%1%", ((char)('A' + channel.ChannelID)).ToString() + (i).ToString()));

                    gateway.DALIQuicks.CancelReading = false;

                    gateway.DALIQuicks.uploadDALI103Device(channel, channel.Cache.Inputs[i], ref pm.Cancel.Value, false);
                    if (pm.Cancel.Value) break;

                    for (int j = 0; j < channel.Cache.Inputs[i].Instances.Count; j++)
                    {
                        gateway.DALIQuicks.uploadDALI103Instance(channel, channel.Cache.Inputs[i].Instances[j], ref pm.Cancel.Value, false);
                        if (pm.Cancel.Value) break;
                    }
                    if (pm.Cancel.Value) break;
                }

                if (!CommonAttributes.DALI_MuteAllDevices)
                {
                    channel.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                }
            }
        }

        /**
         * Resets all input attributes to factory defaults
         */
        public static void InputResetAllAttributes(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // A broadcast reset per channel, like GearResetAllAttributes but through
                    // CtrlInput. The check after it stops the job before the next channel is
                    // reset.
                    chan.CtrlInput.resetDevice(DALIAddress.fromAllShortAddress());
                    if (pm.Cancel.Value) break;
                }
            }
            else
            {
                // The single-channel reset is sent without a cancel check.
                channel.CtrlInput.resetDevice(DALIAddress.fromAllShortAddress());
            }
        }

        /**
         * Disable the application controller for all input device.
         */
        public static void InputDisableApplicationController(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // One disableAppController per channel, sent to the all-short-address target
                    // rather than to each cached input. A cancel stops the job before the next
                    // channel.
                    chan.CtrlInput.disableAppController(DALIAddress.fromAllShortAddress());
                    if (pm.Cancel.Value) break;
                }
            }
            else
            {
                channel.CtrlInput.disableAppController(DALIAddress.fromAllShortAddress());
            }
        }

        /**
         * Enable the application controller for all input device.
         */
        public static void InputEnableApplicationController(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // Counterpart of the disable job: the same per-channel broadcast and checks,
                    // sending enableAppController instead.
                    chan.CtrlInput.enableAppController(DALIAddress.fromAllShortAddress());
                    if (pm.Cancel.Value) break;
                }
            }
            else
            {
                channel.CtrlInput.enableAppController(DALIAddress.fromAllShortAddress());
            }
        }

        /**
         * Reset power cycle flag sent by input devices.
         */
        public static void InputResetPowerCycleFlag(ProcessingMessage pm)
        {
            if (pm.Parameter1 == null) return;

            MivanorGateway gateway = (MivanorGateway)pm.Parameter1;
            DALIChannelControl channel = (DALIChannelControl)pm.Parameter2;

            gateway.DALIQuicks.CancelReading = false;

            if (channel == null)
            {
                foreach (DALIChannelControl chan in gateway.Channels)
                {
                    if (gateway.DALIQuicks.CancelReading || pm.isCancel()) break;

                    // resetPowerCycle is broadcast once per channel. As in the other broadcast
                    // jobs, only the multi-channel loop checks for cancel.
                    chan.CtrlInput.resetPowerCycle(DALIAddress.fromAllShortAddress());
                    if (pm.Cancel.Value) break;
                }
            }
            else
            {
                channel.CtrlInput.resetPowerCycle(DALIAddress.fromAllShortAddress());
            }
        }

    }
}
