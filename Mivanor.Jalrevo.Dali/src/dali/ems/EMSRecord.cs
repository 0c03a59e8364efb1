/*
 * Packs one energy-monitoring snapshot of a DALI gear into a fixed 156-byte block and decodes
 * readings back out of it. copyFromGear fills the block from a gear object, and restoreToGear
 * writes it back into one. setGearID and setRecordTime stamp bytes 0–15, and the getters read that
 * header and the bank copies. In the bank copies, a field whose bytes are all 0xFF counts as
 * absent and returns the caller's default. Temperatures 254 and 255 count as absent too. The
 * copy/set helpers at the end move single counters between records.
 */
using System;

namespace mivanor.jalrevo.dali.ems
{
	public class EMSRecord
	{
		/// <summary>
		/// Byte offsets where the copies of memory banks 202–206 start inside Data. The ranges are
		/// 36–51, 52–67, 68–83 (16 bytes each), 84–112 (29 bytes) and 116–148 (33 bytes), matching
		/// the lengths that copyFromGear checks and copies.
		/// </summary>
		public static readonly int Bank202Start = 36;
		public static readonly int Bank203Start = 52;
		public static readonly int Bank204Start = 68;
		public static readonly int Bank205Start = 84;
		public static readonly int Bank206Start = 116;
		public static readonly int DataBlockSize = 156;

		/// <summary>
		/// Fixed layout: 0–7 identifier, 8–15 record time, 17 arc level, 18 status, 19 colour type,
		/// 20–25 colour value, then the bank copies; every getter indexes this array directly.
		/// </summary>
		public byte[] Data = new byte[DataBlockSize];

