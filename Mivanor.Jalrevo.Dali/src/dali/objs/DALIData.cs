using System;
using System.Linq;

namespace mivanor.jalrevo.dali.objs
{
    public class DALIData
    {
        private DALI102Gear actDevice;
        public DALIData(DALI102Gear gear)
        {
            actDevice = gear;
        }
        /// <summary>
        /// A value of 0 or below counts as unknown, and checkExtendedEMSData fills it in.
        /// </summary>
        public double InputPowerAtMax = 0;
        public double OutputPowerAtMax = 0;
        public double OutputLumenAtMax = 0;
        public double DriverMaxInputPower = 0;
        /// <summary>
        /// Fills the maximum-rating fields on actDevice.EMSData, not on this instance, using the
        /// luminaire bank when a field is 0 or negative. Fields that are already positive are kept.
        /// </summary>
        public void checkExtendedEMSData()
        {
            if (actDevice.EMSData.InputPowerAtMax <= 0)
            {
                actDevice.EMSData.InputPowerAtMax = actDevice.EMSData.getLuminaireInputPower();
                // Output power is estimated only when input power was also missing. It is taken as
                // 88 % of input: 40 W gives 35.2 W. The values must be filled in this order,
                // because the estimate uses the input power set just above.
                if (actDevice.EMSData.OutputPowerAtMax <= 0)
                    actDevice.EMSData.OutputPowerAtMax = actDevice.EMSData.InputPowerAtMax * 88 / 100;
            }
            // Lumen is filled independently of the two power fields.
            if (actDevice.EMSData.OutputLumenAtMax <= 0)
                actDevice.EMSData.OutputLumenAtMax = actDevice.EMSData.getLuminaireLumen();
        }

