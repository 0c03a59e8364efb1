/*
 * Turns script text into variable records. parseVariable reads a single operand. A region prefix
 * such as "LV#" or "NVM#" becomes a region, and parseDataTypeAddr then fills in the word address,
 * data type and sub-address. Hex, binary, decimal and TRUE/FALSE/YES/NO text becomes a constant.
 * parseVariableDeclaration reads a tokenized declaration instead. It takes the type from the first
 * token and the name from the second. checkDefaultValue reads an optional default, and
 * checkDefaultAddress reads an optional "@REGION [ addr , sub ]" placement. Without a placement,
 * the address comes from the compiler's per-type index methods. Parse failures give a null record,
 * or, in the two check methods, leave fields as they were.
 */
using System;
using System.Linq;

namespace mivanor.jalrevo.smartengine {
    /// <summary>
    /// One script variable or constant: its region, a word address, a sub-address within that word,
    /// its data type and an optional default.
    /// </summary>
    public class SerialVariables {
        /// <summary>
        /// Records from parseVariable keep the whole input text here, prefix included, such as
        /// "LV#5.B3". Declarations keep their second token, the declared name, in its original
        /// case.
        /// </summary>
        public string VariableName;
        /// <summary>
        /// Word index inside the region, and the sub-address picks the part of this word. For
        /// constants it holds the constant's value instead of an address.
        /// </summary>
        public int VariableAddress = 0;
        /// <summary>
        /// Index within the word: bit 0-31 for BIT, byte 0-3 for BYTE, half 0-1 for SHORT, and 0
        /// for INT.
        /// </summary>
        public int VriableSubAddress;
        public enum DATA_TYPE {
            BIT, BYTE, SHORT, INT, ADDRESS, CHAR
        };
        /// <summary>
        /// The region prefix paths of parseVariable set this through parseDataTypeAddr. Its
        /// constant paths never set it, so it stays BIT, the enum's first value.
        /// </summary>
        public DATA_TYPE VariableDataType;
        public enum DATA_REGION {
            FLASH, NVM, LOCAL, GLOBAL, CONSTANT, CODE, NVRAM, NONE, UNKNOWN
        }
        /// <summary>
        /// Set on every parseVariable path. Declarations set it to LOCAL on auto-address paths, or
        /// checkDefaultAddress sets it from the placement.
        /// </summary>
        public DATA_REGION VariableRegion;

        /// <summary>
        /// Counts as a declared default only when hasDefault is true. parseVariable also writes a
        /// constant's value here but leaves hasDefault false.
        /// </summary>
        public int DefaultValue = 0;
        /// <summary>
        /// Written only by checkDefaultValue: true once the default token has parsed, false after a
        /// failure.
        /// </summary>
        public bool hasDefault = false;

