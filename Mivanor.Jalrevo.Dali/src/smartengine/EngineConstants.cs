/*
 * Gives each smart-engine opcode that the compilers emit by name a single byte, which they write
 * into the programs they build. The fields are const, so callers compile the values into their own
 * code, and a changed value reaches a caller only when that caller is rebuilt.
 */
namespace mivanor.jalrevo.smartengine
{
    /// <summary>
    /// Opcodes of the gateway's smart-engine virtual machine that the compilers emit by name. The
    /// firmware's own numbers are not known here: each code has a distinct value in 0xC0-0xE3, a
    /// range the literal opcodes of EngineAssembler do not use.
    /// </summary>
    public static class EngineConstants
    {
        /// <summary>
        /// The values run one apart in the order of the names, from 0xC0 here to 0xE3 at the last
        /// field, 36 codes in all. A new code must get a byte that no other field here holds, or
        /// two opcodes would be emitted alike.
        /// </summary>
        public const byte CODE_CALC_ANDBIT = 0xC0;
        public const byte CODE_CALC_DIVIDE = 0xC1;
        public const byte CODE_CALC_LORBIT = 0xC2;
        public const byte CODE_CALC_LXOR = 0xC3;
        public const byte CODE_CALC_MINUS = 0xC4;
        public const byte CODE_CALC_MULTI = 0xC5;
        public const byte CODE_CALC_PLUS = 0xC6;
        public const byte CODE_COMPARE_EQ = 0xC7;
        public const byte CODE_COMPARE_GREATE = 0xC8;
        public const byte CODE_COMPARE_GREATEEQ = 0xC9;
        public const byte CODE_COMPARE_LESEEQ = 0xCA;
        public const byte CODE_COMPARE_LESS = 0xCB;
        public const byte CODE_COMPARE_NEQ = 0xCC;
        public const byte CODE_CONDITION_SET_CTRL_OR = 0xCD;
        public const byte CODE_ECALC_MODULO = 0xCE;
        public const byte CODE_FLOW_SHIFT_LV32_LEFT = 0xCF;
        public const byte CODE_FLOW_SHIFT_LV32_LEFT_R = 0xD0;
        public const byte CODE_FLOW_SHIFT_LV32_RIGHT = 0xD1;
        public const byte CODE_FLOW_SHIFT_LV32_RIGHT_R = 0xD2;
        public const byte CODE_LCALC_MODULO = 0xD3;
        public const byte CODE_MOVE_16DATA_TO_LV32 = 0xD4;
        public const byte CODE_MOVE_16_CODE_TO_LV32 = 0xD5;
        public const byte CODE_MOVE_32DATA_TO_LV32 = 0xD6;
        public const byte CODE_MOVE_ADD_LV32_TO_GDATA_32 = 0xD7;
        public const byte CODE_MOVE_ADD_LV32_TO_NVMDATA_32 = 0xD8;
        public const byte CODE_MOVE_GDATA_16_TO_LVAR32 = 0xD9;
        public const byte CODE_MOVE_GVAR_TO_LVAR = 0xDA;
        public const byte CODE_MOVE_LV32_TO_DATA = 0xDB;
        public const byte CODE_MOVE_LV32_TO_DATA_16 = 0xDC;
        public const byte CODE_MOVE_LV_CROSS_LV = 0xDD;
        public const byte CODE_MOVE_LV_CROSS_LV_8 = 0xDE;
        public const byte CODE_MOVE_LV_CROSS_LV_R = 0xDF;
        public const byte CODE_MOVE_NVMDATA_16_TO_LVAR32 = 0xE0;
        public const byte CODE_MOVE_NVMVAR_TO_LVAR = 0xE1;
        public const byte CODE_MOVE_NVRDATA_16_TO_LVAR32 = 0xE2;
        /// <summary>
        /// 0xE3 closes the span; one more code in this pattern would need 0xE4, which lies outside
        /// the range the summary names.
        /// </summary>
        public const byte CODE_MOVE_NVRVAR_TO_LVAR = 0xE3;
    }
}
