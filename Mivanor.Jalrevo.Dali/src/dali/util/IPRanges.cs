
/*
 * Maps an IP string to a region label by asking each country range checker in turn, returning the
 * first match's label, or "UNKNOWN" when none matches.
 */
namespace mivanor.jalrevo.dali.util
{
    internal class IPRanges
    {
        public static string getIPSourceRegion(string IP)
        {
            // Check order sets the answer when checkers overlap, since later checks never run
            // after a match.
            if (IPRangesTaiwan.isIPinTaiwan(IP))
                return "TAIWAN";

            if (IPRangesChina.isIPinChina(IP))
                return "CHINA";

            if (IPRangesRussia.isIPinRussia(IP))
                return "RUSSIA";

            if (IPRangesJapan.isIPinJapan(IP))
                return "JAPAN";

            if (IPRangesUK.isIPinUK(IP))
                return "UK";

            if (IPRangesGerman.isIPinGerman(IP))
                return "GERMAN";

            return "UNKNOWN";
        }
    }
}
