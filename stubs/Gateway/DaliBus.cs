// Stand-in gateway (a device we do not have): the simulated DALI buses. Each channel holds
// DALI-102 control gear (LED, emergency, 1-10 V converter or DT8 colour, each with the DALI-252/253
// energy banks) and DALI-103 input devices with instances and an application controller.
// Forward frames go to every device on the channel; a device answers from its own state per
// IEC 62386-102/103/202/206/207/209 and commands change that state; the gear also take a firmware
// transfer (IEC 62386-105). Several different answers collide.
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.standin
{
    /// <summary>One DALI bus. Answers are -1 (none), 0..255, or Collision.</summary>
    public class DaliChannel
    {
        public const int Collision = 0x100;
        public readonly int Number;
        public readonly List<DaliGear> Gears = new List<DaliGear>();
        public readonly List<DaliInputDevice> Inputs = new List<DaliInputDevice>();
        /// <summary>Bus traffic for the monitor: bit count, frame bits, sent by the gateway, collided.</summary>
        public event Action<DaliChannel, int, uint, bool, bool> Traffic;

        public DaliChannel(int number)
        {
            Number = number;
        }

        public int send16(byte a, byte b, bool twice)
        {
            lock (this)
            {
                for (int i = twice ? 2 : 1; i > 0; i--) log(16, (uint)(a << 8 | b), true, false);
                return answer(Gears.Select(g => g.handle(a, b, twice)));
            }
        }

        public int send24(byte a, byte b, byte c, bool twice)
        {
            lock (this)
            {
                for (int i = twice ? 2 : 1; i > 0; i--) log(24, (uint)(a << 16 | b << 8 | c), true, false);
                return answer(Inputs.SelectMany(d => d.handle(a, b, c, twice)));
            }
        }

        /// <summary>One 32-bit (DALI-105 firmware transfer) frame; only the gear take part.</summary>
        public int send32(uint frame, bool twice)
        {
            lock (this)
            {
                for (int i = twice ? 2 : 1; i > 0; i--) log(32, frame, true, false);
                return answer(Gears.Select(g => g.transfer((byte)(frame >> 24), (byte)(frame >> 16), (byte)(frame >> 8), (byte)frame, twice)));
            }
        }

        private int answer(IEnumerable<int> answers)
        {
            List<int> got = answers.Where(x => x >= 0).ToList();
            int result = got.Count == 0 ? -1 : got.Distinct().Count() == 1 ? got[0] : Collision;
            if (result >= 0) log(8, (uint)(result & 0xFF), false, result == Collision);
            return result;
        }

        private void log(int bits, uint data, bool outgoing, bool collided)
        {
            Traffic?.Invoke(this, bits, data, outgoing, collided);
        }

        /// <summary>Light falling on this channel's sensors, from the gear's arc power levels.</summary>
        public int lux()
        {
            return (int)Gears.Sum(g => 5000 * g.Output);
        }
    }

    /// <summary>Random address, search address and initialisation state shared by both parts.</summary>
    public abstract class DaliDevice
    {
        public const int MASK = 0xFF, YES = 0xFF;
        public int ShortAddress = MASK;
        public uint RandomAddress = 0xFFFFFF, SearchAddress = 0xFFFFFF;
        public byte DTR0, DTR1, DTR2;
        protected DateTime initialisedUntil = DateTime.MinValue;
        protected bool withdrawn, writeEnabled, powerCycleSeen = true;
        protected readonly Random random;
        protected readonly Dictionary<int, int[]> banks = new Dictionary<int, int[]>();

        protected DaliDevice(int seed)
        {
            random = new Random(seed);
        }

        protected bool initialising => DateTime.Now < initialisedUntil;

        protected void initialise(bool match)
        {
            if (!match) return;
            initialisedUntil = DateTime.Now.AddMinutes(15);
            withdrawn = false;
        }

        protected void randomise()
        {
            if (initialising) RandomAddress = (uint)random.Next(0x1000000);
        }

        protected int compare() => initialising && !withdrawn && RandomAddress <= SearchAddress ? YES : -1;

        protected void setSearch(int shift, byte value)
        {
            if (initialising) SearchAddress = SearchAddress & ~(0xFFu << shift) | (uint)value << shift;
        }

        protected bool selected => initialising && RandomAddress == SearchAddress;

        /// <summary>Memory bank 0 per part 102/103: sizes, GTIN, firmware, identification and part versions.</summary>
        protected void buildBank0(byte[] gtin, bool gear)
        {
            int[] b = Enumerable.Repeat(-1, 0x1B).ToArray();
            b[0] = 0x1A;
            b[2] = banks.Keys.DefaultIfEmpty(0).Max();
            for (int i = 0; i < 6; i++) b[3 + i] = gtin[i];
            b[9] = 1; b[10] = 2;
            byte[] id = BitConverter.GetBytes(((ulong)gtin[5] << 32) | (uint)random.Next());
            for (int i = 0; i < 8; i++) b[0x0B + i] = id[7 - i];
            b[0x13] = 1; b[0x14] = 0;
            b[0x15] = 8; b[0x16] = gear ? 8 : 0xFF; b[0x17] = gear ? 0xFF : 8;
            b[0x18] = gear ? 0 : 1; b[0x19] = gear ? 1 : 0; b[0x1A] = 0;
            banks[0] = b;
        }

        /// <summary>A product from the channel spec: the GTIN in bank 0 and more banks, with bank 0's last bank after them.</summary>
        public void setProduct(ulong? gtin, Dictionary<int, int[]> more)
        {
            if (gtin.HasValue) for (int i = 0; i < 6; i++) banks[0][3 + i] = (int)(gtin.Value >> (8 * (5 - i))) & 0xFF;
            foreach (var kv in more) banks[kv.Key] = kv.Value;
            banks[0][2] = banks.Keys.Max();
        }

        /// <summary>READ MEMORY LOCATION: bank DTR1, offset DTR0; DTR0 moves on while inside the bank.</summary>
        protected int readMemory()
        {
            int[] b;
            if (!banks.TryGetValue(DTR1, out b) || DTR0 > b[0]) return -1;
            int v = b[DTR0];
            DTR0++;
            return v;
        }

        /// <summary>WRITE MEMORY LOCATION: only while write-enabled, never into bank 0, and past the lock byte (offset 2) only while it is 0x55.</summary>
        protected int writeMemory(byte value)
        {
            int[] b;
            if (!writeEnabled || DTR1 == 0 || !banks.TryGetValue(DTR1, out b) || DTR0 > b[0] || DTR0 < 2) return -1;
            if (DTR0 > 2 && b[2] != 0x55) return -1;
            b[DTR0] = value;
            DTR0++;
            return value;
        }

        /// <summary>RESET MEMORY BANK: every location from the lock byte (offset 2) on goes back to 0xFF; bank 0 stays.</summary>
        protected void resetBank(int bank)
        {
            if (bank == 0 || !banks.ContainsKey(bank)) return;
            int[] b = banks[bank];
            for (int i = 2; i < b.Length; i++) b[i] = 0xFF;
        }
    }

    /// <summary>
    /// A DALI-102 control gear: emergency (device type 1), 1-10 V converter (5), LED (6) or colour
    /// (8), drawing 40 W at full output from the mains.
    /// </summary>
    public class DaliGear : DaliDevice
    {
        public readonly int DeviceType;
        public int Actual = 254, LastActive = 254;
        public int PowerOnLevel = 254, SystemFailureLevel = 254, MinLevel, MaxLevel = 254, PhysicalMinimum;
        public int FadeTime, FadeRate = 7, ExtendedFadeTime, OperatingMode;
        public readonly int[] Scenes = Enumerable.Repeat(MASK, 16).ToArray();
        public int Groups;
        private bool limitError;
        private int enabledType = -1;
        public readonly DaliColour Colour;
        public readonly DaliEmergency Emergency;
        /// <summary>Dimming curve of DT5 and DT6 (0 logarithmic, 1 linear), DT6 fast fade time, DT5 output range and pull-up.</summary>
        public int DimmingCurve, FastFadeTime;
        public bool ZeroToTenVolt, PullUp;
        private DateTime referenceUntil;
        private const int MinFastFadeTime = 4;
        private const double RatedPower = 40, PowerFactor = 0.95, Efficiency = 0.9;
        // Metered since start: input energy (Wh), lamp on time (s) and lamp starts, up to the time metered.
        private double inputWh, lampSeconds;
        private int lampStarts;
        private DateTime metered = DateTime.Now;
        private readonly DateTime powered = DateTime.Now;

        public DaliGear(int shortAddress, int deviceType, int seed) : base(seed)
        {
            ShortAddress = shortAddress;
            DeviceType = deviceType;
            PhysicalMinimum = MinLevel = deviceType == 8 ? 85 : 1;
            if (deviceType == 8) Colour = new DaliColour();
            if (deviceType == 1) Emergency = new DaliEmergency();
            banks[1] = Enumerable.Repeat(0xFF, 0x78).ToArray();
            banks[1][0] = 0x77;
            foreach (int n in new[] { 202, 203, 204, 205, 206 })
            {
                banks[n] = new int[n < 205 ? 16 : n == 205 ? 29 : 33];
                banks[n][0] = banks[n].Length - 1;
                banks[n][3] = 1;
                latch(n);
            }
            buildBank0(new byte[] { 0x04, 0x01, 0x23, 0x45, 0x67, (byte)(0x80 + deviceType) }, true);
        }

        /// <summary>Share of full output at the actual level, on the dimming curve.</summary>
        public double Output => Actual == 0 ? 0 : DimmingCurve == 1 ? Actual / 254.0 : Math.Pow(10, (Actual - 1) * 3.0 / 253 - 3);

        /// <summary>Adds the energy and lamp time since the last call, at the output held since then.</summary>
        private void meter()
        {
            double s = (DateTime.Now - metered).TotalSeconds;
            inputWh += RatedPower * Output * s / 3600;
            if (Actual > 0) lampSeconds += s;
            metered = DateTime.Now;
        }

        /// <summary>
        /// Latches energy bank n with what is metered now, in the layout EMSLocalManager reads:
        /// 202 input active energy (Wh, scale at 4) and power (W, scale at 11), 203 the same
        /// apparent, 204 on the load side; 205 the control gear (operating time, starts, supply
        /// voltage, frequency, power factor, temperature, load) and 206 the light source (starts,
        /// on time, voltage, current, temperature), per DALI-253.
        /// </summary>
        private void latch(int n)
        {
            meter();
            int[] b = banks[n];
            double input = RatedPower * Output;
            Action<int, long, int> put = (at, v, size) => { for (int i = 0; i < size; i++) b[at + i] = (int)(v >> (8 * (size - 1 - i))) & 0xFF; };
            Action<double, double> energy = (wh, w) => { b[4] = 0xFD; put(5, (long)(wh * 1000), 6); b[11] = 0xFF; put(12, (long)(w * 10), 4); };
            if (n == 202) energy(inputWh, input);
            if (n == 203) energy(inputWh / PowerFactor, input / PowerFactor);
            if (n == 204) energy(inputWh * Efficiency, input * Efficiency);
            if (n == 205)
            {
                put(4, (long)(DateTime.Now - powered).TotalSeconds, 4); put(8, 1, 3); put(11, 2300, 2);
                b[13] = 50; b[14] = (int)Math.Round(PowerFactor * 100); b[27] = 60 + 30 + (int)(20 * Output); b[28] = (int)Math.Round(100 * Output);
            }
            if (n == 206)
            {
                put(4, lampStarts, 3); put(7, lampStarts, 3); put(10, (long)lampSeconds, 4); put(14, (long)lampSeconds, 4);
                put(18, Actual > 0 ? 360 : 0, 2); put(20, (long)(input * Efficiency / 36 * 1000), 2); b[32] = 60 + 25 + (int)(30 * Output);
            }
        }

        private bool addressed(byte a)
        {
            if ((a & 0x80) == 0) return (a >> 1) == ShortAddress;
            if ((a & 0xE0) == 0x80) return (Groups & (1 << ((a >> 1) & 0x0F))) != 0;
            if ((a & 0xFE) == 0xFE) return true;
            return (a & 0xFE) == 0xFC && ShortAddress == MASK;
        }

        /// <summary>One 16-bit forward frame; the answer, or -1.</summary>
        public int handle(byte a, byte b, bool twice)
        {
            meter();
            int dt = enabledType;
            enabledType = -1;
            if ((a & 0xE1) == 0xA1 || (a & 0xE1) == 0xC1) return special(a, b, twice);
            if (!addressed(a)) return -1;
            if ((a & 1) == 0)
            {
                writeEnabled = false;
                // The level changes at once here, so the fade time and extended fade time never
                // apply. Real DALI-102 gear fade to a DAPC level over the fade time.
                if (b != MASK) setLevel(b, true);
                return -1;
            }
            if (b != 0x81 && b != 0x98 && b != 0x9C && b != 0x9D && b != 0xC5) writeEnabled = false;
            return command(b, twice, dt);
        }

        private int special(byte a, byte b, bool twice)
        {
            switch (a)
            {
                case 0xA1: initialisedUntil = DateTime.MinValue; break;
                case 0xA3: DTR0 = b; break;
                case 0xA5: if (twice) initialise(b == 0 || (b == 0xFF && ShortAddress == MASK) || ((b & 0x81) == 1 && (b >> 1) == ShortAddress)); break;
                case 0xA7: if (twice) randomise(); break;
                case 0xA9: return compare();
                case 0xAB: if (selected) withdrawn = true; break;
                case 0xB1: setSearch(16, b); break;
                case 0xB3: setSearch(8, b); break;
                case 0xB5: setSearch(0, b); break;
                case 0xB7: if (selected && (b == 0xFF || (b & 0x81) == 1)) ShortAddress = b == 0xFF ? MASK : b >> 1; break;
                case 0xB9: return initialising && (b & 0x81) == 1 && ShortAddress == b >> 1 ? YES : -1;
                case 0xBB: return selected ? (ShortAddress == MASK ? MASK : ShortAddress << 1 | 1) : -1;
                case 0xC1: enabledType = b; break;
                case 0xC3: DTR1 = b; break;
                case 0xC5: DTR2 = b; break;
                case 0xC7:
                case 0xC9:
                    // 0xAA written to location 2 of an energy bank latches it.
                    int bank = DTR1, at = DTR0, w = writeMemory(b);
                    if (w == 0xAA && at == 2 && bank >= 202 && bank <= 206) latch(bank);
                    return a == 0xC7 ? w : -1;
            }
            return -1;
        }

        /// <summary>Arc power change; clamps to min/max and keeps the last active level.</summary>
        private void setLevel(int level, bool clearsPowerCycle)
        {
            if (clearsPowerCycle) powerCycleSeen = false;
            if (Actual == 0 && level != 0) lampStarts++;
            limitError = level != 0 && (level < MinLevel || level > MaxLevel);
            Actual = level == 0 ? 0 : Math.Max(MinLevel, Math.Min(MaxLevel, level));
            if (Actual > 0) LastActive = Actual;
            Colour?.arcPowerCommand();
        }

        public void busPower(bool on)
        {
            meter();
            int level = on ? PowerOnLevel : SystemFailureLevel;
            if (level != MASK) setLevel(level, false);
            if (on) powerCycleSeen = true;
        }

        private bool atReset => PowerOnLevel == 254 && SystemFailureLevel == 254 && MinLevel == PhysicalMinimum && MaxLevel == 254
            && FadeRate == 7 && FadeTime == 0 && ExtendedFadeTime == 0 && Groups == 0 && Scenes.All(s => s == MASK) && OperatingMode == 0;

        /// <summary>
        /// Bits 0, 1 and 4 (control gear failure, lamp failure, fade running) are never set here,
        /// because no fault or fade is simulated. Real DALI-102 gear set these bits when those
        /// conditions occur.
        /// </summary>
        public int Status => (Actual > 0 ? 4 : 0) | (limitError ? 8 : 0) | (atReset ? 0x20 : 0) | (ShortAddress == MASK ? 0x40 : 0) | (powerCycleSeen ? 0x80 : 0);

        private void reset()
        {
            PowerOnLevel = SystemFailureLevel = MaxLevel = Actual = LastActive = 254;
            MinLevel = PhysicalMinimum;
            FadeRate = 7; FadeTime = ExtendedFadeTime = OperatingMode = Groups = 0;
            for (int i = 0; i < 16; i++) Scenes[i] = MASK;
            SearchAddress = RandomAddress = 0xFFFFFF;
            limitError = false;
            powerCycleSeen = false;
            Colour?.reset();
        }

        /// <summary>Steps the level for 200 ms at the fade rate (UP/DOWN).</summary>
        private void fade(int direction)
        {
            if (Actual == 0) return;
            int steps = Math.Max(1, (int)(506 / Math.Pow(Math.Sqrt(2), FadeRate - 1) * 0.2));
            setLevel(Math.Max(MinLevel, Math.Min(MaxLevel, Actual + direction * steps)), true);
        }

        private int command(byte b, bool twice, int dt)
        {
            if (b >= 0x20 && b <= 0x81 && !twice) return -1;
            if (b >= 0x10 && b <= 0x1F)
            {
                // GO TO SCENE jumps straight to the scene level here, while real gear fade to it
                // over the fade time.
                if (Scenes[b & 15] != MASK) { Colour?.recallScene(b & 15); setLevel(Scenes[b & 15], true); }
                return -1;
            }
            if (b >= 0x40 && b <= 0x4F) { Scenes[b & 15] = DTR0; Colour?.storeScene(b & 15); return -1; }
            if (b >= 0x50 && b <= 0x5F) { Scenes[b & 15] = MASK; return -1; }
            if (b >= 0x60 && b <= 0x6F) { Groups |= 1 << (b & 15); return -1; }
            if (b >= 0x70 && b <= 0x7F) { Groups &= ~(1 << (b & 15)); return -1; }
            if (b >= 0xB0 && b <= 0xBF) return Scenes[b & 15];
            if (b >= 0xE0)
            {
                if (dt != DeviceType) return -1;
                if (b == 0xFF) return 8;
                if (DeviceType == 1) return Emergency.command(this, b, twice);
                if (DeviceType == 5) return converter(b, twice);
                return Colour != null ? Colour.command(this, b, twice) : led(b, twice);
            }
            switch (b)
            {
                case 0x00: setLevel(0, true); break;
                case 0x01: fade(1); break;
                case 0x02: fade(-1); break;
                case 0x03: if (Actual > 0 && Actual < MaxLevel) setLevel(Actual + 1, true); break;
                case 0x04: if (Actual > MinLevel) setLevel(Actual - 1, true); break;
                case 0x05: setLevel(MaxLevel, true); break;
                case 0x06: setLevel(MinLevel, true); break;
                case 0x07: if (Actual > 0) setLevel(Actual <= MinLevel ? 0 : Actual - 1, true); break;
                case 0x08: setLevel(Actual == 0 ? MinLevel : Math.Min(MaxLevel, Actual + 1), true); break;
                // GO TO LAST ACTIVE LEVEL also jumps at once here, while real gear fade to that
                // level over the fade time.
                case 0x0A: setLevel(LastActive, true); break;
                case 0x20: reset(); break;
                case 0x21: DTR0 = (byte)Actual; break;
                case 0x23: if (DTR0 == 0) OperatingMode = 0; break;
                case 0x24: if (DTR0 == 0) foreach (int k in banks.Keys.ToList()) resetBank(k); else resetBank(DTR0); break;
                case 0x2A: MaxLevel = Math.Max(MinLevel, Math.Min(254, (int)DTR0)); if (Actual > MaxLevel) Actual = MaxLevel; break;
                case 0x2B: MinLevel = Math.Max(PhysicalMinimum, Math.Min(MaxLevel, (int)DTR0)); if (Actual > 0 && Actual < MinLevel) Actual = MinLevel; break;
                case 0x2C: SystemFailureLevel = DTR0; break;
                case 0x2D: PowerOnLevel = DTR0; break;
                case 0x2E: FadeTime = Math.Min(15, (int)DTR0); break;
                case 0x2F: FadeRate = Math.Max(1, Math.Min(15, (int)DTR0)); break;
                case 0x30: ExtendedFadeTime = DTR0 > 0x4F ? 0 : DTR0; break;
                case 0x80: if (DTR0 == 0xFF || (DTR0 & 0x81) == 1) ShortAddress = DTR0 == 0xFF ? MASK : DTR0 >> 1; break;
                case 0x81: writeEnabled = true; break;
                case 0x90: return Status;
                case 0x91: return YES;
                case 0x93: return Actual > 0 ? YES : -1;
                case 0x94: return limitError ? YES : -1;
                case 0x95: return atReset ? YES : -1;
                case 0x96: return ShortAddress == MASK ? YES : -1;
                case 0x97: return 8;
                case 0x98: return DTR0;
                case 0x99: return DeviceType;
                case 0x9A: return PhysicalMinimum;
                case 0x9B: return powerCycleSeen ? YES : -1;
                case 0x9C: return DTR1;
                case 0x9D: return DTR2;
                case 0x9E: return OperatingMode;
                case 0x9F: return 6;
                case 0xA0: return Actual;
                case 0xA1: return MaxLevel;
                case 0xA2: return MinLevel;
                case 0xA3: return PowerOnLevel;
                case 0xA4: return SystemFailureLevel;
                case 0xA5: return FadeTime << 4 | FadeRate;
                case 0xA7: return 0xFE;
                case 0xA8: return ExtendedFadeTime;
                case 0xC0: return Groups & 0xFF;
                case 0xC1: return Groups >> 8;
                case 0xC2: return (int)(RandomAddress >> 16);
                case 0xC3: return (int)(RandomAddress >> 8) & 0xFF;
                case 0xC4: return (int)RandomAddress & 0xFF;
                case 0xC5: return readMemory();
            }
            return -1;
        }

        // IEC 62386-105 firmware transfer: the blocks received since START FIRMWARE TRANSFER (null
        // while none runs), the block being received, the version FINISH found whole and whether
        // a restart may load it.
        private Dictionary<int, List<byte>> fwBlocks;
        private int fwBlock = -1;
        private byte[] fwVersion;
        private bool fwRestartEnabled;

        /// <summary>
        /// One 32-bit frame: BEGIN BLOCK (203, block number in three bytes) and block data (189,
        /// three bytes) go to the gear in a transfer; 251 is a transfer command (sub-code in byte
        /// 2) to the packed address in byte 0 (short address shifted left with bit 0 clear, 254
        /// all gear, 252 gear without short address). Commands count only when sent twice.
        /// </summary>
        public int transfer(byte a, byte b, byte c, byte d, bool twice)
        {
            if (a == 203 && twice && fwBlocks != null) fwBlocks[fwBlock = b << 16 | c << 8 | d] = new List<byte>();
            if (a == 189 && fwBlocks != null && fwBlocks.ContainsKey(fwBlock)) fwBlocks[fwBlock].AddRange(new[] { b, c, d });
            if (b != 251 || !((a & 0x81) == 0 ? a >> 1 == ShortAddress : a == 0xFE || (a == 0xFC && ShortAddress == MASK))) return -1;
            if (c <= 4 && !twice) return -1;
            List<byte> h = fwHeader();
            switch (c)
            {
                case 0: fwBlocks = new Dictionary<int, List<byte>>(); fwBlock = -1; fwVersion = null; break;
                case 1:
                    if (!fwRestartEnabled) break;
                    if (fwVersion != null) { banks[0][9] = fwVersion[0]; banks[0][10] = fwVersion[1]; }
                    fwBlocks = null; fwVersion = null; fwRestartEnabled = false;
                    busPower(true);
                    break;
                case 2: fwRestartEnabled = true; break;
                case 3:
                    if (h != null && fwBlocks.Keys.All(fwWhole) && fwBlocks.Count == (h[14] << 16 | h[15] << 8 | h[16])) fwVersion = new[] { h[63], h[64] };
                    fwBlocks = null;
                    break;
                case 4: fwBlocks = null; fwVersion = null; break;
                case 8: return fwBlocks != null && !fwWhole(fwBlock) ? YES : -1;
                case 9: return 8;
                case 10: return h != null ? YES : -1;
            }
            return -1;
        }

        /// <summary>
        /// Block 0 when it arrived whole, else null. It is the header as Firmware105FileDecoder
        /// reads it: its length in bytes 0-1 (at least 65), the block count (block 0 included) in
        /// 14-16, and after the device key (47-62) the new firmware version, major and minor.
        /// </summary>
        private List<byte> fwHeader()
        {
            List<byte> h;
            if (fwBlocks == null || !fwBlocks.TryGetValue(0, out h) || h.Count < 65) return null;
            int length = h[0] << 8 | h[1];
            return length >= 65 && h.Count >= length ? h : null;
        }

        /// <summary>Block n arrived whole: the header, or one of the blocks it counts that got data.</summary>
        private bool fwWhole(int n)
        {
            List<byte> h = fwHeader(), b;
            return h != null && fwBlocks.TryGetValue(n, out b) && (n == 0 || (n < (h[14] << 16 | h[15] << 8 | h[16]) && b.Count > 0));
        }

        /// <summary>
        /// Device type 6 (IEC 62386-207): an LED module on PWM without failures; its dimming curve,
        /// fast fade time and a reference measurement of 15 s. Configuration commands count only sent twice.
        /// </summary>
        private int led(byte b, bool twice)
        {
            if (b <= 0xE4 && !twice) return -1;
            switch (b)
            {
                case 0xE0: referenceUntil = DateTime.Now.AddSeconds(15); break;
                case 0xE3: if (DTR0 <= 1) DimmingCurve = DTR0; break;
                case 0xE4: FastFadeTime = DTR0 == 0 ? 0 : Math.Max(MinFastFadeTime, Math.Min(27, (int)DTR0)); break;
                case 0xED: return 0x02;
                case 0xEE: return DimmingCurve;
                case 0xEF: return 0x01;
                case 0xF0: return 0x00;
                case 0xF1: return 0x00;
                case 0xF9: return DateTime.Now < referenceUntil ? YES : -1;
                case 0xFC: return 0x01 | (DimmingCurve == 1 ? 0x10 : 0);
                case 0xFD: return FastFadeTime;
                case 0xFE: return MinFastFadeTime;
            }
            return -1;
        }

        /// <summary>
        /// Device type 5 (IEC 62386-206): a 0-10 V or 1-10 V converter with a pull-up and its
        /// dimming curve; the output level is its voltage, 254 at 10 V. Settings count only sent twice.
        /// </summary>
        private int converter(byte b, bool twice)
        {
            if (b <= 0xE5 && !twice) return -1;
            switch (b)
            {
                case 0xE0: ZeroToTenVolt = false; break;
                case 0xE1: ZeroToTenVolt = true; break;
                case 0xE2: PullUp = true; break;
                case 0xE3: PullUp = false; break;
                case 0xE4:
                    if (DTR0 == 0 || DTR0 == MASK) break;
                    PhysicalMinimum = DTR0;
                    MinLevel = Math.Max(MinLevel, PhysicalMinimum);
                    MaxLevel = Math.Max(MaxLevel, MinLevel);
                    break;
                case 0xE5: if (DTR0 <= 1) DimmingCurve = DTR0; break;
                case 0xEE: return DimmingCurve;
                case 0xEF: return Actual == 0 ? 0 : (int)Math.Round(25.4 * (ZeroToTenVolt ? 10 * Output : 1 + 9 * Output));
                case 0xF0: return 0x33;
                case 0xF1: return 0;
                case 0xF2: return (ZeroToTenVolt ? 1 : 0) | (PullUp ? 2 : 0) | (DimmingCurve == 1 ? 4 : 0);
            }
            return -1;
        }
    }

    /// <summary>
    /// Colour state of a DT8 gear (IEC 62386-209): colour temperature, xy and RGB with temporary
    /// values that ACTIVATE (or, with automatic activation, any arc power command) makes current.
    /// </summary>
    public class DaliColour
    {
        public const int XY = 0x10, TC = 0x20, RGBWAF = 0x80, NONE = 0xFF;
        public int Type = TC, X = 0x5555, Y = 0x5555, Tc = 250;
        public readonly int[] Rgbwaf = { 254, 254, 254, 0xFF, 0xFF, 0xFF };
        public int TempType = NONE, TempX = 0xFFFF, TempY = 0xFFFF, TempTc = 0xFFFF, TempControl = 0xFF, Control = 0;
        public readonly int[] TempRgbwaf = Enumerable.Repeat(0xFF, 6).ToArray();
        public int Coolest = 153, Warmest = 370, PhysicalCoolest = 153, PhysicalWarmest = 370, Features = 0;
        private readonly int[][] scenes = new int[16][];

        public void reset()
        {
            Type = TC; Tc = 250; TempType = NONE; Coolest = PhysicalCoolest; Warmest = PhysicalWarmest;
            for (int i = 0; i < 16; i++) scenes[i] = null;
        }

        private void activate()
        {
            if (TempType == NONE) return;
            Type = TempType;
            if (Type == XY) { if (TempX != 0xFFFF) X = TempX; if (TempY != 0xFFFF) Y = TempY; }
            if (Type == TC && TempTc != 0xFFFF) Tc = Math.Max(Coolest, Math.Min(Warmest, TempTc));
            if (Type == RGBWAF) for (int i = 0; i < 6; i++) if (TempRgbwaf[i] != 0xFF) Rgbwaf[i] = TempRgbwaf[i];
            if (TempControl != 0xFF) Control = TempControl;
            TempType = NONE; TempX = TempY = TempTc = 0xFFFF; TempControl = 0xFF;
            for (int i = 0; i < 6; i++) TempRgbwaf[i] = 0xFF;
        }

        public void arcPowerCommand()
        {
            if ((Features & 1) != 0) activate();
        }

        public void storeScene(int n)
        {
            scenes[n] = TempType == NONE ? null : new int[] { TempType, TempX, TempY, TempTc, TempRgbwaf[0], TempRgbwaf[1], TempRgbwaf[2] };
        }

        public void recallScene(int n)
        {
            int[] s = scenes[n];
            if (s == null) return;
            TempType = s[0]; TempX = s[1]; TempY = s[2]; TempTc = s[3];
            for (int i = 0; i < 3; i++) TempRgbwaf[i] = s[4 + i];
            activate();
        }

        private int colourTypeFeatures => 0x01 | 0x02 | (3 << 5);

        /// <summary>QUERY COLOUR VALUE: 16-bit values answer the high byte and leave the low byte in DTR0.</summary>
        private int value(DaliGear g)
        {
            int sel = g.DTR0, v;
            bool wide = sel <= 2 || (sel >= 64 && sel <= 81) || (sel >= 128 && sel <= 131) || (sel >= 192 && sel <= 194) || (sel >= 224 && sel <= 226);
            switch (sel)
            {
                case 0: case 224: v = Type == XY ? X : 0xFFFF; break;
                case 1: case 225: v = Type == XY ? Y : 0xFFFF; break;
                case 2: case 226: v = Type == TC ? Tc : 0xFFFF; break;
                case 15: case 239: v = Control; break;
                case 82: v = 0; break;
                case 128: v = Coolest; break;
                case 129: v = PhysicalCoolest; break;
                case 130: v = Warmest; break;
                case 131: v = PhysicalWarmest; break;
                case 132: v = 1; break;
                case 192: v = TempX; break;
                case 193: v = TempY; break;
                case 194: v = TempTc; break;
                case 207: v = TempControl; break;
                case 208: v = TempType; break;
                case 240: v = Type; break;
                default:
                    if (sel >= 9 && sel <= 14) v = Type == RGBWAF ? Rgbwaf[sel - 9] : 0xFF;
                    else if (sel >= 233 && sel <= 238) v = Type == RGBWAF ? Rgbwaf[sel - 233] : 0xFF;
                    else if (sel >= 201 && sel <= 206) v = TempRgbwaf[sel - 201];
                    else v = wide ? 0xFFFF : 0xFF;
                    break;
            }
            if (!wide) return v;
            g.DTR0 = (byte)v;
            return v >> 8;
        }

        public int command(DaliGear g, byte b, bool twice)
        {
            int dtr10 = g.DTR1 << 8 | g.DTR0;
            if (b >= 0xF0 && b <= 0xF6 && !twice) return -1;
            switch (b)
            {
                case 0xE0: TempX = dtr10; TempType = XY; break;
                case 0xE1: TempY = dtr10; TempType = XY; break;
                case 0xE2: activate(); break;
                case 0xE3: if (Type == XY) X = Math.Min(0xFFFE, X + 256); break;
                case 0xE4: if (Type == XY) X = Math.Max(0, X - 256); break;
                case 0xE5: if (Type == XY) Y = Math.Min(0xFFFE, Y + 256); break;
                case 0xE6: if (Type == XY) Y = Math.Max(0, Y - 256); break;
                case 0xE7: TempTc = dtr10; TempType = TC; break;
                case 0xE8: if (Type == TC && Tc > Coolest) Tc--; break;
                case 0xE9: if (Type == TC && Tc < Warmest) Tc++; break;
                case 0xEB: TempRgbwaf[0] = g.DTR0; TempRgbwaf[1] = g.DTR1; TempRgbwaf[2] = g.DTR2; TempType = RGBWAF; break;
                case 0xEC: TempRgbwaf[3] = g.DTR0; TempRgbwaf[4] = g.DTR1; TempRgbwaf[5] = g.DTR2; TempType = RGBWAF; break;
                case 0xED: TempControl = g.DTR0; break;
                case 0xEE:
                    TempType = Type; TempX = X; TempY = Y; TempTc = Tc; TempControl = Control;
                    for (int i = 0; i < 6; i++) TempRgbwaf[i] = Rgbwaf[i];
                    break;
                case 0xF2:
                    if (g.DTR2 == 0) Coolest = Math.Max(PhysicalCoolest, dtr10);
                    if (g.DTR2 == 1) Warmest = Math.Min(PhysicalWarmest, dtr10);
                    if (g.DTR2 == 2) PhysicalCoolest = dtr10;
                    if (g.DTR2 == 3) PhysicalWarmest = dtr10;
                    break;
                case 0xF3: Features = g.DTR0 & 1; break;
                case 0xF7: return Features;
                case 0xF8: return Type == NONE ? 0 : Type;
                case 0xF9: return colourTypeFeatures;
                case 0xFA: return value(g);
                case 0xFB: return Control;
                case 0xFC: return g.DTR0 < 3 ? g.DTR0 + 1 : 0;
            }
            return -1;
        }
    }

    /// <summary>
    /// Emergency state of a DT1 gear (IEC 62386-202) on mains that never fails: a function test
    /// runs 10 s; a duration test runs the battery down over the rated duration (90 × 2 min) and
    /// reports how long it lasted. Test intervals start after the test delay (15 min units) and
    /// then start their tests; the lamp times count from their last reset.
    /// </summary>
    public class DaliEmergency
    {
        public int Level = 254, MinLevel = 1, MaxLevel = 254, RatedDuration = 90, ProlongTime, Delay, FunctionInterval = 7, DurationInterval = 52, Timeout = 7;
        public int DurationResult;
        public bool FunctionDone, DurationDone;
        private int running;
        private DateTime testStart, inhibitUntil, lampSince = DateTime.Now, nextFunction, nextDuration;
        private double emergencySeconds;

        public DaliEmergency()
        {
            nextFunction = DateTime.Now.AddDays(FunctionInterval);
            nextDuration = DateTime.Now.AddDays(7 * DurationInterval);
        }

        private double testMinutes => (DateTime.Now - testStart).TotalMinutes;

        /// <summary>Ends a test whose time is up, and starts one whose interval is due.</summary>
        private void progress()
        {
            if (running == 1 && testMinutes >= 10 / 60.0) stop(true);
            if (running == 2 && testMinutes >= 2 * RatedDuration) stop(true);
            if (running == 0 && DateTime.Now >= nextFunction) { start(1); nextFunction = DateTime.Now.AddDays(FunctionInterval); }
            if (running == 0 && DateTime.Now >= nextDuration) { start(2); nextDuration = DateTime.Now.AddDays(7 * DurationInterval); }
        }

        private void start(int test)
        {
            running = test;
            testStart = DateTime.Now;
        }

        private void stop(bool done)
        {
            emergencySeconds += testMinutes * 60;
            if (done && running == 1) FunctionDone = true;
            if (done && running == 2) { DurationDone = true; DurationResult = (int)(testMinutes / 2); }
            running = 0;
        }

        /// <summary>15-minute steps to a time, at most 0xFFFF.</summary>
        private static int steps(DateTime t) => t == DateTime.MaxValue ? 0xFFFF : (int)Math.Min(0xFFFF, Math.Ceiling(Math.Max(0, (t - DateTime.Now).TotalMinutes) / 15));

        public int command(DaliGear g, byte b, bool twice)
        {
            if (b >= 0xE9 && b <= 0xEF && !twice) return -1;
            progress();
            int battery = running == 2 ? (int)(254 * (1 - testMinutes / (2 * RatedDuration))) : 254;
            switch (b)
            {
                case 0xE1: inhibitUntil = DateTime.Now.AddMinutes(15); break;
                case 0xE2: inhibitUntil = DateTime.MinValue; break;
                case 0xE3: if (running == 0) start(1); break;
                case 0xE4: if (running == 0) start(2); break;
                case 0xE5: if (running != 0) stop(false); break;
                case 0xE6: FunctionDone = false; break;
                case 0xE7: DurationDone = false; break;
                case 0xE8: lampSince = DateTime.Now; emergencySeconds = 0; break;
                case 0xE9: Level = Math.Max(MinLevel, Math.Min(MaxLevel, (int)g.DTR0)); break;
                case 0xEA: Delay = g.DTR0 << 8 | Delay & 0xFF; break;
                case 0xEB: Delay = Delay & 0xFF00 | g.DTR0; break;
                case 0xEC:
                    FunctionInterval = g.DTR0;
                    nextFunction = FunctionInterval == 0 ? DateTime.MaxValue : DateTime.Now.AddMinutes(15 * Delay);
                    break;
                case 0xED:
                    DurationInterval = Math.Min(97, (int)g.DTR0);
                    nextDuration = DurationInterval == 0 ? DateTime.MaxValue : DateTime.Now.AddMinutes(15 * Delay);
                    break;
                case 0xEF: ProlongTime = g.DTR0; break;
                case 0xF1: return battery;
                case 0xF2:
                    int[] timing = { steps(nextFunction) >> 8, steps(nextFunction) & 0xFF, steps(nextDuration) >> 8, steps(nextDuration) & 0xFF,
                        FunctionInterval, DurationInterval, Timeout, ProlongTime };
                    return g.DTR0 < 8 ? timing[g.DTR0] : -1;
                case 0xF3: return DurationResult;
                case 0xF4: return (int)Math.Min(255, emergencySeconds / 3600);
                case 0xF5: return (int)Math.Min(255, (DateTime.Now - lampSince).TotalHours / 4);
                case 0xF6: return Level;
                case 0xF7: return MinLevel;
                case 0xF8: return MaxLevel;
                case 0xF9: return RatedDuration;
                case 0xFA: return running == 1 ? 0x10 : running == 2 ? 0x20 : 0x02;
                case 0xFB: return 0x1B;
                case 0xFC: return 0;
                case 0xFD: return (DateTime.Now < inhibitUntil ? 1 : 0) | (FunctionDone ? 2 : 0) | (DurationDone ? 4 : 0) | (battery == 254 ? 8 : 0);
            }
            return -1;
        }
    }

    /// <summary>One instance of a DALI-103 input device (IEC 62386-103 with parts 301, 303, 304).</summary>
    public class DaliInstance
    {
        public readonly int Number, Type, Resolution;
        public bool Enabled = true;
        public int Primary = 0xFF, Group1 = 0xFF, Group2 = 0xFF, Scheme, Priority = 4;
        public uint Filter = 0xFFFFFF;
        public readonly Dictionary<int, int> Settings = new Dictionary<int, int>();
        public int Value;

        public DaliInstance(int number, int type)
        {
            Number = number;
            Type = type;
            Resolution = type == 4 ? 10 : type == 3 ? 2 : 1;
        }
    }

    /// <summary>A DALI-103 input device with its instances and an application controller, off until enabled.</summary>
    public class DaliInputDevice : DaliDevice
    {
        public uint Groups;
        public int OperatingMode;
        public bool Quiescent, PowerCycleNotification, ApplicationActive;
        public readonly List<DaliInstance> Instances = new List<DaliInstance>();
        private readonly DaliChannel channel;
        private byte[] latch = new byte[0];
        private int latchPos;

        /// <summary>Set commands of the instance types and the query that reads each back.</summary>
        private static readonly Dictionary<int, int> settingQueries = new Dictionary<int, int> {
            { DALIOpCodes.DALI103INSTANCE_BTN_SET_SHORT_TIMER, DALIOpCodes.DALI103INSTANCE_BTN_QUERY_SHORT_TIMER },
            { DALIOpCodes.DALI103INSTANCE_BTN_SET_DOUBLE_TIMER, DALIOpCodes.DALI103INSTANCE_BTN_QUERY_DOUBLE_TIMER },
            { DALIOpCodes.DALI103INSTANCE_BTN_SET_REPEAT_TIMER, DALIOpCodes.DALI103INSTANCE_BTN_QUERY_REPEAT_TIMER },
            { DALIOpCodes.DALI103INSTANCE_BTN_SET_STUCK_TIMER, DALIOpCodes.DALI103INSTANCE_BTN_QUERY_STUCK_TIMER },
            { DALIOpCodes.DALI103INSTANCE_OCPC_SET_HOLD_TIMER, DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_HOLD_TIMER },
            { DALIOpCodes.DALI103INSTANCE_OCPC_SET_REPORT_TIMER, DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_REPORT_TIMER },
            { DALIOpCodes.DALI103INSTANCE_OCPC_SET_DEAD_TIMER, DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_DEAD_TIMER },
            { DALIOpCodes.DALI103INSTANCE_LIGHT_SET_REPORT_TIMER, DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_REPORT_TIMER },
            { DALIOpCodes.DALI103INSTANCE_LIGHT_SET_HYSTERESIS, DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS },
            { DALIOpCodes.DALI103INSTANCE_LIGHT_SET_DEADTIME_TIMER, DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_DEADTIME_TIMER },
            { DALIOpCodes.DALI103INSTANCE_LIGHT_SET_HYSTERESIS_MIN, DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS_MIN },
        };

        /// <summary>Factory values of the settings (timers in the units of each part).</summary>
        private static readonly Dictionary<int, int> settingDefaults = new Dictionary<int, int> {
            { 0x00, 20 }, { 0x01, 0 }, { 0x02, 8 }, { 0x03, 20 }, { 0x21, 90 }, { 0x22, 30 }, { 0x23, 2 },
            { 0x30, 30 }, { 0x31, 5 }, { 0x32, 30 }, { 0x33, 10 },
        };

        public DaliInputDevice(DaliChannel channel, int shortAddress, IEnumerable<int> instanceTypes, int seed) : base(seed)
        {
            this.channel = channel;
            ShortAddress = shortAddress;
            foreach (int t in instanceTypes) Instances.Add(new DaliInstance(Instances.Count, t));
            resetInstances();
            buildBank0(new byte[] { 0x04, 0x01, 0x23, 0x45, 0x68, (byte)(0x90 + Instances.Count) }, false);
        }

        private void resetInstances()
        {
            foreach (DaliInstance i in Instances)
            {
                i.Primary = i.Group1 = i.Group2 = 0xFF;
                i.Scheme = 0; i.Priority = 4; i.Enabled = true; i.Filter = 0xFFFFFF;
                i.Settings.Clear();
                foreach (var kv in settingDefaults) if (kv.Key >> 4 == (i.Type == 1 ? 0 : i.Type == 3 ? 2 : i.Type == 4 ? 3 : -1)) i.Settings[kv.Key] = kv.Value;
            }
        }

        private bool addressed(byte a)
        {
            if ((a & 0x80) == 0) return (a >> 1) == ShortAddress;
            if ((a & 0xC0) == 0x80) return (Groups & (1u << ((a >> 1) & 0x1F))) != 0;
            if (a == 0xFF) return true;
            return a == 0xFD && ShortAddress == MASK;
        }

        private IEnumerable<DaliInstance> instances(byte b)
        {
            if (b == 0xFF) return Instances;
            if (b < 0x20) return Instances.Where(i => i.Number == b);
            if ((b & 0xE0) == 0x80) return Instances.Where(i => new[] { i.Primary, i.Group1, i.Group2 }.Contains(b & 0x1F));
            if ((b & 0xE0) == 0xC0) return Instances.Where(i => i.Type == (b & 0x1F));
            return new DaliInstance[0];
        }

        private bool atReset => Groups == 0 && OperatingMode == 0 && Instances.All(i => i.Primary == 0xFF && i.Group1 == 0xFF && i.Group2 == 0xFF && i.Scheme == 0 && i.Priority == 4);

        /// <summary>One 24-bit forward frame; the answers of the device or its instances.</summary>
        public IEnumerable<int> handle(byte a, byte b, byte c, bool twice)
        {
            if (a >= 0xC1 && a < 0xFD && (a & 1) == 1) return new[] { special(a, b, c, twice) };
            if ((a & 1) == 0 || !addressed(a)) return new int[0];
            if (b == 0xFE) return new[] { device(c, twice) };
            if ((b & 0xE0) == 0x20 || (b & 0xE0) == 0xA0 || (b & 0xE0) == 0x60 || b == 0xFC || b == 0xFD) return new int[0];
            return instances(b).Select(i => instance(i, c, twice)).ToList();
        }

        private int special(byte a, byte b, byte c, bool twice)
        {
            if (a == 0xC5) { DTR0 = b; return writeMemory(c); }
            if (a == 0xC7) { DTR1 = b; DTR0 = c; return -1; }
            if (a == 0xC9) { DTR2 = b; DTR1 = c; return -1; }
            if (a != 0xC1) return -1;
            switch (b)
            {
                case 0x00: initialisedUntil = DateTime.MinValue; break;
                case 0x01: if (twice) initialise(c == 0xFF || (c == 0x7F && ShortAddress == MASK) || c == ShortAddress); break;
                case 0x02: if (twice) randomise(); break;
                case 0x03: return compare();
                case 0x04: if (selected) withdrawn = true; break;
                case 0x05: setSearch(16, c); break;
                case 0x06: setSearch(8, c); break;
                case 0x07: setSearch(0, c); break;
                case 0x08: if (selected && (c < 64 || c == 0xFF)) ShortAddress = c; break;
                case 0x09: return initialising && ShortAddress == c ? YES : -1;
                case 0x0A: return selected ? ShortAddress : -1;
                case 0x20: return writeMemory(c);
                case 0x21: writeMemory(c); break;
                case 0x30: DTR0 = c; break;
                case 0x31: DTR1 = c; break;
                case 0x32: DTR2 = c; break;
            }
            return -1;
        }

        private int device(byte c, bool twice)
        {
            if (c <= 0x21 && !twice) return -1;
            if (c != 0x15 && c != 0x36 && c != 0x37 && c != 0x38 && c != 0x3C) writeEnabled = false;
            int g16 = DTR2 << 8 | DTR1;
            switch (c)
            {
                case 0x00: break;
                case 0x01: powerCycleSeen = false; break;
                case 0x10: Groups = 0; OperatingMode = 0; Quiescent = false; PowerCycleNotification = false; powerCycleSeen = false; SearchAddress = RandomAddress = 0xFFFFFF; resetInstances(); break;
                case 0x11: if (DTR0 == 0) foreach (int k in banks.Keys.ToList()) resetBank(k); else resetBank(DTR0); break;
                case 0x14: if (DTR0 < 64 || DTR0 == 0xFF) ShortAddress = DTR0; break;
                case 0x15: writeEnabled = true; break;
                case 0x16: ApplicationActive = true; break;
                case 0x17: ApplicationActive = false; break;
                case 0x18: if (DTR0 == 0) OperatingMode = 0; break;
                case 0x19: Groups |= (uint)g16; break;
                case 0x1A: Groups |= (uint)g16 << 16; break;
                case 0x1B: Groups &= ~(uint)g16; break;
                case 0x1C: Groups &= ~((uint)g16 << 16); break;
                case 0x1D: Quiescent = true; break;
                case 0x1E: Quiescent = false; break;
                case 0x1F: PowerCycleNotification = true; break;
                case 0x20: PowerCycleNotification = false; break;
                case 0x30: return (Quiescent ? 2 : 0) | (ShortAddress == MASK ? 4 : 0) | (ApplicationActive ? 8 : 0) | (powerCycleSeen ? 0x20 : 0) | (atReset ? 0x40 : 0);
                case 0x31: case 0x32: return -1;
                case 0x33: return ShortAddress == MASK ? YES : -1;
                case 0x34: return 8;
                case 0x35: return Instances.Count;
                case 0x36: return DTR0;
                case 0x37: return DTR1;
                case 0x38: return DTR2;
                case 0x39: return (int)(RandomAddress >> 16);
                case 0x3A: return (int)(RandomAddress >> 8) & 0xFF;
                case 0x3B: return (int)RandomAddress & 0xFF;
                case 0x3C: return readMemory();
                case 0x3D: return ApplicationActive ? YES : -1;
                case 0x3E: return OperatingMode;
                case 0x3F: return -1;
                case 0x40: return Quiescent ? YES : -1;
                case 0x41: return (int)(Groups & 0xFF);
                case 0x42: return (int)(Groups >> 8) & 0xFF;
                case 0x43: return (int)(Groups >> 16) & 0xFF;
                case 0x44: return (int)(Groups >> 24);
                case 0x45: return PowerCycleNotification ? YES : -1;
                case 0x46: return 1 | (Instances.Count > 0 ? 2 : 0);
                case 0x47: return 8;
                case 0x48: return atReset ? YES : -1;
                case 0x49: return -1;
            }
            return -1;
        }

        /// <summary>The input value, left-aligned to whole bytes, most significant byte first.</summary>
        private byte[] inputValue(DaliInstance i)
        {
            int v = i.Type == 4 ? Math.Min(1023, channel.lux()) : i.Value;
            int bytes = (i.Resolution + 7) / 8;
            long aligned = (long)v << (bytes * 8 - i.Resolution);
            return Enumerable.Range(0, bytes).Select(k => (byte)(aligned >> (8 * (bytes - 1 - k)))).ToArray();
        }

        private int instance(DaliInstance i, byte c, bool twice)
        {
            if (((c >= 0x61 && c <= 0x68) || settingQueries.ContainsKey(c)) && !twice) return -1;
            int q;
            if (settingQueries.ContainsKey(c)) { i.Settings[c] = DTR0; return -1; }
            if (settingQueries.ContainsValue(c))
            {
                int set = settingQueries.First(kv => kv.Value == c).Key;
                return i.Settings.TryGetValue(set, out q) ? q : -1;
            }
            switch (c)
            {
                case 0x0B: return i.Type == 1 ? 10 : -1;
                case 0x0D: return i.Type == 1 ? 10 : -1;
                case 0x24: break;
                case 0x2F: return -1;
                case 0x61: i.Priority = DTR0 >= 2 && DTR0 <= 5 ? DTR0 : i.Priority; break;
                case 0x62: i.Enabled = true; break;
                case 0x63: i.Enabled = false; break;
                case 0x64: if (DTR0 < 32 || DTR0 == 0xFF) i.Primary = DTR0; break;
                case 0x65: if (DTR0 < 32 || DTR0 == 0xFF) i.Group1 = DTR0; break;
                case 0x66: if (DTR0 < 32 || DTR0 == 0xFF) i.Group2 = DTR0; break;
                case 0x67: if (DTR0 <= 4) i.Scheme = DTR0; break;
                case 0x68: i.Filter = (uint)(DTR2 << 16 | DTR1 << 8 | DTR0); break;
                case 0x80: return i.Type;
                case 0x81: return i.Resolution;
                case 0x82: return -1;
                case 0x83: return i.Enabled ? 2 : 0;
                case 0x84: return i.Priority;
                case 0x86: return i.Enabled ? YES : -1;
                case 0x88: return i.Primary;
                case 0x89: return i.Group1;
                case 0x8A: return i.Group2;
                case 0x8B: return i.Scheme;
                case 0x8C: latch = inputValue(i); latchPos = 1; return latch[0];
                case 0x8D: return latchPos < latch.Length ? latch[latchPos++] : -1;
                case 0x8E: case 0x8F: return 0xFE;
                case 0x90: return (int)(i.Filter & 0xFF);
                case 0x91: return (int)(i.Filter >> 8) & 0xFF;
                case 0x92: return (int)(i.Filter >> 16) & 0xFF;
            }
            return -1;
        }
    }
}
