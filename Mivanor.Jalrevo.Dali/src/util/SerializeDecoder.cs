/*
 * Parses a brace-delimited, JSON-like text into a SerialTokens tree, and also reads 16- and 32-bit
 * integers from byte buffers in either byte order. parseStreamFile skips to the first '{' and
 * passes the reader to parseStreamToTokens. For each member, that loop reads a name with
 * getAttributeName and the first value character with getNextValueChar. It then reads an array
 * with getArray, a nested block by recursion, or a scalar with getValue. All helpers read one
 * StreamReader strictly forward, so each must stop where the next expects to start. A ',' after a
 * quoted value, or a '}' that getValue only peeked at, is consumed by the following
 * getAttributeName.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace mivanor.jalrevo.util
{
    public class SerializeDecoder
    {
        /// <summary>
        /// 获取一个Short，LLE
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static int getShortFromBytesLLE(byte[] buf, int offset)
        {
            // The first byte is the high byte: 0x12, 0x34 give 0x1234, always within 0 to 65535.
            return (buf[offset] & 0xff) << 8 | (buf[offset + 1] & 0xff);
        }

        /// <summary>
        /// 获取一个Short，BLE
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static int getShortFromBytesBLE(byte[] buf, int offset)
        {
            // The second byte is the high byte: 0x12, 0x34 give 0x3412.
            return (buf[offset + 1] & 0xff) << 8 | (buf[offset] & 0xff);
        }

        /// <summary>
        /// 获取一个Int，LLE
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static Int64 getIntFromBytesLLE(byte[] buf, int offset)
        {
            // Built unsigned, then cast to Int32 before widening, so a set top bit gives a
            // negative result: FF FF FF FE gives -2, not 4294967294.
            return (Int32)((buf[offset] & 0xffu) << 24 | (buf[offset + 1] & 0xffu) << 16 | (buf[offset + 2] & 0xffu) << 8 | (buf[offset + 3] & 0xffu));
        }

        /// <summary>
        /// 获取一个Int，BLE
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static Int64 getIntFromBytesBLE(byte[] buf, int offset)
        {
            // Bytes run from offset + 3 down to offset, so FE FF FF FF gives -2.
            return (Int32)((buf[offset + 3] & 0xffu) << 24 | (buf[offset + 2] & 0xffu) << 16 | (buf[offset + 1] & 0xffu) << 8 | (buf[offset] & 0xffu));
        }

        /// <summary>
        /// Characters trimmed from the end of every value. Quoted values also lose trailing spaces
        /// and braces.
        /// </summary>
        static private char[] TRIMEND = new char[] { ' ', '\r', '\t', '\n', '}' };
        /// <summary>
        /// Called after the '[' has been read, and returns just after the closing ']'. comp_stage 0
        /// is between elements, 1 inside a bare element and 11 inside a quoted one. Example: [1,
        /// "a,b" ,3] gives 1, a,b and 3.
        /// </summary>
        static private void getArray(StreamReader r, SerialTokens rt)
        {
            int comp_stage = 0;
            StringBuilder curVal = new StringBuilder();
            while (!r.EndOfStream)
            {
                char nowr = (char)r.Read();
                switch (comp_stage)
                {
                    case 0:
                        {
                            if (nowr == ' ' || nowr == '\r' || nowr == '\n' || nowr == '\t' || nowr == ',')
                            {
                                break;
                            }
                            else if (nowr == ']')
                            {
                                // An empty array, or a ']' right after a quoted element, ends here
                                // without adding a value.
                                return;
                            }
                            else if (curVal.Length == 0 && nowr == '"')
                            {
                                comp_stage = 11;
                                break;
                            }
                            else
                            {
                                comp_stage = 1;
                                curVal.Append(nowr);
                                break;
                            }
                        }
                    case 1:
                        {
                            if (nowr == ',')
                            {
                                // A bare element keeps its inner spaces; leading whitespace was
                                // skipped in stage 0 and only its end is trimmed.
                                rt.values.Add(curVal.ToString().TrimEnd(TRIMEND));
                                curVal.Clear();
                                comp_stage = 0;
                                break;
                            }
                            else if (nowr == ']')
                            {
                                rt.values.Add(curVal.ToString().TrimEnd(TRIMEND));
                                return;
                            }
                            curVal.Append(nowr);
                            break;
                        }
                    case 11:
                        {
                            // A backslash before a backslash or a quote yields that character, and
                            // one before an actual tab, carriage return or line feed yields that
                            // character. Any other pair, such as a backslash and the letter t, is
                            // kept as both characters.
                            if (nowr == '\\')
                            {
                                var n2r = (char)r.Read();
                                if (n2r == '\\')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '"')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '\t')
                                {
                                    curVal.Append('\t');
                                }
                                else if (n2r == '\r')
                                {
                                    curVal.Append('\r');
                                }
                                else if (n2r == '\n')
                                {
                                    curVal.Append('\n');
                                }
                                else
                                {
                                    curVal.Append(nowr);
                                    curVal.Append(n2r);
                                }
                            }
                            else if (nowr == '"')
                            {
                                rt.values.Add(curVal.ToString().TrimEnd(TRIMEND));
                                curVal.Clear();
                                comp_stage = 0;
                                break;
                            }
                            else
                            {
                                curVal.Append(nowr);
                            }
                        }
                        break;
                }
            }
            // At end of stream an element that was never closed is still added.
            if (curVal.Length > 0)
            {
                rt.values.Add(curVal.ToString().TrimEnd(TRIMEND));
            }
        }
        /// <summary>
        /// Reads a scalar up to ',', or a bare one up to a '}'. val is the first character already
        /// consumed by getNextValueChar, and a quote there starts a quoted string.
        /// </summary>
        static private string getValue(StreamReader r, char val = (char)0)
        {
            int comp_stage = 0;
            StringBuilder curVal = new StringBuilder();
            if (val == '"')
            {
                comp_stage = 11;
            }
            else if (val != 0)
            {
                curVal.Append(val);
            }
            while (!r.EndOfStream)
            {
                // Outside quotes a '}' is peeked but not read, so the enclosing
                // parseStreamToTokens meets it through getAttributeName and closes the block.
                if (comp_stage != 11 && r.Peek() == '}')
                {
                    return curVal.ToString().TrimEnd(TRIMEND);
                }
                char nowr = (char)r.Read();
                switch (comp_stage)
                {
                    case 0:
                        {
                            // Whitespace before the first kept character of a bare value is
                            // skipped.
                            if (nowr == ' ' || nowr == '\r' || nowr == '\n' || nowr == '\t')
                            {
                                break;
                            }
                            else if (nowr == ',')
                            {
                                return curVal.ToString().TrimEnd(TRIMEND);
                            }
                            else if (curVal.Length == 0 && nowr == '"')
                            {
                                comp_stage = 11;
                                break;
                            }
                            else
                            {
                                curVal.Append(nowr);
                                comp_stage = 1;
                                break;
                            }
                        }
                    case 1:
                        {
                            // A bare value runs to the next comma, or stops before a '}' that is
                            // left for the caller. For example, "a: 5 }" gives
                            // "5".
                            if (nowr == ',')
                            {
                                return curVal.ToString().TrimEnd(TRIMEND);
                            }
                            curVal.Append(nowr);
                            break;
                        }
                    case 11:
                        {
                            if (nowr == '\\')
                            {
                                var n2r = (char)r.Read();
                                if (n2r == '\\')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '"')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '\t')
                                {
                                    curVal.Append('\t');
                                }
                                else if (n2r == '\r')
                                {
                                    curVal.Append('\r');
                                }
                                else if (n2r == '\n')
                                {
                                    curVal.Append('\n');
                                }
                                else
                                {
                                    curVal.Append(nowr);
                                    curVal.Append(n2r);
                                }
                            }
                            else if (nowr == '"')
                            {
                                // Returns right after the closing quote, so a quoted value may
                                // contain ',' and '}'; the separator after it stays in the stream.
                                return curVal.ToString().TrimEnd(TRIMEND);
                            }
                            else
                            {
                                curVal.Append(nowr);
                            }
                        }
                        break;
                }
            }
            return curVal.ToString().TrimEnd(TRIMEND);
        }
        /// <summary>
        /// Consumes and returns the first character that is not whitespace or ':', or returns
        /// (char)0 at end of stream.
        /// </summary>
        static private char getNextValueChar(StreamReader r)
        {
            while (!r.EndOfStream)
            {
                char nowr = (char)r.Read();
                if (nowr != ' ' && nowr != '\r' && nowr != '\n' && nowr != '\t' && nowr != ':')
                {
                    return nowr;
                }
            }
            return (char)0;
        }
        /// <summary>
        /// Reads one member name and consumes its ':'. Leading whitespace, ',' and '{' are skipped,
        /// which absorbs the separators that earlier calls leave behind. Returns "}" when the block
        /// closes and an empty string at end of stream.
        /// </summary>
        static private string getAttributeName(StreamReader r)
        {
            int comp_stage = 0;
            StringBuilder curVal = new StringBuilder();
            while (!r.EndOfStream)
            {
                char nowr = (char)r.Read();
                switch (comp_stage)
                {
                    case 0:
                        {
                            if (nowr == ' ' || nowr == '\r' || nowr == '\n' || nowr == '\t' || nowr == ',' || nowr == '{')
                            {
                                break;
                            }
                            else if (nowr == '}')
                            {
                                return nowr + "";
                            }
                            else if (nowr == '"')
                            {
                                comp_stage = 1;
                                break;
                            }
                            else
                            {
                                comp_stage = 11;
                                curVal.Append(nowr);
                                break;
                            }
                        }
                    case 1:
                        {
                            if (nowr == '\\')
                            {
                                var n2r = (char)r.Read();
                                if (n2r == '\\')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '"')
                                {
                                    curVal.Append(n2r);
                                }
                                else if (n2r == '\t')
                                {
                                    curVal.Append('\t');
                                }
                                else if (n2r == '\r')
                                {
                                    curVal.Append('\r');
                                }
                                else if (n2r == '\n')
                                {
                                    curVal.Append('\n');
                                }
                                else
                                {
                                    curVal.Append(nowr);
                                    curVal.Append(n2r);
                                }
                            }
                            else if (nowr == '"')
                            {
                                // After a quoted name, everything up to the ':' is ignored, and
                                // the name is not trimmed.
                                comp_stage = 2;
                                break;
                            }
                            else
                            {
                                curVal.Append(nowr);
                            }
                        }
                        break;
                    case 2:
                        {
                            if (nowr == ':')
                            {
                                return curVal.ToString();
                            }
                            break;
                        }
                    case 11:
                        {
                            // A bare name runs to the ':' and only its end is trimmed, so  id  : 3
                            // gives id.
                            if (nowr == ':')
                            {
                                return curVal.ToString().TrimEnd(TRIMEND);
                            }
                            curVal.Append(nowr);
                            break;
                        }
                }
            }
            return "";
        }

        /// <summary>
        /// 解析串行化数据
        /// </summary>
        /// <param name="r"></param>
        /// <param name="rt"></param>
        public static void parseStreamToTokens(StreamReader r, SerialTokens rt)
        {
            // Each pass adds one member to rt. The loop ends at the block's '}' or at end of
            // stream, and nested blocks recurse with the child token, so depth follows the input.
            while (!r.EndOfStream)
            {
                var pt = new SerialTokens();

                pt.Name = getAttributeName(r);

                // The current block has closed; control returns to the parent level.
                if (pt.Name == "}")
                {
                    return;
                }

                char cf = getNextValueChar(r);
                if (cf == '[')
                {
                    getArray(r, pt);
                    pt.isArray = true;
                }
                else if (cf == '{')
                {
                    parseStreamToTokens(r, pt);
                    // Set after the recursion has already read through the nested block's '}'.
                    pt.hasSubtokens = true;
                }
                else
                {
                    pt.value = getValue(r, cf);
                }

                rt.SubTokens.Add(pt);
            }
        }

        /// <summary>
        /// 解析串行化数据
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static SerialTokens parseStreamFile(StreamReader r)
        {

            SerialTokens rt = new SerialTokens();
            while (!r.EndOfStream)
            {
                // Anything before the first '{' is skipped; with no '{' the root has no members.
                // The root's Name stays empty.
                char cw = (char)r.Read();
                if (cw == '{')
                {
                    parseStreamToTokens(r, rt);
                    break;
                }
            }
            return rt;
        }
    }
}
