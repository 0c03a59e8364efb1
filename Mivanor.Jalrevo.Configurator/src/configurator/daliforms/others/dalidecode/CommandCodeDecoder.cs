using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.others.dalidecode
{
    /// <summary>
    /// Hands each captured frame to the decoder of its own bus. A decoder keeps the registers and
    /// the last forward frame of one bus, so there is one per gateway and channel, made on the
    /// first frame of that bus.
    /// </summary>
    public class CommandCodeDecoder
    {
        private static readonly Dictionary<Tuple<object, int>, ChannelCommandCodeDecoder> decoders = new Dictionary<Tuple<object, int>, ChannelCommandCodeDecoder>();

        public static string decode(AccessEventMesssage msg)
        {
            Tuple<object, int> bus = Tuple.Create((object)msg.Gateway, msg.RepliedChannel());
            ChannelCommandCodeDecoder dec;
            lock (decoders)
            {
                if (!decoders.TryGetValue(bus, out dec))
                {
                    dec = new ChannelCommandCodeDecoder();
                    decoders.Add(bus, dec);
                }
            }
            return dec.decodeMessage(msg);
        }
    }
}
