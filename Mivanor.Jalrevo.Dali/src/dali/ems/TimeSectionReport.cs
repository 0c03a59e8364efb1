/*
 * Builds and reads a fixed 76-byte report block for one gear. Bytes 0 to 7 hold a big-endian gear
 * ID and 8 to 15 a timestamp. The 60 bytes from index 16 hold energy totals, on-times, counts,
 * averages scaled by 100, temperature extremes and 11 one-byte counts. generateFromEMSRecords
 * fills a block for one hour by subtracting a baseline EMSRecord from the last record of that
 * hour, and generateFromTimeSections merges the hourly blocks of one date into one block. The
 * public getters decode the same offsets that the generators write through the private setValue
 * and getValue helpers.
 */
using mivanor.jalrevo.dali.objs;
using System;

namespace mivanor.jalrevo.dali.ems
{
    public class TimeSectionReport
    {
        /// <summary>
        /// Payload length; with the 16 header bytes it gives a BlockTotalSize of 76.
        /// </summary>
        public static readonly int SectionReportSize = 60;
        public static readonly int ReportDataStartIndex = 16;
        public static readonly int BlockTotalSize = 16 + SectionReportSize;

        /// <summary>
        /// Width in hours of the window that generateFromEMSRecords summarizes.
        /// </summary>
        protected int timeHourRange = 1;

        /// <summary>
        /// GearID is stored in the first 8 bytes.
        /// </summary>
        /// <returns></returns>
        public long getGearID()
        {
            // Rebuilds the ID most significant byte first, the inverse of setGearID.
            return (((((((long)Data[0] << 8 | Data[1]) << 8 | Data[2]) << 8 | Data[3]) << 8 | Data[4]) << 8 | Data[5]) << 8 | Data[6]) << 8 | Data[7];
        }
        /// <summary>
        /// Set GearID into the first 8 bytes of report data.
        /// </summary>
        /// <param name="grid"></param>
        public void setGearID(long grid)
        {
            Data[0] = (byte)(grid >> 56);
            Data[1] = (byte)(grid >> 48);
            Data[2] = (byte)(grid >> 40);
            Data[3] = (byte)(grid >> 32);
            Data[4] = (byte)(grid >> 24);
            Data[5] = (byte)(grid >> 16);
            Data[6] = (byte)(grid >> 8);
            Data[7] = (byte)(grid);
        }

        public void setRecordTime(DateTime dt)
        {
            // Year takes two bytes, high byte first. Month, day, hour, minute and second take one
            // byte each, and byte 15 holds the day of week.
            Data[8] = (byte)(dt.Year >> 8);
            Data[9] = (byte)(dt.Year);
            

            Data[10] = (byte)dt.Month;
            Data[11] = (byte)dt.Day;
            Data[12] = (byte)dt.Hour;
            Data[13] = (byte)dt.Minute;
            Data[14] = (byte)(dt.Second);
            Data[15] = (byte)dt.DayOfWeek;
        }
        public DateTime getRecordTime()
        {
            // The DateTime constructor throws if the bytes do not form a valid date, for example
            // when the month byte is 0.
            int year = (short)(Data[8] << 8 | Data[9]);

            int mon, day, hor, min, sec;
            mon = Data[10];
            day = Data[11];
            hor = Data[12];
            min = Data[13];
            sec = Data[14];
            var wd = Data[15];

            return new DateTime(year, mon, day, hor, min, sec);
        }

