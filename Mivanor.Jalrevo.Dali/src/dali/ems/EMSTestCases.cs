/*
 * Generates synthetic energy-metering readings for the 64 gears of the first channel on the first
 * gateway and feeds them to a shared EMSLocalManager. TestCase1 starts a RAM-backed manager and
 * zeroes every gear's banks. It then simulates 31 days in 15-minute steps; each step randomizes
 * all gears through randomAdd and saves one periodic record set. TestCase2 opens a file-backed
 * manager and reads records back for a few gears. Static fields carry the manager, configuration
 * and simulated clock between calls, so addOneRecord needs an earlier TestCase call to have set
 * the configuration.
 */
using mivanor.jalrevo.dali.ems.imp;
using mivanor.jalrevo.dali.objs;
using System;
using System.Linq;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSTestCases
    {
        /// <summary>
        /// One generator serves every random reading, so each call continues the same sequence.
        /// </summary>
        static System.Random rnd = new System.Random();
        public static EMSLocalManager ems = new EMSLocalManager();
        static int emscnt = 256;
        /// <summary>
        /// Simulated clock shared by TestCase1 and addOneRecord; each saved step moves it forward
        /// by 15 minutes.
        /// </summary>
        static DateTime time;
        static MivanorConfiguration wrkCnf;
        /// <summary>
        /// Recomputed at the start of every randomAdd call, so these starting values are replaced
        /// before they are read.
        /// </summary>
        static double emsv1=100;
        static double emsv2=110;
        static double emsv3=90;
        static int randrange1=30;
        /// <summary>
        /// Changed only in randomAdd, once per new hour for the gear at short address 0.
        /// </summary>
        static int tmp1 = 0;
        public static void TestCase1(MivanorConfiguration cnf)
        {
            if (cnf == null)
                cnf = new MivanorConfiguration();
            wrkCnf = cnf;

            ems.initManagerWithRAM(cnf, 5);

            // The loops below index gears 0 to 63, so the cache must hold at least 64 gears.
            var gears = cnf.Gateways[0].Channels[0].Cache.Gears;

            for (int gi=0;gi<64;gi++)
                initAllEMSBanks(gears[gi]);

            // Truncates the current time to the start of its hour plus 1 ms: 14:37:22.500 becomes
            // 14:00:00.001.
            time = DateTime.Now;
            time = time.AddMinutes(-time.Minute);
            time = time.AddSeconds(-time.Second);
            time = time.AddMilliseconds(-time.Millisecond + 1);

            // 31 days of 96 quarter-hours give 2976 steps, and each step saves one record set for
            // all 64 gears.
            for (int i = 0; i < 31; i++)
            for (int j = 0; j < 96; j++)
            {
                for (int gi = 0; gi < 64; gi++)
                    randomAdd(gears[gi], time);

                ems.savePeriodicRecords(time);
                time = time.AddMinutes(15);
            }
        }
        /// <summary>
        /// Last hour seen at a minute-zero step for gear 0; randomAdd compares against it to step
        /// tmp1 once per hour.
        /// </summary>
        static int lastHour = 0;

        public static void TestCase2(MivanorConfiguration cnf, string dir)
        {
            if (cnf == null)
                cnf = new MivanorConfiguration();
            wrkCnf = cnf;

            ems.initManagerWithLocalFile(dir,cnf, 5);

            var gears = cnf.Gateways[0].Channels[0].Cache.Gears;

            // Reading index 0 below requires at least one returned record.
            var rds = ems.getLastRecordsWithGearID(gears[5],5);

            var tm1 = rds[0].getRecordTime();
            var tm2 = rds[rds.Count - 1].getRecordTime();


            var gid1 = rds[0].getGearID();
            var gid2 = rds[rds.Count - 1].getGearID();

            // Widens the window backwards: it starts two hours before the first record and ends
            // one hour before the last.
            tm1 = tm1.AddHours(-2);
            tm2 = tm2.AddHours(-1);


            // Queries gears 3 and 8 over that window and flattens the result to an array.
            var rds2 = ems.file.getLastRecords(new DALI102Gear[] { gears[3], gears[8] }, tm1, tm2).getAllRecords().ToArray();

            // The first and last entries are only read into locals; nothing is returned or stored.
            if (rds2.Length > 0)
            {
                var tm3 = rds2[0].getRecordTime();
                var tm4 = rds2[rds2.Length - 1].getRecordTime();
                var gid3 = rds2[0].getGearID();
                var gid4 = rds2[rds2.Length - 1].getGearID();
            }
        }

        /// <summary>
        /// Adds one more 15-minute step after the last simulated time, using the configuration from
        /// the latest TestCase call.
        /// </summary>
        public static void addOneRecord()
        {
            var gears = wrkCnf.Gateways[0].Channels[0].Cache.Gears;

            for (int gi = 0; gi < 64; gi++)
                randomAdd(gears[gi], time);

            ems.savePeriodicRecords(time);
            time = time.AddMinutes(15);
        }
        /// <summary>
        /// Zeroes every bank value of a gear, so the accumulated totals that randomAdd grows start
        /// from zero.
        /// </summary>
        public static void initAllEMSBanks(DALI102Gear gear)
        {
            gear.EMSData.setInputActiveAccumatedEnergy(0UL, -2);
            gear.EMSData.setInputActivePower(0UL, -3);
            gear.EMSData.setInputApparentAccumatedEnergy(0UL, -2);
            gear.EMSData.setInputApparentPower(0UL, -3);
            gear.EMSData.setOutputAccumatedEnergy(0UL, -2);
            gear.EMSData.setOutputPower(0UL, -3);
            
            gear.EMSData.setDriverStartCount(0);
            gear.EMSData.setDriverRunningTime(0L);
            gear.EMSData.setDriverInputVoltage(0);
            gear.EMSData.setDriverInputFrequency(0);
            gear.EMSData.setDriverInputPowerFactor(0);
            gear.EMSData.setDriverTemperature(0);
            gear.EMSData.setDriverLoadPercentage(0);

            gear.EMSData.setLuminaireTurnOnLifeCount(0);
            gear.EMSData.setLuminaireTurnOnLifeTime(0L);
            gear.EMSData.setLuminaireTurnOnCount(0);
            gear.EMSData.setLuminaireTurnOnTime(0L);
            gear.EMSData.setLuminaireVoltage(0);
            gear.EMSData.setLuminaireCurrent(0);
            gear.EMSData.setLuminaireTemperature(0);

        }
        /// <summary>
        /// Writes one step of random readings into a gear: energy totals and counters grow, while
        /// instantaneous values are replaced.
        /// </summary>
        public static void randomAdd(DALI102Gear gear,DateTime dt)
        {
            long newrec;

            int value = 0;
            emscnt = 0;
            // emsv1 is 1 to 50. emsv2 is 110 to 119 percent of it, so 20 with a draw of 5 gives
            // 23. emsv3 is -20 to 69 percent of it, clamped at zero.
            emsv1 = (rnd.Next(50) + 1);
            emsv2 = emsv1 * (110 + rnd.Next(10)) / 100.0;
            emsv3 = emsv1 * (-20 + rnd.Next(90)) / 100.0;
            if (emsv3 < 0)
                emsv3 = 0;

            // Only for the gear at short address 0: the first minute-zero step of each new hour
            // raises tmp1 by 5, and once it passes 150 it restarts at -60.
            if (gear.ShortAddress.Address==0)
            if (dt.Minute==0)
            if (dt.Hour != lastHour)
            {
                    lastHour = dt.Hour;
                    tmp1 += 5;
                if (tmp1 > 150)
                    tmp1 = -60;
            }

            // Each accumulated energy grows by the same value that is set as the matching power.
            gear.EMSData.setInputActiveAccumatedEnergy(gear.EMSData.getInputActiveAccumatedEnergy(0.0) + emsv1);
                gear.EMSData.setInputActivePower(emsv1);
                gear.EMSData.setInputApparentAccumatedEnergy(gear.EMSData.getInputApparentAccumatedEnergy(0.0) + emsv2);
                gear.EMSData.setInputApparentPower(emsv2);
                gear.EMSData.setOutputAccumatedEnergy(gear.EMSData.getOutputAccumatedEnergy(0.0) + emsv3);
                gear.EMSData.setOutputPower(emsv3);
            
            newrec = rnd.Next(10000);
            // newrec is 0 to 9999, so (newrec + 50) / 1000 adds 0 to 10 starts.
            gear.EMSData.setDriverStartCount(gear.EMSData.getDriverStartCount(0) + (int)(newrec + 50) / 1000);


            // Adds 0 to 891, which is a draw of 0 to 99 percent of 900.
            value = rnd.Next(100)*15*60/100;
            gear.EMSData.setDriverRunningTime(gear.EMSData.getDriverRunningTime(0L) + value);


            int v = rnd.Next(20);
            // Voltage is 1980 to 2398, frequency 54 to 65 and power factor 81 to 100.
            gear.EMSData.setDriverInputVoltage(2200*(90+v)/100);

            v = rnd.Next(20);
            gear.EMSData.setDriverInputFrequency(60 * (90 + v) / 100);

            v = rnd.Next(20);
            gear.EMSData.setDriverInputPowerFactor(100 * (81 + v) / 100);


            // Driver temperature spans -60 to 149; load is fixed at 50.
            v = rnd.Next(210);
            gear.EMSData.setDriverTemperature(v-60);
            gear.EMSData.setDriverLoadPercentage(50);


            newrec = rnd.Next(10000);
            // One draw feeds both luminaire counts: (newrec + 50) / 3000 adds 0 to 3 to the life
            // count, and / 300 adds 0 to 33 to the turn-on count.
            gear.EMSData.setLuminaireTurnOnLifeCount(gear.EMSData.getLuminaireTurnOnLifeCount(0) + (int)(newrec+50) / 3000);

            // value becomes 0 to 99 percent of this step's driver running time, so luminaire time
            // never grows faster per step than driver time.
            value = rnd.Next(100) * value / 100;
            gear.EMSData.setLuminaireTurnOnLifeTime(gear.EMSData.getLuminaireTurnOnLifeTime(0L) + value);
            gear.EMSData.setLuminaireTurnOnCount(gear.EMSData.getLuminaireTurnOnCount(0) + (int)(newrec + 50) / 300);
            gear.EMSData.setLuminaireTurnOnTime(gear.EMSData.getLuminaireTurnOnTime(0L) + value);

            v = rnd.Next(50);
            // Luminaire voltage and current each range from 450 to 695.
            gear.EMSData.setLuminaireVoltage(500 * (90 + v) / 100);

            v = rnd.Next(50);
            gear.EMSData.setLuminaireCurrent(500 * (90 + v) / 100);

            // With randrange1 at 30, luminaire temperature is 20 to 49.
            v = rnd.Next(randrange1);
            gear.EMSData.setLuminaireTemperature(20+v);


            // Arc level is 0 to 253 and colour temperature 200 to 499.
            gear.ArcLevel = (short)rnd.Next(254);
            gear.DT8Color.CurrentColorTemperature = (short)rnd.Next(300)+200;
            gear.DT8Color.CurrentColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
        }
    }
}