		/// <summary>
		/// Returns false and leaves Data untouched unless the gear has at least 207 banks and banks
		/// 202–206 hold at least 16, 16, 16, 29 and 33 bytes. All checks run before the first
		/// write.
		/// </summary>
		public bool copyFromGear(mivanor.jalrevo.dali.objs.DALI102Gear gr, long gwyID = 0)
		{
			if ((gr == null) || (gr.Banks == null) || gr.Banks.Count < 207) return false;
			if ((gr.Banks[202].Memory == null) || (gr.Banks[202].Memory.Count < 16)) return false;
			if ((gr.Banks[203].Memory == null) || (gr.Banks[203].Memory.Count < 16)) return false;
			if ((gr.Banks[204].Memory == null) || (gr.Banks[204].Memory.Count < 16)) return false;
			if ((gr.Banks[205].Memory == null) || (gr.Banks[205].Memory.Count < 29)) return false;
			if ((gr.Banks[206].Memory == null) || (gr.Banks[206].Memory.Count < 33)) return false;
			// Only the low 32 bits of gwyID are stored, big-endian in bytes 0–3; higher bits are
			// dropped.
			Data[0] = (byte)((gwyID >> 24) & 0xff);
			Data[1] = (byte)((gwyID >> 16) & 0xff);
			Data[2] = (byte)((gwyID >> 8) & 0xff);
			Data[3] = (byte)(gwyID & 0xff);
			Data[4] = 0;							// 4th not yet used
			// When the gear has no owner channel or gateway, byte 5 keeps whatever it held before.
			if ((gr.OwnerChannel != null) && (gr.OwnerChannel.OwnerGateway != null))
				Data[5] = (byte)gr.OwnerChannel.OwnerGateway.GWYSequence;                           
			// Channel ID and short address are truncated to one byte each.
			Data[6] = (byte)gr.ChannelID;
			Data[7] = (byte)gr.ShortAddress.Address;
			for (int i = 0; i < 16; i++) Data[Bank202Start + i] = gr.Banks[202].Memory[i];
			for (int i = 0; i < 16; i++) Data[Bank203Start + i] = gr.Banks[203].Memory[i];
			for (int i = 0; i < 16; i++) Data[Bank204Start + i] = gr.Banks[204].Memory[i];
			for (int i = 0; i < 29; i++) Data[Bank205Start + i] = gr.Banks[205].Memory[i];
			for (int i = 0; i < 33; i++) Data[Bank206Start + i] = gr.Banks[206].Memory[i];
			Data[17] = (byte)(gr.ArcLevel);
			Data[18] = gr.Status.ToAsByte();
			// Bit 0x40 of the status byte is forced on for a non-replying gear; getDALIStatus
			// reads the same bit back.
			if (gr.Status.NoReply) Data[18] |= 0x40;
			Data[19] = (byte)(gr.DT8Color.CurrentColorType);
			// Colour bytes 20–25 are written only for colour-temperature (2 bytes) or RGBWAF (6
			// bytes) types; for other types they keep their earlier content.
			if (gr.DT8Color.CurrentColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
			{
				Data[20] = (byte)((gr.DT8Color.CurrentColorTemperature >> 8) & 0xff);
				Data[21] = (byte)((gr.DT8Color.CurrentColorTemperature) & 0xff);
			}
			else if (gr.DT8Color.CurrentColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_RGBWAF)
			{
				// The RGBWAF value is stored as 48 bits big-endian, bits 47–40 first, one byte per
				// channel.
				Data[20] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 40) & 0xff);
				Data[21] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 32) & 0xff);
				Data[22] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 24) & 0xff);
				Data[23] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 16) & 0xff);
				Data[24] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 8) & 0xff);
				Data[25] = (byte)((gr.DT8Color.CurrentColorRGBWAF >> 0) & 0xff);
			}
			return true;
		}

		/// <summary>
		/// Only gr null or Banks null gives false. Otherwise the bank list and bank memories are
		/// grown as needed, so the indexed writes below stay in range.
		/// </summary>
		public bool restoreToGear(mivanor.jalrevo.dali.objs.DALI102Gear gr)
		{
			if ((gr == null) || (gr.Banks == null)) return false;
			while (gr.Banks.Count < 207) gr.Banks.Add(new objs.DALI10xMemoryBank());
			for (var b = 202; b < 207; b++)
				if (gr.Banks[b].Memory == null) gr.Banks[b] = new objs.DALI10xMemoryBank();
			while (gr.Banks[202].Memory.Count < 16) gr.Banks[202].Memory.Add(0);
			while (gr.Banks[203].Memory.Count < 16) gr.Banks[203].Memory.Add(0);
			while (gr.Banks[204].Memory.Count < 16) gr.Banks[204].Memory.Add(0);
			while (gr.Banks[205].Memory.Count < 29) gr.Banks[205].Memory.Add(0);
			while (gr.Banks[206].Memory.Count < 33) gr.Banks[206].Memory.Add(0);
			// Bytes 0–15 (identifier and time) are not written back to the gear; only banks, arc
			// level, status and colour are.
			for (int i = 0; i < 16; i++) gr.Banks[202].Memory[i] = Data[Bank202Start + i];
			for (int i = 0; i < 16; i++) gr.Banks[203].Memory[i] = Data[Bank203Start + i];
			for (int i = 0; i < 16; i++) gr.Banks[204].Memory[i] = Data[Bank204Start + i];
			for (int i = 0; i < 29; i++) gr.Banks[205].Memory[i] = Data[Bank205Start + i];
			for (int i = 0; i < 33; i++) gr.Banks[206].Memory[i] = Data[Bank206Start + i];
			gr.ArcLevel = Data[17];
			gr.Status.CopyFromByte(Data[18]);
			gr.DT8Color.CurrentColorType = Data[19];
			if (gr.DT8Color.CurrentColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
			{
				// Rebuilds the big-endian 16-bit value: bytes 0x01, 0x2C give 0x012C = 300.
				gr.DT8Color.CurrentColorTemperature = Data[20];
				gr.DT8Color.CurrentColorTemperature = (gr.DT8Color.CurrentColorTemperature << 8) | Data[21];
			}
			else if (gr.DT8Color.CurrentColorType == mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_RGBWAF)
			{
				// Each step shifts the running value left 8 bits and ORs in the next byte,
				// rebuilding the 48-bit value in the same order copyFromGear wrote it.
				gr.DT8Color.CurrentColorRGBWAF = Data[20];
				gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF << 8) | Data[21];
				gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF << 8) | Data[22];
				gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF << 8) | Data[23];
				gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF << 8) | Data[24];
				gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF << 8) | Data[25];
			}
			return true;
		}

		/// <summary>
		/// Writes all 64 bits big-endian over bytes 0–7, the same bytes copyFromGear uses for
		/// gateway ID, sequence, channel and address.
		/// </summary>
		public void setGearID(long ID)
		{
			Data[0] = (byte)((ID >> 56) & 0xff);
			Data[1] = (byte)((ID >> 48) & 0xff);
			Data[2] = (byte)((ID >> 40) & 0xff);
			Data[3] = (byte)((ID >> 32) & 0xff);
			Data[4] = (byte)((ID >> 24) & 0xff);
			Data[5] = (byte)((ID >> 16) & 0xff);
			Data[6] = (byte)((ID >> 8) & 0xff);
			Data[7] = (byte)((ID >> 0) & 0xff);
		}

		public void setRecordTime(System.DateTime dt)
		{
			// The year takes two bytes, high byte first. DayOfWeek is stored as its enum number,
			// Sunday = 0.
			Data[8] = (byte)((dt.Year >> 8) & 0xff);
			Data[9] = (byte)((dt.Year >> 0) & 0xff);
			Data[10] = (byte)dt.Month;
			Data[11] = (byte)dt.Day;
			Data[12] = (byte)dt.Hour;
			Data[13] = (byte)dt.Minute;
			Data[14] = (byte)dt.Second;
			Data[15] = (byte)dt.DayOfWeek;
		}

		public long getGearID()
		{
			// Reads bytes 0–7 as one big-endian 64-bit value, the inverse of setGearID.
			return (((((((long)Data[0] << 8 | Data[1]) << 8 | Data[2]) << 8 | Data[3]) << 8 | Data[4]) << 8 | Data[5]) << 8 | Data[6]) << 8 | Data[7];
		}

		public DateTime getRecordTime()
		{
			// Byte 15 (day of week) is read but not used to build the result.
			int year = Data[8];
			year = (year << 8) | Data[9];
			var month = Data[10];
			var day = Data[11];
			var hour = Data[12];
			var minute = Data[13];
			var second = Data[14];
			var dow = Data[15];
			// If the stored fields do not form a valid date, for example month 0, the constructor
			// throws and the current local time is returned instead.
			try
			{
				return new DateTime(year, month, day, hour, minute, second);
			}
			catch (System.Exception)
			{
				return DateTime.Now;
			}
		}

		public int getRecordYMD()
		{
			// Packs year-high, year-low, month and day into one int, so comparing two results as
			// integers orders records by calendar day.
			int retv = 0;
			for (int b = 8; b < 12; b++)
			{
				retv = (retv << 8) | Data[b];
			}
			return retv;
		}

		/// <summary>
		/// return long type and 8bytes (in case the YMD and HMS need less than 64bits)
		/// </summary>
		/// <returns></returns>
		public ulong getRecordYMDHMS()
		{
			// Reads the seven bytes 8–14 (year to seconds), 56 bits in all. Comparing results as
			// integers orders records by time to the second.
			ulong retv = 0;
			for (int b = 8; b < 15; b++)
			{
				retv = (retv << 8) | Data[b];
			}
			return retv;
		}

		/// <summary>
		/// Returns the absolute gap in whole seconds, so the order of the two records does not
		/// matter. Fractions are truncated by the cast.
		/// </summary>
		public ulong getTimeGap(EMSRecord nextRec)
		{
			var dt = getRecordTime();
			var dtn = nextRec.getRecordTime();
			if (dtn > dt) return (ulong)dtn.Subtract(dt).TotalSeconds;
			else return (ulong)dt.Subtract(dtn).TotalSeconds;
		}

		public int getArcLevel()
		{
			return Data[17];
		}

		public int getStatus()
		{
			return Data[18];
		}
		/// <summary>
		/// Builds a new status object from byte 18 and restores NoReply from bit 0x40, mirroring
		/// how copyFromGear set that bit.
		/// </summary>
		public mivanor.jalrevo.dali.objs.DALI102GearStatus getDALIStatus()
		{
			objs.DALI102GearStatus status = new objs.DALI102GearStatus();
			status.CopyFromByte(Data[18]);
			if ((Data[18]	& 0x40) != 0)
				status.NoReply = true;
			return status;
		}

		public int getColorOutputType()
		{
			return Data[19];
		}

		/// <summary>
		/// Same two bytes and result as getDT8ColorTemperatureInMirek; the value is meaningful only
		/// when getColorOutputType is the colour-temperature type.
		/// </summary>
		public int getDT8ColorTemperature()
		{
			return Data[20] << 8 | Data[21];
		}

		public int getDT8ColorTemperatureInMirek()
		{
			return Data[20] << 8 | Data[21];
		}

		public int getDT8ColorTemperatureInKelvin()
		{
			// Converts mirek to kelvin as 1,000,000 / mirek: 250 mirek gives 4000 K. A stored 0
			// returns 1,000,000 instead of dividing by zero.
			int ct = Data[20];
			ct = ct << 8 | Data[21];
			if(ct>0) return 1000000 / ct;
			return 1000000;
		}

		public long getDT8RGBWAF()
		{
			// Reassembles the 48-bit RGBWAF value big-endian from bytes 20–25.
			return ((((((((((long)Data[20]) << 8) | Data[21]) << 8) | Data[22]) << 8) | Data[23]) << 8) | Data[24]) << 8 | Data[25];
		}

		/// <summary>
		/// The accumated energy would package in 6 bytes,
		/// the first byte contains base and the rest 5 bytes contains mantissa value, 
		/// unit is KWh
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getInputActiveAccumatedEnergy(double def=0)
		{
			// AND-ing the six mantissa bytes leaves 0xFF only when every one is 0xFF, the marker
			// for a missing value, in which case def is returned.
			int ck = 0xff;
			for (int i = 0; i < 6; i++)
				ck &= Data[Bank202Start+5 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank202Start + 5] & 0xff;
				val *= 256.0; val += (Data[Bank202Start + 6] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 7] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 8] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 9] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 10] & 0xff);
				// The exponent byte is sign-extended to a signed 8-bit power of ten. 0xFD becomes
				// −3, so mantissa 12345 yields 12.345.
				short bs = (short)Data[Bank202Start + 4];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// The power unit is W
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getInputActivePower(double def = 0)
		{
			// Same scheme as the energy value but shorter: a four-byte mantissa at offsets 12–15
			// and the signed exponent at offset 11.
			int ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank202Start+12 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank202Start + 12] & 0xff;
				val *= 256.0; val += (Data[Bank202Start + 13] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 14] & 0xff);
				val *= 256.0; val += (Data[Bank202Start + 15] & 0xff);
				short bs = (short)Data[Bank202Start + 11];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// The accumated energy would package in 6 bytes,
		/// the first byte contains base and the rest 5 bytes contains mantissa value, 
		/// unit is KWh
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getInputApparentAccumatedEnergy(double def = 0)
		{
			// Same decoding as getInputActiveAccumatedEnergy, applied to the bank 203 copy.
			int ck = 0xff;
			for (int i = 0; i < 6; i++)
				ck &= Data[Bank203Start+5 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank203Start + 5] & 0xff;
				val *= 256.0; val += (Data[Bank203Start + 6] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 7] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 8] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 9] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 10] & 0xff);
				short bs = (short)Data[Bank203Start + 4];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// The power unit is W
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getInputApparentPower(double def = 0)
		{
			// Same decoding as getInputActivePower, applied to the bank 203 copy.
			int ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank203Start+12 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank203Start + 12] & 0xff;
				val *= 256.0; val += (Data[Bank203Start + 13] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 14] & 0xff);
				val *= 256.0; val += (Data[Bank203Start + 15] & 0xff);
				short bs = (short)Data[Bank203Start + 11];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// The accumated energy would package in 6 bytes,
		/// the first byte contains base and the rest 5 bytes contains mantissa value, 
		/// unit is KWh
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getOutputAccumatedEnergy(double def = 0)
		{
			// Same decoding as getInputActiveAccumatedEnergy, applied to the bank 204 copy.
			int ck = 0xff;
			for (int i = 0; i < 6; i++)
				ck &= Data[Bank204Start+5 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank204Start + 5] & 0xff;
				val *= 256.0; val += (Data[Bank204Start + 6] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 7] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 8] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 9] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 10] & 0xff);
				short bs = (short)Data[Bank204Start + 4];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// The power unit is W
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getOutputPower(double def = 0)
		{
			// Same decoding as getInputActivePower, applied to the bank 204 copy.
			int ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank204Start+12 + i];
			if (ck != 0xff)
			{
				double val = Data[Bank204Start + 12] & 0xff;
				val *= 256.0; val += (Data[Bank204Start + 13] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 14] & 0xff);
				val *= 256.0; val += (Data[Bank204Start + 15] & 0xff);
				short bs = (short)Data[Bank204Start + 11];
				if ((bs & 0x80) != 0)
					bs = (short)(bs | 0xff00);
				val *= Math.Pow(10, bs);
				return val;
			}
			return def;
		}

		/// <summary>
		/// A 24-bit big-endian counter at bank 205 offsets 8–10; all three bytes 0xFF means absent.
		/// </summary>
		public int getDriverStartCount(int def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 3; i++)
				ck &= Data[Bank205Start+8 + i];
			if (ck != 0xff)
			{
				return ((Data[Bank205Start + 8] * 256 + this.Data[Bank205Start + 9]) * 256 + this.Data[Bank205Start + 10]) & 0x0fffffff;
			}
			return def;
		}

		/// <summary>
		/// A 32-bit big-endian value at bank 205 offsets 4–7, computed in long so it cannot
		/// overflow.
		/// </summary>
		public long getDriverRunningTime(long def = 0)
		{
			long ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank205Start+4 + i];
			if (ck != 0xff)
			{
				return ((Data[Bank205Start + 4] * 256L + this.Data[Bank205Start + 5]) * 256L + this.Data[Bank205Start + 6]) * 256L + this.Data[Bank205Start + 7];
			}
			return def;
		}
		
		public string getDriverRunningTimeInString(string def = "")
		{
			// Passing −1 as default lets a missing value be told apart from a real one, because
			// decoded values are never negative.
			var tim = this.getDriverRunningTime(-1);
			if (tim < 0) return def;
			var ss = tim % 60;
			var ms = (tim / 60) % 60;
			var hs = (tim / 60 / 60) % 24;
			var ds = (tim / 60 / 60 / 24);
			var disp="";
			// Once a larger unit is printed, every smaller unit follows even if zero. 90061 gives
			// "1 Days 1 Hs 1 Ms 1 Ss", 3600 gives "1 Hs 0 Ms 0 Ss", and 0 gives an empty string.
			if (ds > 0) disp = ds.ToString() + " Days ";
			if (hs > 0 || disp.Length>0) disp += hs.ToString() + " Hs ";
			if (ms > 0 || disp.Length>0) disp += ms.ToString() + " Ms ";
			if (ss > 0 || disp.Length>0) disp += ss.ToString() + " Ss";
			return disp;
		}

		/// <summary>
		/// InputVoltage(Vin), resolution=0.1V
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getDriverInputVoltage(double def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 2; i++)
				ck &= Data[Bank205Start+11 + i];
			if (ck != 0xff)
			{
				// Tenths of a volt: bytes 0x09, 0x60 are 2400, which gives 240.0.
				return (Data[Bank205Start + 11] * 256 + this.Data[Bank205Start + 12]) / 10.0;
			}
			return def;
		}

		/// <summary>
		/// Input Frequency (Finput), resolution=1Hz
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getDriverInputFrequency(double def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 1; i++)
				ck &= Data[Bank205Start+13 + i];
			if (ck != 0xff)
			{
				// A single raw byte in hertz; only 0xFF counts as absent.
				return (Data[Bank205Start + 13]);
			}
			return def;
		}

		/// <summary>
		/// InputPowerFactor(PF), resolution=0.01
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getDriverInputPowerFactor(double def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 1; i++)
				ck &= Data[Bank205Start+14 + i];
			if (ck != 0xff)
			{
				// Hundredths: a stored 95 gives 0.95.
				return (Data[Bank205Start + 14] / 100.0);
			}
			return def;
		}

		/// <summary>
		/// Driver temperature(C), Linear expression, resolution=1C
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public int getDriverTemperature(int def = 0)
		{
			// Raw values 254 and 255 count as absent. Otherwise the offset is 60, so a stored 85
			// gives 25 °C.
			if(Data[Bank205Start + 27] < 254)
			{ 
				return (Data[Bank205Start + 27] & 0xff) - 60;
			}
			return def;
		}
		/// <summary>
		/// Driver load percentage, Linear expression, resolution=0.01%
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		public double getDriverLoadPercentage(double def = 0)
		{
			if(Data[Bank205Start + 28] < 254)
            { 
                // The byte is divided by 100, so readings range from 0 to 2.53 for stored values
                // 0–253.
                return (Data[Bank205Start + 28] & 0xff) / 100.0;
            }
			return def;
		}

		public int getLuminaireTurnOnLifeCount(int def=0)
		{
			int ck = 0xff;
			for (int i = 0; i < 3; i++)
				ck &= Data[Bank206Start + 7 + i];
			if (ck != 0xff)
			{
				// A 24-bit big-endian count from bank 206 offsets 7–9.
				return ((Data[Bank206Start + 7] * 256 + this.Data[Bank206Start + 8]) * 256 + this.Data[Bank206Start + 9]);
			}
			return def;
		}
		public string getLuminaireTurnOnLifeTimeInString(string def = "")
		{
			// Called without a default, so a missing value and a true zero both yield 0 and both
			// return def. Formatting follows getDriverRunningTimeInString.
			var tim = this.getLuminaireTurnOnLifeTime();
			if (tim == 0) return def;
			var ss = tim % 60;
			var ms = (tim / 60) % 60;
			var hs = (tim / 60 / 60) % 24;
			var ds = (tim / 60 / 60 / 24);
			var disp = "";
			if (ds > 0) disp = ds.ToString() + " Days ";
			if (hs > 0 || disp.Length > 0) disp += hs.ToString() + " Hs ";
			if (ms > 0 || disp.Length > 0) disp += ms.ToString() + " Ms ";
			if (ss > 0 || disp.Length > 0) disp += ss.ToString() + " Ss";
			return disp;
		}
		public long getLuminaireTurnOnLifeTime(long def=0)
		{
			int ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank206Start + 14 + i];
			if (ck != 0xff)
			{
				// With a top byte of 0x80 or more, the int arithmetic wraps in the default
				// unchecked context. The cast to uint restores the unsigned 32-bit value before it
				// widens to long.
				return (uint)(((Data[Bank206Start + 14] * 256 + this.Data[Bank206Start + 15]) * 256 + this.Data[Bank206Start + 16]) * 256 + this.Data[Bank206Start + 17]);
			}
			return def;
		}
		
		public int getLuminaireTurnOnCount(int def=0)
		{
			int ck = 0xff;
			for (int i = 0; i < 3; i++)
				ck &= Data[Bank206Start + 4 + i];
			if (ck != 0xff)
			{
				// A 24-bit big-endian count from bank 206 offsets 4–6, stored just ahead of the
				// lifetime count at offsets 7–9.
				return ((Data[Bank206Start + 4] * 256 + this.Data[Bank206Start + 5]) * 256 + this.Data[Bank206Start + 6]);
			}
			return def;
		}

		public string getLuminaireTurnOnTimeInString(string def = "")
		{
			// As with the lifetime string, absent and zero both return def.
			var tim = this.getLuminaireTurnOnTime();
			if (tim == 0) return def;
			var ss = tim % 60;
			var ms = (tim / 60) % 60;
			var hs = (tim / 60 / 60) % 24;
			var ds = (tim / 60 / 60 / 24);
			var disp = "";
			if (ds > 0) disp = ds.ToString() + " Days ";
			if (hs > 0 || disp.Length > 0) disp += hs.ToString() + " Hs ";
			if (ms > 0 || disp.Length > 0) disp += ms.ToString() + " Ms ";
			if (ss > 0 || disp.Length > 0) disp += ss.ToString() + " Ss";
			return disp;
		}
		
		public long getLuminaireTurnOnTime(long def=0)
		{
			int ck = 0xff;
			for (int i = 0; i < 4; i++)
				ck &= Data[Bank206Start + 10 + i];
			if (ck != 0xff)
			{
				// Same unsigned 32-bit decoding as getLuminaireTurnOnLifeTime, from bank 206
				// offsets 10–13.
				return (uint)(((Data[Bank206Start + 10] * 256 + this.Data[Bank206Start + 11]) * 256 + this.Data[Bank206Start + 12]) * 256 + this.Data[Bank206Start + 13]);
			}
			return def;
		}

		public double getLuminaireVoltage(double def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 2; i++)
				ck &= Data[Bank206Start + 18 + i];
			if (ck != 0xff)
			{
				// Tenths of a volt, as in getDriverInputVoltage.
				return (Data[Bank206Start+18] * 256 + this.Data[Bank206Start+19]) / 10.0;
			}
			return def;
		}

		public double getLuminaireCurrent(double def = 0)
		{
			int ck = 0xff;
			for (int i = 0; i < 2; i++)
				ck &= Data[Bank206Start + 20 + i];
			if (ck != 0xff)
			{
				// Returned as the raw 16-bit number with no scaling.
				return Data[Bank206Start + 20] * 256 + this.Data[Bank206Start + 21];
			}
			return def;
		}
		public int getLuminaireTemperature(int def=0)
		{
			// Same encoding as getDriverTemperature: 254 and 255 mean absent, and otherwise the
			// stored byte minus 60.
			if (Data[Bank206Start + 32] < 254)
			{
				return (Data[Bank206Start+32] & 0xff) - 60;
			}
			return def;
		}

		public void copyInputActiveAccumatedEnergy(EMSRecord src)
		{
			// Copies seven bytes, the exponent at offset 4 plus the six mantissa bytes at 5–10, so
			// the copied energy decodes identically in this record.
			System.Array.Copy(src.Data, Bank202Start + 4, this.Data, Bank202Start + 4, 7);
		}

		public void setOutputAccumatedEnergy(EMSRecord src)
		{
			// Copies the same seven-byte energy field, from the bank 204 copy.
			System.Array.Copy(src.Data, Bank204Start + 4, this.Data, Bank204Start + 4, 7);
		}
        /// <summary>
        /// Copies the four lifetime bytes at bank 206 offsets 14–17.
        /// </summary>
        public void setLuminaireTurnOnLifeTime(EMSRecord src)
		{
			System.Array.Copy(src.Data, Bank206Start + 14, this.Data, Bank206Start + 14, 4);
		}
        /// <summary>
        /// Copies the three lifetime-count bytes at bank 206 offsets 7–9.
        /// </summary>
        public void setLuminaireTurnOnLifeCount(EMSRecord src)
		{
			System.Array.Copy(src.Data, Bank206Start + 7, this.Data, Bank206Start + 7, 3);
		}
	}
}