        /// <summary>
        /// Grows the bank list and the given bank so that later indexed writes stay in range.
        /// Missing banks are appended empty, and missing bytes are filled with 0. Bytes that
        /// already exist are left as they are. A zero-filled field reads back as a real 0 and not
        /// as the default, because only 0xFF marks a missing value.
        /// </summary>
        public void ensureBank(int bankNo, int bankSize)
        {
            // The list must hold bankNo + 1 entries before Banks[bankNo] can be read. For example,
            // bank 0xCD needs 206 entries.
            while (actDevice.Banks.Count <= bankNo)
            {
                actDevice.Banks.Add(new DALI10xMemoryBank());
            }
            while (actDevice.Banks[bankNo].Memory.Count < bankSize)
                actDevice.Banks[bankNo].Memory.Add(0);
        }
        /// <summary>
        /// Retrieving the stored GTIN of the Luminaire
        /// </summary>
        public mivanor.jalrevo.util.GTINCalculator getLuminaireGTIN()
        {
            // Each getter checks the bank count and the byte count before indexing. A device that
            // is short of either returns an empty calculator or the default instead of throwing.
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 9)
                return new mivanor.jalrevo.util.GTINCalculator();
            // Offsets 3..8 form a 48-bit big-endian number. It is turned into a 13-digit GTIN.
            UInt64 lngvl = actDevice.Banks[0x1].Memory[0x3];
            lngvl = (lngvl * 256) + actDevice.Banks[0x1].Memory[0x4];
            lngvl = (lngvl * 256) + actDevice.Banks[0x1].Memory[0x5];
            lngvl = (lngvl * 256) + actDevice.Banks[0x1].Memory[0x6];
            lngvl = (lngvl * 256) + actDevice.Banks[0x1].Memory[0x7];
            lngvl = (lngvl * 256) + actDevice.Banks[0x1].Memory[0x8];
            mivanor.jalrevo.util.GTINCalculator gtin = new mivanor.jalrevo.util.GTINCalculator();
            gtin.caculateGTINNo(lngvl, 13);
            return gtin;
        }
        /// <summary>
        /// Retrieving the stored Unique-ID of the Luminaire
        /// </summary>
        public UInt64 getLuminaireUniqueID()
        {
            // A count of at least 17 makes offsets 9..16 present. These form a 64-bit big-endian
            // id, and ulong arithmetic keeps all eight bytes.
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 17)
                return 0;
            return 
                (((((((actDevice.Banks[0x1].Memory[0x9] * 256ul) + actDevice.Banks[0x1].Memory[0xa]) * 256ul +
                actDevice.Banks[0x1].Memory[0xb]) * 256ul + actDevice.Banks[0x1].Memory[0xc]) * 256ul +
                actDevice.Banks[0x1].Memory[0xd]) * 256ul + actDevice.Banks[0x1].Memory[0xe]) * 256ul +
                actDevice.Banks[0x1].Memory[0xf]) * 256ul + actDevice.Banks[0x1].Memory[0x10];
        }
        /// <summary>
        /// Retrieving the stored Format No of the Luminaire
        /// </summary>
        public UInt32 getLuminaireFormatNo()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 19)
                return 0;
            // Two-byte fields are big-endian: bytes 0x01 0x2C give 300.
            return (uint)(actDevice.Banks[0x1].Memory[0x11] << 8) + actDevice.Banks[0x1].Memory[0x12];
        }
        /// <summary>
        /// Retrieving the stored Year of the Luminaire
        /// </summary>
        public UInt32 getLuminaireYear()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 20)
                return 0;
            // Returns the raw byte without any offset applied.
            return actDevice.Banks[0x1].Memory[0x13];
        }
        /// <summary>
        /// Retrieving the stored Week of the Luminaire
        /// </summary>
        public UInt32 getLuminaireWeek()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 21)
                return 0;
            return actDevice.Banks[0x1].Memory[0x14];
        }
        /// <summary>
        /// Retrieving the stored  the Typical Input Power of the Luminaire
        /// </summary>
        public UInt32 getLuminaireInputPower()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 23)
                return 0;
            return (uint)(actDevice.Banks[0x1].Memory[0x15] << 8) + actDevice.Banks[0x1].Memory[0x16];
        }
        /// <summary>
        /// Retrieving the stored  the Min Dim Power of the Luminaire
        /// </summary>
        public UInt32 getLuminaireMinDimPower()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 25)
                return 0;
            return (uint)(actDevice.Banks[0x1].Memory[0x17] << 8) + actDevice.Banks[0x1].Memory[0x18];
        }
        /// <summary>
        /// Retrieving the stored  the Min Input Voltage of the Luminaire
        /// </summary>
        public UInt32 getLuminaireMinInputVoltage()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 27)
                return 0;
            return (uint)(actDevice.Banks[0x1].Memory[0x19] << 8) + actDevice.Banks[0x1].Memory[0x1a];
        }
        /// <summary>
        /// Retrieving the stored  the Max Input Voltage of the Luminaire
        /// </summary>
        public UInt32 getLuminaireMaxInputVoltage()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 29)
                return 0;
            return (uint)(actDevice.Banks[0x1].Memory[0x1b] << 8) + actDevice.Banks[0x1].Memory[0x1c];
        }
        /// <summary>
        /// Retrieving the stored  the Max-Lumen of the Luminaire
        /// </summary>
        public UInt32 getLuminaireLumen()
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 2 || actDevice.Banks[0x1].Memory.Count < 31)
                return 0;
            return (uint)(actDevice.Banks[0x1].Memory[0x1d] << 8) + actDevice.Banks[0x1].Memory[0x1e];
        }
        //Bank 202
        /// <summary>
        /// Retrieving the stored value for input active energy [kWh]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getInputActiveAccumatedEnergy(double def = 0)
        {
            // Energy and power share bank 202, so the bank needs at least 16 bytes, up to offset
            // 15.
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 203 || actDevice.Banks[202].Memory.Count < 16)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 6; i++)
                Mask &= actDevice.Banks[0xca].Memory[5 + i];
            // An all-0xFF field means no value is stored, so the caller's default comes back. The
            // AND of the six bytes stays 0xFF only when every byte is 0xFF. A single zero byte is
            // enough to make the stored value count as real.
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xca].Memory[0x5];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0x6];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0x7];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0x8];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0x9];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0xa];
                // The scale byte is a signed power of ten held as an unsigned byte. Setting the
                // high byte widens it to a negative short: 0xFE becomes -2. Example: value bytes
                // 00 00 00 00 04 D2 with scale 0xFE give 1234 × 10^-2 = 12.34.
                short shVal = actDevice.Banks[0xca].Memory[0x4];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                // A negative scale makes Math.Pow return a fraction, so the result is a double and
                // not an integer count.
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for input active Power [kW]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getInputActivePower(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 203 || actDevice.Banks[202].Memory.Count < 16)
                return def;
            // Power uses the 4-byte field at offsets 12..15, and its scale is at offset 11.
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xca].Memory[12 + i];
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xca].Memory[0xc];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0xd];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0xe];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xca].Memory[0xf];
                short shVal = actDevice.Banks[0xca].Memory[0xb];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Setting the value for input active energy [kWh]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setInputActiveAccumatedEnergy(UInt64 vl, int pt)
        {
            ensureBank(0xca, 16);
            // A negative scale is stored in two's complement, so -2 is written as 0xFE. This is
            // the form the getters sign-extend back.
            actDevice.Banks[0xca].Memory[0x4] = (byte)(pt);
            // The high byte comes first: bits 40..47 go into offset 5 and bits 0..7 into offset
            // 10. Bits above 48 are discarded.
            actDevice.Banks[0xca].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xca].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xca].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xca].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xca].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xca].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input active Power [kW]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setInputActivePower(UInt64 vl, int pt)
        {
            ensureBank(0xca, 16);
            // Only the low 32 bits of vl are written to offsets 12..15.
            actDevice.Banks[0xca].Memory[0xb] = (byte)(pt);
            actDevice.Banks[0xca].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xca].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xca].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xca].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input active energy [kWh]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setInputActiveAccumatedEnergy(double tvl)
        {
            ensureBank(0xca, 16);
            // This overload reuses the scale byte already stored and does not change it. On a bank
            // that ensureBank has just zero-filled, the scale is 0 and the value is stored as a
            // whole number.
            short pt = actDevice.Banks[0xca].Memory[0x4];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            // Dividing by 10^scale undoes the reader's multiplication. Example: scale -2 and
            // 12.345 give 1234.5, which the cast truncates to 1234. Reading it back gives 12.34.
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            // The cast to long drops the fraction, and only the low 48 bits are written below.
            long vl = (long)tvl;
            actDevice.Banks[0xca].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xca].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xca].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xca].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xca].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xca].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input active Power [kW]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setInputActivePower(double tvl)
        {
            ensureBank(0xca, 16);
            short pt = actDevice.Banks[0xca].Memory[0xb];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            // The value is truncated toward zero before only the low 32 bits are stored.
            long vl = (long)tvl;
            actDevice.Banks[0xca].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xca].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xca].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xca].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        //Bank 203
        /// <summary>
        /// Retrieving the stored value for input accumated apparent energy [kVAr]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getInputApparentAccumatedEnergy(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 204 || actDevice.Banks[203].Memory.Count < 16)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 6; i++)
                Mask &= actDevice.Banks[0xcb].Memory[5 + i];
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xcb].Memory[0x5];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0x6];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0x7];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0x8];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0x9];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0xa];
                short shVal = actDevice.Banks[0xcb].Memory[0x4];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for input apparent Power [kVA]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getInputApparentPower(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 204 || actDevice.Banks[203].Memory.Count < 16)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xcb].Memory[12 + i];
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xcb].Memory[0xc];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0xd];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0xe];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcb].Memory[0xf];
                short shVal = actDevice.Banks[0xcb].Memory[0xb];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Setting the value for input accumated apparent energy [kVAr]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setInputApparentAccumatedEnergy(UInt64 vl, int pt)
        {
            ensureBank(0xcb, 16);
            actDevice.Banks[0xcb].Memory[0x4] = (byte)(pt);
            actDevice.Banks[0xcb].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xcb].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xcb].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xcb].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xcb].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xcb].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input apparent Power [kVA]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setInputApparentPower(UInt64 vl, int pt)
        {
            ensureBank(0xcb, 16);
            actDevice.Banks[0xcb].Memory[0xb] = (byte)(pt);
            actDevice.Banks[0xcb].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xcb].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xcb].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xcb].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input accumated apparent energy [kVAr]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setInputApparentAccumatedEnergy(double tvl)
        {
            ensureBank(0xcb, 16);
            short pt = actDevice.Banks[0xcb].Memory[0x4];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            long vl = (long)tvl;
            actDevice.Banks[0xcb].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xcb].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xcb].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xcb].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xcb].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xcb].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for input apparent Power [kVA]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setInputApparentPower(double tvl)
        {
            ensureBank(0xcb, 16);
            short pt = actDevice.Banks[0xcb].Memory[0xb];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            long vl = (long)tvl;
            actDevice.Banks[0xcb].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xcb].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xcb].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xcb].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        //bank 204
        /// <summary>
        /// Retrieving the stored value for output accumated energy [kWh]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getOutputAccumatedEnergy(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 205 || actDevice.Banks[204].Memory.Count < 16)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 6; i++)
                Mask &= actDevice.Banks[0xcc].Memory[5 + i];
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xcc].Memory[0x5];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0x6];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0x7];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0x8];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0x9];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0xa];
                short shVal = actDevice.Banks[0xcc].Memory[0x4];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for output Power [W]
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getOutputPower(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 205 || actDevice.Banks[204].Memory.Count < 16)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xcc].Memory[12 + i];
            if (Mask != 0xff)
            {
                double dblVal = actDevice.Banks[0xcc].Memory[0xc];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0xd];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0xe];
                dblVal = (dblVal * 256) + (uint)actDevice.Banks[0xcc].Memory[0xf];
                short shVal = actDevice.Banks[0xcc].Memory[0xb];
                if ((shVal & 0x80) != 0)
                    shVal = (short)(shVal | (255 * 256));
                dblVal = Math.Pow(10, shVal) * dblVal;
                return dblVal;
            }
            return def;
        }
        /// <summary>
        /// Setting the value for output accumated energy [kWh]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setOutputAccumatedEnergy(UInt64 vl, int pt)
        {
            ensureBank(0xcc, 16);
            actDevice.Banks[0xcc].Memory[0x4] = (byte)(pt);
            actDevice.Banks[0xcc].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xcc].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xcc].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xcc].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xcc].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xcc].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for output Power [W]
        /// </summary>
        /// <param name="vl">Setting value</param>
        /// <param name="pt">Point Scale for value</param>
        public bool setOutputPower(UInt64 vl, int pt)
        {
            ensureBank(0xcc, 16);
            actDevice.Banks[0xcc].Memory[0xb] = (byte)(pt);
            actDevice.Banks[0xcc].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xcc].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xcc].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xcc].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for output accumated energy [kWh]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setOutputAccumatedEnergy(double tvl)
        {
            ensureBank(0xcc, 16);
            short pt = actDevice.Banks[0xcc].Memory[0x4];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            long vl = (long)tvl;
            actDevice.Banks[0xcc].Memory[0x5] = (byte)(vl >> 40);
            actDevice.Banks[0xcc].Memory[0x6] = (byte)(vl >> 32);
            actDevice.Banks[0xcc].Memory[0x7] = (byte)(vl >> 24);
            actDevice.Banks[0xcc].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xcc].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xcc].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the value for output Power [W]
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setOutputPower(double tvl)
        {
            ensureBank(0xcc, 16);
            short pt = actDevice.Banks[0xcc].Memory[0xb];
            if ((pt & 0x80) != 0)
                pt = (short)(pt | (255 * 256));
            if (pt > 0)
                tvl /= Math.Pow(10, pt);
            else
                tvl *= Math.Pow(10, 0 - pt);
            long vl = (long)tvl;
            actDevice.Banks[0xcc].Memory[0xc] = (byte)(vl >> 24);
            actDevice.Banks[0xcc].Memory[0xd] = (byte)(vl >> 16);
            actDevice.Banks[0xcc].Memory[0xe] = (byte)(vl >> 8);
            actDevice.Banks[0xcc].Memory[0xf] = (byte)(vl >> 0);
            return true;
        }
        //bank 205
        /// <summary>
        /// Retrieving the stored value for Driver-StartCount
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverStartCount(int def = 0)
        {
            // Bank 205 fields reach offset 28, so 29 bytes are required.
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 3; i++)
                Mask &= actDevice.Banks[0xcd].Memory[8 + i];
            // This is a 24-bit big-endian count, 0..16777215, and it is never negative.
            if (Mask != 0xff)
                return ((actDevice.Banks[0xcd].Memory[0x8] * 256 + actDevice.Banks[0xcd].Memory[0x9]) *
                        256 + actDevice.Banks[0xcd].Memory[0xa]) & 0xfffffff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-RunningTime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public long getDriverRunningTime(long def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xcd].Memory[4 + i];
            if (Mask != 0xff)
                return (((long)actDevice.Banks[0xcd].Memory[0x4] * 256 + actDevice.Banks[0xcd].Memory[0x5]) *
                        256 + actDevice.Banks[0xcd].Memory[0x6]) * 256 + actDevice.Banks[0xcd].Memory[0x7];
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-RunningTime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public string getDriverRunningTimeInString(string def = "")
        {
            // Uses -1 as the sentinel because 0 is a valid stored time. A stored 0 still produces
            // an empty string, since every part is 0.
            long vl = getDriverRunningTime(-1);
            if (vl < 0)
                return def;
            // This splits the seconds into day, hour, minute and second parts. Example: 90061 s
            // gives "1 Days 1 Hs 1 Ms 1 Ss", and 3600 s gives "1 Hs 0 Ms 0 Ss". Once a larger unit
            // has been printed, every smaller unit follows even when it is 0.
            long Sec = vl % 60;
            long Min = (vl / 60) % 60;
            long Hrs = (vl / 60 / 60) % 24;
            long Days = (vl / 60 / 60 / 24);
            string retval = "";
            if (Days > 0)
                retval = Days.ToString() + " Days ";
            if (Hrs > 0 || retval.Length > 0)
                retval = retval + Hrs.ToString() + " Hs ";
            if (Min > 0 || retval.Length > 0)
                retval = retval + Min.ToString() + " Ms ";
            if (Sec > 0 || retval.Length > 0)
                retval = retval + Sec.ToString() + " Ss";
            return retval;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-InputVoltage
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getDriverInputVoltage(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 2; i++)
                Mask &= actDevice.Banks[0xcd].Memory[11 + i];
            if (Mask != 0xff)
                return (((double)(int)actDevice.Banks[0xcd].Memory[0xb]) * 256 + actDevice.Banks[0xcd].Memory[0xc]) / 10;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-InputFrequency
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getDriverInputFrequency(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 1; i++)
                Mask &= actDevice.Banks[0xcd].Memory[13 + i];
            if (Mask != 0xff)
                return (int)actDevice.Banks[0xcd].Memory[0xd];
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-InputPowerFactor
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getDriverInputPowerFactor(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 1; i++)
                Mask &= actDevice.Banks[0xcd].Memory[14 + i];
            if (Mask != 0xff)
                return ((int)actDevice.Banks[0xcd].Memory[0xe]) / 100.0;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-Temperature
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverTemperature(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            // 254 and 255 mean no value, and the rest carry an offset of 60. For example, 85 gives
            // 25 and 0 gives -60.
            if (actDevice.Banks[0xcd].Memory[0x1b] < 254)
                return (actDevice.Banks[0xcd].Memory[0x1b] & 0xff) - 60;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Driver-Load in percentage
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getDriverLoadPercentage(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count < 29)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x1c] < 254)
                return (actDevice.Banks[0xcd].Memory[0x1c] & 0xff) / 100.0;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for overall failure counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverOverallFailureCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 16)
                return def;
            // 254 and 255 mean no value, so counters range from 0 to 253.
            if (actDevice.Banks[0xcd].Memory[0x10] < 254)
                return actDevice.Banks[0xcd].Memory[0x10] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for UnderVoltage Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverUndervoltageCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 18)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x12] < 254)
                return actDevice.Banks[0xcd].Memory[0x12] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for OverVoltage Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverOvervoltageCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 20)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x14] < 254)
                return actDevice.Banks[0xcd].Memory[0x14] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for OverPowerLimit Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverOverPowerLimitCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 22)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x16] < 254)
                return actDevice.Banks[0xcd].Memory[0x16] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for ThermalDerated Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverThermalDeratedCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 24)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x18] < 254)
                return actDevice.Banks[0xcd].Memory[0x18] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for ThermalShutDown Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getDriverThermalShutdownCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 206 || actDevice.Banks[205].Memory.Count <= 26)
                return def;
            if (actDevice.Banks[0xcd].Memory[0x1a] < 254)
                return actDevice.Banks[0xcd].Memory[0x1a] & 0xff;
            return def;
        }
        /// <summary>
        /// Setting the stored value for Driver-StartCount
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverStartCount(int vl)
        {
            ensureBank(0xcd, 29);
            actDevice.Banks[0xcd].Memory[0x8] = (byte)(vl >> 16);
            actDevice.Banks[0xcd].Memory[0x9] = (byte)(vl >> 8);
            actDevice.Banks[0xcd].Memory[0xa] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-RunningTime
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverRunningTime(long vl)
        {
            ensureBank(0xcd, 29);
            // Only the low 32 bits of the running time are kept.
            actDevice.Banks[0xcd].Memory[0x4] = (byte)((uint)vl >> 24);
            actDevice.Banks[0xcd].Memory[0x5] = (byte)((uint)vl >> 16);
            actDevice.Banks[0xcd].Memory[0x6] = (byte)((uint)vl >> 8);
            actDevice.Banks[0xcd].Memory[0x7] = (byte)((uint)vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-InputVoltage
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverInputVoltage(int vl)
        {
            ensureBank(0xcd, 29);
            actDevice.Banks[0xcd].Memory[0xb] = (byte)(vl >> 8);
            actDevice.Banks[0xcd].Memory[0xc] = (byte)(vl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-InputVoltage
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverInputVoltage(double vl)
        {
            ensureBank(0xcd, 29);
            // The value is stored in tenths and truncated: 229.97 becomes 2299.
            int iVal = (int)(vl * 10.0);
            actDevice.Banks[0xcd].Memory[0xb] = (byte)(iVal >> 8);
            actDevice.Banks[0xcd].Memory[0xc] = (byte)(iVal >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-InputFrequency
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverInputFrequency(int vl)
        {
            ensureBank(0xcd, 29);
            actDevice.Banks[0xcd].Memory[0xd] = (byte)vl;
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-InputPowerFactor
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverInputPowerFactor(int vl)
        {
            ensureBank(0xcd, 29);
            actDevice.Banks[0xcd].Memory[0xe] = (byte)vl;
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-InputPowerFactor
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverInputPowerFactor(double vl)
        {
            ensureBank(0xcd, 29);
            // The value is stored in hundredths and truncated, then cut to one byte. Values above
            // 2.55 wrap around.
            int iVal = (int)(vl * 100.0);
            actDevice.Banks[0xcd].Memory[0xe] = (byte)iVal;
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-Temperature
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverTemperature(int vl)
        {
            ensureBank(0xcd, 29);
            // Clamping to -60..192 keeps the stored byte in 0..252. That stays below 254, so the
            // value can never be read as "no value".
            if (vl < -60)
                vl = -60;
            if (vl > 192)
                vl = 192;
            actDevice.Banks[0xcd].Memory[0x1b] = (byte)(vl + 60);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-LoadPercentage
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverLoadPercentage(int vl)
        {
            ensureBank(0xcd, 29);
            actDevice.Banks[0xcd].Memory[0x1c] = (byte)vl;
            return true;
        }
        /// <summary>
        /// Setting the stored value for Driver-LoadPercentage
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setDriverLoadPercentage(double vl)
        {
            ensureBank(0xcd, 29);
            // This is the inverse of the getter: 0.5 is stored as 50. The cast to byte keeps only
            // the low 8 bits.
            int iVal = (int)(vl * 100.0);
            actDevice.Banks[0xcd].Memory[0x1c] = (byte)iVal;
            return true;
        }
        //bank 206
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnLifetime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireTurnOnLifeCount(int def = 0)
        {
            // Bank 206 fields reach offset 32, so 33 bytes are required.
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 3; i++)
                Mask &= actDevice.Banks[0xce].Memory[7 + i];
            if (Mask != 0xff)
                return (actDevice.Banks[0xce].Memory[0x7] * 256 + actDevice.Banks[0xce].Memory[0x8]) * 256 + actDevice.Banks[0xce].Memory[0x9];
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnLifetime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public string getLuminaireTurnOnLifeTimeInString(string def = "")
        {
            // Uses 0 as the sentinel, so a stored time of 0 also returns def.
            long vl = getLuminaireTurnOnLifeTime(0);
            if (vl == 0)
                return def;
            long Sec = vl % 60;
            long Min = (vl / 60) % 60;
            long Hrs = (vl / 60 / 60) % 24;
            long Days = (vl / 60 / 60 / 24);
            string retval = "";
            if (Days > 0)
                retval = Days.ToString() + " Days ";
            if (Hrs > 0 || retval.Length > 0)
                retval = retval + Hrs.ToString() + " Hs ";
            if (Min > 0 || retval.Length > 0)
                retval = retval + Min.ToString() + " Ms ";
            if (Sec > 0 || retval.Length > 0)
                retval = retval + Sec.ToString() + " Ss";
            return retval;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnLifetime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public long getLuminaireTurnOnLifeTime(long def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xce].Memory[14 + i];
            // The int product goes negative when the top byte is 0x80 or above. The cast to uint
            // turns it back into 0..4294967295 before it is widened to long.
            if (Mask != 0xff)
                return (uint)(((actDevice.Banks[0xce].Memory[0xe] * 256 + actDevice.Banks[0xce].Memory[0xf]) * 256 + actDevice.Banks[0xce].Memory[0x10]) * 256 + actDevice.Banks[0xce].Memory[0x11]);
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnCount
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireTurnOnCount(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 3; i++)
                Mask &= actDevice.Banks[0xce].Memory[4 + i];
            if (Mask != 0xff)
                return (actDevice.Banks[0xce].Memory[0x4] * 256 + actDevice.Banks[0xce].Memory[0x5]) * 256 + actDevice.Banks[0xce].Memory[0x6];
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnTime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public string getLuminaireTurnOnTimeInString(string def = "")
        {
            long vl = getLuminaireTurnOnTime(0);
            if (vl == 0)
                return def;
            long Sec = vl % 60;
            long Min = (vl / 60) % 60;
            long Hrs = (vl / 60 / 60) % 24;
            long Days = (vl / 60 / 60 / 24);
            string retval = "";
            if (Days > 0)
                retval = Days.ToString() + " Days ";
            if (Hrs > 0 || retval.Length > 0)
                retval = retval + Hrs.ToString() + " Hs ";
            if (Min > 0 || retval.Length > 0)
                retval = retval + Min.ToString() + " Ms ";
            if (Sec > 0 || retval.Length > 0)
                retval = retval + Sec.ToString() + " Ss";
            return retval;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTurnOnTime
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public long getLuminaireTurnOnTime(long def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 4; i++)
                Mask &= actDevice.Banks[0xce].Memory[10 + i];
            if (Mask != 0xff)
                return (uint)(((actDevice.Banks[0xce].Memory[0xa] * 256 + actDevice.Banks[0xce].Memory[0xb]) * 256 + actDevice.Banks[0xce].Memory[0xc]) * 256 + actDevice.Banks[0xce].Memory[0xd]);
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Luminaire-Voltage
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getLuminaireVoltage(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 2; i++)
                Mask &= actDevice.Banks[0xce].Memory[18 + i];
            if (Mask != 0xff)
                return (((double)actDevice.Banks[0xce].Memory[0x12]) * 256 + actDevice.Banks[0xce].Memory[0x13]) / 10;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Luminaire-Current
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public double getLuminaireCurrent(double def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            int Mask = 0xff;
            for (int i = 0; i < 2; i++)
                Mask &= actDevice.Banks[0xce].Memory[20 + i];
            // This is the raw 16-bit value with no scaling, unlike voltage.
            if (Mask != 0xff)
                return ((double)actDevice.Banks[0xce].Memory[0x14]) * 256 + actDevice.Banks[0xce].Memory[0x15];
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for LuminaireTemperature
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireTemperature(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count < 33)
                return def;
            if (actDevice.Banks[0xce].Memory[0x20] < 254)
                return (actDevice.Banks[0xce].Memory[0x20] & 0xff) - 60;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for overall failure counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireOverallFailureCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count <= 23)
                return def;
            if (actDevice.Banks[0xce].Memory[0x17] < 254)
                return actDevice.Banks[0xce].Memory[0x17] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Short-Circuit Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireShortCircuitCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count <= 25)
                return def;
            if (actDevice.Banks[0xce].Memory[0x19] < 254)
                return actDevice.Banks[0xce].Memory[0x19] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for Open-Circuit Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireOpenCircuitCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count <= 27)
                return def;
            if (actDevice.Banks[0xce].Memory[0x1b] < 254)
                return actDevice.Banks[0xce].Memory[0x1b] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for ThermalDerated Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireThermalDeratedCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count <= 29)
                return def;
            if (actDevice.Banks[0xce].Memory[0x1d] < 254)
                return actDevice.Banks[0xce].Memory[0x1d] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for ThermalShutDown Counter
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getLuminaireThermalShutdownCounter(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 207 || actDevice.Banks[206].Memory.Count <= 31)
                return def;
            if (actDevice.Banks[0xce].Memory[0x1f] < 254)
                return actDevice.Banks[0xce].Memory[0x1f] & 0xff;
            return def;
        }
        /// <summary>
        /// Retrieving the stored value for UseFullLifeTime of Luminaire, it is at unit of 1000 hours
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public long getUsefulLifeTime(long def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 208 || actDevice.Banks[207].Memory.Count < 8)
                return def;
            // 254 and 255 mean no value.
            if (actDevice.Banks[0xcf].Memory[0x4] > 253)
                return def;
            // The unit is 1000 hours: 50 gives 50000 h.
            return actDevice.Banks[0xcf].Memory[0x4] * 1000;
        }
        /// <summary>
        /// Retrieving the stored value for UseFullLifeTime of Luminaire, it is at unit of 1000 hours
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public string getUsefulLifeTimeInString(string def = "")
        {
            long vl = getUsefulLifeTime(-1);
            if (vl < 0)
                return "";
            // Values over one year of hours are shown in years: 50000 h gives "5.71 y". A missing
            // value returns "" whatever def is.
            if (vl > 365 * 24)
                return (vl / (365.0 * 24)).ToString("N2") + " y";
            return vl.ToString() + " h";
        }
        /// <summary>
        /// Retrieving the stored value for UseFullLifeTime of Driver, it is at unit of 100 times
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getUsefulStartCount(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 208 || actDevice.Banks[207].Memory.Count < 8)
                return def;
            UInt32 vl = actDevice.Banks[0xcf].Memory[0x6];
            vl = (vl << 8) + actDevice.Banks[0xcf].Memory[0x7];
            // 0xFFFE and 0xFFFF mean no value.
            if (vl > 0xFFFD)
                return def;
            // The unit is 100 starts: 500 gives 50000. The largest valid value, 0xFFFD × 100,
            // still fits in an int.
            vl = vl * 100;
            return (int)vl;
        }
        /// <summary>
        /// Retrieving the stored value for reference temperature of Driver & Luminaire
        /// </summary>
        /// <param name="def">default value when there is no such information</param>
        public int getReferenceTemperature(int def = 0)
        {
            if (actDevice == null || actDevice.Banks == null ||
                actDevice.Banks.Count < 208 || actDevice.Banks[207].Memory.Count < 8)
                return def;
            // There is no no-value check here, so every byte maps to -60..195.
            return (actDevice.Banks[0xcf].Memory[0x5] & 0xff) - 60;
        }
        /// <summary>
        /// Setting the stored value for luminaireTurnOnLifeCount
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireTurnOnLifeCount(int tvl)
        {
            ensureBank(0xce, 33);
            actDevice.Banks[0xce].Memory[0x7] = (byte)(tvl >> 16);
            actDevice.Banks[0xce].Memory[0x8] = (byte)(tvl >> 8);
            actDevice.Banks[0xce].Memory[0x9] = (byte)(tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for luminaireTurnOnLifeTime
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireTurnOnLifeTime(long tvl)
        {
            ensureBank(0xce, 33);
            // Only the low 32 bits are stored, and the getter reads them back as unsigned.
            actDevice.Banks[0xce].Memory[0xe] = (byte)((UInt64)tvl >> 24);
            actDevice.Banks[0xce].Memory[0xf] = (byte)((UInt64)tvl >> 16);
            actDevice.Banks[0xce].Memory[0x10] = (byte)((UInt64)tvl >> 8);
            actDevice.Banks[0xce].Memory[0x11] = (byte)((UInt64)tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for luminaireTurnOnCount
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireTurnOnCount(int tvl)
        {
            ensureBank(0xce, 33);
            actDevice.Banks[0xce].Memory[0x4] = (byte)(tvl >> 16);
            actDevice.Banks[0xce].Memory[0x5] = (byte)(tvl >> 8);
            actDevice.Banks[0xce].Memory[0x6] = (byte)(tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for luminaireTurnOnTime
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireTurnOnTime(long tvl)
        {
            ensureBank(0xce, 33);
            actDevice.Banks[0xce].Memory[0xa] = (byte)((UInt64)tvl >> 24);
            actDevice.Banks[0xce].Memory[0xb] = (byte)((UInt64)tvl >> 16);
            actDevice.Banks[0xce].Memory[0xc] = (byte)((UInt64)tvl >> 8);
            actDevice.Banks[0xce].Memory[0xd] = (byte)((UInt64)tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Luminaire-Voltage
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireVoltage(int tvl)
        {
            ensureBank(0xce, 33);
            actDevice.Banks[0xce].Memory[0x12] = (byte)(tvl >> 8);
            actDevice.Banks[0xce].Memory[0x13] = (byte)(tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Luminaire-Voltage
        /// </summary>
        /// <param name="vl">Setting value</param>
        public bool setLuminaireVoltage(double vl)
        {
            ensureBank(0xce, 33);
            // The value is stored in tenths and truncated, matching getLuminaireVoltage.
            int iVal = (int)(vl * 10.0);
            actDevice.Banks[0xce].Memory[0x12] = (byte)(iVal >> 8);
            actDevice.Banks[0xce].Memory[0x13] = (byte)(iVal >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for Luminaire-Current
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireCurrent(int tvl)
        {
            ensureBank(0xce, 33);
            actDevice.Banks[0xce].Memory[0x14] = (byte)(tvl >> 8);
            actDevice.Banks[0xce].Memory[0x15] = (byte)(tvl >> 0);
            return true;
        }
        /// <summary>
        /// Setting the stored value for LuminaireTemperature
        /// </summary>
        /// <param name="tvl">Setting value</param>
        public bool setLuminaireTemperature(int tvl)
        {
            ensureBank(0xce, 33);
            // There is no clamp here, unlike setDriverTemperature. The byte keeps (tvl + 60)
            // modulo 256, so 194 or 195 would read back as no value.
            actDevice.Banks[0xce].Memory[0x20] = (byte)(tvl + 60);
            return true;
        }
    }
}