        public ulong getRecordYMDHMS()
        {
            ulong rt = 0;
            // Packs bytes 8 to 14 (year high, year low, month, day, hour, minute, second) into one
            // number whose order matches time order, so records can be compared with <.
            for (int i=8;i<15;i++)
            {
                rt = ((rt << 8) | Data[i]);
            }
            return rt;
        }
        public ulong getRecordYMD()
        {
            ulong rt = 0;
            // Same packing for year, month and day only.
            for (int i = 8; i < 12; i++)
            {
                rt = ((rt << 8) | Data[i]);
            }
            return rt;
        }
        public double getInputActiveEnergy()
        {
            // The six bytes after the exponent byte form a 48-bit magnitude, built most
            // significant byte first.
            double v = (uint)Data[1+ReportDataStartIndex];
            v = (256 * v + (uint)Data[2+ ReportDataStartIndex]);
            v = v * 256 + (uint)Data[3+ ReportDataStartIndex];
            v = v * 256 + (uint)Data[4+ ReportDataStartIndex];
            v = v * 256 + (uint)Data[5+ ReportDataStartIndex];
            v = v * 256 + (uint)Data[6+ ReportDataStartIndex];

            // The first byte is a signed power of ten, sign-extended from 8 bits: 0xFE gives -2,
            // so a magnitude of 12345 returns 123.45.
            short v2 = Data[0 + ReportDataStartIndex];
            if ((v2 & 0x80) != 0)
                v2 |= unchecked((short)0xff00);

            v =(Math.Pow(10, v2) * v);

            return v;
        }
        public double getInputApparentEnergy()
        {
            // Same layout as input active energy, with the exponent at payload offset 7 and the
            // magnitude at 8 to 13.
            double v = (uint)Data[8 + ReportDataStartIndex];
            v = (256 * v + (uint)Data[9 + ReportDataStartIndex]);
            v = v * 256 + (uint)Data[10 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[11 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[12 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[13 + ReportDataStartIndex];

            short v2 = Data[7 + ReportDataStartIndex];
            if ((v2 & 0x80) != 0)
                v2 |= unchecked((short)0xff00);

            v = (Math.Pow(10, v2) * v); ;

            return v;
        }
        public double getOutputEnergy()
        {
            // Same layout, with the exponent at payload offset 14 and the magnitude at 15 to 20.
            double v = (uint)Data[15 + ReportDataStartIndex];
            v = (256 * v + (uint)Data[16 + ReportDataStartIndex]);
            v = v * 256 + (uint)Data[17 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[18 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[19 + ReportDataStartIndex];
            v = v * 256 + (uint)Data[20 + ReportDataStartIndex];

            short v2 = Data[14 + ReportDataStartIndex];
            if ((v2 & 0x80) != 0)
                v2 |= unchecked((short)0xff00);

            v = (Math.Pow(10, v2) * v); ;

            return v;

        }
        public long getDriverOnTime()
        {
            // Four big-endian bytes at payload offsets 21 to 24; the luminaire on-time below uses
            // 25 to 28.
            return ((Data[21 + ReportDataStartIndex] * 256L + Data[22 + ReportDataStartIndex])*256L+Data[23 + ReportDataStartIndex])*256L+Data[24 + ReportDataStartIndex];
        }
        public long getLuminaireOnTime()
        {
            return ((Data[25 + ReportDataStartIndex] * 256L + Data[26 + ReportDataStartIndex]) * 256L + Data[27 + ReportDataStartIndex]) * 256L + Data[28 + ReportDataStartIndex];
        }
        public long getDriverStartCount()
        {
            // Three big-endian bytes, so the count ranges from 0 to 16777215.
            return (Data[29 + ReportDataStartIndex] * 256 + Data[30 + ReportDataStartIndex]) * 256 + Data[31 + ReportDataStartIndex];
        }
        public long getLuminaireOnCount()
        {
            return (Data[32 + ReportDataStartIndex] * 256 + Data[33 + ReportDataStartIndex]) * 256 + Data[34 + ReportDataStartIndex];
        }
        public double getInputVoltage()
        {
            // Two bytes hold the value times 100, so 22500 reads as 225.00.
            return (((uint)Data[35 + ReportDataStartIndex] * 256 + (uint)Data[36 + ReportDataStartIndex]) / 100.0);
        }
        public double getInputFrequency()
        {
            return (((uint)Data[37 + ReportDataStartIndex] * 256 + (uint)Data[38 + ReportDataStartIndex]) / 100.0);
        }
        public double getDriverTemperature()
        {
            return (((uint)Data[39 + ReportDataStartIndex] * 256 + (uint)Data[40 + ReportDataStartIndex])/100.0);
        }
        public int getDriverTemperatureTop()
        {
            // Stored with an offset of 60, so byte 0 reads as -60 and byte 255 as 195.
            return Data[41 + ReportDataStartIndex] - 60;
        }
        public int getDriverTemperatureBottom()
        {
            return Data[42 + ReportDataStartIndex] - 60;
        }
        public double getLuminaireTemperature()
        {
            return (((uint)Data[43 + ReportDataStartIndex] * 256 + (uint)Data[44 + ReportDataStartIndex]) / 100.0);
        }
        public int getLumenTemperatureTop()
        {
            return Data[45 + ReportDataStartIndex] - 60;
        }
        public int getLumenTemperatureBottom()
        {
            return Data[46 + ReportDataStartIndex] - 60;
        }
        public double getOutputVoltage()
        {
            return (((uint)Data[47 + ReportDataStartIndex] * 256 + (uint)Data[48 + ReportDataStartIndex]) / 100.0);
        }
        public int getErrorCount(int errorInx)
        {
            // Eleven counts sit at payload offsets 49 to 59; an index outside 0 to 10 returns 0
            // instead of reading another field.
            if (errorInx < 0 || errorInx > 10)
                return 0;
            return Data[49 + errorInx + ReportDataStartIndex];
        }

        /// <summary>
        /// Fixed at BlockTotalSize bytes; the highest offset any accessor uses, 16 + 59 = 75, falls
        /// inside it.
        /// </summary>
        public byte[] Data = new byte[BlockTotalSize];

        /// <summary>
        /// Reads the same len-byte big-endian counter from two records and returns how much it
        /// grew; a decrease returns 0. For example, 1000 then 1250 gives 250, and 1250 then 1000
        /// gives 0.
        /// </summary>
        private ulong getValue(EMSRecord r1, EMSRecord r2, int offset, int len)
        {
            ulong v1 = r1.Data[offset];
            ulong v2 = r2.Data[offset];

            for (int i=1;i<len;i++)
            {
                v1 = (v1 << 8) + r1.Data[offset + i];
                v2 = (v2 << 8) + r2.Data[offset + i];
            }
            if (v1 > v2)
                return 0;

            return v2 - v1;
        }
        /// <summary>
        /// Writes the low len bytes of vl big-endian and drops the higher bytes: 0x1234 with len 2
        /// stores 0x12, 0x34, and with len 1 stores only 0x34.
        /// </summary>
        private void setValue(ulong vl, int offset, int len)
        {
            for (int i=0;i<len;i++)
            {
                Data[i + offset] = (byte)(vl >> 8 * (len - i - 1));
            }
        }
        /// <summary>
        /// Reads len bytes big-endian from this block; generateFromTimeSections calls it on other
        /// reports.
        /// </summary>
        private ulong getValue(int offset, int len)
        {
            ulong v1 = Data[offset];

            for (int i = 1; i < len; i++)
            {
                v1 = (v1 << 8) + Data[offset + i];
            }

            return v1;
        }
        /// <summary>
        /// Returns the mean times 100 so that two decimal places survive integer division: samples
        /// 80 and 90 give 8500, which getDriverTemperature reads as 85.00. When from equals end, no
        /// samples are counted and 0 is returned.
        /// </summary>
        private ulong getAverage(EMSRecord [] rds, int from, int end, int dinx, int dlen)
        {
            ulong sum = 0;
            int rc = 0;

            // The baseline at from is excluded here, while the min/max loops include it.
            for (int i = from + 1; i <= end; i++)
            {
                ulong value = rds[i].Data[dinx];

                for (int j = 1; j < dlen; j++)
                {
                    value = (value << 8) + rds[i].Data[dinx + j];
                }
                sum += value;
                rc++;
            }


            sum *= 100;
            if (rc > 0)
                sum /= (ulong)rc;

            return sum;
        }
        /// <summary>
        /// Sums the rises of a one-byte counter between successive samples from from to end. Values
        /// 0xFE and 0xFF are skipped, the next valid sample is compared with the last valid one,
        /// and drops add nothing. Example: 3, 0xFF, 5, 2, 4 gives 2 + 2 = 4.
        /// </summary>
        private ulong getIncrement(EMSRecord[] rds, int from, int end, int dinx)
        {
            ulong sum = 0;
            int preinx = from;
            for (int i = from+1; i <= end; i++)
            {
                if (rds[i].Data[dinx] <= 0xfd)
                {
                    if (rds[preinx].Data[dinx] <= 0xfd)
                        if (rds[i].Data[dinx] > rds[preinx].Data[dinx])
                            sum += (ulong)(rds[i].Data[dinx] - rds[preinx].Data[dinx]);
                    preinx = i;
                }
            }
            

            return sum;
        }

        /// <summary>
        /// Summarizes, for one gear, the hour that ends at the start of rdtime's hour; returns
        /// false only for a null or empty array. The min/max, average and increment passes walk
        /// array indices frm to end, so they cover the intended samples only if rds is in time
        /// order.
        /// </summary>
        public bool generateFromEMSRecords(EMSRecord[] rds, DateTime rdtime)
        {
            if (rds == null || rds.Length == 0)
                return false;

            // Truncates to the hour plus 1 ms, and this is the time setRecordTime stores.
            rdtime = rdtime.AddMinutes(-rdtime.Minute);
            rdtime = rdtime.AddSeconds(-rdtime.Second);
            rdtime = rdtime.AddMilliseconds(-rdtime.Millisecond + 1);

            setRecordTime(rdtime);
            setGearID(rds[0].getGearID());
            for (int i = 0; i < 8; i++)
                Data[i] = rds[0].Data[i];

            // Packs the truncated hour in the getRecordYMDHMS layout with minute and second zero;
            // the year fills the top bits just as its two bytes do there.
            var ymdhms = (UInt64)rdtime.Year;
            ymdhms = ymdhms << 8 | (UInt64)rdtime.Month;
            ymdhms = ymdhms << 8 | (UInt64)rdtime.Day;
            ymdhms = ymdhms << 8 | (UInt64)rdtime.Hour;
            ymdhms <<= 8;
            ymdhms <<= 8;

            // The lower bound is timeHourRange earlier, so for rdtime 14:37 the bounds are
            // 13:00:00 and 14:00:00.
            var dts = rdtime.AddHours(-timeHourRange);
            var ymdhms2 =  (UInt64)dts.Year;
            ymdhms2 = ymdhms2 << 8 | (UInt64)dts.Month;
            ymdhms2 = ymdhms2 << 8 | (UInt64)dts.Day;
            ymdhms2 = ymdhms2 << 8 | (UInt64)dts.Hour;
            ymdhms2 <<= 8;
            ymdhms2 <<= 8;

            // frm becomes the latest sample before the lower bound, which is the baseline. end
            // becomes the latest sample from the lower bound up to the upper bound. Later samples
            // are ignored, and on equal times the earlier index is kept.
            int frm = -1;
            int end = -1;
            for (int i = 0; i < rds.Length; i++)
            {
                var ymdhms3 = rds[i].getRecordYMDHMS();
                if (ymdhms3 <=ymdhms)
                {
                    if (ymdhms3 < ymdhms2)
                    {
                        if (frm < 0)
                            frm = i;
                        else
                        {
                            if (rds[frm].getRecordYMDHMS() < ymdhms3)
                                frm = i;
                        }
                    }
                    else
                    {
                        if (end < 0)
                            end = i;
                        else
                        {
                            if (rds[end].getRecordYMDHMS() < ymdhms3)
                                end = i;
                        }

                    }
                }
            }

            // Without a baseline the first array entry is used. With no sample in the hour, end
            // equals frm, which makes every delta, average and increment 0.
            if (frm < 0)
                frm = 0;
            if (end < 0)
                end = frm;

            // The gear ID finally comes from the baseline record, replacing the first record's ID
            // copied above.
            setGearID(rds[frm].getGearID());
            // Driver temperature extremes over frm to end inclusive, baseline included; minv
            // starts at 256 so any byte replaces it.
            int maxv = 0, minv=256;
            for (int i=frm;i<=end;i++)
            {
                if (maxv < rds[i].Data[EMSRecord.Bank205Start + 27])
                    maxv = rds[i].Data[EMSRecord.Bank205Start + 27];
                if (minv > rds[i].Data[EMSRecord.Bank205Start + 27])
                    minv = rds[i].Data[EMSRecord.Bank205Start + 27];
            }
            setValue((ulong)maxv, ReportDataStartIndex + 41, 1);
            setValue((ulong)minv, ReportDataStartIndex + 42, 1);

            // Same extremes for the luminaire temperature byte.
            maxv = 0;minv= 256;
            for (int i = frm; i <= end; i++)
            {
                if (maxv < rds[i].Data[EMSRecord.Bank206Start + 32])
                    maxv = rds[i].Data[EMSRecord.Bank206Start + 32];
                if (minv > rds[i].Data[EMSRecord.Bank206Start + 32])
                    minv = rds[i].Data[EMSRecord.Bank206Start + 32];
            }
            setValue((ulong)maxv, ReportDataStartIndex + 45, 1);
            setValue((ulong)minv, ReportDataStartIndex + 46, 1);


            // Energy deltas use the raw six-byte magnitudes, and the exponent byte written before
            // each one comes from the end record only.
            var v1 = getValue(rds[frm], rds[end], EMSRecord.Bank202Start + 5, 6);
            setValue(v1, ReportDataStartIndex + 1, 6);
            Data[ReportDataStartIndex] = rds[end].Data[EMSRecord.Bank202Start + 5 - 1];
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank203Start + 5, 6);
            setValue(v1, ReportDataStartIndex + 8, 6);
            Data[ReportDataStartIndex + 7] = rds[end].Data[EMSRecord.Bank203Start + 5 - 1];
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank204Start + 5, 6);
            setValue(v1, ReportDataStartIndex + 15, 6);
            Data[ReportDataStartIndex + 14] = rds[end].Data[EMSRecord.Bank204Start + 5 - 1];
            // Four-byte on-times and three-byte start counts are also the end value minus the
            // baseline value.
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank205Start + 4, 4);
            setValue(v1, ReportDataStartIndex + 21, 4);
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank206Start + 14, 4);
            setValue(v1, ReportDataStartIndex + 25, 4);
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank205Start + 8, 3);
            setValue(v1, ReportDataStartIndex + 29, 3);
            v1 = getValue(rds[frm], rds[end], EMSRecord.Bank206Start + 7, 3);
            setValue(v1, ReportDataStartIndex + 32, 3);

            // Averages are stored times 100 in two bytes; one-byte sources such as frequency and
            // the temperatures are widened to two bytes here.
            v1 = getAverage(rds, frm, end, EMSRecord.Bank205Start + 11, 2);
            setValue(v1, ReportDataStartIndex + 35, 2);
            v1 = getAverage(rds, frm, end, EMSRecord.Bank205Start + 13, 1);
            setValue(v1, ReportDataStartIndex + 37, 2);
            v1 = getAverage(rds, frm, end, EMSRecord.Bank205Start + 27, 1);
            setValue(v1, ReportDataStartIndex + 39, 2);

            v1 = getAverage(rds, frm, end, EMSRecord.Bank206Start + 32, 1);
            setValue(v1, ReportDataStartIndex + 43, 2);
            v1 = getAverage(rds, frm, end, EMSRecord.Bank206Start + 18, 2);
            setValue(v1, ReportDataStartIndex + 47, 2);

            // Eleven one-byte counters from the samples fill payload slots 49 to 59 in order, and
            // each sum is cut to its low byte.
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 16);
            setValue(v1, ReportDataStartIndex + 49, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 18);
            setValue(v1, ReportDataStartIndex + 50, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 20);
            setValue(v1, ReportDataStartIndex + 51, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 22);
            setValue(v1, ReportDataStartIndex + 52, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 24);
            setValue(v1, ReportDataStartIndex + 53, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank205Start + 26);
            setValue(v1, ReportDataStartIndex + 54, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank206Start + 23);
            setValue(v1, ReportDataStartIndex + 55, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank206Start + 25);
            setValue(v1, ReportDataStartIndex + 56, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank206Start + 27);
            setValue(v1, ReportDataStartIndex + 57, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank206Start + 29);
            setValue(v1, ReportDataStartIndex + 58, 1);
            v1 = getIncrement(rds, frm, end, EMSRecord.Bank206Start + 31);
            setValue(v1, ReportDataStartIndex + 59, 1);


