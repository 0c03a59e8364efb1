/*
 * Writes single members in the text format SerializeDecoder parses, leaving the surrounding braces
 * to the caller. Each call writes one line of the form "name" : value, with a trailing comma when
 * addCommon is true. The string overloads escape their content. The numeric array overloads write
 * each element as a quoted decimal string, so every array reads back as strings in
 * SerialTokens.values.
 */
using System;
using System.IO;

namespace mivanor.jalrevo.util
{
    public class SerializeSaver
    {
        public static void saveToStream(StreamWriter otBuf, string name, string value, bool addCommon = true)
        {

            // The name is written as given, without escaping.
            otBuf.Write("\"" + name + "\" : \"");
            if (value == null)
            {
                // null is written as an empty string.
                value = "";
            }
            // Backslashes are doubled first, so the ones added for quotes and tabs are not doubled
            // again; a"b is written as a\"b. Line breaks are written as they are.
            value = value.Replace("\\", "\\\\");
            value = value.Replace("\"", "\\\"");
            value = value.Replace("\t", "\\t");
            otBuf.Write(value);
            if (addCommon)
            { otBuf.WriteLine("\","); }
            else { otBuf.WriteLine("\""); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, string[] values, bool addCommon = true)
        {
            // With zero elements the opening and closing quotes still meet, giving [""].
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                // A null element is written as an empty string, and each element is escaped like a
                // single value.
                string vval = values[i] ?? "";
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                vval = vval.Replace("\\", "\\\\");
                vval = vval.Replace("\"", "\\\"");
                vval = vval.Replace("\t", "\\t");
                otBuf.Write(vval);
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, byte[] values, bool addCommon = true)
        {
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                // Example: name n with bytes 1 and 2 and addCommon true gives "n" : ["1", "2"], on
                // one line.
                otBuf.Write(values[i].ToString());
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, int[] values, bool addCommon = true)
        {
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                otBuf.Write(values[i].ToString());
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, UInt32[] values, bool addCommon = true)
        {
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                otBuf.Write(values[i].ToString());
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, Int64[] values, bool addCommon = true)
        {
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                otBuf.Write(values[i].ToString());
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }
        public static void saveToStream(StreamWriter otBuf, string name, UInt64[] values, bool addCommon = true)
        {
            otBuf.Write("\"" + name + "\" : [\"");
            for (int i = 0; i < values.Length; i++)
            {
                if (i != 0)
                {
                    otBuf.Write("\", \"");
                }
                otBuf.Write(values[i].ToString());
            }
            if (addCommon)
            { otBuf.WriteLine("\"],"); }
            else { otBuf.WriteLine("\"]"); }
        }

    }
}
