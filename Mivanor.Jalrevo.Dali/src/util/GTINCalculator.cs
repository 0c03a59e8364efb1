/*
 * Checks a GS1-style check digit and splits the number into fixed-width fields for 12, 13 or 14
 * digit layouts. The pieces are stored in the public string fields.
 */
namespace mivanor.jalrevo.util
{
    public class GTINCalculator {
        public string checkCode = "";

        public string productCode = "";
        public string companyCode = "";
        public string countryCode = "";
        public string logisticCode = "";
        public GTINCalculator() {
        }
        /// <summary>
        /// Uses the 13-digit layout and drops the validity result, so only the fields show the
        /// outcome.
        /// </summary>
        public GTINCalculator(ulong val) {
            caculateGTINNo(val);
        }
        /// <summary>
        /// Digits left of the check digit are weighted 3, 1, 3 and so on from the right, and the
        /// check is (10 - sum % 10) % 10. For 17: the body digit 1 is weighted 3, the sum is 3, the
        /// check is 7, and it matches the last digit, so the result is true.
        /// </summary>
        public bool caculateGTINNo(ulong val, int nodigit = 13) {
            ulong tmpval = val;
            uint default1 = 3;
            uint sum = 0;
            //Skip the last bit.
            checkCode = "";

            productCode = "";
            companyCode = "";
            countryCode = "";
            logisticCode = "";
            // Zero returns false with every field empty.
            if (tmpval == 0) return false;
            tmpval /= 10;

            while (tmpval != 0) {
                sum += ((uint)((tmpval % 10) * default1));
                if (default1 == 3) default1 = 1; else default1 = 3;
                tmpval /= 10;
            }
            sum = (10 - sum % 10) % 10;

            if (nodigit == 14) {
                // Left-padding with zeros restores leading zeros lost in the ulong, so 12 becomes
                // "0000000000012" before slicing.
                string tmps = val.ToString();
                while (tmps.Length < 14) tmps = "0" + tmps;

                logisticCode = tmps.Substring(0, 1);
                countryCode = tmps.Substring(1, 3);
                companyCode = tmps.Substring(4, 6);
                productCode = tmps.Substring(10, 3);
                checkCode = tmps.Substring(13, 1);
                return (val % 10 == sum);
            }

            if (nodigit == 13) {
                string tmps = val.ToString();
                while (tmps.Length < 13) tmps = "0" + tmps;


                countryCode = tmps.Substring(0, 3);
                companyCode = tmps.Substring(3, 6);
                productCode = tmps.Substring(9, 3);
                checkCode = tmps.Substring(12, 1);
                return (val % 10 == sum);
            }

            if (nodigit == 12) {
                string tmps = val.ToString();
                while (tmps.Length < 12) tmps = "0" + tmps;

                companyCode = tmps.Substring(0, 6);
                productCode = tmps.Substring(6, 5);
                checkCode = tmps.Substring(11, 1);
                return (val % 10 == sum);
            }
            // Any other nodigit returns false and leaves every field empty.
            return false;
        }
    }
}
