/*
 * Caches per-channel DALI state: DTR values for gears and inputs, fixed slot arrays for individual
 * and group addresses, broadcast and unaddressed objects, and three lists. The two lookup methods
 * turn a DALIAddress into the cached object with the same address. ALL returns the broadcast
 * object, in-range GROUP and INDIVIDUAL addresses index the group and device arrays, and anything
 * else falls back to the broadcast object. Array slots start null, so looking up a slot that was
 * never filled returns null.
 */
namespace mivanor.jalrevo.dali {
    using System;
    using System.Collections.Generic;
    using mivanor.jalrevo.dali.objs;
    using mivanor.jalrevo.dali.util;
    /*
     * Package definition for DALID2.3242-GearControl.
     * Following
     *          IEC 62386-102 Digital addressable illuminant interface part 102
     */

    /**
     * In this cached @{DALIChannel} we only establish linked data strcture for querying some modules.
     */
    public class DALICachedData {
        /**
         * DTR values kept for the gears and the inputs on this channel.
         */
        public int GearDTR0, GearDTR1, GearDTR2;
        public int InputDTR0, InputDTR1, InputDTR2;

        /// <summary>
        /// Indexed by individual address 0–63; each slot stays null until other code fills it.
        /// </summary>
        public readonly DALI102Gear[] Gears = new DALI102Gear[64];
        /// <summary>
        /// 16 group slots for gears, against 32 for inputs below.
        /// </summary>
        public readonly DALI102Gear[] GearGroups = new DALI102Gear[16];
        /// <summary>
        /// Built with a null first argument and the broadcast address; lookups return it for ALL
        /// and as their fallback.
        /// </summary>
        public readonly DALI102Gear GearAll = new DALI102Gear(null, DALIAddress.fromAllShortAddress());
        public readonly DALI102Gear GearUnaddr = new DALI102Gear(null, DALIAddress.fromUnaddressedShortAddress());

        public readonly DALI103Inputs[] Inputs = new DALI103Inputs[64];
        public readonly DALI103Inputs[] InputGroups = new DALI103Inputs[32];
        public readonly DALI103Inputs InputAll = new DALI103Inputs(null, DALIAddress.fromAllShortAddress());
        public readonly DALI103Inputs InputUnaddr = new DALI103Inputs(null, DALIAddress.fromUnaddressedShortAddress());

        public readonly List<uint> RAMs = new List<uint>();
        public readonly List<uint> NVMs = new List<uint>();
        public readonly List<byte> Flash = new List<byte>();

        public DALI102Gear getGearAtSameAddresss(DALIAddress gr) {
            // For example, group 3 gives GearGroups[3], while individual 70, group 20 or any other
            // address type fall back to GearAll.
            if (gr.Type == DALIAddress.ADDRESS_TYPE.ALL) {
                return this.GearAll;
            }
            if (gr.Type == DALIAddress.ADDRESS_TYPE.GROUP && gr.Address < this.GearGroups.Length && gr.Address >= 0) {
                return this.GearGroups[gr.Address];
            }
            if (gr.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL && gr.Address < this.Gears.Length && gr.Address >= 0) {
                return this.Gears[gr.Address];
            }
            return this.GearAll;
        }

        public DALI103Inputs getInputAtSameAddresss(DALIAddress gr) {
            // Same mapping for inputs, but with 32 group slots: group 20 is in range here, while
            // on the gear side it falls back to GearAll.
            if (gr.Type == DALIAddress.ADDRESS_TYPE.ALL) {
                return this.InputAll;
            }
            if (gr.Type == DALIAddress.ADDRESS_TYPE.GROUP && gr.Address < this.InputGroups.Length && gr.Address >= 0) {
                return this.InputGroups[gr.Address];
            }
            if (gr.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL && gr.Address < this.Inputs.Length && gr.Address >= 0) {
                return this.Inputs[gr.Address];
            }
            return this.InputAll;
        }
    }
}
