/*
 * Static lists of product numbers, grouped as advanced buttons (3), touch switches (13) and
 * sensors (3), plus two bank-size constants shared across the program.
 */
using System;

namespace mivanor.jalrevo.dali.config.codegen
{
    public class CodeGenProductGTINList
    {

        public static int INP_CTRL_BANK = 4;
        /// <summary>
        /// Integer arithmetic gives 32 * 5 = 160, then 160 / 2 = 80.
        /// </summary>
        public static int ExpectBankSize = 32 * 5 / 2;


        public static UInt64[] AdvanceButtonGTINS = new UInt64[3] { 4718008310323UL, 4718008310330UL, 4718008310347UL };

        public static UInt64[] AdvanceTouchSwitchGTINS =new UInt64[13] { 
            4718008310118UL,
            4718008310125UL,
            4718008310132UL,
            4718008310149UL,
            4718008310156UL,
            4718008310163UL,
            4718008310170UL,
            4718008310187UL,
            4718008310194UL,
            4718008310200UL,
            4718008310217UL,
            4718008310224UL,
            4718008310392UL,
        };

        public static UInt64[] AdvanceSensorGTINS = new UInt64[3] { 4718008310262UL, 4718008310415UL, 4718008310422UL };
    }
}
