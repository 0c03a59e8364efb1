/*
 * Holds a gear list, a from/to date range, seven per-weekday flags, an hour window, two record
 * limits and a filter switch; it has no behaviour of its own.
 */
using mivanor.jalrevo.dali.objs;
using System;

namespace mivanor.jalrevo.dali.ems
{
    public class DailySummarizedParameters
    {
        public DALI102Gear[] gears;
        public DateTime from;
        public DateTime to;
        public bool[] DayOfWeeks = new bool[7];
        public int hourFrom;
        public int hourTo;
        public int maxRecords;
        public int maxProcessRecord;
        public bool DisableFilter;
    }
}
