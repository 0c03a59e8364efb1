using mivanor.jalrevo.dali;
using System;

namespace com.zalderel.talnetor.daliobj
{
    //v31a

    public class DALI208SwitchGearType
    {
        public bool ElectronicSwitch = false;
        public bool NormalOpenContact = false;
        public bool NormalClosedContact = false;
        public bool HasTransientSuppressor = false;
        public bool InrushCurrentLimitor = false;
        public void CopyFromByte(byte bb)
        {
            ElectronicSwitch = (bb & 0x01) > 0 ? true : false;
            NormalOpenContact = (bb & 0x02) > 0 ? true : false;
            NormalClosedContact = (bb & 0x04) > 0 ? true : false;
            HasTransientSuppressor = (bb & 0x08) > 0 ? true : false;
            InrushCurrentLimitor = (bb & 0x10) > 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (ElectronicSwitch) bb |= 0x01;
            if (NormalOpenContact) bb |= 0x02;
            if (NormalClosedContact) bb |= 0x04;
            if (HasTransientSuppressor) bb |= 0x08;
            if (InrushCurrentLimitor) bb |= 0x10;
            return (byte)bb;
        }


    }


    /// <summary>
    /// Holds one switching device's settings. serializeSave and deserializeSave round-trip them as
    /// nine comma-separated fields in declaration order: features, gear type, status, four
    /// thresholds, holdoff time, reference flag.
    /// </summary>
    public class DALI208Switch
    {
        public DALI208SwitchFeatures Features = new DALI208SwitchFeatures();
        public DALI208SwitchGearType GearType = new DALI208SwitchGearType();
        public DALI208SwitchStatus Status = new DALI208SwitchStatus();

        /// <summary>
        /// Thresholds default to 255 and the holdoff time to 0 until a saved line or the device
        /// supplies values.
        /// </summary>
        public ushort DimUpSwitchOnThreshold = 255;
        public ushort DimUpSwitchOffThreshold = 255;
        public ushort DimDownSwitchOnThreshold = 255;
        public ushort DimDownSwitchOffThreshold = 255;
        public ushort ErrorHoldoffTime = 0;
        public bool ReferenceRunning = false;
        /// <summary>
        /// The field order here must match the indexes read in deserializeSave. Reordering either
        /// side silently shifts every value into the wrong field.
        /// </summary>
        public string serializeSave()
        {
            string data = this.Features.ToAsByte().ToString() + ","
                + this.GearType.ToAsByte().ToString() + ","
                + this.Status.ToAsByte().ToString() + ","
                + this.DimUpSwitchOnThreshold.ToString() + ","
                + this.DimUpSwitchOffThreshold.ToString() + ","
                + this.DimDownSwitchOnThreshold.ToString() + ","
                + this.DimDownSwitchOffThreshold.ToString() + "," +
                 this.ErrorHoldoffTime.ToString() + "," +
                (this.ReferenceRunning ? "1" : "0"); ;         
            return data;
        }
        /// <summary>
        /// Input shorter than nine fields leaves the whole object unchanged. Extra fields are
        /// ignored. A field that fails to parse keeps its previous value, so a partly bad line
        /// gives a mix of old and new values.
        /// </summary>
        public void deserializeSave(string str)
        {
            int t;
            string[] segs = str.Split(',');
            if (segs.Length < 9) return;


            // An out-of-range number is truncated by the cast rather than rejected. For example,
            // 300 becomes byte 44.
            if (int.TryParse(segs[0], out t)) this.Features.CopyFromByte((byte)t);
            if (int.TryParse(segs[1], out t)) this.GearType.CopyFromByte((byte)t);
            if (int.TryParse(segs[2], out t)) this.Status.CopyFromByte((byte)t);
            // The ushort cast wraps as well: 70000 becomes 4464, and -1 becomes 65535.
            if (int.TryParse(segs[3], out t)) this.DimUpSwitchOnThreshold = (ushort)t;
            if (int.TryParse(segs[4], out t)) this.DimUpSwitchOffThreshold = (ushort)t;
            if (int.TryParse(segs[5], out t)) this.DimDownSwitchOnThreshold = (ushort)t;
            if (int.TryParse(segs[6], out t)) this.DimDownSwitchOffThreshold = (ushort)t;
            if (int.TryParse(segs[7], out t)) this.ErrorHoldoffTime = (ushort)t;
            // Only the exact value 1 sets the flag. Any other number, such as 2, clears it.
            if (int.TryParse(segs[8], out t)) this.ReferenceRunning = t == 1;
        }

    }