            return true;
        }
        /// <summary>
        /// Merges hourly reports into one report for the date of rdtime; returns false only for a
        /// null or empty array. A report is used only if its byte 7, the low byte of its gear ID,
        /// equals grid and its year, month and day bytes match rdtime.
        /// </summary>
        public bool generateFromTimeSections(TimeSectionReport[] rds, DateTime rdtime,int grid)
        {
            if (rds == null || rds.Length == 0)
                return false;

            // Date bytes are taken before rdtime is truncated to the hour.
            var dtymd = new byte[4];
            dtymd[0] = (byte)(rdtime.Year >> 8);
            dtymd[1] = (byte)(rdtime.Year);
            dtymd[2] = (byte)(rdtime.Month);
            dtymd[3] = (byte)(rdtime.Day);

            rdtime = rdtime.AddMinutes(-rdtime.Minute);
            rdtime = rdtime.AddSeconds(-rdtime.Second);
            rdtime = rdtime.AddMilliseconds(-rdtime.Millisecond + 1);

            setRecordTime(rdtime);
            // Each matching report replaces both the ID set here and the first report's bytes
            // copied next, so the last match decides the stored ID.
            setGearID(grid);
            for (int i = 0; i < 8; i++)
                Data[i] = rds[0].Data[i];

            ulong in1, in2, out1, v1, v2, start, run, startcnt, runcnt,
                indev, temtop, temavg, temlow, lumenv, lumentop, lumebot, outdev, tmint, tmbot;
            ulong tminv, errcnt55, errcnt56, errcnt57;
            // Extremes start at 0 and 255 so that the first matching report sets them.
            ulong drvtop = 0, drvbot = 255, lumtop = 0, lumbot = 255;
            int cnt = 0;


            in1 = 0;
            in2 = 0;
            out1 = 0;
            start = 0;
            run = 0;
            startcnt = 0;
            runcnt = 0;
            v1 = 0;
            v2 = 0;
            indev = 0;
            temtop = 0;
            temavg = 0;
            temlow = 0;
            lumenv = 0;
            lumentop = 0;
            lumebot = 0;
            outdev = 0;
            tminv = 0;
            errcnt55 = 0;
            errcnt56 = 0;
            errcnt57 = 0;
            tmint = 0;
            tmbot = 0;

            for (int index = 0; index < rds.Length; index++)
            {
                if (rds[index].Data[7] != grid)
                    continue;

                if (dtymd[0] != rds[index].Data[8] || dtymd[1] != rds[index].Data[9] ||
                    dtymd[2] != rds[index].Data[10] || dtymd[3] != rds[index].Data[11])
                    continue;
                cnt++;


                setGearID(rds[index].getGearID());
                // Energy magnitudes are summed, and each matching report's exponent byte
                // overwrites the previous one, so the exponent of the last match is kept.
                in1 += rds[index].getValue(ReportDataStartIndex + 1, 6);

                Data[ReportDataStartIndex] = rds[index].Data[ReportDataStartIndex];
                in2 += rds[index].getValue(ReportDataStartIndex + 8, 6);

                Data[ReportDataStartIndex+7] = rds[index].Data[ReportDataStartIndex+7];

                out1 += rds[index].getValue(ReportDataStartIndex + 15, 6);
                Data[ReportDataStartIndex + 14] = rds[index].Data[ReportDataStartIndex + 14];
                // On-times and start counts are plain sums.
                start += rds[index].getValue(ReportDataStartIndex + 21, 4);
                run += rds[index].getValue(ReportDataStartIndex + 25, 4);
                startcnt += rds[index].getValue(ReportDataStartIndex + 29, 3);
                runcnt += rds[index].getValue(ReportDataStartIndex + 32, 3);
                // Averages are summed here and divided by the report count below. One-byte counts
                // are summed, and setValue keeps only the low bytes, so large totals wrap. Example: errcnt 300 is stored as 44.
                v1 += rds[index].getValue(ReportDataStartIndex + 35, 2);
                v2 += rds[index].getValue(ReportDataStartIndex + 37, 2);
                indev += rds[index].getValue(ReportDataStartIndex + 39, 2);
                lumenv += rds[index].getValue(ReportDataStartIndex + 43, 2);
                outdev += rds[index].getValue(ReportDataStartIndex + 47, 2);
                temtop += rds[index].getValue(ReportDataStartIndex + 49, 1);
                temavg += rds[index].getValue(ReportDataStartIndex + 50, 1);
                temlow += rds[index].getValue(ReportDataStartIndex + 51, 1);
                lumentop += rds[index].getValue(ReportDataStartIndex + 52, 1);
                lumebot += rds[index].getValue(ReportDataStartIndex + 53, 1);
                tminv+= rds[index].getValue(ReportDataStartIndex + 54, 1);
                // Tops keep the maximum and bottoms the minimum over the matching reports.
                drvtop = Math.Max(drvtop, rds[index].getValue(ReportDataStartIndex + 41, 1));
                drvbot = Math.Min(drvbot, rds[index].getValue(ReportDataStartIndex + 42, 1));
                lumtop = Math.Max(lumtop, rds[index].getValue(ReportDataStartIndex + 45, 1));
                lumbot = Math.Min(lumbot, rds[index].getValue(ReportDataStartIndex + 46, 1));

                errcnt55 += rds[index].getValue(ReportDataStartIndex + 55, 1);
                errcnt56 += rds[index].getValue(ReportDataStartIndex + 56, 1);
                errcnt57 += rds[index].getValue(ReportDataStartIndex + 57, 1);
                tmint += rds[index].getValue(ReportDataStartIndex + 58, 1);
                tmbot += rds[index].getValue(ReportDataStartIndex + 59, 1);


            }

            // Only when at least one report matched are the two-byte averages divided and the
            // extremes written. Two matching voltages of 22000 and 23000 average to 22500. With no
            // match, the sums written below are all 0, and bytes 41, 42, 45 and 46 keep their
            // earlier contents.
            if (cnt > 0)
            {
                v1 /= (ulong)cnt;
                v2 /= (ulong)cnt;
                indev /= (ulong)cnt;
                lumenv /= (ulong)cnt;
                outdev /= (ulong)cnt;
                setValue(drvtop, ReportDataStartIndex + 41, 1);
                setValue(drvbot, ReportDataStartIndex + 42, 1);
                setValue(lumtop, ReportDataStartIndex + 45, 1);
                setValue(lumbot, ReportDataStartIndex + 46, 1);
            }
            // Sums wider than their slots keep only their low bytes, because setValue drops the
            // rest.
            setValue(in1, ReportDataStartIndex + 1, 6);
            setValue(in2, ReportDataStartIndex + 8, 6);
            setValue(out1, ReportDataStartIndex + 15, 6);
            setValue(start, ReportDataStartIndex + 21, 4);
            setValue(run, ReportDataStartIndex + 25, 4);
            setValue(startcnt, ReportDataStartIndex + 29, 3);
            setValue(runcnt, ReportDataStartIndex + 32, 3);
            setValue(v1, ReportDataStartIndex + 35, 2);
            setValue(v2, ReportDataStartIndex + 37, 2);
            setValue(indev, ReportDataStartIndex + 39, 2);
            setValue(lumenv, ReportDataStartIndex + 43, 2);
            setValue(outdev, ReportDataStartIndex + 47, 2);
            setValue(temtop, ReportDataStartIndex + 49, 1);
            setValue(temavg, ReportDataStartIndex + 50, 1);
            setValue(temlow, ReportDataStartIndex + 51, 1);
            setValue(lumentop, ReportDataStartIndex + 52, 1);
            setValue(lumebot, ReportDataStartIndex + 53, 1);
            setValue(tminv, ReportDataStartIndex + 54, 1);

            setValue(errcnt55, ReportDataStartIndex + 55, 1);
            setValue(errcnt56, ReportDataStartIndex + 56, 1);
            setValue(errcnt57, ReportDataStartIndex + 57, 1);
            setValue(tmint, ReportDataStartIndex + 58, 1);
            setValue(tmbot, ReportDataStartIndex + 59, 1);
            

            return true;
        }
    }
}
