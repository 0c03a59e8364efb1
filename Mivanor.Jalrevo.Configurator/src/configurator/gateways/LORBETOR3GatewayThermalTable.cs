/*
 * Converts a sensor reading to a temperature by interpolating in a resistance table, and converts
 * a temperature back to a divider voltage.
 */
namespace mivanor.jalrevo.configurator.gateways {
    public class LORBETOR3GatewayThermalTable {
        /// <summary>
        /// Entry i is the resistance at i*5 degrees, from 0 to 125, and the values fall as the
        /// index rises, which the search below relies on.
        /// </summary>
        public static readonly double[] NTC4131KR = { 158.214, 122.259, 95.227, 74.73, 59.065, 47, 37.643, 30.334, 24.591, 20.048, 16.433, 13.539, 11.209, 9.328, 7.798, 6.544, 5.518, 4.674, 3.972, 3.388, 2.902, 2.494, 2.15, 1.86, 1.615, 1.406 };
        public static readonly double[] NTC4250KR = { 357.012, 272.5, 209.71, 162.651, 127.08, 100.0, 79.222, 63.167, 50.677, 40.904, 33.195, 27.091, 22.224, 18.323, 15.184, 12.635, 10.566, 8.873, 7.481, 6.337, 5.384, 4.594, 3.934, 3.38, 2.916, 2.522 };

        public static double getTemperature(double baseV, double sensP, int table) {
            double[] r;
            double vTherm;
            if (table == 0) {
                double rSeries = 49.9;
                r = NTC4250KR;
                // With x = sensP/1024, this is rSeries*x/(1-x); a full-scale reading gives
                // infinity and so returns 0.
                vTherm = rSeries * baseV * sensP / 1024 / ((baseV - baseV * sensP / 1024));
            } else if (table == 1) {
                double rSeries = 4.99;
                r = NTC4131KR;
                vTherm = rSeries * baseV * sensP / 1024 / ((baseV - baseV * sensP / 1024));
            } else if (table == 10) {
                double rSeries = 49.9;
                r = NTC4250KR;
                vTherm = rSeries * baseV * sensP / (4096) / ((baseV - baseV * sensP / (4096)));
            } else {
                double rSeries = 49.99;
                r = NTC4250KR;
                vTherm = rSeries * baseV * sensP / 1024 / ((baseV - baseV * sensP / 1024));
            }

            if (r[0] < vTherm) {
                return 0;
            }
            for (int i = 1; i < r.Length; i++) {
                if (r[i] < vTherm) {
                    // For example, vTherm 90 on NTC4250KR stops at i=6: (100-90)/(100-79.222)*5 ≈
                    // 2.41, and adding 25 gives about 27.4.
                    double ret2 = (r[i-1] - vTherm) / (r[i-1] - r[i]) * 5;
                    ret2 = (i-1) * 5 + ret2;
                    return ret2;
                }
            }

            return 125;
        }

        public static double getADCPoint(double baseV, double sensP, int table)
        {
            double[] r = NTC4250KR;
            double vTherm = r[0];
            double rSeries = 49.9;

            // Truncates the temperature to its table index; below 5 uses r[0], past 125 uses the
            // last entry.
            int p = (int)(sensP / 5);
            if (p >= r.Length) {
                vTherm = r[r.Length - 1];
            } else if (p > 0) {
                vTherm = r[p];
            }
            
            // Voltage across the thermistor when it sits below rSeries in a divider fed by baseV.
            return vTherm / ((vTherm + rSeries)) * baseV;
        }
    }
}