        /// <summary>
        /// Reads "addr" or "addr.type" (after the region prefix) into svar and returns false if a
        /// number does not parse. Example: "12.C2" gives word 12, BYTE, sub-address 2.
        /// </summary>
        private static bool parseDataTypeAddr(SerialVariables svar, string name) {
            // The first dot splits the text, so the address is everything before it and the type
            // suffix is everything after it. "12.C2" splits into "12" and "C2".
            int i = name.IndexOf('.');
            if (i >= 0) {
                // With Data Type definition
                string s_Addr = name.Substring(0, i);
                string s_Type = name.Substring(i + 1);
                // Only the first two characters are checked; anything after "S0", "C3" and the
                // like is ignored.
                if (s_Type.StartsWith("S0")) {
                    svar.VariableDataType = DATA_TYPE.SHORT;
                    svar.VriableSubAddress = 0;
                } else if (s_Type.StartsWith("S1")) {
                    svar.VariableDataType = DATA_TYPE.SHORT;
                    svar.VriableSubAddress = 1;
                } else if (s_Type.StartsWith("C0")) {
                    svar.VariableDataType = DATA_TYPE.BYTE;
                    svar.VriableSubAddress = 0;
                } else if (s_Type.StartsWith("C1")) {
                    svar.VariableDataType = DATA_TYPE.BYTE;
                    svar.VriableSubAddress = 1;
                } else if (s_Type.StartsWith("C2")) {
                    svar.VariableDataType = DATA_TYPE.BYTE;
                    svar.VriableSubAddress = 2;
                } else if (s_Type.StartsWith("C3")) {
                    svar.VariableDataType = DATA_TYPE.BYTE;
                    svar.VriableSubAddress = 3;
                } else if (s_Type.StartsWith("B")) {
                    // Tested only after the S and C forms. "3.B17" gives word 3, bit 17. "3.B"
                    // fails, because the empty text after B does not parse as a number.
                    svar.VariableDataType = DATA_TYPE.BIT;
                    // For bits the sub-address is the bit number; the word address is parsed below.
                    if (!int.TryParse(s_Type.Substring(1), out svar.VriableSubAddress)) return false;
                } else {
                    // A suffix that is not recognised falls back to INT and leaves the sub-address
                    // unchanged.
                    svar.VariableDataType = DATA_TYPE.INT;
                }

                // The type and sub-address are already written when the address fails to parse.
                // parseVariable then throws the whole record away by returning null.
                return int.TryParse(s_Addr, out svar.VariableAddress);
            } else {
                // Without Data Type definition
                // Interpret this as INT32
                svar.VariableDataType = DATA_TYPE.INT;

                // "LV#7" gives word 7 as INT. The sub-address keeps 0, the field default of a
                // fresh record.
                return int.TryParse(name, out svar.VariableAddress);
            }
        }
        /// <summary>
        /// Returns null when the text is neither a region reference nor a constant that can be
        /// parsed. For constants VariableAddress repeats the value.
        /// </summary>
        public static SerialVariables parseVariable(string name) {
            // Prefixes are case-sensitive. "RAM#" and "GV#" both map to GLOBAL.
            if (name.StartsWith("LV#")) {
                // Each region branch takes the same steps: strip the prefix, set the region and
                // the full name, then let parseDataTypeAddr fill the rest. "NVM#4.S1" gives NVM,
                // word 4, SHORT, half 1.
                string s = name.Substring(3);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.LOCAL;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("RAM#")) {
                string s = name.Substring(4);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.GLOBAL;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("GV#")) {
                // "RAM#" and "GV#" yield records that differ only in VariableName.
                string s = name.Substring(3);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.GLOBAL;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("NVM#")) {
                string s = name.Substring(4);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.NVM;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("FLASH#")) {
                string s = name.Substring(6);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.FLASH;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("CODE#")) {
                // This prefix is the only way in this file to reach the CODE region, since
                // checkDefaultAddress has no "@CODE" name.
                string s = name.Substring(5);
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.CODE;
                r.VariableName = name;
                if (!parseDataTypeAddr(r, s)) return null;

                return r;
            } else if (name.StartsWith("0X") || name.StartsWith("0x")) {
                try {
                    string s = name.Substring(2);
                    SerialVariables r = new SerialVariables();
                    r.VariableRegion = DATA_REGION.CONSTANT;
                    r.VariableName = name;
                    // Convert.ToInt32 with base 16 reads up to eight digits as a 32-bit
                    // two's-complement pattern, so "0xFFFFFFFF" gives -1. More digits, a bad digit
                    // or no digits at all throw, and the method returns the null below.
                    r.DefaultValue = Convert.ToInt32(s, 16);
                    r.VariableAddress = r.DefaultValue;

                    return r;
                } catch (Exception ex) {
                }

                return null;
            } else if (name.StartsWith("0B") || name.StartsWith("0b")) {
                try {
                    string s = name.Substring(2);
                    SerialVariables r = new SerialVariables();
                    r.VariableRegion = DATA_REGION.CONSTANT;
                    r.VariableName = name;
                    // Base 2 works the same way. "0b101" gives 5, and 32 digits with the top bit
                    // set give a negative value.
                    r.DefaultValue = Convert.ToInt32(s, 2);
                    r.VariableAddress = r.DefaultValue;

                    return r;
                } catch (Exception ex) {
                }

                return null;
            } else if (name == "TRUE" || name == "YES") {
                try {
                    string s = name.Substring(2);
                    SerialVariables r = new SerialVariables();
                    r.VariableRegion = DATA_REGION.CONSTANT;
                    r.VariableName = name;
                    // TRUE and YES store 1 both as the value and as the address, the same way the
                    // numeric constants do.
                    r.DefaultValue = 1;
                    r.VariableAddress = r.DefaultValue;

                    return r;
                } catch (Exception ex) {
                }

                return null;
            } else if (name == "FALSE" || name == "NO") {
                try {
                    string s = name.Substring(2);
                    SerialVariables r = new SerialVariables();
                    r.VariableRegion = DATA_REGION.CONSTANT;
                    r.VariableName = name;
                    r.DefaultValue = 0;
                    r.VariableAddress = r.DefaultValue;

                    return r;
                } catch (Exception ex) {
                }

                return null;
            } else {
                // Any other text, identifiers included, must parse as a decimal long or the result
                // is null. "-12" gives -12, and digits beyond the long range also give null.
                SerialVariables r = new SerialVariables();
                r.VariableRegion = DATA_REGION.CONSTANT;
                r.VariableName = name;
                long x;
                if (!long.TryParse(name, out x)) return null;
                // Parsed as long and then cast, so values beyond 32 bits keep only their low 32
                // bits; 4294967295 becomes -1.
                r.DefaultValue = (int)x;
                r.VariableAddress = r.DefaultValue;

                return r; ;
            }
        }

