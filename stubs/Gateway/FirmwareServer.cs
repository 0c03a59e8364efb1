// Stand-in firmware server (the maker's server, which no run may reach): answers the request of
// LORBETOR3FirmwareUpdater.getRemoteFirmware from the placeholder V3 gateway image it holds.
// Request: the firmware line, u16 major and u16 minor. Reply: 16 bytes, the image's major and
// minor (u16 each), its date as year * 384 + month * 32 + day (high u16, then low u16) and its
// 8-byte model code; then, once the gateway's three update keys (16, 32 and 16 bytes) came, the image.
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace mivanor.jalrevo.standin
{
    public class FirmwareServer
    {
        /// <summary>
        /// The placeholder image, holding no device code. Its head is what the gateway reports once
        /// it runs the image (an inferred layout): the version words as the V3 GET_PARAMETER 0
        /// answers them (u16 major, u16 minor, u32 packed date), then the 8-byte model code; the rest
        /// is 0xFF. Its size is the one the updater reads for every line but 16.
        /// </summary>
        public static byte[] placeholderImage(ushort major, ushort minor, int year, int month, int day, string model)
        {
            byte[] image = Enumerable.Repeat((byte)0xFF, 0xF3E00).ToArray();
            BitConverter.GetBytes(major).Concat(BitConverter.GetBytes(minor)).Concat(BitConverter.GetBytes((uint)(year * 384 + month * 32 + day)))
                .Concat(Encoding.ASCII.GetBytes(model.PadRight(8).Substring(0, 8))).ToArray().CopyTo(image, 0);
            return image;
        }

        /// <summary>Firmware 30.1.20251020 with the placeholder model code of the EN language pack (its SERVERCODE).</summary>
        public byte[] Image = placeholderImage(0x30, 1, 2025, 10, 20, "PLCHOLDR");

        /// <summary>Serves one request; a line the image is not of gets no answer.</summary>
        public void serve(Socket socket)
        {
            NetworkStream ns = new NetworkStream(socket);
            byte[] request = new byte[4], keys = new byte[64];
            if (!V3Server.readFully(ns, request, 4) || !request.SequenceEqual(Image.Take(4))) return;
            byte[] head = Image.Take(4).Concat(Image.Skip(6).Take(2)).Concat(Image.Skip(4).Take(2)).Concat(Image.Skip(8).Take(8)).ToArray();
            ns.Write(head, 0, head.Length);
            if (V3Server.readFully(ns, keys, keys.Length)) ns.Write(Image, 0, Image.Length);
        }
    }
}
