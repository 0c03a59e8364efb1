using mivanor.jalrevo.dali.objs;
using System;
using static mivanor.jalrevo.dali.objs.DALI209ColorOutputState;

namespace mivanor.jalrevo.dali.objs
{
    public class DALI209ColorOutputState
    {
        public enum ColorIndex
        {
            ColorRed = 0,
            ColorGreen = 1,
            ColorBlue = 2,
            ColorWhite = 3,
            ColorAmber = 4,
            ColorFree = 5
        };

        public int[] PrimNoDimLevel = new int[6];
        public short OutputColorType = 0;
        public int XCoordinate = 0;
        public int YCoordinate = 0;
        public int ColorTemperature = 0;
        public long RGBWAF = 0;
        /// <summary>
        /// Sends only the value that matches OutputColorType; the other stored values are left out.
        /// </summary>
        public bool setTempOutput(DALIChannelControl cnl, DALIAddress addr)
        {
            if (OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
            {
                return cnl.CtrlColor.setColorTemperature(
                           addr, ColorTemperature, false);
            }
            else if (OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF)
            {
                return cnl.CtrlColor.setColorRGBWAF(
                           addr, RGBWAF, false);
            }
            else if (OutputColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE)
            {
                return cnl.CtrlColor.setXYCoordinate(
                           addr, XCoordinate, YCoordinate, false);
            }
            else if (OutputColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER)
            {
                // Primary-number output is not sent to the device and reports failure, as does any
                // unrecognised type.
                return false;
            }
            return false;

        }
        public void copyFrom(DALI209ColorOutputState src)
        {
            OutputColorType = src.OutputColorType;
            XCoordinate = src.XCoordinate;
            YCoordinate = src.YCoordinate;
            ColorTemperature = src.ColorTemperature;
            RGBWAF = src.RGBWAF;
            // Copies element by element into this object's own array, so the two arrays stay
            // separate. src.PrimNoDimLevel must hold at least as many entries.
            for (int i = 0; i < PrimNoDimLevel.Length; i++)
            {
                PrimNoDimLevel[i] = src.PrimNoDimLevel[i];
            }
        }
        public string serializeSave()
        {
            // The field order must match deserializeSave. '.' works as the separator because every
            // value is an integer with no decimal point.
            return this.OutputColorType + "." +
                            this.XCoordinate + "." +
                            this.YCoordinate + "." +
                            this.ColorTemperature + "." +
                            this.RGBWAF + "." +
                            this.PrimNoDimLevel[0] + "." +
                            this.PrimNoDimLevel[1] + "." +
                            this.PrimNoDimLevel[2] + "." +
                            this.PrimNoDimLevel[3] + "." +
                            this.PrimNoDimLevel[4] + "." +
                            this.PrimNoDimLevel[5];
        }
        public void deserializeSave(string sbb)
        {
            string[] arr = sbb.Split('.');
            // Input with fewer than 11 fields leaves the whole state unchanged. Fields past the
            // eleventh are ignored.
            if (arr.Length < 11)
            {
                return;
            }
            // A field that fails to parse is set to 0 by TryParse, while the other fields still
            // load.
            short.TryParse(arr[0], out this.OutputColorType);
            int.TryParse(arr[1], out this.XCoordinate);
            int.TryParse(arr[2], out this.YCoordinate);
            int.TryParse(arr[3], out this.ColorTemperature);
            long.TryParse(arr[4], out this.RGBWAF);
            for (int i = 0; i < 6; i++)
            {
                int.TryParse(arr[5 + i], out this.PrimNoDimLevel[i]);
            }
        }
        public void setRGBWAF(int vl, ColorIndex rgbwaf)
        {
            // The mask for Free keeps only the low 40 bits, so this step also zeroes anything
            // above bit 47.
            if (rgbwaf == ColorIndex.ColorFree)
            {
                // Six colour bytes share one 48-bit value: Free in bits 40-47, Amber 32-39, White
                // 24-31, Blue 16-23, Green 8-15, Red 0-7. Each branch clears only its own byte and
                // ORs in vl. vl is not masked, so it must be 0..255 or it spills into higher
                // bytes. For example, RGBWAF = 0 with Green set to 0x7F gives 0x7F00.
                this.RGBWAF = (this.RGBWAF & 0xFFFFFFFFFFL) | ((long)vl << 40);

            }

            if (rgbwaf == ColorIndex.ColorAmber)
            {
                this.RGBWAF = (this.RGBWAF & 0xFF00FFFFFFFFL) | ((long)vl << 32);
            }

            if (rgbwaf == ColorIndex.ColorWhite)
            {
                this.RGBWAF = (this.RGBWAF & 0xFFFF00FFFFFFL) | ((long)vl << 24);
            }
            if (rgbwaf == ColorIndex.ColorBlue)
            {
                this.RGBWAF = (this.RGBWAF & 0xFFFFFF00FFFFL) | ((long)vl << 16);
            }
            if (rgbwaf == ColorIndex.ColorGreen)
            {
                this.RGBWAF = (this.RGBWAF & 0xFFFFFFFF00FFL) | ((long)vl << 8);
            }
            if (rgbwaf == ColorIndex.ColorRed)
            {
                this.RGBWAF = (this.RGBWAF & 0xFFFFFFFFFF00L) | ((long)vl);
            }

        }
        public int getRGBWAF(ColorIndex rgbwaf)
        {
            // An index that matches no branch returns 0, the same as a colour byte that really is
            // 0.
            if (rgbwaf == ColorIndex.ColorFree)
            {
                return (int)((RGBWAF >> 40) & 0xFF);


            }
            if (rgbwaf == ColorIndex.ColorAmber)
            {
                return (int)((RGBWAF >> 32) & (0xFF));

            }
            if (rgbwaf == ColorIndex.ColorWhite)
            {
                return (int)((RGBWAF >> 24) & (0xFF));
            }
            if (rgbwaf == ColorIndex.ColorBlue)
            {
                return (int)((RGBWAF >> 16) & (0xFF));
            }
            if (rgbwaf == ColorIndex.ColorGreen)
            {
                return (int)((RGBWAF >> 8) & (0xFF));
            }
            if (rgbwaf == ColorIndex.ColorRed)
            {
                return (int)((RGBWAF >> 0) & (0xFF));
            }

            return 0;


        }
    }