        /// <summary>
        /// Sets hasDefault only when the token parses; on failure DefaultValue may keep its old
        /// value but hasDefault is false.
        /// </summary>
        public static void checkDefaultValue(SerialVariables svar, ScriptTokens token) {
            // Every parse failure lands in the catch below and clears hasDefault. That includes a
            // hex or binary value too large for 32 bits and an empty "0x".
            try {
                // Keywords are compared after upper-casing and trimming, so "true" and " Yes "
                // both count. "0b1010" gives 10.
                string tokUp = token.Token.ToUpper().Trim();
                if (tokUp == "TRUE") {
                    svar.DefaultValue = 1;
                } else if (tokUp == "FALSE") {
                    svar.DefaultValue = 0;
                } else if (tokUp == "YES") {
                    svar.DefaultValue = 1;
                } else if (tokUp == "NO") {
                    svar.DefaultValue = 0;
                } else if (tokUp.StartsWith("0X")) {
                    // The prefix is tested on the upper-cased copy, but the digits come from the
                    // original token. Convert accepts hex letters in either case.
                    int h = Convert.ToInt32(token.Token.Substring(2), 16);
                    svar.DefaultValue = h;
                } else if (tokUp.StartsWith("0B")) {
                    int h = Convert.ToInt32(token.Token.Substring(2), 2);
                    svar.DefaultValue = h;
                } else {
                    // Decimal text goes through long and a cast, so unsigned 32-bit values such as
                    // 4294967295 are stored as -1.
                    long h = long.Parse(tokUp);
                    svar.DefaultValue = (int)h;
                }

                svar.hasDefault = true;
            } catch (Exception ex) {
                svar.hasDefault = false;
            }
        }
        public static void checkDefaultAddress(SerialVariables svar, ScriptTokenBlock blks, int stInx) {
            if (blks.FuncToken.Count <= stInx) return;
            // The region name is compared upper-cased, so "@nvm" matches as well.
            string tokUp = blks.FuncToken[stInx].Token.ToUpper();
            if (!(blks.FuncToken.Count <= stInx + 3 ||
                blks.FuncToken[stInx+1].Token != "[")) {
                // An unknown region name leaves the region at its default, FLASH, the first enum
                // value.
                if (tokUp == "@NVM") {
                    svar.VariableRegion = DATA_REGION.NVM;
                } else if (tokUp == "@RAM") {
                    svar.VariableRegion = DATA_REGION.GLOBAL;
                } else if (tokUp == "@FLASH") {
                    svar.VariableRegion = DATA_REGION.FLASH;
                } else if (tokUp == "@LOCAL") {
                    svar.VariableRegion = DATA_REGION.LOCAL;
                }

                // The address is two tokens after the region name. If it fails to parse,
                // VariableAddress keeps its old value, 0 on a fresh record, but the region has
                // already been set.
                string s = blks.FuncToken[stInx + 2].Token.ToUpper().Trim();
                try {
                    if (s.StartsWith("0X")) {
                        svar.VariableAddress = Convert.ToInt32(s.Substring(2), 16);
                    } else if (s.StartsWith("0B")) {
                        svar.VariableAddress = Convert.ToInt32(s.Substring(2), 2);
                    } else {
                        svar.VariableAddress = (int)long.Parse(s);
                    }
                } catch (Exception ex) {
                }

                // Sub Bit Address
                if (blks.FuncToken[stInx + 3].Token == "]") {
                    // No subaddress.
                } else if (blks.FuncToken.Count > stInx + 5 &&
                    blks.FuncToken[stInx + 3].Token == "," && blks.FuncToken[stInx + 5].Token == "]") {
                    // Has subaddress

                    string s1 = blks.FuncToken[stInx + 4].Token.ToUpper().Trim();
                    // A sub-address is read only for the exact shape ", sub ]". Any other token
                    // after the address leaves the sub-address untouched and raises no error. The
                    // value follows the same hex, binary and decimal rules as the address.
                    try {
                        if (s1.StartsWith("0X")) {
                            svar.VriableSubAddress = Convert.ToInt32(s1.Substring(2), 16);
                        } else if (s1.StartsWith("0B")) {
                            svar.VriableSubAddress = Convert.ToInt32(s1.Substring(2), 2);
                        } else {
                            // As with the address, the cast keeps only the low 32 bits of a
                            // decimal value.
                            svar.VriableSubAddress = (int)long.Parse(s1);
                        }
                    } catch (Exception ex) {
                    }
                }
            }
        }

