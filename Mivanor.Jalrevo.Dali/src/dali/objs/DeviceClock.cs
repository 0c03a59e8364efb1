/*
 * Holds a device clock reading and converts it between a 22-byte big-endian record, display
 * strings and DateTime. copyFromBytes decodes the record, and the two string methods format the
 * calendar fields. toDateTime and fromDateTime move those fields to and from DateTime, while the
 * shift rate and compare time only come from the byte record.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class DeviceClock
    {
        /// <summary>
        /// Numbering matches System.DayOfWeek, where Sunday is 0, so fromDateTime can cast directly
        /// and WEEK_DAY_TEXT can be indexed by DayOfWeek.
        /// </summary>
        public static readonly int WEEK_SUNDAY = 0;
        public static readonly int WEEK_MONDAY = 1;
        public static readonly int WEEK_TUESDAY = 2;
        public static readonly int WEEK_WEDNESDAY = 3;
        public static readonly int WEEK_THURSDAY = 4;
        public static readonly int WEEK_FRIDAY = 5;
        public static readonly int WEEK_SATURDAY = 6;
        public static readonly string[] WEEK_DAY_TEXT = new string[] {"Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        public int Miliseconds = 0;
        public int Seconds = 0;
        public int Minutes = 0;
        public int Hours = 0;
        public int DayOfWeek = 0;
        public int DayOfMonth = 0;
        public int Months = 0;
        public int Years = 0;
        public UInt64 SystemTimeShiftRate = 0;
	    public UInt64 SystemCompareTime = 0;

        /// <summary>
        /// Reads 22 bytes starting at offset, so ddt needs offset + 22 bytes or indexing throws.
        /// Multi-byte values are big-endian: bytes 0x01, 0xF4 give 500 milliseconds.
        /// </summary>
        public void copyFromBytes(byte[] ddt,int offset)
        {
            Miliseconds = ddt[offset];
            Miliseconds = (Miliseconds << 8) + ddt[offset + 1];
            Seconds = ddt[offset + 2];
            Minutes = ddt[offset + 3];
            Hours = ddt[offset + 4];
            DayOfWeek = ddt[offset + 5];
            DayOfMonth = ddt[offset + 6];
            Months = ddt[offset + 7];
            Years = ddt[offset + 8];
            Years = (Years << 8) + ddt[offset + 9];
            // Four bytes, offset + 10 through offset + 13, most significant first.
            SystemTimeShiftRate = ddt[offset + 10];
            SystemTimeShiftRate = (SystemTimeShiftRate << 8) + ddt[offset + 11];
            SystemTimeShiftRate = (SystemTimeShiftRate << 8) + ddt[offset + 12];
            SystemTimeShiftRate = (SystemTimeShiftRate << 8) + ddt[offset + 13];

            // Eight bytes, offset + 14 through offset + 21, fill the full 64 bits.
            SystemCompareTime = ddt[offset + 14];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 15];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 16];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 17];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 18];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 19];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 20];
            SystemCompareTime = (SystemCompareTime << 8) + ddt[offset + 21];
        }
        /// <summary>
        /// With a valid weekday, time parts are zero-padded and the weekday name is appended, so 9
        /// h, 5 min, 3 s, 7 ms gives "09:05:03.007". Otherwise the fallback prints unpadded
        /// numbers, "9:5:3.7", with no weekday.
        /// </summary>
        public string getClockString()
        {
            if (DayOfWeek>=0 && DayOfWeek < WEEK_DAY_TEXT.Length)
            {
                return Years.ToString() + "-" + Months.ToString() + "-" + DayOfMonth.ToString()
                       + " " + Hours.ToString("D2") + ":" + Minutes.ToString("D2") + ":" + Seconds.ToString("D2") + "." + Miliseconds.ToString("D3")
                       + " " + WEEK_DAY_TEXT[DayOfWeek];
            }
            return Years.ToString() + "-" + Months.ToString() + "-" + DayOfMonth.ToString() 
                +" "+ Hours.ToString() + ":" + Minutes.ToString() +":" + Seconds.ToString() + "." + Miliseconds.ToString();
        }

        /// <summary>
        /// Same as getClockString but without the milliseconds part.
        /// </summary>
        public string getClockStringNMS()
        {
            if (DayOfWeek >= 0 && DayOfWeek < WEEK_DAY_TEXT.Length)
            {
                return Years.ToString() + "-" + Months.ToString() + "-" + DayOfMonth.ToString()
                       + " " + Hours.ToString("D2") + ":" + Minutes.ToString("D2") + ":" + Seconds.ToString("D2")
                       + " " + WEEK_DAY_TEXT[DayOfWeek];
            }
            return Years.ToString() + "-" + Months.ToString() + "-" + DayOfMonth.ToString()
                + " " + Hours.ToString() + ":" + Minutes.ToString() + ":" + Seconds.ToString() 
                ;
        }
        /// <summary>
        /// DayOfWeek is ignored. Out-of-range fields, such as a month of 0 or 1000 milliseconds,
        /// make the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public DateTime toDateTime()
        {
            return new DateTime(this.Years, this.Months, this.DayOfMonth, this.Hours, this.Minutes, this.Seconds, this.Miliseconds); ;
        }
        /// <summary>
        /// Leaves SystemTimeShiftRate and SystemCompareTime unchanged.
        /// </summary>
        public void fromDateTime(DateTime dt)
        {
            this.Years = dt.Year;
            this.Months= dt.Month;
            this.DayOfWeek= (int)dt.DayOfWeek;
            this.DayOfMonth = dt.Day;
            this.Hours= dt.Hour;
            this.Minutes= dt.Minute;
            this.Seconds= dt.Second;
            this.Miliseconds= dt.Millisecond;
        }
    }
}
