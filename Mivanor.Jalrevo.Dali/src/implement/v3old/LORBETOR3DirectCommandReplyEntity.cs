/*
 * Wraps one reply slot's state byte and data byte. Either of the low two state bits means a reply
 * arrived, exactly 0x01 counts as good, and bits 7 and 6 flag reply and send collisions.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DirectCommandReplyEntity
    {
        public Byte ReplyState;
        public Byte ReplyData;

        public bool hasReply()
        {
            return ((ReplyState & 0x03) != 0);
        }
        public bool isGoodReply()
        {
            return (ReplyState == 0x01);
        }
        public bool isReplyCollapsed()
        {
            return ((ReplyState & 0x80) == 0x80);
        }
        public bool isSendCollapsed()
        {
            return ((ReplyState & 0x40) == 0x40);
        }
    }
}
