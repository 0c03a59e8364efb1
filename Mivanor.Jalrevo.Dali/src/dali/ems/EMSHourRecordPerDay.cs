/*
 * A time-section report whose sections span one hour each.
 */
using System.Diagnostics.Contracts;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSHourRecordPerDay : TimeSectionReport
    {
        public EMSHourRecordPerDay()
        {
            timeHourRange = 1;
        }
    }
}
