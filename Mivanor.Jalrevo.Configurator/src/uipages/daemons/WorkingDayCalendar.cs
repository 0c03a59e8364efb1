/*
 * Keeps a working-or-holiday flag for each day as bits in a list of 32-bit words, with a fixed
 * block of 12 words (384 bits) per year counted from WorkingDayStartYear, alongside the lighting
 * times, scenes and region indexes used with it. resetWorkingYear builds the bitmap with weekends
 * as holidays, and the set and query methods address a single day bit. workDayToBinary and
 * binaryToWorkDay convert the list to and from bytes.
 */
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.uipages.daemons {
    public class WorkingDayCalendar {
        public bool Active;
        public int WorkingDayStartYear;

        #region working day list
        /// <summary>
        /// Writes four little-endian bytes per word, so the result is 4 × WorkingDays.Count bytes;
        /// binaryToWorkDay reverses it. WorkingDayStartYear is not included and must be stored
        /// separately.
        /// </summary>
        public byte[] workDayToBinary() {
            byte[] dst = new byte[WorkingDays.Count * 4];

            for (int i = 0; i < WorkingDays.Count; i++) {
                dst[i * 4 + 0] = (byte)(WorkingDays[i]);
                dst[i * 4 + 1] = (byte)(WorkingDays[i] >> 8);
                dst[i * 4 + 2] = (byte)(WorkingDays[i] >> 16);
                dst[i * 4 + 3] = (byte)(WorkingDays[i] >> 24);
            }

            return dst;
        }

        public bool binaryToWorkDay(byte[] src) {
            // Trailing bytes that do not fill a whole word are ignored.
            int size = src.Length / 4;
            WorkingDays.Clear();

            for (int i = 0; i < size; i++) {
                uint value = 0;
                value = src[i * 4 + 3];
                value = (value << 8) | src[i * 4 + 2];
                value = (value << 8) | src[i * 4 + 1];
                value = (value << 8) | src[i * 4 + 0];
                WorkingDays.Add(value);
            }

            return true;
        }
        #endregion working day list

        #region building schedule
        public void resetWorkingYear(int startYear, int noYear) {
            // Capped at 20 years; each year gets 12 zeroed words, enough for day numbers up to
            // 366.
            if (noYear > 20)
                noYear = 20;

            WorkingDays.Clear();
            for (int i = 0; i < (12 * noYear); i++)
                WorkingDays.Add(0);

            DateTime wd = new DateTime(startYear, 1, 1);
            WorkingDayStartYear = startYear;
            for (int j = 0; j < noYear; j++) {
                // The inner loop stops when the date rolls into 1 January, so a 365-day year takes
                // 365 iterations and a leap year 366.
                for (int i = 0; i < 366; i++) {
                    DayOfWeek wdays = wd.DayOfWeek;
                    //  weekday DayOfWeek.Saturday  DayOfWeek.Sunday
                    if (wdays == DayOfWeek.Saturday || wdays == DayOfWeek.Sunday)
                        setDateAsHoliday(wd);
                    else
                        setDateAsWorkingDay(wd);

                    wd = wd.AddDays(1);
                    if (wd.Month == 1 && wd.Day == 1)
                        break;  // next year
                }
            }
        }
        #endregion building schedule

        #region public processing
        /// <summary>
        /// Reports only whether the date's word lies within WorkingDays; the day bit itself is not
        /// read.
        /// </summary>
        public bool isDateInWorkingDayList(DateTime date) {
            int year = date.Year;
            int doy = date.DayOfYear;
            // Each year owns 384 bits and DayOfYear starts at 1, so bit 0 of each year's first
            // word is never used. Example: with start year 2024, 1 February 2025 gives 384 + 32 =
            // 416, which is word 13, bit 0.
            int idx = (year - WorkingDayStartYear) * 384 + doy;
            year = idx / 32;
            doy = idx % 32;

            if (year >= WorkingDays.Count) return false;

            return true;
        }

        public bool isDateWorkingDay(DateTime date) {
            int year = date.Year;
            int doy = date.DayOfYear;
            int idx = (year - WorkingDayStartYear) * 384 + doy;
            year = idx / 32;
            doy = idx % 32;

            // Dates before the start year give a negative index and report false, as do dates past
            // the last stored year.
            if (idx < 0 || year >= WorkingDays.Count)  return false;
            return (WorkingDays[year] & (1<<doy)) != 0;
        }

        public void setDateAsWorkingDay(DateTime date) {
            int year = date.Year;
            int doy = date.DayOfYear;
            int idx = (year - WorkingDayStartYear) * 384 + doy;
            year = idx / 32;
            doy = idx % 32;

            if (year >= WorkingDays.Count) return;

            // Sets the day bit with OR; dates past the stored years are ignored.
            WorkingDays[year] = WorkingDays[year] | (1U << doy);
        }

        public void setDateAsHoliday(DateTime date) {
            int year = date.Year;
            int doy = date.DayOfYear;
            int idx = (year - WorkingDayStartYear) * 384 + doy;
            year = idx / 32;
            doy = idx % 32;

            if (year >= WorkingDays.Count) return;

            WorkingDays[year] = WorkingDays[year] & (~(1U << doy));
        }
        #endregion public processing

        #region: data
        // lighting parameters
        public int TurnOnHour = 8;
        public int TurnOnMinute = 45;
        public int TurnOnScene = 1;
        public int TurnOffHour = 18;
        public int TurnOffMinute = 5;
        public int TurnOffScene = -1;
        public bool SlowDim = true;
        public int RepeatDimOffHour = 19;
        public List<int> RegionIndexs = new List<int>();
        /// <summary>
        /// Working-day bitmap, 12 words per year starting at WorkingDayStartYear.
        /// </summary>
        public List<UInt32> WorkingDays = new List<UInt32>();
        #endregion data
    }
}
