/*
 * Tests whether a dotted IPv4 string lies inside any inclusive range in a fixed table, by packing
 * its four parts into one number and scanning the table's start/end pairs.
 */
using System;


namespace mivanor.jalrevo.dali.util{
    class IPRangesUK{
        /// <summary>
        /// Read as pairs: an even index starts a range, and the next index ends it inclusively.
        /// </summary>
        public static ulong[] UKList = {
			 0x5473C000,0x54741FFF,
			 0x817DE000,0x817DEFFF,
			 0x817D0000,0x817DDFFF,
			 0x817DF000,0x817DFFFF,
			 0x869A0000,0x869AFFFF,
			 0x85436000,0x854BDFFF,
			 0x879B8000,0x879BFFFF,
			 0x879C0000,0x879DFFFF,
			 0x879E0000,0x879FFFFF,
			 0x879AE000,0x879AEFFF,
			 0x8638E000,0x8639FFFF,
			 0x8702FC00,0x8702FFFF,
			 0x8702BC00,0x8702BFFF,
			 0x875B0000,0x875B7FFF,
			 0x8303C000,0x8303CFFF,
			 0x8303C000,0x8303CFFF,
			 0x8303B000,0x8303BFFF,
			 0x83033000,0x83033FFF,
			 0x8303F000,0x8303FFFF,
			 0x83039000,0x83037FFF,
			 0x85433000,0x85437FFF,
			 0x8702F800,0x8702FBFF,
			 0x875B8000,0x875BBFFF,
			 0x875BC000,0x875BFFFF,
			 0x879C0000,0x879CFFFF,
			 0x879D0000,0x879DFFFF,
			 0x879DE000,0x879DEFFF,
		};

        public static bool isIPinUK(string IP){
			string[] i = IP.Split('.');
			// Fewer or more than four dot-separated parts means no match.
			if (i.Length != 4)return false;
			ulong addr = 0;
			foreach (var item in i) {
				int ipe;
				if (!int.TryParse(item,out ipe)) return false;
				addr = (addr << 8) + (ulong)ipe;
			}
			for (int c = 0; c < UKList.Length; c+=2) {
				if (addr >= UKList[c] && addr <= UKList[c+1]) return true;
			}
            return false;
        }
	}
}
