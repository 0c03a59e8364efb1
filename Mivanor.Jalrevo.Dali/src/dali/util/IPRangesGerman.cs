/*
 * Tells whether a dotted four-part IPv4 address falls inside any inclusive range held in
 * GermanList as consecutive start and end pairs.
 */
namespace mivanor.jalrevo.dali.util;

internal partial class IPRangesGerman
{
    public static ulong[] GermanList;

    public static bool isIPinGerman(string IP)
    {
        var splits = IP.Split('.');
        if (splits.Length != 4) return false;
        ulong sumIP = 0;
        for (var t = 0; t < splits.Length; t++)
        {
            if (!int.TryParse(splits[t], out var dec)) return false;
            sumIP = (sumIP << 8) + (ulong)dec;
        }

        // Even indices hold range starts, and the next odd index holds that range's end.
        for (var t = 0; t < GermanList.Length; t += 2)
            if (sumIP >= GermanList[t] && sumIP <= GermanList[t + 1])
                return true;
        return false;
    }
}