        public static SerialVariables parseVariableDeclaration(ScriptTokenBlock blk, SerialSmartEngineCompiler smeng) {
            string tokUp = blk.FuncToken[0].Token.ToUpper();

            if (tokUp == "BIT" || tokUp == "BOOL") {
                SerialVariables r = new SerialVariables();
                // The block must hold at least the type keyword and the name, since the name is
                // always read from the second token.
                r.VariableName = blk.FuncToken[1].Token;
                r.VariableDataType = DATA_TYPE.BIT;

                if (blk.FuncToken.Count <= 2) {
                    // Auto addresses come from a running per-type counter that is split into word
                    // and sub-address. Example: bit index 70 gives word 2, bit 6.
                    r.VariableAddress = smeng.getNextBitVariableIndex();
                    r.VriableSubAddress = r.VariableAddress % 32;
                    r.VariableAddress = r.VariableAddress / 32;
                    r.VariableRegion = DATA_REGION.LOCAL;
                } else if (blk.FuncToken[2].Token == "=") {
                    if (blk.FuncToken.Count >= 4) {
                        checkDefaultValue(r, blk.FuncToken[3]);
                        if (blk.FuncToken.Count >= 5) {
                            // The address only changes when this token is "@REGION [" and enough
                            // tokens follow; otherwise the fields stay at their defaults instead
                            // of getting an auto address.
                            checkDefaultAddress(r, blk, 4);
                        } else {
                            // Auto Address
                            r.VariableAddress = smeng.getNextBitVariableIndex();
                            r.VriableSubAddress = r.VariableAddress % 32;
                            r.VariableAddress = r.VariableAddress / 32;
                            r.VariableRegion = DATA_REGION.LOCAL;
                        }
                    } else {
                        // With "=" but no value token, only an auto address is assigned and
                        // hasDefault stays false.
                        r.VariableAddress = smeng.getNextBitVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 32;
                        r.VariableAddress = r.VariableAddress / 32;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                } else {
                    if (blk.FuncToken[2].Token.StartsWith("@")) {
                        // A placement alone reads no default, so hasDefault stays false. The bit
                        // number comes only from a ", sub ]" part and otherwise stays 0.
                        checkDefaultAddress(r, blk, 2);
                    } else {
                        // A third token that is neither "=" nor a placement, as in "BIT x y",
                        // still gets an auto address, and the extra tokens are ignored.
                        r.VariableAddress = smeng.getNextBitVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 32;
                        r.VariableAddress = r.VariableAddress / 32;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                }

                return r;
            }

            if (tokUp == "BYTE" || tokUp == "CHAR") {
                SerialVariables r = new SerialVariables();
                r.VariableName = blk.FuncToken[1].Token;
                r.VariableDataType = DATA_TYPE.BYTE;

                // Same branching as BIT. Only the index method and the split into four bytes per
                // word differ.
                if (blk.FuncToken.Count <= 2) {
                    r.VariableAddress = smeng.getNextByteVariableIndex();
                    // Four bytes per word: byte index 9 gives word 2, byte 1.
                    r.VriableSubAddress = r.VariableAddress % 4;
                    r.VariableAddress = r.VariableAddress / 4;
                    r.VariableRegion = DATA_REGION.LOCAL;
                } else if (blk.FuncToken[2].Token == "=") {
                    if (blk.FuncToken.Count >= 4) {
                        checkDefaultValue(r, blk.FuncToken[3]);
                        if (blk.FuncToken.Count >= 5) {
                            checkDefaultAddress(r, blk, 4);
                        } else {
                            // Auto Address
                            r.VariableAddress = smeng.getNextByteVariableIndex();
                            r.VriableSubAddress = r.VariableAddress % 4;
                            r.VariableAddress = r.VariableAddress / 4;
                            r.VariableRegion = DATA_REGION.LOCAL;
                        }
                    } else {
                        r.VariableAddress = smeng.getNextByteVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 4;
                        r.VariableAddress = r.VariableAddress / 4;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                } else {
                    if (blk.FuncToken[2].Token.StartsWith("@")) {
                        checkDefaultAddress(r, blk, 2);
                    } else {
                        r.VariableAddress = smeng.getNextByteVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 4;
                        r.VariableAddress = r.VariableAddress / 4;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                }

                return r;
            }

            if (tokUp == "WORD" || tokUp == "SHORT") {
                SerialVariables r = new SerialVariables();
                r.VariableName = blk.FuncToken[1].Token;
                r.VariableDataType = DATA_TYPE.SHORT;

                // Same branching again, with two halves per word.
                if (blk.FuncToken.Count <= 2) {
                    r.VariableAddress = smeng.getNextShortVariableIndex();
                    // Two shorts per word: index 5 gives word 2, half 1.
                    r.VriableSubAddress = r.VariableAddress % 2;
                    r.VariableAddress = r.VariableAddress / 2;
                    r.VariableRegion = DATA_REGION.LOCAL;
                } else if (blk.FuncToken[2].Token == "=") {
                    if (blk.FuncToken.Count >= 4) {
                        checkDefaultValue(r, blk.FuncToken[3]);
                        if (blk.FuncToken.Count >= 5) {
                            checkDefaultAddress(r, blk, 4);
                        } else {
                            // Auto Address
                            r.VariableAddress = smeng.getNextShortVariableIndex();
                            r.VriableSubAddress = r.VariableAddress % 2;
                            r.VariableAddress = r.VariableAddress / 2;
                            r.VariableRegion = DATA_REGION.LOCAL;

                        }
                    } else {
                        r.VariableAddress = smeng.getNextShortVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 2;
                        r.VariableAddress = r.VariableAddress / 2;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                } else {
                    if (blk.FuncToken[2].Token.StartsWith("@")) {
                        checkDefaultAddress(r, blk, 2);
                    } else {
                        r.VariableAddress = smeng.getNextShortVariableIndex();
                        r.VriableSubAddress = r.VariableAddress % 2;
                        r.VariableAddress = r.VariableAddress / 2;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                }

                return r;
            }

            // DWORD, INT and LONG all give INT, which takes a whole word with sub-address 0.
            if (tokUp == "DWORD" || tokUp == "INT" || tokUp == "LONG") {
                SerialVariables r = new SerialVariables();
                r.VariableName = blk.FuncToken[1].Token;
                r.VariableDataType = DATA_TYPE.INT;

                if (blk.FuncToken.Count <= 2) {
                    // INT takes a whole word, so the counter value is used as the word address
                    // directly.
                    r.VariableAddress = smeng.getNextLongVariableIndex();
                    r.VriableSubAddress = 0;
                    r.VariableRegion = DATA_REGION.LOCAL;
                } else if (blk.FuncToken[2].Token == "=") {
                    if (blk.FuncToken.Count >= 4) {
                        checkDefaultValue(r, blk.FuncToken[3]);
                        if (blk.FuncToken.Count >= 5) {
                            checkDefaultAddress(r, blk, 4);
                        } else {
                            // Auto Address
                            r.VariableAddress = smeng.getNextLongVariableIndex();
                            r.VriableSubAddress = 0;
                            r.VariableRegion = DATA_REGION.LOCAL;
                        }
                    } else {
                        r.VariableAddress = smeng.getNextLongVariableIndex();
                        r.VriableSubAddress = 0;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                } else {
                    if (blk.FuncToken[2].Token.StartsWith("@")) {
                        // On this path the sub-address is not reset to 0. An INT placed with ",
                        // sub ]" keeps the sub value it gives.
                        checkDefaultAddress(r, blk, 2);
                    } else {
                        r.VariableAddress = smeng.getNextLongVariableIndex();
                        r.VriableSubAddress = 0;
                        r.VariableRegion = DATA_REGION.LOCAL;
                    }
                }

                return r;
            }


            // Any other first token, such as a statement or an unknown type name, gives null.
            return null;
        }
    }
}
