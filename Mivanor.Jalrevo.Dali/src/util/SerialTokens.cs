/*
 * A node of the tree SerializeDecoder builds. Name is the key, value a scalar, values the elements
 * of an array, and SubTokens the members of a nested block; isArray or hasSubtokens says which was
 * read. Each lookup scans SubTokens in order and uses the first child whose Name matches exactly.
 * It converts that child's text with the matching TryParse and returns the caller's default when
 * the key is missing or the text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace mivanor.jalrevo.util
{
    /// <summary>
    /// 记录Serialize取出的Data
    /// </summary>
    public class SerialTokens
    {
        public string Name = "";
        /// <summary>
        /// Set only for scalar tokens; array and block tokens keep the empty string.
        /// </summary>
        public string value = "";
        public List<string> values = new List<string>();
        public List<SerialTokens> SubTokens = new List<SerialTokens>();
        public bool isString = false;
        public bool isArray = false;
        public bool hasSubtokens = false;

        /// <summary>
        /// 通过名称查找子Token
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SerialTokens findSubTokenByName(string name)
        {
            // Returns null when no child has the name; with duplicate names the earlier child
            // wins.
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    return rt;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取子Token的值，String
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public string getSubTokenStringByName(string name, string def = "")
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    return rt.value;
                }
            }
            // A child that exists with an empty value returns the empty string, not def.
            return def;
        }

        /// <summary>
        /// 获取子Token的值，String[]
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string[] getSubTokenStringArrayByName(string name)
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    // A fresh array each call, empty when the child was a scalar or a block.
                    return rt.values.ToArray();
                }
            }
            // A missing name gives an empty array rather than null.
            return new string[0];
        }
        /// <summary>
        /// 获取子Token的值，int
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public int getSubTokenIntByName(string name, int def = 0)
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    int dv = 0;
                    // A child that is found but does not parse returns def; the search does not go
                    // on to a later child with the same name.
                    if (int.TryParse(rt.value, out dv))
                    {
                        return dv;
                    }
                    return def;
                }
            }
            return def;
        }
        /// <summary>
        /// 获取子Token的值，double
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public double getSubTokenDoubleByName(string name, double def = 0.0)
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    double dv = 0;
                    if (double.TryParse(rt.value, out dv))
                    {
                        return dv;
                    }
                    return def;
                }
            }
            return def;
        }
        /// <summary>
        /// 获取子Token的值，ulong
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public ulong getSubTokenULongByName(string name, ulong def = 0)
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    ulong dv = 0;
                    if (ulong.TryParse(rt.value, out dv))
                    {
                        return dv;
                    }
                    return def;
                }
            }
            return def;
        }

        /// <summary>
        /// 获取子Token的值，short[]
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <param name="arrsize"></param>
        /// <returns></returns>
        public short[] getSubTokenShortArrayByName(string name, int def = 0, int arrsize = 0)
        {
            // Each element is converted on its own: one that fails to parse becomes def. Under the
            // default unchecked context the short cast keeps only the low 16 bits, so 70000
            // becomes 4464.
            List<short> slt = new List<short>();
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    for (int i = 0; i < rt.values.Count; i++)
                    {
                        int dv = 0;
                        if (int.TryParse(rt.values[i], out dv))
                        {
                            slt.Add((short)dv);
                        }
                        else
                        {
                            slt.Add((short)def);
                        }
                    }
                    break;
                }
            }
            // Pads with def up to arrsize but never cuts the list. Example: values 1 and x with
            // def 0 and arrsize 4 give 1, 0, 0, 0.
            while (slt.Count < arrsize)
            {
                slt.Add((short)def);
            }

            return slt.ToArray();
        }
        /// <summary>
        /// 获取子Token的值，byte[]
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <param name="arrsize"></param>
        /// <returns></returns>
        public byte[] getSubTokenByteArrayByName(string name, int def = 0, int arrsize = 0)
        {
            List<byte> slt = new List<byte>();
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    for (int i = 0; i < rt.values.Count; i++)
                    {
                        int dv = 0;
                        if (int.TryParse(rt.values[i], out dv))
                        {
                            // Only the low 8 bits are kept, so 300 becomes 44 and -1 becomes 255.
                            slt.Add((byte)dv);
                        }
                        else
                        {
                            slt.Add((byte)def);
                        }
                    }
                    break;
                }
            }
            while (slt.Count < arrsize)
            {
                slt.Add((byte)def);
            }

            return slt.ToArray();
        }
        /// <summary>
        /// 获取子Token的值，uint[]
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <param name="arrsize"></param>
        /// <returns></returns>
        public uint[] getSubTokenUINTArrayByName(string name, int def = 0, int arrsize = 0)
        {
            List<UInt32> slt = new List<UInt32>();
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    for (int i = 0; i < rt.values.Count; i++)
                    {
                        // Parsed as UInt64 and cut to 32 bits. Negative text fails to parse and
                        // falls back to def, while def itself is cast, so a def of -1 comes out as
                        // 4294967295.
                        UInt64 dv = 0;
                        if (UInt64.TryParse(rt.values[i], out dv))
                        {
                            slt.Add((UInt32)dv);
                        }
                        else
                        {
                            slt.Add((UInt32)def);
                        }
                    }
                    break;
                }
            }
            while (slt.Count < arrsize)
            {
                slt.Add((UInt32)def);
            }

            return slt.ToArray();
        }
        /// <summary>
        /// 获取子Token的值，bool
        /// </summary>
        /// <param name="name"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public bool getSubTokenBooleanByName(string name, bool def = false)
        {
            foreach (SerialTokens rt in SubTokens)
            {
                if (rt.Name == name)
                {
                    // T, F, TRUE and FALSE match in any case. Any other integer counts as true
                    // when nonzero, so 2 is true and yes gives def.
                    string vls = rt.value.ToUpper();
                    if (vls == "T")
                    {
                        return true;
                    }
                    if (vls == "F")
                    {
                        return false;
                    }
                    if (vls == "TRUE")
                    {
                        return true;
                    }
                    if (vls == "FALSE")
                    {
                        return false;
                    }
                    int dv = 0;
                    if (int.TryParse(rt.value, out dv))
                    {
                        return dv != 0;
                    }
                    return def;
                }
            }
            return def;
        }

    }
}
