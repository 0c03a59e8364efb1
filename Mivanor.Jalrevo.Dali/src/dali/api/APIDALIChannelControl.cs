/*
 * Abstract base that holds a channel's number, its cached DALI data and two further integer
 * channel IDs; the constructor records only the channel number.
 */
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.dali.api
{
    public abstract class APIDALIChannelControl
    {
        public readonly DALICachedData Cache = new DALICachedData();
        public ushort ChannelID;


        public int VirtualChannelID;
        public int EMSChannelID;

        public APIDALIChannelControl(APIMivanorGateway gateway, ushort chid)
        {
            ChannelID = chid;
        }
    }
}
