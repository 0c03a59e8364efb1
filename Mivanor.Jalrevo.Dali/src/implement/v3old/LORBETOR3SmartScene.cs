/*
 * Stores one scene record and converts it to and from the named-token text format. saveToStream
 * writes each field under an S-prefixed name through SerializeSaver, and loadFromTokenStream reads
 * the same names back. When a name is absent, loading falls back to 0, an empty string or the
 * token helper's array default. The byte array Codes travels as an uppercase hex string.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;

using mivanor.jalrevo.util;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3SmartScene
    {
        public String DisplayName;

        public uint SceneID;
        public uint Activation;
        public uint MovieFileID;
        public uint SyncTimerID;

        /// <summary>
        /// The 29-entry default is replaced by whatever array loadFromTokenStream reads.
        /// </summary>
        public uint[] Reserved = new uint[29];
        public uint[] DefaultLocalVariables = new uint[0];

        public byte[] Codes = new byte[0];

        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "SName", DisplayName, true);
            SerializeSaver.saveToStream(otBuf, "SSceneID", this.SceneID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "SActivation", this.Activation.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "SMFileID", this.MovieFileID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "SSyncTimerID", this.SyncTimerID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "SReserved", Reserved, true);
            SerializeSaver.saveToStream(otBuf, "SDefs", this.DefaultLocalVariables, true);

            StringBuilder sb = new StringBuilder();
            // Writes two hex digits per byte, so {0x0A, 0xFF} becomes "0AFF" and an empty Codes
            // writes an empty string.
            for (int i = 0; i < this.Codes.Length; i++)
            {
                sb.Append(Codes[i].ToString("X2"));
            }
            SerializeSaver.saveToStream(otBuf, "SCodes", sb.ToString(), false);
        }
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            DisplayName = tks.getSubTokenStringByName("SName", "");
            // The ulong values are cast to uint, keeping only their low 32 bits.
            SceneID = (uint)tks.getSubTokenULongByName("SSceneID", 0);
            Activation = (uint)tks.getSubTokenULongByName("SActivation", 0);
            MovieFileID = (uint)tks.getSubTokenULongByName("SMFileID", 0);
            SyncTimerID = (uint)tks.getSubTokenULongByName("SSyncTimerID", 0);
            Reserved = tks.getSubTokenUINTArrayByName("SReserved", 0, 0);
            DefaultLocalVariables = tks.getSubTokenUINTArrayByName("SDefs", 0, 0);
            String tmp = tks.getSubTokenStringByName("SCodes", "");

            // An odd-length string loses its last character. A pair that is not valid hex makes
            // Convert.ToInt32 throw FormatException; the catch stops decoding there, and Codes
            // keeps the bytes decoded before it.
            int tmpLen = tmp.Length / 2;
            MemoryStream strm = new MemoryStream();
            try
            {
                for (int i = 0; i < tmpLen; i++)
                {
                    int a = Convert.ToInt32(tmp.Substring(i * 2, 2), 16);
                    strm.WriteByte((byte)a);
                }
            }
            catch (Exception)
            {
            }
            Codes = strm.ToArray();
        }
    }
}