    /// <summary>
    /// Bits 0, 1 and 7 are flags. Bits 2 and 3 hold a two-bit threshold action from 0 to 3. Bits 4
    /// to 6 are neither read nor written.
    /// </summary>
    public class DALI208SwitchStatus
    {
        public bool LoadError = false;
        public bool HoldoffError = false;
        public short LastThresholdAction = 0x00;
        public bool ReferenceFailed = false;
        public void CopyFromByte(byte bb)
        {
            LoadError = (bb & 0x01) > 0 ? true : false;
            HoldoffError = (bb & 0x02) > 0 ? true : false;
            ReferenceFailed = (bb & 0x80) > 0 ? true : false;
            // The byte 0x0C (00001100) yields a LastThresholdAction of 3.
            LastThresholdAction = (short)((bb >> 2) & 0x03);
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (LoadError) bb |= 0x01;
            if (HoldoffError) bb |= 0x02;
            if (ReferenceFailed) bb |= 0x80;
            // Masking with 0x03 before shifting keeps a larger stored value from spilling into the
            // flag bits. For example, 5 is written as 1.
            bb |= ((((int)LastThresholdAction) & 0x03) << 2);
            return (byte)bb;
        }


    }

    /// <summary>
    /// Bits 1, 2 and 5 are skipped, so any such bits in a loaded byte are lost on the next save.
    /// </summary>
    public class DALI208SwitchFeatures
    {
        public bool LoadErrorDetectable = false;
        public bool AdjustableThresholds = false;
        public bool AdjustableHoldoffTime = false;
        public bool ReferenceSupported = false;
        public bool PhysicalSelectionSupported = false;
        public void CopyFromByte(byte bb)
        {
            LoadErrorDetectable = (bb & 0x01) > 0 ? true : false;
            AdjustableThresholds = (bb & 0x08) > 0 ? true : false;
            AdjustableHoldoffTime = (bb & 0x10) > 0 ? true : false;
            ReferenceSupported = (bb & 0x40) > 0 ? true : false;
            PhysicalSelectionSupported = (bb & 0x80) > 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (LoadErrorDetectable) bb |= 0x01;
            if (AdjustableThresholds) bb |= 0x08;
            if (AdjustableHoldoffTime) bb |= 0x10;
            if (ReferenceSupported) bb |= 0x40;
            if (PhysicalSelectionSupported) bb |= 0x80;
            return (byte)bb;
        }


    }

    /// <summary>
    /// Only the low four bits are used. Higher bits in a loaded byte are dropped when it is written
    /// back.
    /// </summary>
    public class DALI207LEDGearType
    {
        public bool PowerSupplyIntegrated = false;
        public bool LEDModuleIntegrated = false;
        public bool ACSupply = false;
        public bool DCSupply = false;

        public void CopyFromByte(byte bb)
        {
            PowerSupplyIntegrated = (bb & 0x01) > 0 ? true : false;
            LEDModuleIntegrated = (bb & 0x02) > 0 ? true : false;
            ACSupply = (bb & 0x04) > 0 ? true : false;
            DCSupply = (bb & 0x08) > 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (PowerSupplyIntegrated) bb |= 0x01;
            if (LEDModuleIntegrated) bb |= 0x02;
            if (ACSupply) bb |= 0x04;
            if (DCSupply) bb |= 0x08;
            return (byte)bb;
        }


    }

    /// <summary>
    /// All eight bits map to flags, so CopyFromByte followed by ToAsByte returns the same byte.
    /// </summary>
    public class DALI207LEDFailureState
    {
        public bool ShortedCircuit= false;
        public bool OpenedCircuit= false;
        public bool LoadDecreased= false;
        public bool LoadIncreased= false;
        public bool CurrentProtectorActive= false;
        public bool ThermalShutdowned= false;
        public bool LightDeducted = false;
        public bool ReferenceMeasurementFailed = false;

