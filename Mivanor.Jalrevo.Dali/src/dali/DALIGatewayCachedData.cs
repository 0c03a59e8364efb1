/*
 * Keeps one control device's cached variable address lists, flash bytes, storage and thread
 * settings, and thread layouts, and converts them to and from a keyed text form. saveToStream
 * writes each part under its own key, and loadFromTokenStream reads the same keys back, so the key
 * names must stay the same in both. reorderCodes works on Threads and
 * DeviceInformation.StorageInfo and should run after the thread list or flash size changes.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Holds all cacheable data describing a control device.
    /// </summary>
    public class DALIGatewayCachedData
    {
        /// <summary>
        /// A collection of RAM variable addresses.
        /// </summary>
        public readonly List<uint> RAMVariables = new List<uint>();

        /// <summary>
        /// A collection of NVM variable addresses.
        /// </summary>
        public readonly List<uint> NVMVariables = new List<uint>();

        /// <summary>
        /// A collection of bytes that describe RGBLED threads etc.
        /// </summary>
        public readonly List<byte> Flash = new List<byte>();

        /// <summary>
        /// Controller storage configuration settings.
        /// </summary>
        public readonly ControlDeviceInformation DeviceInformation = new ControlDeviceInformation();

        /// <summary>
        /// A collection of threads that may run upon the device
        /// </summary>
        public List<ThreadConfiguration> Threads = new List<ThreadConfiguration>();

        /// <summary>
        /// Correctly reorders the code in flash so that it runs back to fit.
        /// </summary>
        public void reorderCodes()
        {
            // Two passes: the first aligns code sizes and assigns extended RAM, and the second
            // uses those aligned sizes to place code.
            var totalCode = 0;
            var totalExtend = 0;

            for (var i = 0; i < Threads.Count; i++)
            {
                // Addition binds before the mask, so this rounds up to a multiple of 128: 200
                // becomes 327, and 327 masked gives 256. A size of 0 stays 0.
                Threads[i].CodeSize = Threads[i].CodeSize + 127 & 0xFFFF80;
                totalCode += Threads[i].CodeSize;
                // Each thread gets the running total before its own count is added, so extended
                // RAM is packed from 0. Counts 4 and 10 give addresses 0 and 4.
                Threads[i].ExtendRAMAddress = totalExtend;
                totalExtend += Threads[i].ExtendRAMCount;
            }

            // Reset so that the total becomes the space already taken from the top of flash.
            totalCode = 0;
            for (var i = 0; i < Threads.Count; i++)
            {
                // Code is stacked downward from the end of flash. With 4096 bytes of flash and
                // sizes 256 and 128, the starts are 3840 and 3712.
                Threads[i].CodeStartAddress = DeviceInformation.StorageInfo.FlashStorageSize - Threads[i].CodeSize - totalCode;
                totalCode += Threads[i].CodeSize;
            }
        }

        /// <summary>
        /// Saves this configuration file to some stream
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "StorageSize", DeviceInformation.StorageInfo.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "ThreadInfo", DeviceInformation.ThreadInfo.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "RAMs", RAMVariables.ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "NVMs", NVMVariables.ToArray(), true);
            var dtata = new StringBuilder();
            for (var i = 0; i < Flash.Count; i++)
            {
                // Two upper-case hex digits per byte, which is the pairing that
                // loadFromTokenStream splits on.
                dtata.Append(Flash[i].ToString("X2"));
            }
            SerializeSaver.saveToStream(otBuf, "Flash", dtata.ToString(), true);

            for (var i = 0; i < Threads.Count; i++)
            {
                // Threads are numbered from 0 without gaps, because loading stops at the first
                // missing index.
                otBuf.WriteLine("\"Threads_" + i + "\" : { ");
                Threads[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }

            // The closing entry carries no trailing comma, unlike the thread blocks before it.
            otBuf.WriteLine("\"END\":\"END\"");
        }


        /// <summary>
        /// Imports from a token stream
        /// </summary>
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            // A section whose key is absent keeps its current contents, except Threads, which is
            // always cleared.
            var ttk = tks.findSubTokenByName("StorageSize");
            if (ttk != null)
            {
                DeviceInformation.StorageInfo.deserializeSave(ttk.value);
            }
            ttk = tks.findSubTokenByName("ThreadInfo");
            if (ttk != null)
            {
                DeviceInformation.ThreadInfo.deserializeSave(ttk.value);
            }

            ttk = tks.findSubTokenByName("RAMs");
            if (ttk != null)
            {
                RAMVariables.Clear();
                if (ttk.values != null)
                    foreach (var s in ttk.values)
                    {
                        var parsed = uint.TryParse(s, out var jj);
                        // Reading stops at the first value that is not an unsigned integer, and
                        // the values before it are kept.
                        if (!parsed) break;
                        RAMVariables.Add(jj);
                    }
            }

            ttk = tks.findSubTokenByName("NVMs");
            if (ttk != null)
            {
                NVMVariables.Clear();
                if (ttk.values != null)
                    foreach (var s in ttk.values)
                    {
                        var parsed = uint.TryParse(s, out var jj);
                        if (!parsed) break;
                        NVMVariables.Add(jj);
                    }
            }

            ttk = tks.findSubTokenByName("Flash");
            if (ttk != null)
            {
                Flash.Clear();
                try
                {
                    if (ttk.value != null)
                    {
                        // Rounds down to an even length, so a stray last digit is dropped: 7
                        // characters give 3 bytes.
                        var bLen = ttk.value.Length / 2;
                        bLen *= 2;
                        for (var i = 0; i < bLen; i += 2)
                        {
                            var hexPair = ttk.value.Substring(i, 2);
                            // An invalid pair throws into the catch below, so Flash keeps only the
                            // bytes parsed before it.
                            var bte = int.Parse(hexPair, NumberStyles.HexNumber);
                            Flash.Add((byte)bte);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            Threads.Clear();
            // Reads Threads_0, Threads_1 and so on until the first missing index, with at most 250
            // threads. If Threads_2 is missing, later entries are ignored.
            for (var i = 0; i < 250; i++)
            {
                ttk = tks.findSubTokenByName("Threads_" + i);
                if (ttk == null) break;
                var ths = new ThreadConfiguration();
                ths.loadFromTokenStream(ttk);
                Threads.Add(ths);
            }
        }
    }
}
