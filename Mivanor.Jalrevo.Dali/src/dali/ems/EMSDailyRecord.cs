/*
 * Time-section report set up to cover a 24-hour range.
 */
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSDailyRecord :TimeSectionReport
    {
        public EMSDailyRecord() : base()
        {
            timeHourRange = 24;
        }
    }
}
