/*
 * Collects the per-slot replies to a direct command from a byte range of state/data pairs and
 * answers questions about them. These cover the first data byte, whether any reply arrived,
 * whether the arrival pattern matches an expected one, and all arrived data in slot order.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DirectCommandResult
    {
        public LORBETOR3DirectCommandReplyEntity[] Replies;
        public bool ReplyCollision = false;
        public bool SendingCorrupted = false;
        public int SerialNumber = -1;

        public static readonly int REPLY_NO_DATA = 0;
        public static readonly int REPLY_WITH_DATA = 1;
        public static readonly int REPLY_COLLISION = 255;

        public LORBETOR3DirectCommandResult()
        {
            Replies = new LORBETOR3DirectCommandReplyEntity[0];
        }

        /// <summary>
        /// Each two bytes become one entry, so a size of 6 gives three entries. A range running
        /// past the end of data gives an empty result instead of throwing.
        /// </summary>
        public LORBETOR3DirectCommandResult(Byte[] data, int from, int size) 
        {
            int endat = size / 2;
            if (data.Length < from + size)
            {
                Replies = new LORBETOR3DirectCommandReplyEntity[0];
                return;
            }
            Replies = new LORBETOR3DirectCommandReplyEntity[endat];
            for (int i = from; i < from + size; i += 2)
            {
                LORBETOR3DirectCommandReplyEntity ent = new LORBETOR3DirectCommandReplyEntity() ;
                ent.ReplyState = data[i];
                ent.ReplyData = data[i + 1];
                Replies[(i - from) / 2] = ent ;
            }
        }
        /// <summary>
        /// Returns 0 both when no slot replied and when the first reply's data is 0; hasProperReply
        /// tells these apart.
        /// </summary>
        public byte firstReply()
        {
            if (Replies == null) return 0 ;
            for (int i = 0 ; i < Replies.Length; i ++)
            {
                if (Replies[i].hasReply())
                {
                    return Replies[i].ReplyData ;
                }
            }
            return 0 ;
        }
        /// <summary>
        /// A set ReplyCollision overrides any arrived reply, so the result then never counts as
        /// answered.
        /// </summary>
        public bool hasProperReply()
        {
            if (Replies == null || ReplyCollision) return false ;
            for (int i = 0 ; i < Replies.Length; i ++)
            {
                if (Replies[i].hasReply()) return true ;
            }
            return false ;
        }
        /// <summary>
        /// Compares slot by slot, and a length difference fails outright. For example, replies in
        /// slots 0 and 2 of three match only {true, false, true}.
        /// </summary>
        public bool isReturningMatch(bool[] hasReplies)
        {
            if (Replies == null || hasReplies == null) return false;
            if (Replies.Length != hasReplies.Length) return false ; 
            for (int i = 0 ; i < hasReplies.Length; i ++)
            {
                if (Replies[i].hasReply() != hasReplies[i]) return false ;
            }
            return true ;
        }
        public byte[] getRepliedData()
        {
            if (Replies == null) return new byte[0];
            System.Collections.Generic.List<byte> data  = new System.Collections.Generic.List<byte>() ;
            for (int i = 0 ; i < Replies.Length; i ++)
            {
                if (Replies[i].hasReply())
                {
                    data.Add(Replies[i].ReplyData);
                }
            }
            return data.ToArray();
        }
    }
}
