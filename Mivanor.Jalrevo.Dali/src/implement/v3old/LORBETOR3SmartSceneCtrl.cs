/*
 * Wraps one device command group, the smart scene functions under op code type 3, behind methods
 * that each send one request through the shared LORBETOR3Server and decode the reply. Every method
 * builds a LORBETOR3CMD with a random 16-bit serial number, the group type, an op code from the
 * constants below and a payload of 32-bit fields at 4-byte offsets. A reply counts only when it is
 * not null, has status FUNC_STATE_OK_WITH_REPLY and carries enough content bytes; otherwise the
 * method returns 0, false, an empty array or a fresh object. The stream helpers and the full-data
 * pair chain several of these single requests, so their order matters.
 */
using System;
using System.IO;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3SmartSceneCtrl
    {
        /// <summary>
        /// Op code type shared by every request built in this class; the constants after it are the
        /// op codes within that type, each with its own value from 0 to 28.
        /// </summary>
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE = 3;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_MAX_SIZE = 0;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_MAX_SIZE = 1;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_CONTENT_SIZE = 2;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_CONTENT = 3;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_CONTENT_SIZE = 4;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_CONTENT = 5;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_LOCAL_VARIABLE_COUNT = 6;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_DEFAULT_LOCAL_VARIABLES = 7;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_PARAMETER = 8;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_DEFAULT_LOCAL_VARIABLES = 9;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_PARAMETER = 10;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_SHARE_INT32VARIABLES = 11;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_SHARE_INT32VARIABLES = 12;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_SHARE_INT64VARIABLES = 13;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_SHARE_INT64VARIABLES = 14;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_SHARE_INT32NVM = 15;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_SHARE_INT32NVM = 16;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_RUNNING_SCENES = 17;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_START_SCENE = 18;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_STOP_SCENE = 19;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_CURRENT_LOCAL_VARIABLES = 20;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_CURRENT_LOCAL_VARIABLES = 21;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_SYNC_TIMER = 22;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_SYNC_TIMER = 23;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_ECHO_SYNC_TIMER = 24;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_MOVIEFILE = 25;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_MOVIEFILE = 26;

        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_GET_INSTRUCTION_INDEX = 27;
        public static readonly UInt32 FUNC_TYPE_SMART_SCENE_SET_INSTRUCTION_INDEX = 28;

        /// <summary>
        /// Connection used by every method for the serial number source and for the send-and-wait
        /// round trip; it is set once by the constructor and never replaced.
        /// </summary>
        LORBETOR3Server server;
        public LORBETOR3SmartSceneCtrl(LORBETOR3Server sv)
        {
            this.server = sv;
        }
        /// <summary>
        /// Returns the first 32-bit word of the reply, or 0 when there is no reply, a bad status or
        /// fewer than 4 content bytes, so a 0 result cannot be told apart from a failure.
        /// </summary>
        public UInt32 getMaxSmartSceneSize()
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_MAX_SIZE;
            LORBETOR3ReplyData b = server.sendCMDAndWaitReply(a);
            if (b != null && b.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && b.Content.Length >= 4)
            {
                return b.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Sends the requested size as the only payload word and returns the first word the device
        /// replies with, or 0 on any failure.
        /// </summary>
        public UInt32 reallocatMaxSmartSceneSize(UInt32 newsize)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_MAX_SIZE;
            a.Content = new byte[4];
            a.setUINTContent(0, newsize);
            LORBETOR3ReplyData b = server.sendCMDAndWaitReply(a);
            if (b != null && b.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && b.Content.Length >= 4)
            {
                return b.asInt(0);
            }
            return 0;
        }

        /// <summary>
        /// Asks for the content size of one scene; as with the other single-word queries, 0 is
        /// returned both for an empty content and for a failed request.
        /// </summary>
        public UInt32 getContentSize(UInt32 sceneID)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_CONTENT_SIZE;
            a.Content = new byte[4];
            a.setUINTContent(0, sceneID);
            LORBETOR3ReplyData b = server.sendCMDAndWaitReply(a);
            if (b != null && b.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && b.Content.Length >= 4)
            {
                return b.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Payload is three words: content ID, start offset and requested length. On success the
        /// whole reply is copied to target at targetoffset and its length returned, so the count is
        /// what the device sent, which can be less than length; 0 means no reply, bad status or an
        /// empty reply.
        /// </summary>
        public UInt32 readContent(UInt32 fid, UInt32 start, UInt32 length, byte[] target, UInt32 targetoffset)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_CONTENT;
            a.Content = new byte[12];
            a.setUINTContent(0, fid);
            a.setUINTContent(4, start);
            a.setUINTContent(8, length);
            LORBETOR3ReplyData b = server.sendCMDAndWaitReply(a);
            if (b != null && b.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && b.Content.Length >= 1)
            {
                Array.Copy(b.Content, 0, target, targetoffset, b.Content.Length);
                return (UInt32)b.Content.Length;
            }
            return 0;
        }
        /// <summary>
        /// Reads the content in 1024-byte chunks, each starting at the running total, and writes
        /// every chunk to the stream. For 2500 bytes the reads return 1024, 1024 and 452, then a
        /// read at offset 2500 that yields nothing ends the loop and 2500 is returned.
        /// </summary>
        public UInt32 readWholeContentToStream(UInt32 fid, Stream outs)
        {
            UInt32 size = getContentSize(fid);
            byte[] buf = new byte[1024];
            UInt32 tot = 0;
            UInt32 cnt;
            do
            {
                // The start offset is the running total, so each request continues right after the
                // bytes already received, whatever size the previous chunk was.
                cnt = this.readContent(fid, tot, (UInt32)buf.Length, buf, 0);
                tot += cnt;
                if (cnt > 0)
                {
                    outs.Write(buf, 0, (int)cnt);
                }
            } while (cnt > 0);
            return tot;
        }
        /// <summary>
        /// Sets the content size to the stream length first, then uploads in 256-byte chunks,
        /// returning the total the device reports as written. For a 600-byte stream the writes go
        /// at offsets 0, 256 and 512 with 256, 256 and 88 bytes, and the loop ends once 600 is
        /// reached.
        /// </summary>
        public UInt32 writeWholeStreamToContent(UInt32 fid, Stream outs)
        {
            byte[] buf = new byte[256];
            UInt32 tot = 0;
            long olen = outs.Length;
            UInt32 cnt;
            this.setContentSize(fid, (uint) outs.Length);
            do
            {
                // Seeking to the running total, not the last read position, makes the next read
                // start at the first byte the device has not yet accepted, even when a write
                // reports fewer bytes than were sent.
                outs.Seek(tot, SeekOrigin.Begin);
                try
                {
                    cnt = (UInt32) outs.Read(buf, 0, buf.Length);
                }
                catch (Exception)
                {
                    // A failing read ends the upload and the bytes written so far are returned.
                    break;
                }
                // The count added to the total is the one taken from the device reply, not the
                // count read from the stream; a reply of 0 ends the loop.
                cnt = writeContent(fid, tot, buf, 0, cnt);
                tot += cnt;
            } while (cnt > 0 && outs.Length > tot);
            return tot;
        }
        /// <summary>
        /// Payload is content ID, start offset and then length bytes copied from target beginning
        /// at targetoffset, so the payload is 8 + length bytes long. Returns the first reply word,
        /// or 0 on failure.
        /// </summary>
        public UInt32 writeContent(UInt32 fid, UInt32 start, byte[] target, UInt32 targetoffset, UInt32 length)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_CONTENT;
            a.Content = new byte[8 + length];
            a.setUINTContent(0, fid);
            a.setUINTContent(4, start);
            for(int i = 0; i < length; i++)
            {
                a.Content[8 + i] = target[targetoffset + i];
            }
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                return r.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Sends content ID and new size as two words and returns the first reply word, or 0 on
        /// failure.
        /// </summary>
        public UInt32 setContentSize(UInt32 fid, UInt32 newsize)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_CONTENT_SIZE;
            a.Content = new byte[8];
            a.setUINTContent(0, fid);
            a.setUINTContent(4, newsize);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                return r.asInt(0);
            }
            return 0;
        }

        /// <summary>
        /// Asks for one scene's local variable count; 0 on failure.
        /// </summary>
        public UInt32 getLocalVariableCount(UInt32 sid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_LOCAL_VARIABLE_COUNT;
            a.Content = new byte[4];
            a.setUINTContent(0, sid);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                return r.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Requests defaults starting at index 0 with a count of 128 and turns every whole 4-byte
        /// group of the reply into one value; trailing bytes that do not fill a word are dropped. A
        /// 256-byte reply gives 64 values; failure gives an empty array.
        /// </summary>
        public UInt32[] getDefaultLocalVariable(UInt32 sid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_DEFAULT_LOCAL_VARIABLES;
            a.Content = new byte[12];
            a.setUINTContent(0, sid);
            a.setUINTContent(4, 0);
            a.setUINTContent(8, 128);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                UInt32[] vars = new UInt32[r.Content.Length / 4];
                for (int i = 0; i < vars.Length; i++)
                {
                    vars[i] = r.asInt(i * 4);
                }
                return vars;
            }
            return new UInt32[] { };
        }
        /// <summary>
        /// Same op code as the bulk form, but with start index varid and count 1, so only the first
        /// reply word is used; returns 0 on failure.
        /// </summary>
        public UInt32 getDefaultLocalVariable(UInt32 sid, UInt32 varid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_DEFAULT_LOCAL_VARIABLES;
            a.Content = new byte[12];
            a.setUINTContent(0, sid);
            a.setUINTContent(4, varid);
            a.setUINTContent(8, 1);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                return r.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// The reply holds activation, movie file ID and sync timer ID in its first three words;
        /// any further words fill Reserved in order. Replies shorter than 12 bytes, failed requests
        /// and missing replies give a fresh LORBETOR3SmartScene whose fields are not set here.
        /// </summary>
        public LORBETOR3SmartScene getConfiguration(UInt32 sid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_PARAMETER;
            a.Content = new byte[4];
            a.setUINTContent(0, sid);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 12)
            {
                LORBETOR3SmartScene s = new LORBETOR3SmartScene();
                s.Activation = r.asInt(0);
                s.MovieFileID = r.asInt(4);
                s.SyncTimerID = r.asInt(8);
                // The scene ID is not in the reply, so it is copied from the argument.
                s.SceneID = sid;
                for (int i = 12; i < r.Content.Length; i += 4)
                {
                    // Word number i / 4 - 3 maps byte 12 to Reserved[0], byte 16 to Reserved[1]
                    // and so on; words beyond the length of Reserved are ignored.
                    if (i / 4 - 3 < s.Reserved.Length)
                    {
                        s.Reserved[i / 4 - 3] = r.asInt(i);
                    }
                }
                return s;
            }
            return new LORBETOR3SmartScene();
        }
        
        /// <summary>
        /// Makes two round trips, configuration then default variables, and sets SceneID even when
        /// the configuration request failed and a fresh object came back.
        /// </summary>
        public LORBETOR3SmartScene getFullData(UInt32 sid)
        {
            LORBETOR3SmartScene s = getConfiguration(sid);
            s.DefaultLocalVariables = getDefaultLocalVariable(sid);
            s.SceneID = sid;
            return s;
        }

        /// <summary>
        /// Bulk form needs at least 64 values, and fewer returns false without sending anything.
        /// The 264-byte payload is scene ID, start index 0 and exactly 64 words; values after the
        /// 64th are not sent.
        /// </summary>
        public bool setDefaultLocalVariable(UInt32 sid, UInt32[] vars)
        {
            if (vars.Length < 64) { return false; };
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_DEFAULT_LOCAL_VARIABLES;
            a.Content = new byte[264];
            a.setUINTContent(0, sid);
            a.setUINTContent(4, 0);
            for (int i = 0; i < 64 && i < vars.Length; i++)
            {
                a.setUINTContent(8 + (i * 4), vars[i]);
            }
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends scene ID, index and one value in the same 264-byte payload size as the bulk form;
        /// only the first value slot is filled and the remaining bytes stay zero, as new arrays are
        /// zero-filled. Returns true on an OK status regardless of reply length.
        /// </summary>
        public bool setDefaultLocalVariable(UInt32 sid, UInt32 varid, UInt32 var)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_DEFAULT_LOCAL_VARIABLES;
            a.Content = new byte[264];
            a.setUINTContent(0, sid);
            a.setUINTContent(4, varid);
            a.setUINTContent(8, var);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The 132-byte payload is the scene ID argument, not sce.SceneID, then activation, movie
        /// file ID and sync timer ID, leaving room for 29 reserved words from offset 16. The reply
        /// is only checked for status.
        /// </summary>
        public bool setConfiguration(UInt32 sid, LORBETOR3SmartScene sce)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_PARAMETER;
            a.Content = new byte[132];
            a.setUINTContent(0, sid);
            a.setUINTContent(4, sce.Activation);
            a.setUINTContent(8, sce.MovieFileID);
            a.setUINTContent(12, sce.SyncTimerID);
            // Reserved words start 4 bytes later here than in the getConfiguration reply, because
            // the scene ID leads this payload.
            for (int i = 0; i < sce.Reserved.Length; i++)
            {
                a.setUINTContent(16 + i * 4, sce.Reserved[i]);
            }
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes default variables first and the configuration only if that succeeds, so a scene
        /// with fewer than 64 defaults sends nothing and returns false. If the second step fails
        /// the defaults stay written and false is returned.
        /// </summary>
        public bool setDynamicSceneFullData(UInt32 sid, LORBETOR3SmartScene sce)
        {
            bool ret = false;
            if (this.setDefaultLocalVariable(sid, sce.DefaultLocalVariables))
            {
                ret = setConfiguration(sid, sce);
                if(ret == true)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Requests entries from index 0 with a count of 64. Each 4-byte reply entry is split into
        /// two 16-bit halves, state at offset 0 and scene ID at offset 2, and Index is its position
        /// in the reply; a 12-byte reply gives entries with Index 0, 1 and 2.
        /// </summary>
        public LORBETOR3ActiveSmartScene[] getRunningList()
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_RUNNING_SCENES;
            a.Content = new byte[8];
            a.setUINTContent(0, 0);
            a.setUINTContent(4, 64);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                LORBETOR3ActiveSmartScene[] ret = new LORBETOR3ActiveSmartScene[r.Content.Length / 4];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = new LORBETOR3ActiveSmartScene();
                    ret[i].Index = (uint)i;
                    ret[i].State = r.asShort(i * 4);
                    ret[i].SceneID = r.asShort(i * 4 + 2);
                }
                return ret;
            }
            return new LORBETOR3ActiveSmartScene[] { };
        }

        /// <summary>
        /// The first payload word is 0 when duplicate is true and 1 when it is false; the scene ID
        /// follows. Failure returns UInt32.MaxValue rather than 0, so 0 can be a real reply value.
        /// </summary>
        public UInt32 startDynamicScene(UInt32 sid, bool duplicate)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_START_SCENE;
            a.Content = new byte[8];
            a.setUINTContent(0, duplicate == true ? (UInt32)0 : (UInt32)1);
            a.setUINTContent(4, sid);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {                
                return r.asInt(0);
            }
            return UInt32.MaxValue;
        }
        
        /// <summary>
        /// The top bit is the only difference between the two stop-by requests: it is cleared here
        /// and set by stopDynamicSceneByID, so a value above 0x7fffffff loses its top bit before
        /// sending.
        /// </summary>
        public bool stopDynamicSceneByRunningIndex(UInt32 sid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_STOP_SCENE;
            a.Content = new byte[4];
            a.setUINTContent(0, sid & 0x7fffffff);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the top bit on the scene ID, so ID 5 goes out as 0x80000005; the reply is only
        /// checked for status.
        /// </summary>
        public bool stopDynamicSceneByID(UInt32 sid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_STOP_SCENE;
            a.Content = new byte[4];
            a.setUINTContent(0, sid | 0x80000000);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the same stop op code as the two targeted variants but sets no payload.
        /// </summary>
        public bool stopAllDynamicScene()
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_STOP_SCENE;
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests local variables of one running entry from index 0 with a count of 64, returning
        /// one value per whole 4-byte group of the reply, or an empty array on failure.
        /// </summary>
        public UInt32[] getRunningSceneLocalVariable(UInt32 rid)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_CURRENT_LOCAL_VARIABLES;
            a.Content = new byte[12];
            a.setUINTContent(0, rid);
            a.setUINTContent(4, 0);
            a.setUINTContent(8, 64);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                UInt32[] vars = new UInt32[r.Content.Length / 4];
                for (int i = 0; i < vars.Length; i++)
                {
                    vars[i] = r.asInt(i * 4);
                }
                return vars;
            }
            return new UInt32[] { };
        }

        /// <summary>
        /// Sends at most the first 32 values after the entry ID and a start index of 0; the loop
        /// count is derived from the payload size, so it never runs past vars. An empty array sends
        /// an 8-byte payload with no values.
        /// </summary>
        public bool setRunningSceneLocalVariable(UInt32 rid, UInt32[] vars)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_CURRENT_LOCAL_VARIABLES;
            a.Content = new byte[8 + Math.Min(vars.Length, 32) * 4];
            a.setUINTContent(0, rid);
            a.setUINTContent(4, 0);
            for (int i = 0; i < (a.Content.Length - 8) / 4; i++)
            {
                a.setUINTContent((i * 4) + 8, vars[i]);
            }            
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Sets one variable of a running entry: entry ID, index and value in a 12-byte payload.
        /// </summary>
        public bool setRunningSceneLocalVariable(UInt32 rid, UInt32 inx, UInt32 value)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_CURRENT_LOCAL_VARIABLES;
            a.Content = new byte[12];
            a.setUINTContent(0, rid);
            a.setUINTContent(4, inx);
            a.setUINTContent(8, value);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// All Scene share this variable
        /// </summary>
        /// <returns></returns>
        public UInt32[] getShare32BitVariables()
        {
            // Sends no payload and returns every whole 4-byte group of the reply as one value, or
            // an empty array on failure.
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_SHARE_INT32VARIABLES;
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                UInt32[] vars = new UInt32[r.Content.Length / 4];
                for (int i = 0; i < vars.Length; i++)
                {
                    vars[i] = r.asInt(i * 4);
                }
                return vars;
            }
            return new UInt32[] { };
        }
        /// <summary>
        /// Payload is the variable ID followed by its new value; only the reply status is checked.
        /// </summary>
        public bool setShare32BitVariables(UInt32 id, UInt32 val)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_SHARE_INT32VARIABLES;
            a.Content = new byte[8];            
            a.setUINTContent(0, id);
            a.setUINTContent(4, val);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same shape as the 32-bit query, but needs at least 8 reply bytes and decodes 8-byte
        /// words; a 20-byte reply gives two values and its last 4 bytes are dropped.
        /// </summary>
        public UInt64[] getShare64BitVariables()
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_SHARE_INT64VARIABLES;
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 8)
            {
                UInt64[] vars = new UInt64[r.Content.Length / 8];
                for (int i = 0; i < vars.Length; i++)
                {
                    vars[i] = r.asLong(i * 8);
                }
                return vars;
            }
            return new UInt64[] { };
        }
        /// <summary>
        /// The 16-byte payload is the variable ID, a zero word that keeps the 64-bit value at
        /// offset 8, then the value itself.
        /// </summary>
        public bool setShare64BitVariables(UInt32 id, UInt64 val)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_SHARE_INT64VARIABLES;
            a.Content = new byte[16];
            a.setUINTContent(0, id);
            a.setUINTContent(4, 0);
            a.setULLContent(8, val);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same request and decoding as getShare32BitVariables, but under the NVM op code.
        /// </summary>
        public UInt32[] getNVMVariables()
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_GET_SHARE_INT32NVM;
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && r.Content.Length >= 4)
            {
                UInt32[] vars = new UInt32[r.Content.Length / 4];
                for (int i = 0; i < vars.Length; i++)
                {
                    vars[i] = r.asInt(i * 4);
                }
                return vars;
            }
            return new UInt32[] { };
        }
        /// <summary>
        /// Payload is the variable ID and its new value, as in setShare32BitVariables, sent under
        /// the NVM op code; only the reply status is checked.
        /// </summary>
        public bool setNVMVariables(UInt32 id, UInt32 val)
        {
            LORBETOR3CMD a = new LORBETOR3CMD();
            a.SerialNo = (UInt16)server.random.Next();
            a.OpCodeType = (UInt16)FUNC_TYPE_SMART_SCENE;
            a.OpCode = (UInt16)FUNC_TYPE_SMART_SCENE_SET_SHARE_INT32NVM;
            a.Content = new byte[8];
            a.setUINTContent(0, id);
            a.setUINTContent(4, val);
            LORBETOR3ReplyData r = server.sendCMDAndWaitReply(a);
            if (r != null && r.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
            {
                return true;
            }
            return false;
        }



    }
}
