/*
 * Looks up the region or use assigned to a three-digit GS1 prefix, using a fixed table of prefix
 * ranges and names.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace mivanor.jalrevo.util {
    public class GTINCountryCode {
        /// <summary>
        /// A flat array of pairs: each even index holds an inclusive range "lo-hi" or a single
        /// prefix, and the next odd index holds its name. Entries are scanned in order and the
        /// first hit wins, so an entry inserted before an overlapping one takes over its prefixes.
        /// Gaps such as 140 to 199 have no entry.
        /// </summary>
        static string[] codes = {
            "000-019", "US/Canada",
            "020-029", "Restricted Region",
            "030-039", "US Drugs",
            "040-049", "Restricted Region",
            "050-059", "US Reserved",
            "060-099", "US/Canada",
            "100-139", "US",
            "200-299", "Restricted Region",
            "300-379", "France/Monaco",
            "380", "Bulgaria",
            "383", "Slovenia",
            "385", "Croatia",
            "387", "Bosnia/Herzegovina",
            "389", "Montenegro",
            "390", "Kosovo",
            "400-440", "Germany",
            "450-459", "Japan",
            "460-469", "Russia",
            "470", "Kyrgyzstan",
            "471", "Taiwan",
            "474", "Estonia",
            "475", "Latvia",
            "476", "Azerbaijan",
            "477", "Lithuania",
            "478", "Uzbekistan",
            "479", "Sri Lanka",
            "480", "Philippines",
            "481", "Belarus",
            "482", "Ukraine",
            "483", "Turkmenistan",
            "484", "Moldova",
            "485", "Armenia",
            "486", "Georgia",
            "487", "Kazakhstan",
            "488", "Tajikistan",
            "489", "Hong Kong",
            "490-499", "Japan",
            "500-509", "United Kingdom",
            "520-521", "Greece",
            "528", "Lebanon",
            "529", "Cyprus",
            "530", "Albania",
            "531", "North Macedonia",
            "535", "Malta",
            "539", "Ireland",
            "540-549", "Belgium/Luxembourg",
            "560", "Portugal",
            "569", "Iceland",
            "570-579", "Denmark/Faroe Islands/Greenland",
            "590", "Poland",
            "594", "Romania",
            "599", "Hungary",
            "600-601", "South Africa",
            "603", "Ghana",
            "604", "Senegal",
            "608", "Bahrain",
            "609", "Mauritius",
            "611", "Morocco",
            "613", "Algeria",
            "615", "Nigeria",
            "616", "Kenya",
            "617", "Cameroon",
            "618", "Ivory Coast",
            "619", "Tunisia",
            "620", "Tanzania",
            "621", "Syria",
            "622", "Egypt",
            "623", "Brunei",
            "624", "Libya",
            "625", "Jordan",
            "626", "Iran",
            "627", "Kuwait",
            "628", "Saudi Arabia",
            "629", "United Arab Emirates",
            "630", "Qatar",
            "640-649", "Finland",
            "690-699", "China",
            "700-709", "Norway",
            "729", "Israel",
            "730-739", "Sweden",
            "740", "Guatemala",
            "741", "El Salvador",
            "742", "Honduras",
            "743", "Nicaragua",
            "744", "Costa Rica",
            "745", "Panama",
            "746", "Dominican Republic",
            "750", "Mexico",
            "754-755", "Canada",
            "759", "Venezuela",
            "760-769", "Switzerland/Liechtenstein",
            "770-771", "Colombia",
            "773", "Uruguay",
            "775", "Peru",
            "777", "Bolivia",
            "778-779", "Argentina",
            "780", "Chile",
            "784", "Paraguay",
            "786", "Ecuador",
            "789-790", "Brazil",
            "800-839", "Italy/San Marino/Vatican City",
            "840-849", "Spain/Andorra",
            "850", "Cuba",
            "858", "Slovakia",
            "859", "Czech Republic",
            "860", "Serbia",
            "865", "Mongolia",
            "867", "North Korea",
            "868-869", "Turkey",
            "870-879", "Netherlands",
            "880", "South Korea",
            "883", "Myanmar",
            "884", "Cambodia",
            "885", "Thailand",
            "888", "Singapore",
            "890", "India",
            "893", "Vietnam",
            "896", "Pakistan",
            "899", "Indonesia",
            "900-919", "Austria",
            "930-939", "Australia",
            "940-949", "New Zealand",
            "950", "GS1 Global Office",
            "951", "EPC General Identifier(GID)",
            "952", "Demonstrations/Examples",
            "955", "Malaysia",
            "958", "Macau",
            "960-961", "GS1 UK Office",
            "962-969", "GS1 Global Office",
            "977", "Serial publications(ISSN)",
            "978-979", "Bookland (ISBN)",
            "980", "Refund Receipts",
            "981-984", "GS1 coupon",
            "990-999", "GS1 coupon identification"
        };

        /// <summary>
        /// Accepts exactly three characters that int.TryParse reads as an integer. Forms with a
        /// sign or whitespace also pass: " 12" reads as 12 and gives "US/Canada", while "-12"
        /// matches nothing.
        /// </summary>
        static public string getCountryName(string ccode) {
            // Null or any length other than 3 returns lowercase "unknown". A valid number with no
            // matching entry returns "Unknown" at the end, so callers comparing the result must
            // allow both spellings.
            if (ccode == null || ccode.Length != 3) return "unknown";
            int iccode = 0;
            if (!int.TryParse(ccode, out iccode)) return "unknown";
            for (int i = 0; i < codes.Length; i += 2) {
                string rgs = codes[i];
                int hpoint = rgs.IndexOf("-");
                // IndexOf returns -1 for single prefixes, so hpoint > 0 marks a range.
                if (hpoint > 0) {
                    string part1 = rgs.Substring(0, hpoint);
                    string part2 = rgs.Substring(hpoint + 1);
                    int ipart1 = 0;
                    int ipart2 = 0;
                    // Both ends are inclusive. For example, "125" falls in 100-139 and gives "US",
                    // and "019" falls in 000-019.
                    if (int.TryParse(part1, out ipart1) && int.TryParse(part2, out ipart2) && iccode >= ipart1 && iccode <= ipart2) {
                        return codes[i + 1];
                    }
                }
                else {
                    int ipart1 = 0;

                    // Single prefixes are compared by numeric value, so "385" gives "Croatia" and
                    // leading zeros do not matter.
                    if (int.TryParse(rgs, out ipart1) && iccode == ipart1) {
                        return codes[i + 1];
                    }
                }
            }
            // Reached for prefixes in table gaps, such as "150" or "-12".
            return "Unknown";
        }
    }
}