    public class DALI209ColorRGBWAFControl
    {
        public static readonly short CONTROL_TYPE_NORMALISED_COLOR_CONTROL = 0x80;
        public static readonly short CONTROL_TYPE_EXTENDED_COLOR_CONTROL = 0xC0;
        public short ControlType = CONTROL_TYPE_NORMALISED_COLOR_CONTROL;
        public void CopyFromByte(byte bb)
        {
            this.ControlType = bb;
        }
        public byte ToAsByte()
        {
            // Only the low 8 bits of ControlType survive this cast.
            return ((byte)this.ControlType);
        }
    }
    public class DALI209ColorStatus
    {
        public bool XYCordinationOutOfRange;
        public bool ColorTemperatureOutOfRange;
        public bool AutoCalibrationRunning;
        public bool AutoCalibrationSuccessful;
        public bool XYCordinationActive;
        public bool ColorTemperatureActive;
        public bool PrimaryNActive;
        public bool RGBWAFActive;
        /// <summary>
        /// Bit layout: 0 XY out of range, 1 colour temperature out of range, 2 calibration running,
        /// 3 calibration successful, 4-7 the active colour type flags. ToAsByte uses the same
        /// positions, so the two round-trip.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            this.XYCordinationOutOfRange = ((bb & 0x0001) != 0);//bit 0
            this.ColorTemperatureOutOfRange = ((bb & 0x0002) != 0);//bit 1
            this.AutoCalibrationRunning = ((bb & 0x0004) != 0);//bit 2;
            this.AutoCalibrationSuccessful = ((bb & 0x00008) != 0);//bit 3
            this.XYCordinationActive = ((bb & 0x0010) != 0);//bit 4
            this.ColorTemperatureActive = ((bb & 0x0020) != 0);//bit 5.
            this.PrimaryNActive = ((bb & 0x0040) != 0);//bit 6
            this.RGBWAFActive = ((bb & 0x0080) != 0);//bit 7


        }
        public byte ToAsByte()
        {
            return (byte)(0x00 |
                          ((this.XYCordinationOutOfRange ? 1 : 0) << 0) |
                          ((this.ColorTemperatureOutOfRange ? 1 : 0) << 1) |
                          ((this.AutoCalibrationRunning ? 1 : 0) << 2) |
                          ((this.AutoCalibrationSuccessful ? 1 : 0) << 3) |
                          ((this.XYCordinationActive ? 1 : 0) << 4) |
                          ((this.ColorTemperatureActive ? 1 : 0) << 5) |
                          ((this.PrimaryNActive ? 1 : 0) << 6) |
                          ((this.RGBWAFActive ? 1 : 0) << 7));
        }
        /// <summary>
        /// When more than one flag is set, the first match wins in this order: XY, colour
        /// temperature, primary N, RGBWAF. Returns 0 when none is active.
        /// </summary>
        public short getActiveColorType()
        {
            if (this.XYCordinationActive)
            {
                return (short)mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_COLOR_TYPE_XY_ACTIVE;
            }
            if (this.ColorTemperatureActive)
            {
                return (short)mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_COLOR_TYPE_COLOR_T_ACTIVE;
            }
            if (this.PrimaryNActive)
            {
                return (short)mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_COLOR_TYPE_PRIMARY_N_ACTIVE;
            }
            if (this.RGBWAFActive)
            {
                return (short)mivanor.jalrevo.dali.util.DALIOpCodes.DALI209Color_COLOR_TYPE_RGB_ACTIVE;
            }
            return 0;
        }
    }

    public class DALI209ColorTypeFeature
    {
        public bool XYCordinationAvailable;
        public bool ColorTemperatureAvailable;
        public UInt16 NumberOfPrimaries;
        public UInt16 NumberOfChannels;
        public void CopyFromByte(byte bb)
        {
            this.XYCordinationAvailable = ((bb & 0x0001) != 0);
            this.ColorTemperatureAvailable = ((bb & 0x0002) != 0);
            // Primaries and channels are 3-bit fields, so each is 0..7. For example, 0x2D gives XY
            // available, colour temperature not available, 3 primaries and 1 channel.
            this.NumberOfPrimaries = (UInt16)((bb >> 2) & 0x07);
            this.NumberOfChannels = (UInt16)((bb >> 5) & 0x07);
        }
        public byte ToAsByte()
        {
            return (byte)(0x00 |
                          ((this.XYCordinationAvailable ? 1 : 0) << 0) |
                          ((this.ColorTemperatureAvailable ? 1 : 0) << 1) |
                          ((this.NumberOfPrimaries << 2) & 0x1C) |
                          ((this.NumberOfChannels << 5) & 0xE0));
        }
    }

}
