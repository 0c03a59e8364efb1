/*
 * Holds the state of one input device on a channel (owner, short address, group flags, feedback
 * settings, memory banks, feature codes and instances) and converts it to and from a saved keyed
 * form. saveToStream writes each field as a named entry through SerializeSaver, and
 * loadFromTokenStream reads the entries back by the same names from a SerialTokens tree, falling
 * back to defaults for absent keys. Groups travel as one integer bit mask through convertGroups
 * and copyGroups. Instances are written as nested blocks and rebuilt with this object and their
 * index.
 */
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// One input device on a channel, with settings that round-trip through saveToStream and
    /// loadFromTokenStream.
    /// </summary>
    public class DALI103Inputs
    {
        public bool DataIsValid;
        public DALIChannelControl OwnerChannel;
        public DALI103Feedback Feedback = new DALI103Feedback();
        public DALI103InputStatus Status = new DALI103InputStatus();
        public DALI103InputCapability Capability = new DALI103InputCapability();
        public uint ChannelID;
        public int FM105Version;
        public DALIAddress ShortAddress;
        public string DisplayName = "";
        public string Version = "2.0";
        public List<DALI10xMemoryBank> Banks = new List<DALI10xMemoryBank>();
        /// <summary>
        /// One flag per group 0 to 31; entry n matches bit n of the mask used by convertGroups and
        /// copyGroups.
        /// </summary>
        public bool[] Groups = new bool[32];
        /// <summary>
        /// Starts empty so hasFeature and saveToStream work before any load; a load replaces it
        /// only when a Features array is present.
        /// </summary>
        public ushort[] Features = new ushort[0];
        public List<DALI103InputInstance> Instances = new List<DALI103InputInstance>();
        public short OperationMode;
        public bool PowerNotificationOn = false;
        public DALISignalQualityInfo DALISignalQuality = new DALISignalQualityInfo();

        public DALI103Inputs(DALIChannelControl owner)
        {
            OwnerChannel = owner;
            // Without an explicit address the device starts at individual short address 0.
            ShortAddress = DALIAddress.fromIndividualShortAddress(0);
        }

        public DALI103Inputs(DALIChannelControl owner, DALIAddress addr)
        {
            OwnerChannel = owner;
            ShortAddress = addr;
        }

        /// <summary>
        /// Linear search of Features; an empty array always gives false.
        /// </summary>
        public bool hasFeature(ushort ft)
        {
            return Features.Contains(ft);
        }

        /// <summary>
        /// Identifier as gateway.channel.address, shortening to channel.address or just the address
        /// when owners are absent.
        /// </summary>
        public string getUUID()
        {
            if (OwnerChannel == null)
            {
                return ShortAddress.ToString();
            }
            if (OwnerChannel.OwnerGateway == null)
            {
                return OwnerChannel.ChannelID.ToString() + "." + ShortAddress.ToString();
            }
            return OwnerChannel.OwnerGateway.GWYSequence.ToString() + "." + OwnerChannel.ChannelID.ToString() + "." + ShortAddress.ToString();
        }

        public void copyGroups(long grps)
        {
            // Every entry is overwritten, so old memberships are cleared, e.g. grps 5 sets
            // Groups[0] and Groups[2] and clears the rest.
            for (int Inx = 0; Inx < Groups.Length; Inx++)
            {
                // The int shift keeps only 32 bits, which matches the 32 entries of Groups.
                Groups[Inx] = (grps & (1 << Inx)) != 0;

            }
        }

        public long convertGroups()
        {
            // Uses a long shift so bit 31 stays a positive bit, e.g. Groups[0] and Groups[2] set
            // give 5; copyGroups reverses this.
            long grps = 0;
            for (int Inx = 0; Inx < Groups.Length; Inx++)
            {
                if (Groups[Inx])
                {
                    grps |= (1L << Inx);
                }

            }
            return grps;
        }

        /// <summary>
        /// Key names must match those read in loadFromTokenStream; the closing End entry follows
        /// the last comma-terminated entry.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "DisplayName", DisplayName, true);
            SerializeSaver.saveToStream(otBuf, "Version", Version, true);
            SerializeSaver.saveToStream(otBuf, "FM105Version", FM105Version.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "OperationMode", OperationMode.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "Groups", convertGroups().ToString(), true);
            SerializeSaver.saveToStream(otBuf, "Status", Status.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "Capability", Capability.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "PowerNotificationOn", PowerNotificationOn ? "1" : "0", true);  // added later, may not exists
            SerializeSaver.saveToStream(otBuf, "DALISignQuali", DALISignalQuality.serializeSave(), true);

            // Activated is first and ColorCapability last, and the loader reads values by
            // position.
            SerializeSaver.saveToStream(otBuf, "FeedbackVALS", new string[] {
                Feedback.Activated ? "1" : "0",
                Feedback.Capability.ToString(),
                Feedback.Timing.ToString(),
                Feedback.ActiveBrightness.ToString(),
                Feedback.ActiveColor.ToString(),
                Feedback.InactiveBrightness.ToString(),
                Feedback.InactiveColor.ToString(),
                Feedback.ActiveVolume.ToString(),
                Feedback.ActivePitch.ToString(),
                Feedback.ColorCapability.ToString()
            }, true);

            // Banks are written as Bank_0, Bank_1 and so on without gaps, since the loader stops
            // at the first missing index.
            for (int Inx = 0; Inx < Banks.Count; Inx++)
            {
                SerializeSaver.saveToStream(otBuf, "Bank_" + Inx.ToString(), Banks[Inx].serializeSave(), true);
            }

            // Feature codes are saved as decimal strings in the same order as Features.
            List<String> sft = new List<string>();
            sft.Clear();
            foreach (ushort ft in Features)
            {
                sft.Add(ft.ToString());
            }
            SerializeSaver.saveToStream(otBuf, "Features", sft.ToArray(), true);

            for (int Inx = 0; Inx < Instances.Count; Inx++)
            {
                // Instances are written as nested brace blocks directly, each closed with a
                // trailing comma so the End entry can follow.
                otBuf.WriteLine("\"Instance_" + Inx.ToString() + "\" : { ");
                Instances[Inx].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }

            // The only entry without a trailing comma, so it must stay last.
            otBuf.WriteLine("\"End\":\"End\"");
        }

        /// <summary>
        /// Missing keys fall back to defaults, so older files without PowerNotificationOn or
        /// ColorCapability still load.
        /// </summary>
        public void loadFromTokenStream(SerialTokens tks)
        {
            // An absent Version key gives an empty string, not the "2.0" field default.
            DisplayName = tks.getSubTokenStringByName("DisplayName", "");
            Version = tks.getSubTokenStringByName("Version", "");
            FM105Version = tks.getSubTokenIntByName("FM105Version", 0);
            OperationMode = (short)tks.getSubTokenIntByName("OperationMode", 0);
            // Groups are replaced entirely, so a missing key clears all group flags.
            copyGroups(tks.getSubTokenIntByName("Groups", 0));


            Status.deserializeSave(tks.getSubTokenStringByName("Status", ""));
            Capability.deserializeSave(tks.getSubTokenStringByName("Capability", ""));
            PowerNotificationOn = tks.getSubTokenIntByName("PowerNotificationOn", 0) != 0;
            DALISignalQuality.deserializeSave((tks.getSubTokenStringByName("DALISignQuali", "")));
            
            SerialTokens tk = tks.findSubTokenByName("FeedbackVALS");
            // A FeedbackVALS entry that is not an array or has fewer than eight values is ignored,
            // and Feedback keeps its current values.
            if (tk != null && tk.isArray && tk.values.Count >= 8)
            {
                Feedback.loadValues(tk.values);
            }
            // Cleared first so loading replaces the bank list rather than appending to it.
            Banks.Clear();
            // At most 256 banks and 64 instances are read back, each stopping at the first gap in
            // numbering.
            for (int Inx = 0; Inx < 256; Inx++)
            {
                tk = tks.findSubTokenByName("Bank_" + Inx.ToString());
                if (tk == null)
                {
                    break;
                }
                DALI10xMemoryBank bnk = new DALI10xMemoryBank();

                // Each bank is rebuilt from the single string value stored under its key.
                bnk.deserializeSave(tk.value);
                Banks.Add(bnk);
            }

            tk = tks.findSubTokenByName("Features");
            if (tk != null && tk.isArray)
            {
                // Any entry that fails to parse becomes 0, since TryParse writes zero on failure.
                Features = new ushort[tk.values.Count];
                for (int Inx = 0; Inx < Features.Length; Inx++)
                {
                    ushort.TryParse(tk.values[Inx], out Features[Inx]);
                }
            }

            // Cleared first so a load replaces the instance list; each instance is built with this
            // object and its index before loading its own block.
            Instances.Clear();
            for (int Inx = 0; Inx < 64; Inx++)
            {
                tk = tks.findSubTokenByName("Instance_" + Inx.ToString());
                if (tk == null)
                {
                    break;
                }

                DALI103InputInstance bnk = new DALI103InputInstance(this, Inx);

                bnk.loadFromTokenStream(tk);
                Instances.Add(bnk);
            }
        }
    }
}
