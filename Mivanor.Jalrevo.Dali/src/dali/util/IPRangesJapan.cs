/*
 * Parses a dotted four-part address string into one number and reports whether it falls inside any
 * inclusive range listed in JapanList.
 */
using System;

namespace mivanor.jalrevo.dali.util
{
    partial class IPRangesJapan
    {

		/// <summary>
		/// Holds range bounds in pairs, with each start at an even index and its end at the next
		/// index.
		/// </summary>
		public static ulong[] JapanList;
		public static bool isIPinJapan(string IP)
		{
			string[] octets = IP.Split('.');
			if (octets.Length != 4)
			{
				return false;
			}

			ulong v = 0;
			foreach (string s in octets)
			{
				int b;
				if (!(int.TryParse(s, out b) == true))
				{
					return false;
				}
				v <<= 8;
				v += (ulong)b;
			}
			for (int i = 0; i < JapanList.Length; i += 2)
			{
				if ((v >= JapanList[i]) && (v <= JapanList[i + 1]))
				{
					return true;
				}
			}
			return false;
        }

    }
}
