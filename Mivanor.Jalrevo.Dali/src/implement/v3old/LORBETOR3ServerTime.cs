/*
 * Holds a date and time as separate integer fields and converts it to and from DateTime and an
 * 8-byte little-endian wire form. The wire form stores seconds and hundredths in one 16-bit value,
 * minutes and hours in one byte each, then the zero-based day of the year and the year.
 * CopyFromChars turns the day of year into month and day with whatMonthInYear and whatDaysInMonth,
 * and CopyToChars sums month lengths from maxDaysOfGivenMonth. All three apply the Gregorian leap
 * rule to the Years field, so Years must be set before any day-of-year conversion runs.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3ServerTime
    {
        public int Miliseconds;
        public int Seconds;
        public int Minutes;
        public int Hours;
        public int Days;
        public int Months;
        public int Years;

        /// <summary>
        /// Returns the length of a month numbered 1 to 12. February has 29 days when Years is
        /// divisible by 400, or by 4 but not by 100, so 2000 and 2024 give 29 and 1900 gives 28.
        /// Any other month number, including 0 or 13, gets 30.
        /// </summary>
        private int maxDaysOfGivenMonth(int month)
        {
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    {
                        return 31;
                    }
            }
            if (month == 2)
            {
                if (this.Years % 400 == 0)
                {
                    return 29;
                }
                if (this.Years % 100 == 0)
                {
                    return 28;
                }
                if (this.Years % 4 == 0)
                {
                    return 29;
                }
                return 28;
            }
            return 30;
        }
        /// <summary>
        /// Takes a zero-based day of the year and returns the one-based day within its month by
        /// subtracting month lengths in turn. For example, 59 in a non-leap year becomes 60; minus
        /// 31 leaves 29, minus 28 leaves 1, so it returns 1 (March 1). In a leap year, 29 fits in
        /// February and 29 is returned. Input past the year's last day returns 0.
        /// </summary>
        public int whatDaysInMonth(int days)
        {
            days++;
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (this.Years % 400 == 0)
            {
                if (days <= 29)
                {
                    return days;
                }
                days -= 29;
            }
            else if (this.Years % 100 == 0)
            {
                if (days <= 28)
                {
                    return days;
                }
                days -= 28;
            }
            else if (this.Years % 4 == 0)
            {
                if (days <= 29)
                {
                    return days;
                }
                days -= 29;
            }
            else
            {
                if (days <= 28)
                {
                    return days;
                }
                days -= 28;
            }
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (days <= 30)
            {
                return days;
            }
            days -= 30;
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (days <= 30)
            {
                return days;
            }
            days -= 30;
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (days <= 30)
            {
                return days;
            }
            days -= 30;
            if (days <= 31)
            {
                return days;
            }
            days -= 31;
            if (days <= 30)
            {
                return days;
            }
            days -= 30;
            if (days <= 31)
            {
                return days;
            }
            return 0;
        }
        /// <summary>
        /// Walks the same month lengths as whatDaysInMonth but returns the month number 1 to 12
        /// instead of the remaining day, or 0 past the year's end; 59 gives 3 in a non-leap year
        /// and 2 in a leap year.
        /// </summary>
        public int whatMonthInYear(int days)
        {
            days++;
            if (days <= 31)
            {
                return 1;
            }
            days -= 31;
            if (this.Years % 400 == 0)
            {
                if (days <= 29)
                {
                    return 2;
                }
                days -= 29;
            }
            else if (this.Years % 100 == 0)
            {
                if (days <= 28)
                {
                    return 2;
                }
                days -= 28;
            }
            else if (this.Years % 4 == 0)
            {
                if (days <= 29)
                {
                    return 2;
                }
                days -= 29;
            }
            else
            {
                if (days <= 28)
                {
                    return 2;
                }
                days -= 28;
            }
            if (days <= 31)
            {
                return 3;
            }
            days -= 31;
            if (days <= 30)
            {
                return 4;
            }
            days -= 30;
            if (days <= 31)
            {
                return 5;
            }
            days -= 31;
            if (days <= 30)
            {
                return 6;
            }
            days -= 30;
            if (days <= 31)
            {
                return 7;
            }
            days -= 31;
            if (days <= 31)
            {
                return 8;
            }
            days -= 31;
            if (days <= 30)
            {
                return 9;
            }
            days -= 30;
            if (days <= 31)
            {
                return 10;
            }
            days -= 31;
            if (days <= 30)
            {
                return 11;
            }
            days -= 30;
            if (days <= 31)
            {
                return 12;
            }
            return 0;
        }
        public void CopyFromDateTime(DateTime dt)
        {
            this.Miliseconds = dt.Millisecond;
            this.Seconds = dt.Second;
            this.Minutes = dt.Minute;
            this.Hours = dt.Hour;
            this.Days = dt.Day;
            this.Months = dt.Month;
            this.Years = dt.Year;
        }
        public DateTime asDateTime()
        {
            // Fields outside these coarse ranges give new DateTime(1, 1, 1), the same as
            // DateTime.MinValue, instead of throwing. A day past the month's length, or an
            // out-of-range hour, minute, second or millisecond, still reaches the constructor,
            // which throws ArgumentOutOfRangeException.
            if (this.Years <= 0 || this.Months <= 0 || this.Months > 12 || this.Days <= 0 || this.Days > 31)
            {
                return new DateTime(1, 1, 1, 0, 0, 0, 0);
            }
            return new DateTime(this.Years, this.Months, this.Days, this.Hours, this.Minutes, this.Seconds, this.Miliseconds);
        }
        public bool CopyFromChars(byte[] tmp)
        {
            if (tmp.Length < 8)
            {
                return false;
            }
            // Bytes 0 and 1 form a 15-bit little-endian count of hundredths of a second; for 1234,
            // the next two lines give Seconds 12 and Miliseconds 340. The top bit of byte 1, and
            // likewise of bytes 5 and 7 below, is masked off.
            this.Miliseconds = (ushort)((tmp[1] & 127) * 256 + (tmp[0] & 255));
            this.Seconds = this.Miliseconds / 100;
            this.Miliseconds = this.Miliseconds % 100 * 10;
            this.Minutes = tmp[2] & 255;
            this.Hours = tmp[3] & 255;
            this.Days = (ushort)((tmp[5] & 127) * 256 + (tmp[4] & 255));
            this.Years = (ushort)((tmp[7] & 127) * 256 + (tmp[6] & 255));
            // Months must be derived before Days is overwritten, because both calls need the raw
            // day-of-year value. Years is already set above, so the leap rule uses the decoded
            // year.
            this.Months = this.whatMonthInYear(this.Days);
            this.Days = this.whatDaysInMonth(this.Days);
            return true;
        }
        public bool CopyToChars(byte[] tmp)
        {
            if (tmp.Length < 8)
            {
                return false;
            }
            // Reverses the encoding in CopyFromChars: 12 seconds and 340 ms give 1234, and any
            // milliseconds below a multiple of 10 are dropped.
            int i = this.Miliseconds / 10 + this.Seconds * 100;
            tmp[0] = (byte)i;
            tmp[1] = (byte)(i >> 8);
            tmp[2] = (byte)this.Minutes;
            tmp[3] = (byte)this.Hours;
            i = 0;
            // The zero-based day of year is the sum of the earlier months' lengths plus Days minus
            // 1, so March 1 in a non-leap year gives 31 + 28 + 1 - 1 = 59.
            for (int j = 1; j < this.Months; j++)
            {
                i += this.maxDaysOfGivenMonth(j);
            }
            i += this.Days;
            i--;
            tmp[4] = (byte)i;
            tmp[5] = (byte)(i >> 8);
            tmp[6] = (byte)this.Years;
            tmp[7] = (byte)(this.Years >> 8);
            return true;
        }
    }
}
