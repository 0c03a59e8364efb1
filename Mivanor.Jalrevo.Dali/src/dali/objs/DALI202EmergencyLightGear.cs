/*
 * Holds the state of one emergency lighting gear: numeric readings and settings, plus four flag
 * groups that each pack into one byte. serializeSave writes a comma-separated record of eleven
 * values, eight numbers followed by the mode, features and status bytes, and deserializeSave reads
 * them back in the same order. The remaining numbers, the test timing fields, FailureStatus and
 * ReservedLastUpdateTime are not part of the record and keep whatever they hold.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class DALI202EmergencyLightGear
    {
        public short BatteryCharge;
        public short DurationTestResult;
        public short LampEmergencyTime;
        public short LampTotalOperationTime;
        public short EmergencyLevel;
        public short EmergencyMinLevel;
        public short EmergencyMaxLevel;
        public short RatedDuration;
        public short TestExecutionTimeout;
        public short ProlongTime;
        public short FunctionTestInterval;
        public short DurationTestInterval;
        public int NextFunctionTestTime;
        public int NextDurationTestTime;
        public int FunctionTestDelayTime = 0xffff; // Delay time in seconds for function test
        public int DurationTestDelayTime = 0xffff; // Delay time in seconds for duration test
        public DALI202EmergencyMode EmergencyMode = new DALI202EmergencyMode();
        public DALI202EmergencyFeatures Features = new DALI202EmergencyFeatures();
        public DALI202EmergencyStatus Status = new DALI202EmergencyStatus();
        public DALI202EmergencyFailureStatus FailureStatus = new DALI202EmergencyFailureStatus();
        public DateTime ReservedLastUpdateTime = DateTime.MinValue;

        public string serializeSave()
        {
            // The order of the values here must match the indices read in deserializeSave.
            return BatteryCharge.ToString() + "," +
                    DurationTestResult.ToString() + "," +
                    LampEmergencyTime.ToString() + "," +
                    LampTotalOperationTime.ToString() + "," +
                    EmergencyLevel.ToString() + "," +
                    EmergencyMinLevel.ToString() + "," +
                    EmergencyMaxLevel.ToString() + "," +
                    RatedDuration.ToString() + "," +
                    EmergencyMode.ToAsByte().ToString() + "," +
                    Features.ToAsByte().ToString() + "," +
                    Status.ToAsByte().ToString();
        }

        public void deserializeSave(string str)
        {
            String[] ss = str.Split(',');
            // Fewer than eleven parts leaves every field as it was, and any parts after the
            // eleventh are ignored.
            if (ss.Length < 11)
            {
                return;
            }
            int vl = 0;
            // A part that fails to parse leaves its field unchanged. A part that parses is cast
            // without a range check, so 70000 becomes the short 4464.
            if (int.TryParse(ss[0], out vl))
            {
                BatteryCharge = (short)vl;
            }
            if (int.TryParse(ss[1], out vl))
            {
                DurationTestResult = (short)vl;
            }
            if (int.TryParse(ss[2], out vl))
            {
                LampEmergencyTime = (short)vl;
            }
            if (int.TryParse(ss[3], out vl))
            {
                LampTotalOperationTime = (short)vl;
            }
            if (int.TryParse(ss[4], out vl))
            {
                EmergencyLevel = (short)vl;
            }
            if (int.TryParse(ss[5], out vl))
            {
                EmergencyMinLevel = (short)vl;
            }
            if (int.TryParse(ss[6], out vl))
            {
                EmergencyMaxLevel = (short)vl;
            }
            if (int.TryParse(ss[7], out vl))
            {
                RatedDuration = (short)vl;
            }
            if (int.TryParse(ss[8], out vl))
            {
                // The byte cast keeps only the low eight bits, so 258 restores the mode as 2,
                // which sets only NormalModeActive.
                EmergencyMode.CopyFromByte((byte)vl);
            }
            if (int.TryParse(ss[9], out vl))
            {
                Features.CopyFromByte((byte)vl);
            }
            if (int.TryParse(ss[10], out vl))
            {
                Status.CopyFromByte((byte)vl);
            }
        }
    }
}