        public void CopyFromByte(byte bb)
        {
            ShortedCircuit= (bb & 0x01)>0 ?true:false;
            OpenedCircuit= (bb & 0x02) > 0 ? true : false;
            LoadDecreased= (bb & 0x04) > 0 ? true : false;
            LoadIncreased= (bb & 0x08) > 0 ? true : false;
            CurrentProtectorActive= (bb & 0x10) > 0 ? true : false; 
            ThermalShutdowned= (bb & 0x20) > 0 ? true : false;
            LightDeducted = (bb & 0x40) > 0 ? true : false;
            ReferenceMeasurementFailed = (bb & 0x80) > 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            bb |= (ShortedCircuit ? 0x01 : 0);
            bb |= (OpenedCircuit ? 0x02 : 0);
            bb |= (LoadDecreased ? 0x04: 0);
            bb |= (LoadIncreased? 0x08 : 0);
            bb |= (CurrentProtectorActive?0x10 : 0); 
            bb |= (ThermalShutdowned?0x20 : 0);
            bb |= (LightDeducted ? 0x40 : 0);
            bb |= (ReferenceMeasurementFailed ? 0x80 : 0);
            return (byte)bb;
        }


    }

    /// <summary>
    /// All eight bits are used, so any byte round-trips unchanged.
    /// </summary>
    public class DALI207LEDFeatures
    {

        public bool ShortCircuitDetectable = false;
        public bool OpenCircuitDetectable = false;
        public bool LoadDecreaseDetectable = false;
        public bool LoadIncreaseDetectable = false;
        public bool CurrentProtectorAvailable = false;
        public bool ThermalShutdownAvailable = false;
        public bool LightDeductionUponOverHeatCapable = false;
        public bool PhysicalSelectAvailable = false;
        public void CopyFromByte(byte bb)
        {
            ShortCircuitDetectable = (bb & 0x01)>0 ?true:false;
            OpenCircuitDetectable = (bb & 0x02) > 0 ? true : false;
            LoadDecreaseDetectable = (bb & 0x04) > 0 ? true : false;
            LoadIncreaseDetectable = (bb & 0x08) > 0 ? true : false;
            CurrentProtectorAvailable = (bb & 0x10)>0 ? true : false; 
            ThermalShutdownAvailable = (bb & 0x20) > 0 ? true : false;
            LightDeductionUponOverHeatCapable = (bb & 0x40) > 0 ? true : false;
            PhysicalSelectAvailable = (bb & 0x80) > 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (ShortCircuitDetectable) bb |= 0x01;
            if (OpenCircuitDetectable) bb |= 0x02;
            if (LoadDecreaseDetectable) bb |= 0x04;
            if (LoadIncreaseDetectable) bb |= 0x08;
            if (CurrentProtectorAvailable) bb |= 0x10;
            if (ThermalShutdownAvailable) bb |= 0x20;
            if (LightDeductionUponOverHeatCapable) bb |= 0x40;
            if (PhysicalSelectAvailable) bb |= 0x80;
            return (byte)bb;
        }

    }

    /// <summary>
    /// Bit 4 (0x10) here marks a non-logarithmic dimming curve. The support mode class below does
    /// not carry it, so the two bytes are not interchangeable.
    /// </summary>
    public class DALI207LEDOperatingMode
    {

        public bool PWMMode = false;
        public bool AnalogMode = false;
        public bool OutputCurrentControl = false;
        public bool HighCurrentPulse = false;
        public bool NonLogarithmicDimmingCurve = false;
        public void CopyFromByte(byte bb)
        {
            PWMMode = (bb & 0x01) > 0 ? true : false;
            AnalogMode = (bb & 0x02) > 0 ? true : false;
            OutputCurrentControl = (bb & 0x04) > 0 ? true : false;
            HighCurrentPulse = (bb & 0x08)> 0 ? true : false;
            NonLogarithmicDimmingCurve = (bb & 0x10)> 0 ? true : false;
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (PWMMode) bb |= 0x01;
            if (AnalogMode) bb |= 0x02;
            if (OutputCurrentControl) bb |= 0x04;
            if (HighCurrentPulse) bb |= 0x08;
            if (NonLogarithmicDimmingCurve) bb |= 0x10;
            return (byte)bb;
        }


    }

