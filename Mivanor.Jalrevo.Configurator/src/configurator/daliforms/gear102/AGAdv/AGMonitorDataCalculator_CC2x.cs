using System.Collections.Generic;

namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv
{
    /// <summary>
    /// Reads the monitor values of a constant-current driver from its memory bank 4. Each value is
    /// a little-endian word: temperatures at 30 and 32 (0.01 °C), output current at 34 (0.1 mA),
    /// output voltage at 36 and second stage voltage at 38 (mV). Only the current's place is given
    /// by the page (it re-reads bytes 34-35 before parsing); the other places and the scales are
    /// inferred.
    /// </summary>
    public class AGMonitorDataCalculator_CC2x
    {
        public double DeviceThermal1;
        public double DeviceThermal2;
        public double OutputCurrent;
        public double OutputVoltage;
        public double SecondStageVoltage;

        public void parseBank(List<byte> bank)
        {
            DeviceThermal1 = word(bank, 30) / 100.0;
            DeviceThermal2 = word(bank, 32) / 100.0;
            OutputCurrent = word(bank, 34) / 10.0;
            OutputVoltage = word(bank, 36) / 1000.0;
            SecondStageVoltage = word(bank, 38) / 1000.0;
        }

        private static int word(List<byte> bank, int pos)
        {
            return bank[pos] | (bank[pos + 1] << 8);
        }
    }
}
