/*
 * Turns per-gear EMS meter records into summary buckets, either fixed-length periods or daily and
 * hourly windows. Each record is paired with an earlier one, and the bucket gets the counter
 * deltas plus the current record's instantaneous readings. Each bucket is keyed by SummaryTime, a
 * date and time packed into one ulong so that numeric order matches time order. The period methods
 * walk records from the end of the list backward, find or create the bucket for each pair, and
 * call an appendData overload that scales the deltas when a pair spans several buckets. The daily
 * and hourly methods read an EMSRecordEnumeration record set by record set, pass each gear's
 * current and previous replying record to appendRecordDayData, and then turn sums into averages
 * and power factors in a final pass.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.dali.ems
{
    /// <summary>
    /// Running totals for one bucket. Power, voltage, temperature and dimming fields are sums of
    /// per-record readings until the daily or hourly final pass divides them by RecordCount;
    /// energy, time and count fields are sums of deltas between paired records.
    /// </summary>
    public class EMSSummaryData
    {
        /// <summary>
        /// Packed timestamp: the year sits in bits 40 and up, then month, day, hour, minute and
        /// second take one byte each, with second in bits 0 to 7. Because more significant fields
        /// sit in higher bits, comparing two packed values orders them by time, which
        /// addToSummaryList relies on. For example 14:30:15 contributes 14&lt;&lt;16 + 30&lt;&lt;8
        /// + 15 = 925199 below the date bits.
        /// </summary>
        public ulong SummaryTime;
        /// <summary>
        /// Start and end of the window a daily or hourly bucket covers; the daily and hourly
        /// methods set these and appendRecordDayData matches records against them.
        /// </summary>
        public DateTime TimeFrom;
        public DateTime TimeTo;
        /// <summary>
        /// Copied from para.gears.Length for each daily window.
        /// </summary>
        public int TotalDriverCount;

        /// <summary>
        /// Gears credited to this bucket. The pertg overload of appendData moves a gear between
        /// these two lists by its offline flag, and the per-gear pass adds to OfflineDrivers only
        /// when the gear is in neither, so a gear sits in at most one of them. The daily path uses
        /// ActiveDrivers to add each gear's instantaneous power only once.
        /// </summary>
        public List<DALI102Gear> ActiveDrivers = new List<DALI102Gear>();
        public List<DALI102Gear> OfflineDrivers = new List<DALI102Gear>();

        /// <summary>
        /// Gears whose luminaire on-time (LightOnLuminaires) or driver running time
        /// (PowerOnLuminaires) grew between two records in a daily or hourly bucket, each gear
        /// listed once.
        /// </summary>
        public List<DALI102Gear> LightOnLuminaires = new List<DALI102Gear>();
        public List<DALI102Gear> PowerOnLuminaires = new List<DALI102Gear>();

        /// <summary>
        /// Sums of instantaneous readings from the current record of each pair. In the appendData
        /// overloads, a reading with zero output power adds its input to StandbyPower; otherwise
        /// input minus output goes to ConversionLossPower.
        /// </summary>
        public double InputPower = 0;
        public double OutputPower = 0;
        public double InputApparentVA = 0;
        public double ConversionLossPower = 0;
        public double StandbyPower = 0;

        /// <summary>
        /// Power factor computed two ways, set only by the daily and hourly final pass: accumulated
        /// active energy over apparent energy, and summed active power over summed apparent power.
        /// Each stays 0 when its denominator is 0.
        /// </summary>
        public double PowerFactorEnergy = 0;
        public double PowerFactorWVA = 0;

        /// <summary>
        /// Sums of counter deltas between paired records; a counter that went down contributes 0.
        /// StandbyEnergy takes the input delta when the output delta is zero, and
        /// ConversionLossEnergy takes input minus output otherwise.
        /// </summary>
        public double InputEnergy = 0;
        public double OutputEnergy = 0;
        public double InputApparentEnergy = 0;
        public double ConversionLossEnergy = 0;
        public double StandbyEnergy = 0;

        /// <summary>
        /// Summed increases in the driver running-time and luminaire on-time counters. The
        /// integer-portion appendData caps each addition at the period length and carries the
        /// excess.
        /// </summary>
        public long DriverUsedTime = 0;
        public long LumenUsedTime = 0;

        /// <summary>
        /// Summed increases in the driver start and luminaire switch-on counters.
        /// </summary>
        public long DriverOnCount = 0;
        public long LumenOnCount = 0;

        /// <summary>
        /// Sums of readings, turned into means by dividing by RecordCount in the daily and hourly
        /// final pass.
        /// </summary>
        public double InputVoltage = 0;
        public double InputFrequency = 0;
        public double OutputVoltage = 0;
        public double OutputCurrent = 0;
        /// <summary>
        /// Lumen output weighted by dimming level. The daily path also multiplies by on-time in
        /// hours, e.g. 1000 lm at 50% lit for 1800 s adds 1000 × 0.5 × 0.5 = 250. The period
        /// overloads add one weighted value per call, which the integer overload divides by
        /// portion.
        /// </summary>
        public double OutputLumenHour = 0;

        /// <summary>
        /// Temperature sums, averaged by RecordCount in the daily and hourly final pass, or set to
        /// -1000 when a bucket got no records.
        /// </summary>
        public double DriverTemperature = 0;
        public double LumenTemperature = 0;

        /// <summary>
        /// Starting values of -100 for the highest and 1000 for the lowest, so the first reading
        /// above -100 or below 1000 replaces them. The period methods later copy the highest into
        /// any lowest still at 1000, and the daily and hourly passes set all four to -1000 for
        /// empty buckets.
        /// </summary>
        public double HighestDriverTemperature = -100;
        public double HighestLumenTemperature = -100;

        public double LowestDriverTemperature = 1000;
        public double LowestLumenTemperature = 1000;

        /// <summary>
        /// Sums of the gears' rated maxima from gr.EMSData. The appendData overloads add them on
        /// every call, and the integer one divides the three power values by portion. The daily
        /// path adds the power values once per gear per bucket, and TotalLumenMaxOuput once per
        /// record that passes its time filter.
        /// </summary>
        public double TotalDriverMaxPower = 0;
        public double TotalInputMaxPower = 0;
        public double TotalOutpuMaxPower = 0;
        public double TotalLumenMaxOuput = 0;

        /// <summary>
        /// DimmingLv sums dimming percentages and becomes a mean over RecordCount in the final
        /// pass. In the daily path DimmingCTInKelvin sums colour temperature times the
        /// output-energy delta, so dividing by OutputEnergy gives an energy-weighted mean: 3000 K
        /// over 2 units and 5000 K over 2 units give 16000 / 4 = 4000 K.
        /// </summary>
        public double DimmingLv = 0;
        public double DimmingCTInKelvin = 0;
        /// <summary>
        /// RecordCount counts every append call on the bucket and is the divisor for the averages.
        /// OnDateRecordCount rises with the switch-count step: in the period overloads only when
        /// that step's condition holds, and in the daily path on every call.
        /// </summary>
        public int RecordCount = 0;
        public int OnDateRecordCount = 0;

        /// <summary>
        /// Bucket length in seconds, set by getOrCreateSummaryRecord to PeriodTime × 60, e.g. 900
        /// for 15-minute periods.
        /// </summary>
        public ulong TimeInSeconds = 0;

        /// <summary>
        /// Unpacks only the year, month and day bytes of SummaryTime, so any two times on the same
        /// calendar day match whatever their hours.
        /// </summary>
        public bool isOnTheSameDate(DateTime dttm)
        {
            int year = (int)(SummaryTime >> 40);
            year = year & 0xffff;
            int month = (int)(SummaryTime >> 32);
            month = month & 0xff;
            int day = (int)(SummaryTime >> 24);
            day = day & 0xff;
            return (dttm.Year == year && dttm.Month == month && dttm.Day == day);
        }

        /// <summary>
        /// Reverses setSummaryTime byte by byte. The result has DateTime.Kind Unspecified and no
        /// milliseconds, because neither is stored.
        /// </summary>
        public DateTime getSummaryTime()
        {
            int year = (int)(SummaryTime >> 40);
            year = year & 0xffff;
            int month = (int)(SummaryTime >> 32);
            month = month & 0xff;
            int day = (int)(SummaryTime >> 24);
            day = day & 0xff;
            int hour = (int)(SummaryTime >> 16);
            hour = hour & 0xff;
            int minute = (int)(SummaryTime >> 8);
            minute = minute & 0xff;
            int second = (int)(SummaryTime);
            second = second & 0xff;
            return new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// Shifts left eight bits before adding each smaller field, so after five shifts the year
        /// ends at bit 40. Milliseconds and Kind are dropped, so a round trip through
        /// getSummaryTime truncates to the whole second.
        /// </summary>
        public void setSummaryTime(DateTime dtime)
        {
            SummaryTime = (ulong)dtime.Year;
            SummaryTime = (SummaryTime << 8) + (ulong)dtime.Month;
            SummaryTime = (SummaryTime << 8) + (ulong)dtime.Day;
            SummaryTime = (SummaryTime << 8) + (ulong)dtime.Hour;
            SummaryTime = (SummaryTime << 8) + (ulong)dtime.Minute;
            SummaryTime = (SummaryTime << 8) + (ulong)dtime.Second;
        }

        /// <summary>
        /// Absolute gap between the two buckets' packed times in whole seconds; the order of the
        /// two buckets does not change the result.
        /// </summary>
        public ulong getSummaryTimeDifference(EMSSummaryData ndata)
        {
            DateTime dtime = ndata.getSummaryTime();
            DateTime ftime = getSummaryTime();
            if (dtime > ftime)
            {
                return (ulong)(dtime - ftime).TotalSeconds;
            }
            return (ulong)(ftime - dtime).TotalSeconds;
        }

        /// <summary>
        /// Copies the averaged and extreme readings plus RecordCount, but none of the power,
        /// energy, time or count sums, which copyPortionData handles. SummaryTime, the gear lists,
        /// TotalDriverMaxPower, OutputLumenHour, TotalLumenMaxOuput and OnDateRecordCount are left
        /// as they are.
        /// </summary>
        public void copyMostData(EMSSummaryData src)
        {
            InputVoltage = src.InputVoltage;
            InputFrequency = src.InputFrequency;
            OutputVoltage = src.OutputVoltage;
            OutputCurrent = src.OutputCurrent;
            DriverTemperature = src.DriverTemperature;
            LumenTemperature = src.LumenTemperature;

            HighestDriverTemperature = src.HighestDriverTemperature;
            HighestLumenTemperature = src.HighestLumenTemperature;
            LowestDriverTemperature = src.LowestDriverTemperature;
            LowestLumenTemperature = src.LowestLumenTemperature;

            TotalInputMaxPower = src.TotalInputMaxPower;
            TotalOutpuMaxPower = src.TotalOutpuMaxPower;
            DimmingLv = src.DimmingLv;
            DimmingCTInKelvin = src.DimmingCTInKelvin;
            RecordCount = src.RecordCount;
        }

        /// <summary>
        /// Copies the power, energy, used-time and switch-count sums divided by portion, e.g.
        /// portion 3 gives each a third. The long fields are truncated by the cast, so a
        /// DriverOnCount of 5 with portion 2 becomes 2.
        /// </summary>
        public void copyPortionData(EMSSummaryData src, double portion)
        {
            InputPower = src.InputPower / portion;
            OutputPower = src.OutputPower / portion;
            InputApparentVA = src.InputApparentVA / portion;
            ConversionLossPower = src.ConversionLossPower / portion;
            StandbyPower = src.StandbyPower / portion;

            InputEnergy = src.InputEnergy / portion;
            OutputEnergy = src.OutputEnergy / portion;
            InputApparentEnergy = src.InputApparentEnergy / portion;
            ConversionLossEnergy = src.ConversionLossEnergy / portion;
            StandbyEnergy = src.StandbyEnergy / portion;
            DriverUsedTime = (long)(src.DriverUsedTime / portion);
            LumenUsedTime = (long)(src.LumenUsedTime / portion);
            DriverOnCount = (long)(src.DriverOnCount / portion);
            LumenOnCount = (long)(src.LumenOnCount / portion);
        }

        /// <summary>
        /// Returns the bucket whose packed time equals time exactly, or appends a new one at the
        /// end. Unlike getOrCreateSummaryRecord it does not keep the list sorted and has no size
        /// limit.
        /// </summary>
        private static EMSSummaryData getSummary(List<EMSSummaryData> summaries, ulong time)
        {
            foreach (EMSSummaryData esum in summaries)
            {
                if (esum.SummaryTime == time)
                {
                    return esum;
                }
            }
            EMSSummaryData nsum = new EMSSummaryData();
            nsum.SummaryTime = time;
            summaries.Add(nsum);
            return nsum;
        }

        /// <summary>
        /// Difference of two accumulating counters, clamped at 0: if the newer value is below the
        /// older, the pair contributes nothing instead of a negative amount. E.g. 120 then 130
        /// gives 10; 130 then 5 gives 0.
        /// </summary>
        private static double getEnergyDifference(double last, double curt)
        {
            if (last > curt)
            {
                return 0;
            }
            return curt - last;
        }

        /// <summary>
        /// Same clamped difference for the integer running-time and count counters.
        /// </summary>
        private static long getEMSDataDifference(long last, long curt)
        {
            if (last > curt)
            {
                return 0;
            }
            return curt - last;
        }

        /// <summary>
        /// Floors time to the start of its period, packs it, and returns the bucket with that
        /// packed time, creating it and inserting it in time order when absent. Returns null when a
        /// new bucket would be needed but the list already holds maxRDCnt entries, which the
        /// callers take as the signal to stop.
        /// </summary>
        private static EMSSummaryData getOrCreateSummaryRecord(List<EMSSummaryData> summaries, DateTime time, int PeriodTime, int maxRDCnt)
        {
            // Flooring works on the minute of the hour: 14:37:20.5 with PeriodTime 15 loses 7 min
            // 20.5 s and becomes 14:30:00, while PeriodTime 45 gives 14:00:00. PeriodTime 0 makes
            // the modulo throw DivideByZeroException.
            if (time.Millisecond != 0 || time.Second != 0 || time.Minute % PeriodTime != 0)
            {
                time = time.Subtract(new TimeSpan(0, 0, time.Minute % PeriodTime, time.Second, time.Millisecond));
            }

            // Same packing as setSummaryTime.
            ulong stime = (ulong)time.Year;
            stime = (stime << 8) + (ulong)time.Month;
            stime = (stime << 8) + (ulong)time.Day;
            stime = (stime << 8) + (ulong)time.Hour;
            stime = (stime << 8) + (ulong)time.Minute;
            stime = (stime << 8) + (ulong)time.Second;

            EMSSummaryData sdata = null;
            foreach (EMSSummaryData esum in summaries)
            {
                if (esum.SummaryTime == stime)
                {
                    sdata = esum;
                    break;
                }
            }

            if (sdata == null)
            {
                // An existing bucket is still returned when the list is full; only creating a new
                // one is refused.
                if (summaries.Count >= maxRDCnt)
                    return null;

                sdata = new EMSSummaryData();
                sdata.SummaryTime = stime;
                addToSummaryList(summaries, sdata);
            }
            // Set on every lookup, whether the bucket was found or new.
            sdata.TimeInSeconds = (ulong)(PeriodTime * 60);
            return sdata;
        }

        /// <summary>
        /// Adds one record pair to bucket sm, where portion is the number of buckets the pair is
        /// split across. Instantaneous readings, temperatures and dimming are added in full. Energy
        /// deltas, rated power maxima and the weighted lumen value are divided by portion. Running
        /// and on-time deltas are capped at maxSec, with the excess carried in tmpData.
        /// </summary>
        private static void appendData(DALI102Gear gr, EMSSummaryData sm, EMSRecord curt, EMSRecord last, int portion, int maxSec, TempData tmpData)
        {
            double iPower = curt.getInputActivePower(0);
            double oPower = curt.getOutputPower(0);
            double inPower = curt.getInputApparentPower(0);

            sm.InputPower += iPower;
            sm.OutputPower += oPower;
            sm.InputApparentVA += inPower;
            // Zero output means the whole input reading counts as standby: 0.4 W in and 0 out adds
            // 0.4 to StandbyPower, while 20 in and 18 out adds 2 to ConversionLossPower.
            if (oPower == 0)
            {
                sm.StandbyPower += iPower;
            }
            else
            {
                sm.ConversionLossPower += (iPower - oPower);
            }

            double iApower = gr.EMSData.InputPowerAtMax / portion;
            double oApower = gr.EMSData.OutputPowerAtMax / portion;
            double drvApower = gr.EMSData.DriverMaxInputPower / portion;

            // Energy deltas between the pair, clamped at zero and shared evenly: a 30-unit rise
            // split over portion 3 adds 10 to each bucket. The standby test below uses the divided
            // output delta.
            iPower = getEnergyDifference(last.getInputActiveAccumatedEnergy(0), curt.getInputActiveAccumatedEnergy(0)) / portion;
            oPower = getEnergyDifference(last.getOutputAccumatedEnergy(0), curt.getOutputAccumatedEnergy(0)) / portion;
            inPower = getEnergyDifference(last.getInputApparentAccumatedEnergy(0), curt.getInputApparentAccumatedEnergy(0)) / portion;

            sm.InputEnergy += iPower;
            sm.OutputEnergy += oPower;
            sm.InputApparentEnergy += inPower;

            if (oPower == 0)
            {
                sm.StandbyEnergy += iPower;
            }
            else
            {
                sm.ConversionLossEnergy += (iPower - oPower);
            }

            // Running-time delta plus the seconds left over from the previous call on the same
            // tmpData; anything beyond maxSec is carried on. E.g. with maxSec 900, a 1200 s delta
            // adds 900 and carries 300, and a following 500 s delta then adds 800 and carries 0.
            long longTime = getEMSDataDifference(last.getDriverRunningTime(0), curt.getDriverRunningTime(0)) + tmpData.DTimeLeft;
            if (longTime < maxSec)
            {
                tmpData.DTimeLeft = 0;
            }
            else
            {
                tmpData.DTimeLeft = longTime - maxSec;
                longTime = maxSec;
            }

            sm.DriverUsedTime += longTime;

            // Same cap and carry for luminaire on-time, with its own remainder in LTimeLeft.
            longTime = getEMSDataDifference(last.getLuminaireTurnOnLifeTime(0), curt.getLuminaireTurnOnLifeTime(0)) + tmpData.LTimeLeft;
            if (longTime < maxSec)
                tmpData.LTimeLeft = 0;
            else
            {
                tmpData.LTimeLeft = longTime - maxSec;
                longTime = maxSec;
            }

            sm.LumenUsedTime += longTime;

            // Switch counts are added only to the period that holds the newer record, the first
            // share. This keeps a split interval from counting the same switches in every share.
            if (curt.getRecordTime() < sm.getSummaryTime().AddSeconds(maxSec))
            {
                sm.OnDateRecordCount++;
                sm.DriverOnCount += getEMSDataDifference(last.getDriverStartCount(0), curt.getDriverStartCount(0));
                sm.LumenOnCount += getEMSDataDifference(last.getLuminaireTurnOnLifeCount(0), curt.getLuminaireTurnOnLifeCount(0));
            }
            // Voltage, frequency and current are summed here; this method does not divide them
            // into averages.
            sm.InputVoltage += curt.getDriverInputVoltage(0);
            sm.InputFrequency += curt.getDriverInputFrequency(0);
            sm.OutputVoltage += curt.getLuminaireVoltage(0);
            sm.OutputCurrent += curt.getLuminaireCurrent(0);

            double temperature = curt.getDriverTemperature(0);
            double lumenTemperature = curt.getLuminaireTemperature(0);
            sm.DriverTemperature += temperature;
            sm.LumenTemperature += lumenTemperature;

            // These comparisons see raw readings, so a single reading outside the starting range
            // sets both the highest and the lowest.
            if (temperature > sm.HighestDriverTemperature)
            {
                sm.HighestDriverTemperature = temperature;
            }
            if (temperature < sm.LowestDriverTemperature)
            {
                sm.LowestDriverTemperature = temperature;
            }
            if (lumenTemperature > sm.HighestLumenTemperature)
            {
                sm.HighestLumenTemperature = lumenTemperature;
            }
            if (lumenTemperature < sm.LowestLumenTemperature)
            {
                sm.LowestLumenTemperature = lumenTemperature;
            }

            // Dimming percentage and colour temperature are summed per call, without weighting by
            // portion or energy.
            sm.DimmingLv += DALI102Gear.getDimmingPercentage(curt.getArcLevel());
            sm.DimmingCTInKelvin += curt.getDT8ColorTemperatureInKelvin();

            sm.TotalInputMaxPower += iApower;
            sm.TotalOutpuMaxPower += oApower;
            sm.TotalDriverMaxPower += drvApower;

            // Lumen output scaled by the dimming fraction and shared by portion, e.g. 2000 lm at
            // 25% over portion 2 adds 250. TotalLumenMaxOuput on the next line is added in full.
            sm.OutputLumenHour += gr.EMSData.OutputLumenAtMax * DALI102Gear.getDimmingPercentage(curt.getArcLevel()) / 100.0 / portion;
            sm.TotalLumenMaxOuput += gr.EMSData.OutputLumenAtMax;
            sm.RecordCount++;
        }

        /// <summary>
        /// Inserts dt before the first entry with a larger packed time, so a list in ascending
        /// SummaryTime order stays that way, and a tie goes after the existing equal times. Meeting
        /// the same object before the insertion point returns without adding it again.
        /// </summary>
        private static void addToSummaryList(List<EMSSummaryData> lst, EMSSummaryData dt)
        {
            for (int i = 0; i < lst.Count; i++)
            {
                if (dt == lst[i])
                {
                    return;
                }
                if (dt.SummaryTime < lst[i].SummaryTime)
                {
                    lst.Insert(i, dt);
                    return;
                }
            }
            lst.Add(dt);
        }

        /// <summary>
        /// Builds maxPeriods buckets ending at the last record's time and splits the interleaved
        /// record list into one list per gear. It then runs the three-argument per-gear pass on
        /// each list into the shared buckets. Returns an empty list when there are no records or no
        /// gears.
        /// </summary>
        public static List<EMSSummaryData> analysisGernalEMSRecordsOfAll(List<DALI102Gear> gears, List<EMSRecord> lastRecords, int PeriodInMinute, int maxPeriods)
        {
            List<EMSSummaryData> summaries = new List<EMSSummaryData>();
            if (lastRecords.Count == 0)
                return summaries;
            if (gears.Count == 0)
                return summaries;
            // The last record's time stamps the newest bucket as it is, without flooring to a
            // period boundary.
            DateTime time = lastRecords[lastRecords.Count - 1].getRecordTime();
            for (int i = 0; i < maxPeriods; i++)
            {
                summaries.Add(new EMSSummaryData());
            }
            // Stamps run back from the newest: with maxPeriods 3, PeriodInMinute 15 and a last
            // record at 14:37, the buckets get 14:07, 14:22 and 14:37. Each stamp marks the end of
            // the span, starting at the previous stamp, that the per-gear pass credits to that
            // bucket.
            for (int i = maxPeriods - 1; i >= 0; i--)
            {
                summaries[i].setSummaryTime(time);
                time = time.AddMinutes(0 - PeriodInMinute);
            }

            List<EMSRecord> dlist = new List<EMSRecord>();
            // Records are laid out row by row, one per gear per row, so record j of gear i sits at
            // j × gears.Count + i. Integer division drops a trailing partial row: 3 gears and 10
            // records give 3 rows, and record 9 is not read.
            int dCount = lastRecords.Count / gears.Count;
            for (int i = 0; i < gears.Count; i++)
            {
                dlist.Clear();
                for (int j = 0; j < dCount; j++)
                {
                    dlist.Add(lastRecords[j * gears.Count + i]);
                }

                DALI102Gear curGear = gears[i];
                if (dlist.Count > 0)
                    analysisEMSRecords_PerOneGear(summaries, curGear, dlist); 
            }
            // A lowest temperature still at the 1000 start value means no reading lowered it, so
            // it takes the highest value instead, which is -100 if the bucket got no readings at
            // all.
            foreach (EMSSummaryData esum in summaries)
            {
                if (esum.LowestLumenTemperature >= 1000)
                {
                    esum.LowestLumenTemperature = esum.HighestLumenTemperature;
                }
                if (esum.LowestDriverTemperature >= 1000)
                {
                    esum.LowestDriverTemperature = esum.HighestDriverTemperature;
                }
            }
            return summaries;
        }

        /// <summary>
        /// Walks one gear's records and the buckets together from the end backward, pairing each
        /// replying record curt with an older one and crediting each bucket with the share of the
        /// pair's interval that falls in its span. usg and usgl are adjacent buckets with stamps
        /// stm1 and stm2, so usg owns the span from stm2 up to stm1. next, tm3 and nextLoop hold
        /// the older end of the current pair.
        /// </summary>
        public static List<EMSSummaryData> analysisEMSRecords_PerOneGear(List<EMSSummaryData> summaries, DALI102Gear curGear, List<EMSRecord> lastRecords)
        {
            // At least two records are needed to form a pair and two buckets to form a span;
            // otherwise the buckets come back unchanged.
            if (lastRecords.Count < 2 || summaries.Count < 2)
                return summaries;
            int looper = lastRecords.Count - 2;
            int esmLoop = summaries.Count - 2;
            double TimeDifference;
            int nextLoop = lastRecords.Count - 2;

            EMSRecord curt = lastRecords[looper + 1];
            EMSRecord last = lastRecords[looper];
            EMSRecord next = last;
            EMSSummaryData usg = summaries[esmLoop + 1];
            EMSSummaryData usgl = summaries[esmLoop];

            DateTime tm1 = curt.getRecordTime();
            DateTime tm2 = last.getRecordTime();
            DateTime tm3 = tm2;
            DateTime stm1 = usg.getSummaryTime();
            DateTime stm2 = usgl.getSummaryTime();

            while (looper >= 0 && esmLoop >= 0)
            {
                last = lastRecords[looper];
                tm2 = last.getRecordTime();
                // Records later than the newest stamp fall outside every span; they only move curt
                // forward, so the first pair straddles stm1.
                if (tm2 > stm1)
                {
                    looper--;
                    curt = last;
                    tm1 = tm2;
                    continue;
                }
                // A non-replying curt has no reading to credit. If the older record also failed,
                // the walk keeps stepping back. Otherwise each bucket whose lower stamp stm2 is
                // not before the replying record's time lies wholly in the gap and is listed
                // offline, unless it already lists the gear.
                if (curt.getDALIStatus().NoReply == true)
                {
                    if(last.getDALIStatus().NoReply == true)
                    {
                        looper--;
                        continue;
                    }
                    while (tm2 <= stm2)
                    {
                        if (!usg.ActiveDrivers.Contains(curGear) && !usg.OfflineDrivers.Contains(curGear))
                        {
                            usg.OfflineDrivers.Add(curGear);
                        }
                        usg = usgl;
                        stm1 = stm2;
                        esmLoop--;
                        if (esmLoop < 0)
                            break;
                        usgl = summaries[esmLoop];
                        stm2 = usgl.getSummaryTime();
                    }
                    looper--;
                    curt = last;
                    tm1 = tm2;
                }
                else
                {
                    // When tm3 is not older than curt, curt has just moved to the previous older
                    // end, so the current record becomes the pair's new older end, even when that
                    // record did not reply.
                    if (tm3 >= tm1)
                    {
                        if(last.getDALIStatus().NoReply == true)
                        {
                            tm3 = tm2;
                            next = last;
                            nextLoop = looper;
                            looper--;
                            continue;
                        }
                        else
                        {
                            tm3 = tm2;
                            next = last;
                            nextLoop = looper;
                        }
                    }
                    if (last.getDALIStatus().NoReply == true)
                    {
                        looper--;
                        continue;
                    }
                    // Length of the pair in minutes; it is the denominator of every share below.
                    TimeDifference = (tm1 - tm3).TotalMinutes;
                    // curt lies after this bucket's span. If the older end falls inside the span,
                    // the bucket gets the part below stm1: tm1 14:40, tm3 14:25 and stm1 14:37
                    // give (15 − 3) / 15 = 0.8.
                    if (tm1 > stm1)
                    {
                        if (tm3 > stm2)
                        {
                            double tm = (tm1 - stm1).TotalMinutes;
                            double rate = (TimeDifference - tm) / TimeDifference;
                            appendData(curGear, usg, curt, last, rate, false);
                        }
                        else
                        {
                            // The older end is at or before stm2, so each bucket crossed gets the
                            // share of a whole span, (stm1 − stm2) / TimeDifference, as the pass
                            // steps to older buckets.
                            while (tm3 <= stm2)
                            {
                                double rate2 = (stm1 - stm2).TotalMinutes / TimeDifference;
                                appendData(curGear, usg, curt, last, rate2, false);

                                usg = usgl;
                                stm1 = stm2;
                                esmLoop--;
                                if (esmLoop < 0)
                                    break;
                                usgl = summaries[esmLoop];
                                stm2 = usgl.getSummaryTime();
                            }
                            // The period holding the older end gets the part from tm3 up to stm1.
                            if (esmLoop >= 0 && tm3 < stm1)
                            {
                                double rate3 = (stm1 - tm3).TotalMinutes / TimeDifference;
                                appendData(curGear, usg, curt, last, rate3, false);
                            }
                        }
                        curt = next;
                        tm1 = tm3;
                        nextLoop = looper + 1;
                        looper--;
                    }
                    else if (tm3 >= stm2)
                    {
                        appendData(curGear, usg, curt, last, 1, false);
                        curt = next;
                        tm1 = tm3;
                        looper = nextLoop - 1;
                        if (tm3 == stm2)
                        {
                            esmLoop--;
                            if (esmLoop < 0)
                                break;
                            usg = usgl;
                            stm1 = stm2;
                            usgl = summaries[esmLoop];
                            stm2 = usgl.getSummaryTime();
                        }
                    }
                    else
                    {
                        double rate = (tm1 - stm2).TotalMinutes / TimeDifference;
                        appendData(curGear, usg, curt, last, rate, false);
                        esmLoop--;
                        if (esmLoop < 0)
                            break;
                        usg = usgl;
                        stm1 = stm2;
                        usgl = summaries[esmLoop];
                        stm2 = usgl.getSummaryTime();
                    }
                }
            }
            return summaries;
        }


        /// <summary>
        /// Buckets one gear's records into fixed periods keyed by floored time, walking from the
        /// end of the list toward the start, with curt as the later-indexed record of each pair. A
        /// pair no longer than one period goes whole into curt's period; a longer one is split
        /// evenly over consecutive periods stepping back from curt's time. The walk stops once
        /// maxRecords buckets exist and a new one would be needed.
        /// </summary>
        public static List<EMSSummaryData> analysisEMSRecords_PerOneGear(List<EMSSummaryData> summaries, DALI102Gear curGear, List<EMSRecord> lastRecords, int PeriodInMinute, int maxRecords)
        {
            if (lastRecords.Count == 0)
                return summaries;

            DateTime lastTime, firstTime;
            firstTime = lastRecords[lastRecords.Count - 1].getRecordTime();
            lastTime = lastRecords[0].getRecordTime();

            EMSSummaryData sdata;
            TempData tmpData;

            // One TempData serves the whole walk, so running-time overflow carries across pairs
            // and periods.
            int looper = lastRecords.Count;
            EMSRecord curt = lastRecords[looper - 1];
            tmpData = new TempData();

            DateTime ct = curt.getRecordTime();
            for (int i = looper - 2; i >= 0; i--)
            {
                EMSRecord last = lastRecords[i];
                // A non-replying curt is dropped and the older record becomes curt. A non-replying
                // older record is skipped, so curt pairs with the next replying record further
                // back.
                if (curt.getDALIStatus().NoReply == true)
                {
                    curt = last;
                    ct = curt.getRecordTime();
                    continue; // no data avaiable at all.
                }
                if (last.getDALIStatus().NoReply == true)
                {
                    continue;
                }

                DateTime lt = last.getRecordTime();
                // The gap is compared against the period length in seconds.
                ulong secs = curt.getTimeGap(last);
                if (secs <= (ulong)(PeriodInMinute * 60))
                {
                    sdata = getOrCreateSummaryRecord(summaries, curt.getRecordTime(), PeriodInMinute, maxRecords);
                    if (sdata == null)
                    {
                        i = -1;
                        break;
                    }

                    appendData(curGear, sdata, curt, last, 1, PeriodInMinute * 60, tmpData);
                    curt = last;
                    ct = curt.getRecordTime();
                    continue;
                }

                ct = curt.getRecordTime();
                // The number of periods the gap covers, rounded up: 2000 s with 900 s periods is 2
                // remainder 200, so 3 periods, and each gets one third of the energy deltas.
                int count = (int)(secs / (ulong)(PeriodInMinute * 60));
                if (secs % (ulong)(PeriodInMinute * 60) > 0)
                    count++;

                for (int i2 = 0; i2 < count; i2++)
                {
                    // ct starts at curt's time and steps back one period per share, so after
                    // flooring the shares land in consecutive periods, newest first.
                    sdata = getOrCreateSummaryRecord(summaries, ct, PeriodInMinute, maxRecords);
                    if (sdata == null)
                    {
                        // The break leaves only the inner loop. Because i is -1, the outer loop's
                        // decrement takes it to -2 and that loop ends too.
                        i = -1;
                        break;
                    }
                    ct = ct.Subtract(new TimeSpan(0, PeriodInMinute, 0));

                    appendData(curGear, sdata, curt, last, count, PeriodInMinute * 60, tmpData);
                }
                curt = last;
                ct = curt.getRecordTime();
            }

            // Same sentinel repair as in analysisGernalEMSRecordsOfAll, applied to every bucket in
            // the list, including ones filled by earlier calls.
            foreach (EMSSummaryData esum in summaries)
            {
                if (esum.LowestLumenTemperature >= 1000)
                {
                    esum.LowestLumenTemperature = esum.HighestLumenTemperature;
                }
                if (esum.LowestDriverTemperature >= 1000)
                {
                    esum.LowestDriverTemperature = esum.HighestDriverTemperature;
                }
            }

            return summaries;
        }

        /// <summary>
        /// Adds one record pair to sm, with the interval deltas scaled by pertg, the share of the
        /// pair that falls in this bucket. gearOffline moves the gear to OfflineDrivers; otherwise
        /// it moves to ActiveDrivers. Instantaneous readings, rated maxima, temperatures and
        /// dimming are added in full for every share.
        /// </summary>
        private static void appendData(DALI102Gear gr, EMSSummaryData sm, EMSRecord curt, EMSRecord last, double pertg, bool gearOffline)
        {
            if (gearOffline == true)
            {
                if (sm.ActiveDrivers.Contains(gr))
                {
                    sm.ActiveDrivers.Remove(gr);
                }
                if (sm.OfflineDrivers.Contains(gr) == false)
                {
                    sm.OfflineDrivers.Add(gr);
                }
            }
            else
            {
                if (sm.OfflineDrivers.Contains(gr))
                {
                    sm.OfflineDrivers.Remove(gr);
                }
                if (sm.ActiveDrivers.Contains(gr) == false)
                {
                    sm.ActiveDrivers.Add(gr);
                }
            }

            // The older record's status decides whether the deltas count. When it did not reply,
            // energy, time and switch counts add nothing, while the current readings are still
            // summed.
            DALI102GearStatus sta = last.getDALIStatus();


            double iPower = curt.getInputActivePower(0);
            double oPower = curt.getOutputPower(0);
            double inPower = curt.getInputApparentPower(0);

            sm.InputPower += iPower;
            sm.OutputPower += oPower;
            sm.InputApparentVA += inPower;
            if (oPower == 0)
            {
                sm.StandbyPower += iPower;
            }
            else
            {
                sm.ConversionLossPower += (iPower - oPower);
            }

            double iApower = gr.EMSData.InputPowerAtMax;
            double oApower = gr.EMSData.OutputPowerAtMax;
            double drvApower = gr.EMSData.DriverMaxInputPower;

            long driverTimePassed, lumenTimePassed;
            if (sta.NoReply != true)
            {
                // Deltas are clamped at zero and then scaled: a 30-unit rise with pertg 0.8 adds
                // 24. The running times are truncated to whole units by the cast.
                iPower = getEnergyDifference(last.getInputActiveAccumatedEnergy(0), curt.getInputActiveAccumatedEnergy(0)) * pertg;
                oPower = getEnergyDifference(last.getOutputAccumatedEnergy(0), curt.getOutputAccumatedEnergy(0)) * pertg;
                inPower = getEnergyDifference(last.getInputApparentAccumatedEnergy(0), curt.getInputApparentAccumatedEnergy(0)) * pertg;

                driverTimePassed = (long)(getEMSDataDifference(last.getDriverRunningTime(0), curt.getDriverRunningTime(0)) * pertg);
                lumenTimePassed = (long)(getEMSDataDifference(last.getLuminaireTurnOnLifeTime(0), curt.getLuminaireTurnOnLifeTime(0)) * pertg);
            }
            else
            {
                iPower = 0;
                oPower = 0;
                inPower = 0;
                driverTimePassed = 0;
                lumenTimePassed = 0;
            }

            sm.InputEnergy += iPower;
            sm.OutputEnergy += oPower;
            sm.InputApparentEnergy += inPower;

            if (oPower == 0)
            {
                sm.StandbyEnergy += iPower;
            }
            else
            {
                sm.ConversionLossEnergy += (iPower - oPower);
            }
            sm.DriverUsedTime += driverTimePassed;
            sm.LumenUsedTime += lumenTimePassed;

            DateTime smTime = sm.getSummaryTime();
            DateTime recTime = curt.getRecordTime();
            if (sta.NoReply != true)
            {
                sm.OnDateRecordCount++;
                // Switch-count deltas are not scaled by pertg.
                sm.DriverOnCount += getEMSDataDifference(last.getDriverStartCount(0), curt.getDriverStartCount(0));
                sm.LumenOnCount += getEMSDataDifference(last.getLuminaireTurnOnLifeCount(0), curt.getLuminaireTurnOnLifeCount(0));
            }
            sm.InputVoltage += curt.getDriverInputVoltage(0);
            sm.InputFrequency += curt.getDriverInputFrequency(0);
            sm.OutputVoltage += curt.getLuminaireVoltage(0);
            sm.OutputCurrent += curt.getLuminaireCurrent(0);

            double temperature = curt.getDriverTemperature(0);
            double lumenTemperature = curt.getLuminaireTemperature(0);

            sm.DriverTemperature += temperature;
            sm.LumenTemperature += lumenTemperature;

            if (temperature > sm.HighestDriverTemperature)
            {
                sm.HighestDriverTemperature = temperature;
            }
            if (temperature < sm.LowestDriverTemperature)
            {
                sm.LowestDriverTemperature = temperature;
            }
            if (lumenTemperature > sm.HighestLumenTemperature)
            {
                sm.HighestLumenTemperature = lumenTemperature;
            }
            if (lumenTemperature < sm.LowestLumenTemperature)
            {
                sm.LowestLumenTemperature = lumenTemperature;
            }

            sm.DimmingLv += DALI102Gear.getDimmingPercentage(curt.getArcLevel());
            sm.DimmingCTInKelvin += curt.getDT8ColorTemperatureInKelvin();

            sm.TotalInputMaxPower += iApower;
            sm.TotalOutpuMaxPower += oApower;
            sm.TotalDriverMaxPower += drvApower;
            sm.OutputLumenHour += gr.EMSData.OutputLumenAtMax * DALI102Gear.getDimmingPercentage(curt.getArcLevel()) / 100.0;
            sm.TotalLumenMaxOuput += gr.EMSData.OutputLumenAtMax;
            sm.RecordCount++;
        }
        /*把EMS数据平均到每天每各个时段进行统计，以求得以天为周期的统计*/
        public static List<EMSSummaryData> analysisEMSDailyUsageRecords(DailySummarizedParameters para, EMSRecordEnumeration datas)
        {
            List<EMSSummaryData> summaries = new List<EMSSummaryData>();

            List<EMSRecord> lastRecords = new List<EMSRecord>();
            List<EMSRecord> prevRecords = new List<EMSRecord>();
            List<EMSRecord> currRecordsList = new List<EMSRecord>();

            // The first window starts at para.from floored to the whole hour.
            DateTime now = para.from;
            now = now.AddSeconds(0 - now.Second);
            now = now.AddMinutes(0 - now.Minute);
            now = now.AddMilliseconds(0 - now.Millisecond);

            // The first record set only seeds each gear's previous record; it is not summed as a
            // current record.
            if (datas.nextRecord() == false)
            {
                // no items inside.
                return summaries;
            }

            lastRecords.Clear();
            currRecordsList.Clear();
            prevRecords.Clear();

            // These lists are indexed like para.gears and all start with each gear's first record;
            // lastRecords[0] is read again only for the first record's time.
            for (int i = 0; i < para.gears.Length; i++)
            {
                lastRecords.Add(datas.getEMSRecordBy(para.gears[i]));
                currRecordsList.Add(datas.getEMSRecordBy(para.gears[i]));
                prevRecords.Add(datas.getEMSRecordBy(para.gears[i]));
            }

            DateTime rtm = lastRecords[0].getRecordTime();
            // Moves the start forward by whole days until it is not before the first record,
            // keeping the hour. Being 3.4 days behind becomes 3 days through the cast, and the
            // loop adds the fourth.
            if (now < rtm)
            {
                double days = (rtm - now).TotalDays;
                now = now.AddDays((int)days);
                for (; now < rtm; now = now.AddDays(1)) ;
            }
            // Adding the difference sets the hour to hourFrom on the same day, e.g. 08:00 with
            // hourFrom 18 becomes 18:00.
            if (now.Hour != para.hourFrom)
            {
                now = now.AddHours(para.hourFrom - now.Hour);
            }

            DateTime dtm = now;

            dtm = dtm.AddSeconds(0 - dtm.Second);
            dtm = dtm.AddMinutes(0 - dtm.Minute);
            dtm = dtm.AddMilliseconds(0 - dtm.Millisecond);

            // The first window ends at hourTo on the same day, or on the next day when that would
            // come before the start, so hours 18 and 6 give a window from 18:00 to 06:00 the next
            // morning. Equal hours give a zero-length window.
            if (dtm.Hour != para.hourTo)
            {
                dtm = dtm.AddHours(para.hourTo - dtm.Hour);
            }
            if (dtm < now)
            {
                dtm = dtm.AddDays(1);
            }
            EMSSummaryData esum = new EMSSummaryData();
            // The first window's SummaryTime is its start; appendRecordDayData adds later windows
            // one day apart.
            esum.setSummaryTime(now);
            esum.TimeFrom = now;
            esum.TimeTo = dtm;
            esum.TotalDriverCount = para.gears.Length;
            summaries.Add(esum);

            int cnt1 = 0;
            while (datas.nextRecord() == true)
            {
                cnt1++;

                for (int i = 0; i < para.gears.Length; i++)
                {
                    EMSRecord record = datas.getEMSRecordBy(para.gears[i]);
                    // A non-replying record is skipped without replacing prevRecords[i], so the
                    // next replying record's deltas span the whole gap back to the last replying
                    // one.
                    if (record.getDALIStatus().NoReply == true)
                        continue;
                    currRecordsList[i] = record;

                    DateTime currentTime = record.getRecordTime();
                    rtm = prevRecords[i].getRecordTime();

                    // A false return, for a record outside the daily hours or beyond maxRecords
                    // windows, is ignored, and the record still becomes the previous one. Usage
                    // outside the window hours is therefore left out of the next window's first
                    // delta.
                    appendRecordDayData(para.gears[i], para, summaries, currRecordsList[i], prevRecords[i], 0);
                    prevRecords[i] = currRecordsList[i];
                }
            }


            // Final pass: readings become means over RecordCount, colour temperature becomes the
            // energy-weighted mean, and buckets without records get -1000 temperatures and zero
            // power factors.
            for (int i = 0; i < summaries.Count; i++)
            {
                EMSSummaryData ms = summaries[i];
                if (ms.RecordCount == 0)
                {
                    ms.LumenTemperature = -1000;
                    ms.DriverTemperature = -1000;
                    ms.HighestDriverTemperature = -1000;
                    ms.HighestLumenTemperature = -1000;
                    ms.LowestDriverTemperature = -1000;
                    ms.LowestLumenTemperature = -1000;
                    ms.PowerFactorEnergy = 0;
                    ms.PowerFactorWVA = 0;
                    continue;
                }
                ms.InputVoltage = ms.InputVoltage / ms.RecordCount;
                ms.DriverTemperature = ms.DriverTemperature / ms.RecordCount;
                ms.InputFrequency = ms.InputFrequency / ms.RecordCount;
                if (ms.OutputEnergy > 0)
                {
                    ms.DimmingCTInKelvin /= ms.OutputEnergy;
                }
                ms.DimmingLv /= ms.RecordCount;
                ms.LumenTemperature = ms.LumenTemperature / ms.RecordCount;
                ms.OutputVoltage /= ms.RecordCount;
                ms.OutputCurrent /= ms.RecordCount;

                if (ms.InputApparentEnergy > 0)
                {
                    ms.PowerFactorEnergy = ms.InputEnergy / ms.InputApparentEnergy;
                }
                if (ms.InputApparentVA > 0)
                {
                    ms.PowerFactorWVA = ms.InputPower / ms.InputApparentVA;
                }
            }
            return summaries;
        }

        /// <summary>
        /// Credits one gear's record pair to a bucket and returns whether one was found. Mode 1
        /// matches by hour of day against the 24 hourly slots, and Mode 0 by the daily windows,
        /// extending them as records move forward; any other Mode returns false. Deltas at or above
        /// the filter limits are dropped unless para.DisableFilter is set.
        /// </summary>
        private static bool appendRecordDayData(DALI102Gear gr, DailySummarizedParameters para, List<EMSSummaryData> summaries, EMSRecord curt, EMSRecord prev, int Mode)
        {
            EMSSummaryData esum = null;
            double tmpDbl;
            DateTime currTime = curt.getRecordTime();

            if (Mode == 1)
            {
                int hour = currTime.Hour;
                for (int i = 0; i < summaries.Count; i++)
                {
                    int fhour = summaries[i].TimeFrom.Hour;
                    int thour = summaries[i].TimeTo.Hour;
                    // A record goes to the slot whose end hour equals its hour, e.g. a 05:20
                    // record goes to the 04:00–05:00 slot. The last slot ends at hour 0, and no
                    // hour exceeds 23, hence the separate case for hour 0. The date is not
                    // compared, so records from different days share slots.
                    if (hour > fhour && hour <= thour)
                    {
                        esum = summaries[i];
                    }
                }
                if(hour == 0)
                {
                    esum = summaries[summaries.Count - 1];
                }
                if (esum == null)
                {
                    return false;
                }
            }
            else if (Mode == 0)
            {
                // The newest window is checked first; the first one whose bounds include currTime
                // is taken.
                for (int i = summaries.Count - 1; i >= 0; i--)
                {
                    if (summaries[i].TimeFrom <= currTime && summaries[i].TimeTo >= currTime)
                    {
                        esum = summaries[i];
                        break;
                    }
                }
                if (esum == null)
                {

                    // Adds daily windows, each shifted one day from the last, until a window
                    // reaches the record's time or maxRecords is hit. No window is added that
                    // would start after the record.
                    while ((summaries.Count == 0 || (summaries[summaries.Count - 1].TimeTo < currTime && summaries[summaries.Count - 1].TimeFrom.AddDays(1) <= currTime)) && summaries.Count < para.maxRecords)
                    {
                        esum = new EMSSummaryData();
                        esum.TimeFrom = summaries[summaries.Count - 1].TimeFrom.AddDays(1);
                        esum.TimeTo = summaries[summaries.Count - 1].TimeTo.AddDays(1);
                        esum.TotalDriverCount = para.gears.Length;
                        esum.setSummaryTime(summaries[summaries.Count - 1].getSummaryTime().AddDays(1));
                        summaries.Add(esum);
                    }
                    if (summaries.Count == 0 || summaries[summaries.Count - 1].TimeTo < currTime)
                    {
                        return false;
                    }
                }

                // The record is credited to the newest window in the list.
                if (esum == null || summaries.Count == 0)
                    return false;

                esum = summaries[summaries.Count - 1];
            }
            else
            {
                return false;
            }

            // A gear's instantaneous powers and rated maxima enter a bucket only with its first
            // record there, so InputPower holds one reading per gear and TotalInputMaxPower the
            // sum of the gears' ratings.
            if (esum.ActiveDrivers.Contains(gr) == false)
            {
                esum.ActiveDrivers.Add(gr);
                double iPower, oPower;
                double inPower;
                iPower = curt.getInputActivePower(0);
                oPower = curt.getOutputPower(0);
                inPower = curt.getInputApparentPower(0);

                esum.InputPower += iPower;
                esum.OutputPower += oPower;
                esum.InputApparentVA += inPower;

                double iApower = gr.EMSData.InputPowerAtMax;
                double oApower = gr.EMSData.OutputPowerAtMax;
                double drvApower = gr.EMSData.DriverMaxInputPower;
                esum.TotalInputMaxPower += iApower;
                esum.TotalOutpuMaxPower += oApower;
                esum.TotalDriverMaxPower += drvApower;
            }

            esum.InputVoltage += curt.getDriverInputVoltage(0);
            esum.InputFrequency += curt.getDriverInputFrequency(0);
            esum.OutputVoltage += curt.getLuminaireVoltage(0);
            esum.OutputCurrent += curt.getLuminaireCurrent(0);

            double temperature = curt.getDriverTemperature(0);
            double lumenTemperature = curt.getLuminaireTemperature(0);
            esum.DriverTemperature += temperature;
            esum.LumenTemperature += lumenTemperature;

            if (temperature > esum.HighestDriverTemperature)
            {
                esum.HighestDriverTemperature = temperature;
            }
            if (temperature < esum.LowestDriverTemperature)
            {
                esum.LowestDriverTemperature = temperature;
            }
            if (lumenTemperature > esum.HighestLumenTemperature)
            {
                esum.HighestLumenTemperature = lumenTemperature;
            }
            if (lumenTemperature < esum.LowestLumenTemperature)
            {
                esum.LowestLumenTemperature = lumenTemperature;
            }

            esum.DimmingLv += DALI102Gear.getDimmingPercentage(curt.getArcLevel());

            esum.RecordCount++;

            tmpDbl = getEnergyDifference(prev.getInputActiveAccumatedEnergy(0), curt.getInputActiveAccumatedEnergy(0));

            double tmpDbl2 = 0;
            tmpDbl2 = getEnergyDifference(prev.getOutputAccumatedEnergy(0), curt.getOutputAccumatedEnergy(0));

            double tmpDbl3 = 0;
            tmpDbl3 = getEnergyDifference(prev.getInputApparentAccumatedEnergy(0), curt.getInputApparentAccumatedEnergy(0));

            long runTime = getEMSDataDifference(prev.getDriverRunningTime(0), curt.getDriverRunningTime(0));
            long lumenTime = getEMSDataDifference(prev.getLuminaireTurnOnLifeTime(0), curt.getLuminaireTurnOnLifeTime(0));

            // A pair whose delta reaches 10000 in any of the three energy counters is left out of
            // all the energy sums rather than clamped.
            if (para.DisableFilter || (tmpDbl < 10000 && tmpDbl2 < 10000 && tmpDbl3 < 10000))
            {
                esum.InputEnergy += tmpDbl;
                esum.OutputEnergy += tmpDbl2;
                esum.InputApparentEnergy += tmpDbl3;

                if (tmpDbl2 == 0)
                {
                    esum.StandbyEnergy += tmpDbl;
                }
                else
                {
                    esum.ConversionLossEnergy += (tmpDbl - tmpDbl2);
                }

                // Weighted by the output-energy delta; the final pass divides by OutputEnergy.
                esum.DimmingCTInKelvin += curt.getDT8ColorTemperatureInKelvin() * tmpDbl2;
            }
            // Time deltas of 86400 or more drop the pair's time sums, lumen-hours and on-list
            // entries together.
            if (para.DisableFilter || (runTime < 24 * 3600 && lumenTime < 24 * 3600))
            {
                esum.DriverUsedTime += runTime;
                esum.LumenUsedTime += lumenTime;

                esum.OutputLumenHour += gr.EMSData.OutputLumenAtMax * DALI102Gear.getDimmingPercentage(curt.getArcLevel()) / 100.0 * lumenTime / 60.0 / 60.0;
                esum.TotalLumenMaxOuput += gr.EMSData.OutputLumenAtMax;

                if (runTime > 0 && esum.PowerOnLuminaires.Contains(gr) == false)
                {
                    esum.PowerOnLuminaires.Add(gr);
                }

                if (lumenTime > 0 && esum.LightOnLuminaires.Contains(gr) == false)
                {
                    esum.LightOnLuminaires.Add(gr);
                }
            }


            // OnDateRecordCount rises for every credited record, while the switch counts below are
            // dropped at 10000 or more.
            esum.OnDateRecordCount++;
            runTime = getEMSDataDifference(prev.getDriverStartCount(0), curt.getDriverStartCount(0));
            lumenTime = getEMSDataDifference(prev.getLuminaireTurnOnLifeCount(0), curt.getLuminaireTurnOnLifeCount(0));
            if (para.DisableFilter || (runTime < 10000 && lumenTime < 10000))
            {
                esum.DriverOnCount += runTime;
                esum.LumenOnCount += lumenTime;
            }
            return true;
        }

        /// <summary>
        /// Builds 24 one-hour slots for the day of para.from and adds each record set after the
        /// first, on an enabled weekday, into the slot for its hour, whatever its date. Processes
        /// at most para.maxProcessRecord record sets after the first, decrementing that field on
        /// para itself.
        /// </summary>
        public static List<EMSSummaryData> analysisEMSHourlyUsageRecords(DailySummarizedParameters para, EMSRecordEnumeration datas)
        {
            List<EMSSummaryData> summaries = new List<EMSSummaryData>();

            List<EMSRecord> lastRecords = new List<EMSRecord>();
            List<EMSRecord> prevRecords = new List<EMSRecord>();
            List<EMSRecord> currRecordsList = new List<EMSRecord>();

            DateTime now = para.from;
            now = now.AddHours(0 - now.Hour);
            now = now.AddSeconds(0 - now.Second);
            now = now.AddMinutes(0 - now.Minute);
            now = now.AddMilliseconds(0 - now.Millisecond);

            // The slots run from midnight of para.from's day, each ending where the next starts,
            // and the last ends at the following midnight.
            for (int i = 0; i < 24; i++)
            {
                EMSSummaryData esum = new EMSSummaryData();
                esum.setSummaryTime(now);
                esum.TimeFrom = now;
                esum.TimeTo = now.AddHours(1);

                now = esum.TimeTo;

                summaries.Add(esum);
            }

            // Returning here skips the final pass, so the slots keep their initial field values
            // rather than the -1000 markers.
            if (datas.nextRecord() == false)
            {
                // no items inside.
                return summaries;
            }

            lastRecords.Clear();
            currRecordsList.Clear();
            prevRecords.Clear();

            for (int i = 0; i < para.gears.Length; i++)
            {
                lastRecords.Add(datas.getEMSRecordBy(para.gears[i]));
                currRecordsList.Add(datas.getEMSRecordBy(para.gears[i]));
                prevRecords.Add(datas.getEMSRecordBy(para.gears[i]));
            }
            DateTime rtm = lastRecords[0].getRecordTime();
            int cnt1 = 0;
            // nextRecord is called before the limit is checked, so when the limit reaches zero one
            // further record set is read but not processed.
            while (datas.nextRecord() == true && para.maxProcessRecord > 0)
            {
                cnt1++;

                for (int i = 0; i < para.gears.Length; i++)
                {
                    EMSRecord record = datas.getEMSRecordBy(para.gears[i]);
                    if (record.getDALIStatus().NoReply == true)
                        continue;
                    currRecordsList[i] = record;

                    DateTime currentTime = record.getRecordTime();
                    rtm = prevRecords[i].getRecordTime();
                    // DayOfWeek counts from Sunday as 0, so para.DayOfWeeks needs seven entries in
                    // that order. Records on disabled days still become the previous record, so
                    // their usage is left out of the next enabled day's first delta.
                    int dayOfWeek = (int)currentTime.DayOfWeek;

                    if (para.DayOfWeeks[dayOfWeek])
                    {
                        appendRecordDayData(para.gears[i], para, summaries, currRecordsList[i], prevRecords[i], 1);
                    }
                    prevRecords[i] = currRecordsList[i];
                }

                para.maxProcessRecord--;
            }

            // Same final averaging and empty-bucket marking as the daily method.
            for (int i = 0; i < summaries.Count; i++)
            {
                EMSSummaryData ms = summaries[i];
                if (ms.RecordCount == 0)
                {
                    ms.LumenTemperature = -1000;
                    ms.DriverTemperature = -1000;
                    ms.HighestDriverTemperature = -1000;
                    ms.HighestLumenTemperature = -1000;
                    ms.LowestDriverTemperature = -1000;
                    ms.LowestLumenTemperature = -1000;
                    ms.PowerFactorEnergy = 0;
                    ms.PowerFactorWVA = 0;
                    continue;
                }
                ms.InputVoltage = ms.InputVoltage / ms.RecordCount;
                ms.DriverTemperature = ms.DriverTemperature / ms.RecordCount;
                ms.InputFrequency = ms.InputFrequency / ms.RecordCount;
                if (ms.OutputEnergy > 0)
                {
                    ms.DimmingCTInKelvin /= ms.OutputEnergy;
                }
                ms.DimmingLv /= ms.RecordCount;
                ms.LumenTemperature = ms.LumenTemperature / ms.RecordCount;
                ms.OutputVoltage /= ms.RecordCount;
                ms.OutputCurrent /= ms.RecordCount;

                if (ms.InputApparentEnergy > 0)
                {
                    ms.PowerFactorEnergy = ms.InputEnergy / ms.InputApparentEnergy;
                }
                if (ms.InputApparentVA > 0)
                {
                    ms.PowerFactorWVA = ms.InputPower / ms.InputApparentVA;
                }
            }
            return summaries;
        }

        /// <summary>
        /// Carries values between integer-portion appendData calls; DTimeLeft and LTimeLeft hold
        /// the driver and luminaire seconds cut off by the maxSec cap.
        /// </summary>
        private class TempData
        {
            public long LTimeLeft;
            public long DTimeLeft;
            public double InputEnergyLeft;
            public double OutputEnergyLeft;
            public double InputApparentLeft;
        }
    }
}