    /// <summary>
    /// Only bits 0 to 3 are kept. Bits 0 to 3 share their positions with the operating mode byte.
    /// </summary>
    public class DALI207LEDSupportMode
    {
        public bool PWMMode = false;
        public bool AnalogMode = false;
        public bool HighCurrentPulse = false;
        public bool OutputCurrentControl = false;
        public void CopyFromByte(byte bb)
        {
            PWMMode = (bb & 0x01) > 0 ? true : false;
            AnalogMode = (bb & 0x02) > 0 ? true : false;
            OutputCurrentControl = (bb & 0x04) > 0 ? true : false;
            HighCurrentPulse = (bb & 0x08)> 0 ? true : false;
 
        }
        public byte ToAsByte()
        {
            int bb = 0x00;
            if (PWMMode) bb |= 0x01;
            if (AnalogMode) bb |= 0x02; 
            if (OutputCurrentControl) bb |= 0x04;
            if (HighCurrentPulse) bb |= 0x08;
            return (byte)bb;
        }


    }

    /// <summary>
    /// device type 6
    /// </summary>
    public class DALI207LED

    {
        /// <summary>
        /// Not part of the saved line, so a load leaves it as it was.
        /// </summary>
        public bool hasdownloaded = false;
        public DALI207LEDFailureState LEDFailureState = new DALI207LEDFailureState();
        public DALI207LEDFeatures LEDFeature = new DALI207LEDFeatures();
        public DALI207LEDGearType LEDGearType = new DALI207LEDGearType();
        public DALI207LEDOperatingMode LEDOperatingMode = new DALI207LEDOperatingMode();
        public DALI207LEDSupportMode LEDSupportMode = new DALI207LEDSupportMode();

        public UInt16 LEDFastFadingTime = 0;
        public UInt16 LEDDimCurve = 0;
        public UInt16 LEDPhysicalMinFastFadeTime = 0;
        public bool LEDCurrentProtectorEnabled =  false;
        public bool LEDReferenceRunning = false;


        /// <summary>
        /// Produces ten comma-separated fields. The order must stay in step with the indexes in
        /// deserializeSave.
        /// </summary>
        public string serializeSave()
        {
            return this.LEDFailureState.ToAsByte().ToString() + ","
                + this.LEDFeature.ToAsByte().ToString() + ","
                + this.LEDGearType.ToAsByte().ToString() + ","
                + this.LEDOperatingMode.ToAsByte().ToString() + ","
                + this.LEDSupportMode.ToAsByte().ToString() + ","
                 + this.LEDFastFadingTime.ToString() + ","
                + this.LEDDimCurve.ToString() + ","
                + this.LEDPhysicalMinFastFadeTime.ToString() + ","
                + (this.LEDCurrentProtectorEnabled? 1 : 0).ToString() + ","
                + (this.LEDReferenceRunning? 1 : 0).ToString();
        }

        public void deserializeSave(string str)
        {
            int t;
            string[] segs = str.Split(',');
            // Fewer than ten fields returns early without touching any value. Unparsable fields
            // keep their current values.
            if (segs.Length < 10) return;

            if (int.TryParse(segs[0], out t)) this.LEDFailureState.CopyFromByte((byte)t);
            if (int.TryParse(segs[1], out t)) this.LEDFeature.CopyFromByte((byte)t);
            if (int.TryParse(segs[2], out t)) this.LEDGearType.CopyFromByte((byte)t);
            if (int.TryParse(segs[3], out t)) this.LEDOperatingMode.CopyFromByte((byte)t);
            if (int.TryParse(segs[4], out t)) this.LEDSupportMode.CopyFromByte((byte)t);
            // The ushort casts wrap out-of-range numbers instead of rejecting them. For example,
            // 70000 is stored as 4464.
            if (int.TryParse(segs[5], out t)) this.LEDFastFadingTime = (ushort)t;
            if (int.TryParse(segs[6], out t)) this.LEDDimCurve = (ushort)t;
            if (int.TryParse(segs[7], out t)) this.LEDPhysicalMinFastFadeTime = (ushort)t;
            if (int.TryParse(segs[8], out t)) this.LEDCurrentProtectorEnabled = t == 1;
            if (int.TryParse(segs[9], out t)) this.LEDReferenceRunning = t == 1;

            
        }

    }

}
