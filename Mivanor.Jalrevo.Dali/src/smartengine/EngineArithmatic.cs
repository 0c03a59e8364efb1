/*
 * Compiles assignment and arithmetic statements from a token list into engine instruction bytes,
 * which it appends to blk.Codes. parseAithmaticEqualBlock takes one statement and checks its
 * target. It then either emits a short form itself or passes the right-hand side to
 * parseAithmaticFullBlock. That method scans operators left to right and gives "*", "/" and "%"
 * higher precedence. Each operator goes through paseOneBlockArithmatic to parseArithmeticLocally,
 * which picks either an immediate form or a two-local form. moveVarToVar and the smaller emitters
 * load, store and convert values between the GLOBAL, NVM, NVRAM, LOCAL, CONSTANT and CODE regions.
 * Multi-byte operands are written low byte first except where noted, and low locals, chiefly LV0
 * and LV1, serve as scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.smartengine
{
    /// <summary>
    /// The class has no fields and every method is static. Calls share state only through the byte
    /// list they are given and through the engine locals that the emitted code reads and writes.
    /// </summary>
    public class EngineArithmatic
    {

        /// <summary>
        /// Removes the last nBytes entries from codes, or clears the list when it holds no more
        /// than that. The result is always false, so callers can return it directly to report
        /// failure.
        /// </summary>
        static bool removeNBytesAndReturnFalse(List<byte> codes,int nBytes)
        {
            // b is how many bytes to keep. Example: a list of 9 bytes with nBytes 5 gives b = 4,
            // so the last five bytes go. With nBytes 0, b equals Count and nothing is removed,
            // unless the list is already empty.
            int b = codes.Count - nBytes;
            // When nBytes is at least the current length, the whole list is emptied. That includes
            // bytes from earlier instructions in the same list.
            if (b <= 0)
            {
                codes.Clear();
                return false;
            }
            // Removes from the end one byte at a time until exactly b bytes remain. Bytes before
            // position b are left as they are.
            while (codes.Count > b)
            {
                codes.RemoveAt(codes.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// Appends the operand byte that encodes the width of a non-INT value and where it sits.
        /// INT gives 0, SHORT gives 1 plus the sub-address, BYTE gives 3 plus it, and CHAR gives 7
        /// plus it. Example: a BYTE at sub-address 2 gives 5.
        /// </summary>
        public static bool packDataTypeCode(List<byte> codes, SerialVariables varn, int removeCount)
        {
            // INT always gives 0, whatever VriableSubAddress holds.
            if (varn.VariableDataType == SerialVariables.DATA_TYPE.INT)
            {
                codes.Add(0);
            }
            else if( varn.VariableDataType== SerialVariables.DATA_TYPE.SHORT)
            {
                // SHORT at sub-address 1 gives 2. The sum is cast to byte, so only its low eight
                // bits are kept.
                codes.Add((byte)(1 + varn.VriableSubAddress));
            }
            else if (varn.VariableDataType == SerialVariables.DATA_TYPE.BYTE)
            {
                codes.Add((byte)(3 + varn.VriableSubAddress));
            }
            else if (varn.VariableDataType == SerialVariables.DATA_TYPE.CHAR)
            {
                // CHAR at sub-address 0 gives 7, and at sub-address 1 gives 8.
                codes.Add((byte)(7 + varn.VriableSubAddress));
            }
            else
            {
                // For any other type, removeCount bytes already emitted by the caller are taken
                // back so no partial instruction remains. A removeCount of 5 covers the opcode and
                // four operand bytes.
                return removeNBytesAndReturnFalse(codes, removeCount);
            }
            // A true result means exactly one byte was appended to codes.
            return true;
        }


        /// <summary>
        /// Loads svar into local tvarN. INT sources in GLOBAL or NVM use a two-byte local index.
        /// </summary>
        public static bool moveVariablesToLocalX(List<byte> codes, SerialVariables svar, int tvarN)
        {
            // Dispatches on the source region first and then on its type. Each supported branch
            // appends one instruction, or two when a non-INT value must reach a local whose index
            // does not fit in one byte.
            if (svar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
            {
                if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    // An INT source uses a form that takes a two-byte local index and a three-byte
                    // address, so no staging is needed. Example: tvarN 300 and address 0x012345
                    // emit the opcode, 0x2C, 0x01, 0x45, 0x23, 0x01.
                    codes.Add(EngineConstants.CODE_MOVE_GVAR_TO_LVAR);
                    codes.Add((byte)(tvarN));
                    codes.Add((byte)(tvarN >> 8));
                    codes.Add((byte)(svar.VariableAddress));
                    codes.Add((byte)(svar.VariableAddress >> 8));
                    codes.Add((byte)(svar.VariableAddress >> 16));
                    return true;
                }
                else
                {
                    // The GDATA load has only a one-byte local index. A larger tvarN is therefore
                    // reached by loading into LV0 and then copying LV0 into tvarN.
                    if (tvarN > 255)
                    {
                        // This load names local 0 as its target. The type byte that
                        // packDataTypeCode appends after the three address bytes gives the
                        // source's width and sub-address.
                        codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                        codes.Add((byte)(0));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        // The 5 matches the opcode, the one-byte local and the three address bytes
                        // of the load just emitted. On an unknown type, only that load is taken
                        // back.
                        if (!packDataTypeCode(codes, svar, 5))
                        {
                            return false;
                        }
                        // Copies LV0 into tvarN. The two-byte target index comes first, then a
                        // one-byte source index of 0.
                        codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        codes.Add((byte)0);
                        return true;
                    }
                    else
                    {
                        // tvarN fits in one byte here, so the value goes straight into the target
                        // with a single instruction.
                        codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        return packDataTypeCode(codes, svar, 5);
                    }
                }
            }
            else if( svar.VariableRegion == SerialVariables.DATA_REGION.NVM)
            {
                // NVM sources use the same two layouts as GLOBAL, with the NVM opcodes in place of
                // the GLOBAL ones.
                if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    codes.Add(EngineConstants.CODE_MOVE_NVMVAR_TO_LVAR);
                    codes.Add((byte)(tvarN));
                    codes.Add((byte)(tvarN >> 8));
                    codes.Add((byte)(svar.VariableAddress));
                    codes.Add((byte)(svar.VariableAddress >> 8));
                    codes.Add((byte)(svar.VariableAddress >> 16));
                    return true;
                }
                else
                {
                    if (tvarN > 255)
                    {
                        codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                        codes.Add((byte)(0));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        if (!packDataTypeCode(codes, svar, 5))
                        {
                            return false;
                        }
                        codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        codes.Add((byte)0);
                        return false;
                    }
                    else
                    {
                        // A local of 255 or below is addressed directly. Example: tvarN 12, a
                        // SHORT at NVM address 0x000040 with sub-address 0 emits the opcode, 0x0C,
                        // 0x40, 0x00, 0x00, 0x01.
                        codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        return packDataTypeCode(codes, svar, 5);
                    }
                }
            }
            else if (svar.VariableRegion == SerialVariables.DATA_REGION.NVRAM)
            {
                // NVRAM sources make the same choice between the INT form and the one-byte-local
                // form, with the NVRAM opcodes.
                if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    codes.Add(EngineConstants.CODE_MOVE_NVRVAR_TO_LVAR);
                    codes.Add((byte)(tvarN));
                    codes.Add((byte)(tvarN >> 8));
                    codes.Add((byte)(svar.VariableAddress));
                    codes.Add((byte)(svar.VariableAddress >> 8));
                    codes.Add((byte)(svar.VariableAddress >> 24));
                    return true;
                }
                else
                {
                    if (tvarN > 255)
                    {
                        codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                        codes.Add((byte)(0));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        if (!packDataTypeCode(codes, svar, 5))
                        {
                            return false;
                        }
                        codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        codes.Add((byte)0);
                        return false;
                    }
                    else
                    {
                        codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(svar.VariableAddress));
                        codes.Add((byte)(svar.VariableAddress >> 8));
                        codes.Add((byte)(svar.VariableAddress >> 16));
                        return packDataTypeCode(codes, svar, 5);
                    }
                }
            }
            else if (svar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // A local source is copied into tvarN with one instruction: a two-byte target, a
                // two-byte source, then the source's type code. Example: a BYTE in LV9 at
                // sub-address 1 copied into local 2 emits the opcode, 0x02, 0x00, 0x09, 0x00,
                // 0x04.
                codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                codes.Add((byte)(tvarN));
                codes.Add((byte)(tvarN >> 8));
                codes.Add((byte)(svar.VariableAddress));
                codes.Add((byte)(svar.VariableAddress >> 8));
                return packDataTypeCode(codes, svar, 5);
            }
            else if( svar.VariableRegion== SerialVariables.DATA_REGION.CONSTANT)
            {
                // A constant can only be loaded into locals 0 to 255, because these opcodes carry
                // a one-byte local index.
                if (tvarN >= 256)
                {
                    // Nothing has been emitted yet at this point, so returning false leaves codes
                    // unchanged.
                    return false;
                }
                // Values below 65536 use the shorter two-byte immediate.
                if (svar.DefaultValue < 65536)
                {
                    // Example: 1000 loaded into local 4 emits the opcode, 0x04, 0xE8, 0x03.
                    codes.Add(EngineConstants.CODE_MOVE_16DATA_TO_LV32);
                    codes.Add((byte)tvarN);
                    codes.Add((byte)(svar.DefaultValue));
                    codes.Add((byte)(svar.DefaultValue >> 8));
                    return true;
                }
                else
                {
                    // The four value bytes are written low first. Example: 0x12345678 gives 0x78,
                    // 0x56, 0x34, 0x12 after the local index.
                    codes.Add(EngineConstants.CODE_MOVE_32DATA_TO_LV32);
                    codes.Add((byte)(tvarN));
                    codes.Add((byte)(svar.DefaultValue));
                    codes.Add((byte)(svar.DefaultValue >> 8));
                    codes.Add((byte)(svar.DefaultValue >> 16));
                    codes.Add((byte)(svar.DefaultValue >> 24));
                    return true;
                }
            }
            // Any region without a branch here, CODE among them, emits nothing and returns false.
            return false;
        }

        /// <summary>
        /// Shifts a local in place. The sign of tvarN gives the direction and its size gives the
        /// count. Example: -3 emits a right shift by 3.
        /// </summary>
        public static bool ShiftLocalX(List<byte> codes, SerialVariables svar, int tvarN)
        {
            // Only a local is shifted in place. A variable in any other region emits nothing.
            if (svar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                if (tvarN > 0)
                {
                    // The local index takes two bytes and the count takes one. The cast keeps only
                    // the low eight bits of the count.
                    codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_LEFT);
                    codes.Add((byte)(svar.VariableAddress));
                    codes.Add((byte)(svar.VariableAddress >> 8));
                    codes.Add((byte)(tvarN));
                    return true;
                }
                else if (tvarN < 0)
                {
                    codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_RIGHT);
                    codes.Add((byte)(svar.VariableAddress));
                    codes.Add((byte)(svar.VariableAddress >> 8));
                    // 0 - tvarN makes the negative count positive before the byte cast. Example:
                    // -5 gives a count byte of 5.
                    codes.Add((byte)(0-tvarN));
                    return true;
                }
            }
            // A tvarN of 0 also reaches this line, so a zero shift emits nothing and returns
            // false.
            return false;
        }

        /// <summary>
        /// ORs a constant into a local below 16. The local sits in the low nibble of the selector
        /// byte: 0x3 is followed by 2 value bytes and 0x7 by 4. Example: LV5 | 0x12345 emits 0x75
        /// and four value bytes.
        /// </summary>
        public static bool ORLocalX(List<byte> codes, SerialVariables svar, int tvarN)
        {
            if (svar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // The local index shares its byte with the selector nibble, so only locals 0 to 15
                // fit. Higher locals emit nothing.
                if (svar.VariableAddress < 16)
                {
                    if (tvarN < 65536)
                    {
                        codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        codes.Add((byte)(0x30 | svar.VariableAddress));
                        // The two value bytes are written low first. Example: LV5 | 0x00F0 emits
                        // the opcode, 0x35, 0xF0, 0x00.
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        return true;
                    }
                    else
                    {
                        codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        codes.Add((byte)(0x70 | svar.VariableAddress));
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        codes.Add((byte)(tvarN >> 16));
                        codes.Add((byte)(tvarN >> 24));
                        return true;

                    }
                }
            }
            return false;
        }
        /// <summary>
        /// ANDs a constant into a local below 16 with the same opcode as ORLocalX. The selector is
        /// 0x2 for 2 value bytes and 0x6 for 4.
        /// </summary>
        public static bool ANDLocalX(List<byte> codes, SerialVariables svar, int tvarN)
        {
            if (svar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // The same limit as ORLocalX applies: only a LOCAL below 16 gets an instruction.
                if (svar.VariableAddress < 16)
                {
                    if (tvarN < 65536)
                    {
                        codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        codes.Add((byte)(0x20 | svar.VariableAddress));
                        // Example: LV4 & 0xFF emits the opcode, 0x24, 0xFF, 0x00.
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        return true;
                    }
                    else
                    {
                        codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        // Example: LV4 & 0x12345 emits 0x64, then 0x45, 0x23, 0x01, 0x00.
                        codes.Add((byte)(0x60 | svar.VariableAddress));
                        codes.Add((byte)(tvarN));
                        codes.Add((byte)(tvarN >> 8));
                        codes.Add((byte)(tvarN >> 16));
                        codes.Add((byte)(tvarN >> 24));
                        return true;

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores local tvarN into the variable tvar. Non-INT local targets take a two-byte source
        /// index.
        /// </summary>
        public static bool moveLocalVarToVariables(List<byte> codes, SerialVariables tvar, int tvarN)
        {
            // Dispatches on the target's region. Only LOCAL, GLOBAL and NVM targets are written,
            // and any other region returns false without emitting.
            if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    // For an INT target, the two-byte target index comes first and then a one-byte
                    // source index. Example: LV300 = LV0 emits 0x2C, 0x01, 0x00.
                    codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                    codes.Add((byte)(tvar.VariableAddress));
                    codes.Add((byte)(tvar.VariableAddress >> 8));
                    codes.Add((byte)(tvarN));
                    return true;
                }
                else
                {
                    // In this form the target's type code sits between the target index and the
                    // two-byte source index. Example: a SHORT target LV7 at sub-address 0 from LV0
                    // emits the opcode, 0x07, 0x00, 0x01, 0x00, 0x00.
                    codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                    codes.Add((byte)(tvar.VariableAddress));
                    codes.Add((byte)(tvar.VariableAddress >> 8));
                    if (!packDataTypeCode(codes, tvar, 0))
                    {
                        return false;
                    }
                    codes.Add((byte)(tvarN));
                    codes.Add((byte)(tvarN >> 8));
                    return true;
                }
            }
            else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
            {
                // Emits three address bytes, the target's type code and then a one-byte source
                // local. Example: a BYTE global at 0x000120 with sub-address 0, written from LV0,
                // gives 0x20, 0x01, 0x00, 0x03, 0x00.
                codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                codes.Add((byte)(tvar.VariableAddress));
                codes.Add((byte)(tvar.VariableAddress >> 8));
                codes.Add((byte)(tvar.VariableAddress >> 16));
                if (!packDataTypeCode(codes, tvar, 0))
                {
                    return false;
                }
                codes.Add((byte)(tvarN));
                return true;
            }
            else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
            {
                // An NVM target uses the same layout as GLOBAL, with the NVM store opcode.
                codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                codes.Add((byte)(tvar.VariableAddress));
                codes.Add((byte)(tvar.VariableAddress >> 8));
                codes.Add((byte)(tvar.VariableAddress >> 16));
                if (!packDataTypeCode(codes, tvar, 0))
                {
                    return false;
                }
                codes.Add((byte)(tvarN));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads a constant into local lvar. The two-byte form is used below 65536 and the
        /// four-byte form otherwise. Always returns true.
        /// </summary>
        public static bool setConstantDataToLocalVar(List<byte> codes, int lvar, uint vdata)
        {
            // lvar takes one byte in both forms. Example: 70000 (0x11170) into LV0 exceeds 65535,
            // so the four-byte form emits 0x00, then 0x70, 0x11, 0x01, 0x00.
            if (vdata < 65536)
            {
                codes.Add(EngineConstants.CODE_MOVE_16DATA_TO_LV32);
                codes.Add((byte)(lvar));
                codes.Add((byte)(vdata));
                codes.Add((byte)(vdata >> 8));
            }
            else
            {
                codes.Add(EngineConstants.CODE_MOVE_32DATA_TO_LV32);
                codes.Add((byte)(lvar));
                codes.Add((byte)(vdata));
                codes.Add((byte)(vdata >> 8));
                codes.Add((byte)(vdata >> 16));
                codes.Add((byte)(vdata >> 24));
            }
            return true;
        }


        /// <summary>
        /// Emits code for tvar = svar across every pair of regions. Any value that no single
        /// instruction can move is staged in LV0, or in a free local for local-to-local moves.
        /// </summary>
        static bool moveVarToVar( ScriptTokenBlock blk, SerialVariables tvar, SerialVariables svar)
        {
            // A null source, such as a token the compiler did not resolve, fails before anything
            // is emitted.
            if (svar == null)
            {
                return false;
            }
            // The outer branches test the source region and the inner ones the target region. Each
            // pair either emits a complete move or returns false.
            if (svar.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    // The direct constant load has a one-byte local index. A target at 256 or
                    // above, or any non-INT target, therefore goes through LV0.
                    if( tvar.VariableAddress < 256 && tvar.VariableDataType== SerialVariables.DATA_TYPE.INT)
                    {
                        return setConstantDataToLocalVar(blk.Codes, tvar.VariableAddress, (uint)svar.DefaultValue);
                    }
                    else
                    {
                        // Stages the constant in LV0 and overwrites whatever LV0 held. A caller
                        // keeping a value in LV0 loses it on this path.
                        if (!setConstantDataToLocalVar(blk.Codes, 0, (uint)svar.DefaultValue))
                        {
                            return false;
                        }
                        // LV0 is then copied to the target: with LV_CROSS_LV for an INT target, or
                        // through the target's type code for other types.
                        if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                        else
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            if (!packDataTypeCode(blk.Codes, tvar, 0))
                            {
                                return false;
                            }
                            // The two zero bytes are the two-byte source index, which names LV0.
                            blk.Codes.Add((byte)(0));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // tn names the staging local, LV0. The load's result can go unchecked because
                    // setConstantDataToLocalVar always returns true.
                    int tn = 0;
                    setConstantDataToLocalVar(blk.Codes, tn, (uint)svar.DefaultValue);
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    // The final byte is the source local, here LV0.
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // A constant bound for NVM is staged in LV0 in the same way and then stored
                    // with the NVM opcode.
                    int tn = 0;
                    setConstantDataToLocalVar(blk.Codes, tn, (uint)svar.DefaultValue);
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                return false;
            }
            else if ( svar.VariableRegion== SerialVariables.DATA_REGION.GLOBAL)
            {
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    // For a local target, tn is the target's own index, so these emissions match
                    // those of moveVariablesToLocalX.
                    int tn = tvar.VariableAddress;
                    if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_GVAR_TO_LVAR);
                        blk.Codes.Add((byte)(tn));
                        blk.Codes.Add((byte)(tn >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                        return true;
                    }
                    else
                    {
                        // A non-INT source with a target above 255 is read into LV0 and then
                        // copied across, because the GDATA load has only a one-byte local field.
                        if (tn > 255)
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                            blk.Codes.Add((byte)(0));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                            if (!packDataTypeCode(blk.Codes, svar, 5))
                            {
                                return false;
                            }
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tn));
                            blk.Codes.Add((byte)(tn >> 8));
                            blk.Codes.Add((byte)0);
                            return true;
                        }
                        else
                        {
                            // Example: global SHORT at 0x000010, sub-address 0, into LV3 emits the
                            // opcode, 0x03, 0x10, 0x00, 0x00, 0x01.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                            blk.Codes.Add((byte)(tn));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                            return packDataTypeCode(blk.Codes, svar, 5);
                        }
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // Global to global has no direct instruction. The value is read into LV0 with
                    // the source's type code and written out with the target's type code, so each
                    // side keeps its own width.
                    blk.Codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(0));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 5))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress ));
                    blk.Codes.Add((byte)(tvar.VariableAddress>>8));
                    blk.Codes.Add((byte)(tvar.VariableAddress>> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(0));
                    return true;
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // Global to NVM passes through LV0 in the same way, with the NVM store opcode.
                    blk.Codes.Add(EngineConstants.CODE_MOVE_GDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(0));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 5))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(0));
                    return true;
                }
                return false;
            }
            else if ( svar.VariableRegion== SerialVariables.DATA_REGION.NVM)
            {
                // NVM to a local mirrors the GLOBAL to LOCAL branch with the NVM opcodes.
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    int tn = tvar.VariableAddress;
                    if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_NVMVAR_TO_LVAR);
                        blk.Codes.Add((byte)(tn));
                        blk.Codes.Add((byte)(tn >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                        return true;
                    }
                    else
                    {
                        if (tn > 255)
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                            blk.Codes.Add((byte)(0));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                            if (!packDataTypeCode(blk.Codes, svar, 5))
                            {
                                return false;
                            }
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tn));
                            blk.Codes.Add((byte)(tn >> 8));
                            blk.Codes.Add((byte)0);
                            return false;
                        }
                        else
                        {
                            // A target of 255 or below is loaded directly, with the source's type
                            // code after the address.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                            blk.Codes.Add((byte)(tn));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                            return packDataTypeCode(blk.Codes, svar, 5);
                        }
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // NVM to GLOBAL goes through LV0: read with the NVM source type, then stored
                    // with the global target type.
                    blk.Codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(0));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 5))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(0));
                    return true;
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // NVM to NVM also goes through LV0, since no single instruction copies between
                    // two NVM addresses.
                    blk.Codes.Add(EngineConstants.CODE_MOVE_NVMDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(0));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 5))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(0));
                    return true;
                }
                return false;
            }
            else if (svar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // Local to local picks an instruction by the data types of both sides, then by how
                // many bytes each index needs.
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    if ( svar.VariableDataType== SerialVariables.DATA_TYPE.INT && tvar.VariableDataType == SerialVariables.DATA_TYPE.INT )
                    {
                        if (tvar.VariableAddress < 16 && svar.VariableAddress < 16)
                        {
                            // Both locals are below 16, so one byte holds them as target in the
                            // high nibble and source in the low. Example: LV2 = LV7 emits 0x27.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV_8);
                            blk.Codes.Add((byte)((tvar.VariableAddress<<4) | svar.VariableAddress));
                            return true;
                        }
                        else if (svar.VariableAddress < 256)
                        {
                            // The source fits in one byte: a two-byte target and a one-byte
                            // source. Example: LV300 = LV7 emits 0x2C, 0x01, 0x07.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress>>8));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            return true;
                        }
                        else if (tvar.VariableAddress < 256)
                        {
                            // Only the target fits in one byte, so the _R form swaps the widths.
                            // Example: LV7 = LV300 emits 0x07, 0x2C, 0x01.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV_R);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress>>8));
                            return true;
                        }
                        else
                        {
                            // Neither index fits in one byte. The two-byte copy form with type
                            // code 0 moves the full value.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress>>8));
                            blk.Codes.Add((byte)(svar.VariableAddress));
                            blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                    }
                    else if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        // INT target, non-INT source: the source's type code says how to read it.
                        // The 5 matches the opcode and four index bytes just emitted.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, svar, 5))
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        // Non-INT target, INT source: the target's type code comes before the
                        // two-byte source index, so the value is stored at the target's width.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, tvar, 5))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        return true;
                    }
                    else
                    {
                        // Picks the smallest of locals 0, 1 and 2 that is neither the target nor
                        // the source. The value passes through that local while it changes width.
                        // Example: target 0 and source 1 give tn = 2.
                        int tn = 0;
                        if (tn == tvar.VariableAddress)
                        {
                            tn++;
                        }
                        if (tn == svar.VariableAddress)
                        {
                            tn++;
                        }
                        if (tn == tvar.VariableAddress)
                        {
                            tn++;
                        }
                        // The value is first read into tn using the source's type code. tn is then
                        // stored into the target with the target's type code, so a value never
                        // passes straight between two sub-word slots.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                        blk.Codes.Add((byte)(tn));
                        blk.Codes.Add((byte)(tn >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, svar, 5))
                        {
                            return false;
                        }

                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, tvar, 5))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(tn));
                        blk.Codes.Add((byte)(tn >> 8));
                        return true;
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // An INT local below 256 can be stored straight out, because the store carries
                    // a one-byte source index.
                    if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT && (svar.VariableAddress < 256 ))
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, tvar, 0))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        return true;
                    }
                    else
                    {
                        // Otherwise the source is read into LV0 with its own type code, and LV0 is
                        // then stored with the target's code. LV0 is overwritten.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, svar, 5))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, tvar, 0))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(0));
                        return true;
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // NVM targets follow the same rule as GLOBAL ones, with the NVM store opcode.
                    if (svar.VariableDataType == SerialVariables.DATA_TYPE.INT && (svar.VariableAddress < 256))
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, tvar, 0))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        return true;
                    }
                    else
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA_16);
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        if (!packDataTypeCode(blk.Codes, svar, 5))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, tvar, 0))
                        {
                            return false;
                        }
                        blk.Codes.Add((byte)(0));
                        return true;
                    }
                }
                return false;
            }
            else if (svar.VariableRegion == SerialVariables.DATA_REGION.NVRAM)
            {
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    // NVRAM reads use a one-byte local field. An INT target below 256 is loaded
                    // directly, and any other target is reached through LV0.
                    if (tvar.VariableAddress < 256 && tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                        blk.Codes.Add((byte)(tvar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, svar, 0))
                        {
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        // Reads into LV0 first, then copies out as a whole value or through the
                        // target's type code.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(svar.VariableAddress));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                        if (!packDataTypeCode(blk.Codes, svar, 0))
                        {
                            return false;
                        }
                        if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                        else
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            if (!packDataTypeCode(blk.Codes, tvar, 0))
                            {
                                return false;
                            }
                            blk.Codes.Add((byte)(0));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // NVRAM to GLOBAL goes through LV0: read with the source's type code, then
                    // stored with the target's.
                    int tn = 0;
                    blk.Codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(tn));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // NVRAM to NVM uses the same two steps, with the NVM store opcode.
                    int tn = 0;
                    blk.Codes.Add(EngineConstants.CODE_MOVE_NVRDATA_16_TO_LVAR32);
                    blk.Codes.Add((byte)(tn));
                    blk.Codes.Add((byte)(svar.VariableAddress));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, svar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                return false;
            }
            else if( svar.VariableRegion== SerialVariables.DATA_REGION.CODE)
            {
                // The element size comes from the target's type: 4 for INT, 2 for SHORT, 1 for
                // BYTE, and 0 for any other type.
                int dataSize = 0;
                if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    dataSize = 4;
                }
                if (tvar.VariableDataType == SerialVariables.DATA_TYPE.SHORT)
                {
                    dataSize = 2;
                }
                if (tvar.VariableDataType == SerialVariables.DATA_TYPE.BYTE)
                {
                    dataSize = 1;
                }
                // For a local target, the one-byte target field decides whether the read lands in
                // the target directly or in LV0.
                if (tvar.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    if (tvar.VariableAddress < 256)
                    {
                        // A code address of 256 or more does not fit in the one-byte operand. It
                        // is loaded into LV0, and the 0x20 form is emitted with zero operand
                        // bytes. Addresses below 256 use the 0x30 form with the address inline.
                        if (svar.VariableAddress >= 256)
                        {
                            // The full address is placed in LV0, so the read needs no address
                            // operand. Example: code address 300 loads 0x2C, 0x01 into LV0, then
                            // the read emits 0x20 | size, the target and a 0 byte.
                            if (!setConstantDataToLocalVar(blk.Codes, 0, (uint)svar.VariableAddress))
                            {
                                return false;
                            }
                            blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                            blk.Codes.Add((byte)(0x20 | dataSize));
                            blk.Codes.Add((byte)tvar.VariableAddress);
                            blk.Codes.Add((byte)0);
                        }
                        else
                        {
                            // Example: an INT target LV5 with code address 40 emits the opcode,
                            // 0x34, 0x05, 0x28.
                            blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                            blk.Codes.Add((byte)(0x30 | dataSize));
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)svar.VariableAddress);
                        }
                        return true;
                    }
                    else
                    {
                        // A target at 256 or above cannot be named in the one-byte target operand.
                        // The read therefore lands in LV0 (target byte 0) and is copied out
                        // afterwards.
                        if (svar.VariableAddress >= 256)
                        {
                            if (!setConstantDataToLocalVar(blk.Codes, 0, (uint)svar.VariableAddress))
                            {
                                return false;
                            }
                            blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                            blk.Codes.Add((byte)(0x20 | dataSize));
                            blk.Codes.Add((byte)0);
                            blk.Codes.Add((byte)0);
                        }
                        else
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                            blk.Codes.Add((byte)(0x30 | dataSize));
                            blk.Codes.Add((byte)0);
                            blk.Codes.Add((byte)svar.VariableAddress);
                        }
                        // The copy from LV0 uses LV_CROSS_LV for an INT target, and the target's
                        // type code for other types.
                        if (tvar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV_CROSS_LV);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                        else
                        {
                            blk.Codes.Add(EngineConstants.CODE_MOVE_LV32_TO_DATA);
                            blk.Codes.Add((byte)(tvar.VariableAddress));
                            blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                            if (!packDataTypeCode(blk.Codes, tvar, 0))
                            {
                                return false;
                            }
                            blk.Codes.Add((byte)(0));
                            blk.Codes.Add((byte)(0));
                            return true;
                        }
                    }
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // Code reads for a GLOBAL target always land in LV0 and are then stored with
                    // the target's type code. tn is that staging local.
                    int tn = 0;
                    if (svar.VariableAddress >= 256)
                    {
                        if (!setConstantDataToLocalVar(blk.Codes, 0, (uint)svar.VariableAddress))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        blk.Codes.Add((byte)(0x20 | dataSize));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)0);
                    }
                    else
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        blk.Codes.Add((byte)(0x30 | dataSize));
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)(svar.VariableAddress));
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                else if (tvar.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // An NVM target takes the same two steps as a GLOBAL one, with the NVM store
                    // opcode.
                    int tn = 0;
                    if (svar.VariableAddress >= 256)
                    {
                        if (!setConstantDataToLocalVar(blk.Codes, 0, (uint)svar.VariableAddress))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        blk.Codes.Add((byte)(0x20 | dataSize));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)0);
                    }
                    else
                    {
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        blk.Codes.Add((byte)(0x30 | dataSize));
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)(svar.VariableAddress));
                    }
                    blk.Codes.Add(EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32);
                    blk.Codes.Add((byte)(tvar.VariableAddress));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 8));
                    blk.Codes.Add((byte)(tvar.VariableAddress >> 16));
                    if (!packDataTypeCode(blk.Codes, tvar, 0))
                    {
                        return false;
                    }
                    blk.Codes.Add((byte)(tn));
                    return true;
                }
                return false;
            }
            // A source region with none of the six tested values returns false without emitting.
            return false;
        }

        /// <summary>
        /// Emits code for svarT = svarT tkn svarS. "=" is a plain move.
        /// </summary>
        static bool parseArithmeticLocally(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk, SerialVariables svarT , SerialVariables svarS, string tkn)
        {
            // Every operator branch below follows one pattern. It picks the working locals, loads
            // the target if it cannot be used in place, applies the operator in immediate or
            // two-local form, and writes the result back if needed.
            if (tkn == "=")
            {
                return moveVarToVar(blk,svarT ,svarS);
            }
            if (tkn == "+")
            {
                // These defaults serve a target that cannot be used in place: LV0 receives the
                // target and LV1 the source.
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                // Only a local below 16 can be used in place, because the combined operand byte
                // keeps each local index in one nibble.
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    // When the target is used in place, the local after it (target + 1) is
                    // overwritten by the source value.
                    recoveryFlag = false;
                }
                else
                {
                    // Loads the target into LV0 so the operator can act on it. Example: a global g
                    // in g += 10 becomes LV0, then 0xC0, 0x0A, 0x00, then a store back to g.
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                // A constant below 65536 is applied with the two-byte immediate form. This saves
                // loading the constant into a second local. The high nibble 0xC is the add
                // selector. Example: LV3 += 10 emits 0xC3, 0x0A, 0x00.
                if (svarS.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    blk.Codes.Add((byte)(0xC0 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else 
                {
                    // The source is moved into the local after the working one by moveVarToVar,
                    // which accepts any source region. Example: with the target in LV0, the source
                    // goes to LV1.
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_PLUS);
                    // Packs the target local in the high nibble and the source local in the low
                    // nibble. Example: target 3 and source 4 give 0x34.
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                // A target that was loaded into LV0 must be written back, or the result stays only
                // in the scratch local.
                if (recoveryFlag)
                {
                    // The write-back uses moveLocalVarToVariables, which handles only LOCAL,
                    // GLOBAL and NVM targets.
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }
            // Subtraction follows the same pattern as addition, with the subtraction opcodes.
            if (tkn == "-")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    // The high nibble 0xD selects subtraction for the immediate form.
                    blk.Codes.Add((byte)(0xD0 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    // Example: LV3 - x with x a global gives lv1AddrS = 4, moves x into LV4, then
                    // emits CALC_MINUS and 0x34.
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_MINUS);
                        blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                    }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }
            // Multiplication follows the addition pattern. A constant below 65536 uses the
            // immediate form, and anything else is staged in the next local.
            if (tkn == "*")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    // The high nibble 0xE selects multiplication for the immediate form.
                    blk.Codes.Add((byte)(0xE0 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_MULTI);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }
            // Division follows the addition pattern with the division opcodes.
            if (tkn == "/")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    // The high nibble 0xF selects division for the immediate form.
                    blk.Codes.Add((byte)(0xF0 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_DIVIDE);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }
            // Modulo follows the addition pattern, but its immediate form has its own opcode.
            if (tkn == "%")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    // The immediate modulo takes the local index as a whole byte with no selector
                    // in the high nibble. The comparisons below reuse this opcode with the high
                    // nibbles 0x4 to 0x9.
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    // Example: LV2 % 10 in place emits the modulo opcode, 0x02, 0x0A, 0x00.
                    blk.Codes.Add((byte)lv1AddrT);
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    // A larger constant or any variable source uses a separate modulo opcode with
                    // the usual nibble-packed pair of locals.
                    blk.Codes.Add(EngineConstants.CODE_ECALC_MODULO);
                    blk.Codes.Add((byte)((lv1AddrT<<4)|lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Bitwise AND follows the addition pattern.
            if (tkn=="&")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                // Any constant can be applied as an immediate AND. The selector 0x2 is used when
                // the value fits in 16 bits, and 0x6 with four value bytes otherwise. These match
                // the selectors in ANDLocalX.
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    if (svarS.DefaultValue < 65536)
                    {
                        blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        blk.Codes.Add((byte)(0x20 + lv1AddrT));
                        blk.Codes.Add((byte)svarS.DefaultValue);
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                    }
                    else
                    {
                        blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        // Example: & 0x12345 with the target in LV0 emits 0x60, then 0x45, 0x23,
                        // 0x01, 0x00.
                        blk.Codes.Add((byte)(0x60 + lv1AddrT));
                        blk.Codes.Add((byte)svarS.DefaultValue);
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                        blk.Codes.Add((byte)(svarS.DefaultValue>>16));
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 24));
                    }
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_ANDBIT);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Bitwise OR follows the addition pattern.
            if (tkn=="|")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                // Any constant can be applied as an immediate OR. The selector 0x3 is used for 16
                // bits and 0x7 for 32 bits, matching ORLocalX.
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    if (svarS.DefaultValue < 65536)
                    {
                        blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        blk.Codes.Add((byte)(0x30 + lv1AddrT));
                        blk.Codes.Add((byte)svarS.DefaultValue);
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                    }
                    else
                    {
                        blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                        // Example: LV5 | 0x10000 emits 0x75, then 0x00, 0x00, 0x01, 0x00.
                        blk.Codes.Add((byte)(0x70 + lv1AddrT));
                        blk.Codes.Add((byte)svarS.DefaultValue);
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 16));
                        blk.Codes.Add((byte)(svarS.DefaultValue >> 24));
                    }
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_CALC_LORBIT);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // XOR follows the addition pattern, but always uses the two-local form.
            if (tkn=="^")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                // XOR has no immediate form, so the source is always loaded into a local first.
                SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                if (!moveVarToVar(blk, lvs, svarS))
                {
                    return false;
                }
                blk.Codes.Add(EngineConstants.CODE_CALC_LXOR);
                // Example: LV2 ^ y gives lv1AddrS = 3, moves y into LV3, then emits CALC_LXOR and
                // 0x23.
                blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));

                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Each comparison follows the addition pattern. The result replaces the value in the
            // working local, and it is written back like any other result.
            if (tkn=="!=")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    // The immediate comparisons share the modulo opcode, and the high nibble picks
                    // the test: 0x4 for !=, 0x5 for ==, 0x6 for >, 0x7 for >=, 0x8 for <, 0x9 for
                    // <=.
                    blk.Codes.Add((byte)(0x40+lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_NEQ);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Equality uses selector 0x5 in the immediate form and CODE_COMPARE_EQ otherwise.
            if (tkn=="==")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    // Example: a global g == 7 loads g into LV0, emits 0x50, 0x07, 0x00, and then
                    // stores LV0 back into g.
                    blk.Codes.Add((byte)(0x50+lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_EQ);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Greater-than uses selector 0x6 in the immediate form and CODE_COMPARE_GREATE
            // otherwise.
            if (tkn == ">")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    blk.Codes.Add((byte)(0x60 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_GREATE);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Greater-or-equal uses selector 0x7 in the immediate form and CODE_COMPARE_GREATEEQ
            // otherwise.
            if (tkn == ">=")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    blk.Codes.Add((byte)(0x70 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_GREATEEQ);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Less-than uses selector 0x8 in the immediate form and CODE_COMPARE_LESS otherwise.
            if (tkn == "<")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    blk.Codes.Add((byte)(0x80 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_LESS);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Less-or-equal uses selector 0x9 in the immediate form and CODE_COMPARE_LESEEQ
            // otherwise.
            if (tkn == "<=")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                    && svarT.VariableAddress < 16)
                {
                    lv1AddrT = svarT.VariableAddress;
                    lv1AddrS = lv1AddrT + 1;
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svarS.DefaultValue < 65536)
                {
                    blk.Codes.Add(EngineConstants.CODE_LCALC_MODULO);
                    blk.Codes.Add((byte)(0x90 + lv1AddrT));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                    blk.Codes.Add((byte)(svarS.DefaultValue >> 8));
                }
                else
                {
                    SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                    if (!moveVarToVar(blk, lvs, svarS))
                    {
                        return false;
                    }
                    blk.Codes.Add(EngineConstants.CODE_COMPARE_LESEEQ);
                    blk.Codes.Add((byte)((lv1AddrT << 4) | lv1AddrS));
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            if (tkn == "<<")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                // For shifts, any local target is used in place with no write-back. The next local
                // is used for the source only when the target is below 16.
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    // lv1AddrT becomes the target's own index even at 16 or above, because the
                    // shift opcodes carry a two-byte local index.
                    lv1AddrT = svarT.VariableAddress;
                    if (lv1AddrT < 16)
                    {
                        lv1AddrS = lv1AddrT + 1;
                    }
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    // A constant count is cast to one byte. Example: LV20 << 3 emits the opcode,
                    // 0x14, 0x00, 0x03.
                    blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_LEFT);
                    blk.Codes.Add((byte)(lv1AddrT));
                    blk.Codes.Add((byte)(lv1AddrT >> 8));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                }
                else
                {
                    // A local shift count below 256 is referred to directly. Any other count is
                    // loaded into a local first.
                    if (svarS.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svarS.VariableAddress < 256)
                    {
                        blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_LEFT_R);
                        blk.Codes.Add((byte)(lv1AddrT));
                        blk.Codes.Add((byte)(lv1AddrT >> 8));
                        blk.Codes.Add((byte)(svarS.VariableAddress));
                    }
                    else
                    {
                        // Example: LV20 << g with g a global: lv1AddrS stays 1, so g is moved into
                        // LV1 and the _R form names 1 as the count local.
                        SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                        if (!moveVarToVar(blk, lvs, svarS))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_LEFT_R);
                        blk.Codes.Add((byte)(lv1AddrT));
                        blk.Codes.Add((byte)(lv1AddrT >> 8));
                        blk.Codes.Add((byte)(lv1AddrS));
                    }
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // Right shift mirrors left shift, with the right-shift opcodes.
            if (tkn == ">>")
            {
                int lv1AddrT = 0;
                int lv1AddrS = lv1AddrT + 1;
                bool recoveryFlag = true;
                if (svarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    lv1AddrT = svarT.VariableAddress;
                    if (lv1AddrT < 16)
                    {
                        lv1AddrS = lv1AddrT + 1;
                    }
                    recoveryFlag = false;
                }
                else
                {
                    if (!moveVariablesToLocalX(blk.Codes, svarT, lv1AddrT))
                    {
                        return false;
                    }
                }
                if (svarS.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_RIGHT);
                    blk.Codes.Add((byte)(lv1AddrT));
                    blk.Codes.Add((byte)(lv1AddrT >> 8));
                    blk.Codes.Add((byte)(svarS.DefaultValue));
                }
                else
                {
                    if (svarS.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svarS.VariableAddress < 256)
                    {
                        // Example: LV2 >> LV9 emits the _R opcode, 0x02, 0x00, 0x09, with no
                        // staging.
                        blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_RIGHT_R);
                        blk.Codes.Add((byte)(lv1AddrT));
                        blk.Codes.Add((byte)(lv1AddrT >> 8));
                        blk.Codes.Add((byte)(svarS.VariableAddress));
                    }
                    else
                    {
                        SerialVariables lvs = SerialVariables.parseVariable("LV#" + lv1AddrS);
                        if (!moveVarToVar(blk, lvs, svarS))
                        {
                            return false;
                        }
                        blk.Codes.Add(EngineConstants.CODE_FLOW_SHIFT_LV32_RIGHT_R);
                        blk.Codes.Add((byte)(lv1AddrT));
                        blk.Codes.Add((byte)(lv1AddrT >> 8));
                        blk.Codes.Add((byte)(lv1AddrS));
                    }
                }
                if (recoveryFlag)
                {
                    moveLocalVarToVariables(blk.Codes, svarT, lv1AddrT);
                }
                return true;
            }

            // An unrecognised token emits nothing and returns false.
            return false;
        }
        /// <summary>
        /// Applies one binary operator with arithLV as the accumulator. If the left operand is not
        /// already that local, it is first copied into arithLV, so the result always ends up in
        /// arithLV. The unary tokens "!" and "~" are refused here.
        /// </summary>
        static bool paseOneBlockArithmatic(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk,
            SerialVariables svarT, SerialVariables svarS, string tkn, SerialVariables arithLV)
        {
            // arithNy is the local that the operator acts on. It stays svarT only when svarT is
            // already the local arithLV.
            SerialVariables arithNy = svarT;
            // Example: with arithLV LV2, an svarT of LV2 skips the copy, while a global or LV3 is
            // first copied into LV2.
            if (svarT.VariableRegion != SerialVariables.DATA_REGION.LOCAL  ||  svarT.VariableAddress != arithLV.VariableAddress)
            {
                arithNy = arithLV;
                if (!moveVarToVar(blk, arithNy, svarT))
                {
                    return false;
                }
            }
            if (tkn == "!")
            {
                return false;
            }
            if (tkn == "~")
            {
                return false;
            }

            // svarS is passed on unchanged, so it may be in any region that parseArithmeticLocally
            // and moveVarToVar accept.
            return parseArithmeticLocally(compiler, blk, arithNy, svarS, tkn);
        }
        /// <summary>
        /// Compiles the expression that starts at token index from and stops before end, or at an
        /// unmatched ")". The result is left in local wLV. On success, from points at the closing
        /// ")" or equals end. Operands that need their own evaluation use wLV+1 and wLV+2, so each
        /// bracket level claims higher locals.
        /// </summary>
        public static bool parseAithmaticFullBlock(SerialSmartEngineCompiler compiler , ScriptTokenBlock blk, ref int from, int end, int wLV)
        {
            // arithLV names the accumulator local wLV for the operator calls below.
            SerialVariables arithLV = SerialVariables.parseVariable("LV#" + wLV);
            SerialVariables tempvar = null;

            // An empty range fails before anything is emitted.
            if (from >= end)
            {
                return false;
            }
            // A start past the token list fails as well, which covers an end larger than the list.
            if (from >= blk.FuncToken.Count)
            {
                return false;
            }
            // A leading bracket is compiled recursively into the same local wLV. It must be closed
            // by ")" before end, and from is advanced to that ")".
            if (blk.FuncToken[from].Token == "(")
            {
                // subPoint skips the "(". Example: for ( a + b ) * c with from 0, the inner call
                // compiles a + b into wLV and stops at index 4, the ")".
                int subPoint = from + 1;
                if (!parseAithmaticFullBlock(compiler, blk, ref subPoint, end,wLV))
                {
                    return false;
                }
                // The bracket must close inside the range. Reaching end or the end of the list
                // instead of a ")" fails.
                if (subPoint >= end)
                {
                    return false;
                }
                if (subPoint >= blk.FuncToken.Count)
                {
                    return false;
                }
                if (blk.FuncToken[subPoint].Token != ")")
                {
                    return false;
                }
                // from now rests on the ")", so the operator scan below starts one token past it.
                from = subPoint;
                if ( arithLV== null)
                {
                    return false;
                }
            }
            else
            {
                // A name that is not a variable counts only when the next token is "(". It is then
                // compiled as a function call that leaves its result in wLV. Any other unknown
                // name fails the whole expression.
                tempvar = compiler.getVariable(blk.FuncToken[from].Token);
                if (tempvar == null)
                {
                    if (blk.FuncToken[from+1].Token== "(")
                    {
                        // subPoint starts on the function name. parseFunctionSubBlock advances it,
                        // and from takes its final value, so the operator scan starts one token
                        // later.
                        int subPoint = from;
                        if (!EngineFunctions.parseFunctionSubBlock(compiler ,blk, ref subPoint, end, wLV))
                        {
                            return false;
                        }
                        from = subPoint;
                    }
                    else 
                    {
                        return false;
                    }
                }
                else
                {
                    // A known variable is loaded into wLV as the accumulator's first value.
                    if (!moveVariablesToLocalX(blk.Codes, tempvar, wLV))
                    {
                        return false;
                    }
                }
                if ( arithLV== null)
                {
                    return false;
                }
            }

            // Tokens now alternate between operator and operand. "*", "/" and "%" apply to the
            // accumulator at once. Every other operator first gathers any following run of "*",
            // "/" or "%" on its right operand, which gives those three higher precedence. Example:
            // a + b * c computes b*c in wLV+1, then adds it into wLV.
            int point = from + 1;
            // Each pass consumes one operator and its right operand. point moves by two, or
            // further when a bracket, a call or a run of "*", "/" and "%" is consumed.
            while (point < end)
            {
                // The token is read before the Count check below, so point must already be below
                // FuncToken.Count here. The loop condition only checks end.
                string thisAricthOp = blk.FuncToken[point].Token;
                if (blk.FuncToken.Count <= point)
                {
                    from = point;
                    return true;
                }
                // An unmatched ")" ends this level. It is left for the caller to consume.
                if( thisAricthOp == ")")
                {
                    from = point;
                    return true;
                }
                // An operator with no token after it fails.
                if(( point +1) >= blk.FuncToken.Count)
                {
                    return false;
                }
                // The operand must also lie before end, so a range that stops right after an
                // operator fails.
                if ((point + 1) >= end)
                {
                    return false;
                }

                string nextToken = blk.FuncToken[point + 1].Token;
                // These three operators bind tightest and apply straight to wLV as soon as they
                // are met.
                if (thisAricthOp == "*"
                    || thisAricthOp == "/"
                    || thisAricthOp == "%"
                    )
                {
                    if (nextToken == "(")
                    {
                        // The bracketed right operand is compiled into wLV+1, so the accumulator
                        // in wLV is not overwritten. point then moves past the closing ")".
                        int subPoint = point + 2;
                        if (!parseAithmaticFullBlock(compiler, blk, ref subPoint, end, wLV + 1))
                        {
                            return false;
                        }
                        SerialVariables useLvN;
                            useLvN = SerialVariables.parseVariable("LV#" + (wLV + 1));
                        if (!paseOneBlockArithmatic(compiler, blk, arithLV, useLvN, thisAricthOp, arithLV))
                        {
                            return false;
                        }
                        // subPoint rests on the ")", so point moves to the token after it, which
                        // is the next operator.
                        point = subPoint + 1;
                    }
                    else
                    {
                        SerialVariables useLvN ;
                            // A known variable is used as it is, in whatever region it lives, and
                            // moveVarToVar reads it from there.
                            useLvN = compiler.getVariable(nextToken);
                        if( useLvN== null)
                        {
                            int subPoint = point + 1;
                            // An unknown right operand is compiled as a function call. Its result
                            // is read from the FUNCTION_REPLY_VAR local.
                            if(!EngineFunctions.parseFunctionSubBlock(compiler , blk, ref subPoint, end, EngineFunctions.FUNCTION_REPLY_VAR))
                            {
                                return false;
                            }
                            useLvN = SerialVariables.parseVariable("LV#" + EngineFunctions.FUNCTION_REPLY_VAR);
                            point = subPoint - 1;
                        }
                        if (!paseOneBlockArithmatic(compiler, blk, arithLV, useLvN, thisAricthOp, arithLV))
                        {
                            return false;
                        }
                        // Moves past the operator and its operand to the next operator position.
                        point +=2;
                    }
                }
                else
                {
                    // useLvN names the right operand: a bracket result in wLV+1, a variable, or
                    // the reply local of a call.
                    SerialVariables useLvN = null;
                    if (nextToken == "(")
                    {
                        // subPoint skips the operator and the "(". After the recursive call it
                        // rests on ")", and point is set one token back so the point += 2 below
                        // lands past the ")".
                        int subPoint = point + 2;
                        if (!parseAithmaticFullBlock(compiler, blk, ref subPoint, end, wLV + 1))
                        {
                            return false;
                        }
                        useLvN = SerialVariables.parseVariable("LV#" + (wLV + 1));
                        point = subPoint - 1;
                    }
                    else
                    {
                        useLvN = compiler.getVariable(nextToken);
                        if (useLvN == null)
                        {
                            int subPoint = point + 1;
                            if (!EngineFunctions.parseFunctionSubBlock(compiler, blk, ref subPoint, end, EngineFunctions.FUNCTION_REPLY_VAR))
                            {
                                return false;
                            }
                            useLvN = SerialVariables.parseVariable("LV#" + EngineFunctions.FUNCTION_REPLY_VAR);
                            point = subPoint - 1;
                        }
                    }

                    // Checks whether the right operand is followed by "*", "/" or "%". If so, that
                    // operand binds to the multiplicative chain before the lower-precedence
                    // operator is applied.
                    if (( point + 2) < blk.FuncToken.Count)
                    {
                        if ((point + 2) < end)
                        {
                            // point + 2 is the token after the right operand. Example: in a + b *
                            // c, point is 1, so index 3 holds "*".
                            string nextArith = blk.FuncToken[point + 2].Token;
                            if ( nextArith== "*"
                                ||  nextArith== "/"
                                ||  nextArith== "%"
                                )
                            {
                                // A trailing "*", "/" or "%" with no operand after it fails the
                                // statement.
                                if( (point + 3) >= blk.FuncToken.Count)
                                {
                                    return false;
                                }
                                if( (point + 3) >= end)
                                {
                                    return false;
                                }

                                SerialVariables rightVar = null;

                                // The right operand is copied into wLV+1 so that the chain can
                                // accumulate there. Each further factor is placed in wLV+2.
                                moveVariablesToLocalX(blk.Codes, useLvN, wLV + 1);
                                // From here on, useLvN names wLV+1. The chain updates that local
                                // in place, and the outer operator reads it afterwards.
                                useLvN = SerialVariables.parseVariable("LV#" + (wLV + 1));

                                // Folds a run such as b * c / d into wLV+1. The loop ends when the
                                // next token is not "*", "/" or "%", or when the token list runs
                                // out.
                                do
                                {
                                    // point + 3 is the chain's next operand, one token past its
                                    // operator.
                                    if (blk.FuncToken[point + 3].Token == "(")
                                    {
                                        // A bracketed factor is compiled into wLV+2, so that
                                        // neither wLV nor the partial result in wLV+1 is touched.
                                        int subPoint = point + 4;
                                        if (!parseAithmaticFullBlock(compiler, blk, ref subPoint, end, wLV + 2))
                                        {
                                            return false;
                                        }
                                        rightVar = SerialVariables.parseVariable("LV#" + (wLV + 2));

                                        // With point at subPoint - 1, point + 2 lands on the token
                                        // after the ")" for the next operator check.
                                        point = subPoint - 1;
                                    }
                                    else
                                    {
                                        rightVar = compiler.getVariable(blk.FuncToken[point + 3].Token);
                                        if (rightVar == null)
                                        {
                                            int subPoint = point + 3;
                                            if (!EngineFunctions.parseFunctionSubBlock(compiler, blk, 
                                                ref subPoint, end, EngineFunctions.FUNCTION_REPLY_VAR))
                                            {
                                                return false;
                                            }

                                            rightVar = SerialVariables.parseVariable("LV#" + EngineFunctions.FUNCTION_REPLY_VAR);
                                            // subPoint - 3 offsets the point += 2 below, so that
                                            // point + 2 ends at subPoint + 1, just past the call.
                                            point = subPoint - 3;


                                        }
                                        moveVariablesToLocalX(blk.Codes, rightVar, wLV + 2);
                                        // point moves onto the chain operator just handled, so
                                        // point + 2 is the token after this factor.
                                        point += 2;
                                    }

                                    // Applies the chain operator with useLvN as its own
                                    // accumulator, so the product or quotient builds up in wLV+1.
                                    paseOneBlockArithmatic(compiler, blk, useLvN, rightVar, nextArith, useLvN);

                                    // Running out of tokens ends the chain.
                                    if ( (point+2) >= blk.FuncToken.Count)
                                    {
                                        break;
                                    }

                                    nextArith = blk.FuncToken[point + 2].Token;
                                } while ((nextArith == "*") || (nextArith == "/") || (nextArith == "%"));
                                // Steps past the last chain operand, so point lands on the next
                                // operator, which has lower precedence.
                                point += 2;
                            }
                            else
                            {
                                // No chain follows, so point moves from this operator to the next
                                // one.
                                point += 2;
                            }
                        }
                        else
                        {
                            point += 2;
                        }
                    }
                    else
                    {
                        point += 2;
                    }

                    // Only these operators, plus "<=" below, may combine the accumulator with the
                    // gathered right operand. Any other token at an operator position fails
                    // compilation.
                    if ( thisAricthOp == "+"
                        || thisAricthOp == "-"

                        || thisAricthOp == "&"
                        || thisAricthOp == "|"
                        || thisAricthOp == "^"


                        || thisAricthOp == "!="
                        || thisAricthOp == "=="
                        || thisAricthOp == ">="
                        || thisAricthOp == ">"
                        || thisAricthOp == "<")

                    {
                        // Combines wLV with the right operand. That operand is a variable, the
                        // reply local of a call, or wLV+1 holding a bracket or chain result.
                        paseOneBlockArithmatic(compiler, blk, arithLV, useLvN, thisAricthOp, arithLV);
                    }
                    else if( thisAricthOp== "<=")
                    {
                        paseOneBlockArithmatic(compiler, blk, arithLV, useLvN, "<=" , arithLV);
                    }
                    else
                    {
                        return false;
                    }


                }
            }

            // Reaching end means the whole range was consumed. from is set to end for the caller.
            from = end;
            return true;
        }


        /// <summary>
        /// Compiles one assignment statement. Token 0 is the target and token 1 the operator.
        /// </summary>
        public static bool parseAithmaticEqualBlock(SerialSmartEngineCompiler compiler ,ScriptTokenBlock blk)
        {
            // A statement needs at least a target and an operator token.
            if( blk.FuncToken.Count <2)
            {
                return false;
            }


            string mainSymbol = blk.FuncToken[1].Token;
            int tokenCount = blk.FuncToken.Count;

            // Token 0 must name a known variable. An unknown target fails before anything is
            // emitted.
            SerialVariables tempVarT = compiler.getVariable(blk.FuncToken[0].Token);

            if ( tempVarT == null)
            {
                return false;
            }
            // Constants, NVRAM variables and ADDRESS-typed variables cannot be assigned to, so the
            // statement is rejected.
            if ( tempVarT.VariableRegion== SerialVariables.DATA_REGION.CONSTANT)
            {
                return false;
            }

            if (tempVarT.VariableRegion == SerialVariables.DATA_REGION.NVRAM)
            {
                return false;
            }

            if ( tempVarT.VariableDataType== SerialVariables.DATA_TYPE.ADDRESS )
            {
                return false;
            }

            if( mainSymbol== "++")
            {
                // ++ and -- are compiled as += 1 and -= 1, using the variable the compiler returns
                // for "1".
                return parseArithmeticLocally(compiler, blk, tempVarT ,  compiler.getVariable("1") , "+");
            }

            if (mainSymbol == "--")
            {
                return parseArithmeticLocally(compiler, blk, tempVarT, compiler.getVariable("1"), "-");
            }

            // Every other form needs at least one token on the right-hand side.
            if (blk.FuncToken.Count < 3)
            {
                return false;
            }

            // (var1) = (@) [(bank2)(ptr2)] 
            if (tokenCount == 6 
                && mainSymbol == "="
                && blk.FuncToken[3].Token == "["
                && blk.FuncToken[5].Token == "]")
            {
                // Handles a table read such as x = tbl [ i ] from code memory. It applies only
                // when tbl lives in the CODE region.
                SerialVariables bankVar = compiler.getVariable(blk.FuncToken[2].Token);
                // If the table is not in CODE, the statement falls through to the general handling
                // below.
                if (bankVar.VariableRegion== SerialVariables.DATA_REGION.CODE)
                {
                    // The label combines the table name, the current code offset and the source
                    // line. This makes it unique per use, and it is stored on the block for the
                    // instruction emitted next.
                    string preSetlabel = bankVar.VariableName + "." + blk.Codes.Count + ".A24JUMP." + blk.FuncToken[0].LineNo;
                    blk.JumpToLabelCode = preSetlabel;

                    // This is the instruction tied to the label above. Selector 0x10 is followed
                    // by four zero operand bytes.
                    blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                    blk.Codes.Add((byte)(0x10));
                    blk.Codes.Add((byte)0);
                    blk.Codes.Add((byte)0);
                    blk.Codes.Add((byte)0);
                    blk.Codes.Add((byte)0);


                    // Token 4 is the index between the brackets.
                    SerialVariables point2Var = compiler.getVariable(blk.FuncToken[4].Token);
                    bool useLV1 = false;
                    // An index constant below 256 fits in the one-byte operand of the 0x30 form.
                    // The low nibble holds the element size, taken from the table's type: 1 for
                    // BYTE, 2 for SHORT, 4 for INT, and 1 for any other type.
                    if ( point2Var.VariableRegion== SerialVariables.DATA_REGION.CONSTANT && point2Var.DefaultValue<256)
                    {
                        // Example: a SHORT table with constant index 5, read into LV3, emits the
                        // opcode, 0x32, 0x03, 0x05.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        if(bankVar.VariableDataType == SerialVariables.DATA_TYPE.BYTE)
                        {
                            blk.Codes.Add((byte)(0x30 | 1));
                        }
                        else if (bankVar.VariableDataType == SerialVariables.DATA_TYPE.SHORT)
                        {
                            blk.Codes.Add((byte)(0x30 | 2));
                        }
                        else if (bankVar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                        {
                            blk.Codes.Add((byte)(0x30 | 4));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x30 | 1));
                        }
                    }
                    else
                    {
                        if (point2Var.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                        {
                            // A larger constant index is loaded with selector 0xB0, its bytes
                            // written most significant first. The 0x20 form is then used with
                            // useLV1 set.
                            blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                            blk.Codes.Add((byte)(0xB0));
                            blk.Codes.Add((byte)(point2Var.DefaultValue>>24));
                            blk.Codes.Add((byte)(point2Var.DefaultValue>>16));
                            blk.Codes.Add((byte)(point2Var.DefaultValue>>8));
                            blk.Codes.Add((byte)(point2Var.DefaultValue));
                            useLV1 = true;
                        }
                        else if (point2Var.VariableRegion!= SerialVariables.DATA_REGION.LOCAL || point2Var.VariableAddress > 255)
                        {
                            // An index that is not a local below 256 is loaded into LV1 first.
                            moveVariablesToLocalX(blk.Codes,point2Var, 1);
                            useLV1 = true;
                        }

                        // Example: a BYTE table indexed by LV6 and read into LV3 emits the opcode,
                        // 0x21, 0x03, 0x06.
                        blk.Codes.Add(EngineConstants.CODE_MOVE_16_CODE_TO_LV32);
                        if (bankVar.VariableDataType == SerialVariables.DATA_TYPE.BYTE)
                        {
                            blk.Codes.Add((byte)(0x20 | 1));
                        }
                        else if (bankVar.VariableDataType == SerialVariables.DATA_TYPE.SHORT)
                        {
                            blk.Codes.Add((byte)(0x20 | 2));
                        }
                        else if (bankVar.VariableDataType == SerialVariables.DATA_TYPE.INT)
                        {
                            blk.Codes.Add((byte)(0x20 | 4));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x20 | 1));
                        }
                    }

                    // A local target below 256 receives the value directly. Any other target
                    // receives it in LV0, which is then copied out below.
                    if ( tempVarT.VariableRegion== SerialVariables.DATA_REGION.LOCAL && tempVarT.VariableAddress< 256)
                    {
                        // The target operand takes one byte, so only a local below 256 can be
                        // named here.
                        blk.Codes.Add((byte)(tempVarT.VariableAddress));
                    }
                    else
                    {
                        blk.Codes.Add((byte)0);
                    }
                    if (useLV1)
                    {
                        blk.Codes.Add((byte)0);
                    }
                    else
                    {
                        if (point2Var.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && point2Var.DefaultValue < 256)
                        {
                            blk.Codes.Add((byte)(point2Var.DefaultValue));
                        }
                        else
                        {
                            blk.Codes.Add((byte)((point2Var.VariableAddress)));
                        }
                    }
                    // A local target below 256 already holds the value. Only other targets need
                    // the copy from LV0.
                    if (tempVarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL && tempVarT.VariableAddress <= 255)
                    {
                        return true;
                    }

                    return moveLocalVarToVariables(blk.Codes, tempVarT, 0);

                }
            }

            // Three tokens form a plain or compound assignment from one operand. Any symbol not
            // matched below falls through to the general path.
            if ( tokenCount == 3)
            {
                // useLVar may be null when token 2 is not a variable. The "=" case then fails
                // inside moveVarToVar before emitting anything.
                SerialVariables useLVar = compiler.getVariable(blk.FuncToken[2].Token);


                if (mainSymbol == "=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "=");
                }
                if (mainSymbol == "+=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT,  useLVar, "+");
                }
                if (mainSymbol == "-=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "-");
                }
                if (mainSymbol == "*=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "*");
                }
                if (mainSymbol == "/=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "/");
                }
                if (mainSymbol == "%=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "%");
                }
                if (mainSymbol == "&=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "&");
                }
                if (mainSymbol == "|=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "|");
                }
                if (mainSymbol == "^=")
                {
                    return parseArithmeticLocally(compiler, blk, tempVarT, useLVar, "^");
                }
                // "x != y" and "x =! y" load y into the working local, then apply the selector
                // 0x10 to it. "~=" and "=~" do the same with the selector 0x00.
                if (mainSymbol == "!=" || mainSymbol == "=!")
                {
                    // This is the same working-local choice as in parseArithmeticLocally. A local
                    // target below 16 is used in place, and any other target goes through LV0 and
                    // is written back.
                    int lv1AddrT = 0;
                    bool recoveryFlag = true;

                    if (tempVarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                        && tempVarT.VariableAddress < 16)
                    {
                        lv1AddrT = tempVarT.VariableAddress;
                        recoveryFlag = false;
                    }
                    // The load is skipped only when y is already the in-place working local.
                    // Otherwise y's DefaultValue is loaded as an immediate.
                    if( (useLVar.VariableRegion != SerialVariables.DATA_REGION.LOCAL) 
                        || (useLVar.VariableAddress!= lv1AddrT)
                        || recoveryFlag)
                    {
                        if (!setConstantDataToLocalVar(blk.Codes, lv1AddrT, (uint)useLVar.DefaultValue))
                        {
                            return false;
                        }
                    }
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    // Example: a target of LV4 emits the opcode and 0x14.
                    blk.Codes.Add((byte)(0x10 | lv1AddrT));

                    if (recoveryFlag)
                    {
                        moveLocalVarToVariables(blk.Codes, tempVarT, lv1AddrT);
                    }
                    return true;
                }
                if (mainSymbol == "~=" || mainSymbol == "=~")
                {
                    int lv1AddrT = 0;
                    bool recoveryFlag = true;

                    if (tempVarT.VariableRegion == SerialVariables.DATA_REGION.LOCAL
                        && tempVarT.VariableAddress < 16)
                    {
                        lv1AddrT = tempVarT.VariableAddress;
                        recoveryFlag = false;
                    }
                    if ((useLVar.VariableRegion != SerialVariables.DATA_REGION.LOCAL)
                        || (useLVar.VariableAddress != lv1AddrT)
                        || recoveryFlag)
                    {
                        if (!setConstantDataToLocalVar(blk.Codes, lv1AddrT, (uint)useLVar.DefaultValue))
                        {
                            return false;
                        }
                    }
                    blk.Codes.Add(EngineConstants.CODE_CONDITION_SET_CTRL_OR);
                    // Example: a target of LV4 emits the opcode and 0x04.
                    blk.Codes.Add((byte)(0x00 | lv1AddrT));

                    if (recoveryFlag)
                    {
                        moveLocalVarToVariables(blk.Codes, tempVarT, lv1AddrT);
                    }
                    return true;
                }
            }

            // Handles "x = f ( )", a call with no arguments. The call starts at token 2.
            if (mainSymbol == "=" && tokenCount== 5)
            {
                if( blk.FuncToken[3].Token=="(" && blk.FuncToken[4].Token==")")
                {
                    // point starts on the function name at token 2, and parseFunctionSubBlock
                    // advances it.
                    int point = 2;
                    if (!EngineFunctions.parseFunctionSubBlock(compiler, blk, ref point 
                        , blk.FuncToken.Count, 0))
                    {
                        return false;
                    }

                    // The copy is skipped when the target is itself the reply local, because the
                    // result is already there.
                    if (tempVarT.VariableRegion != SerialVariables.DATA_REGION.LOCAL
                        || tempVarT.VariableAddress != EngineFunctions.FUNCTION_REPLY_VAR)
                    {
                        moveLocalVarToVariables(blk.Codes,tempVarT, EngineFunctions.FUNCTION_REPLY_VAR);
                    }

                    return true;

                }

            }

            // Handles "x = a op b". The result is computed in LV0 and then moved into x, so a and
            // b are read before x changes.
            if (mainSymbol == "=" && tokenCount== 5)
            {
                // Reached only when tokens 3 and 4 are not "(" and ")", because the block above
                // returns whenever they are. Every five-token "=" statement returns here or above.
                SerialVariables operandT = compiler.getVariable(blk.FuncToken[2].Token);
                SerialVariables operandS = compiler.getVariable(blk.FuncToken[4].Token);


                SerialVariables arithNy = tempVarT;
                // Token 3 is the operator between the two operands.
                string arithOP = blk.FuncToken[3].Token;

                // LV0 is always the accumulator here, whatever the target is.
                arithNy = SerialVariables.parseVariable("LV#" + 0);

                // Example: x = a - b copies a into LV0, subtracts b from it, then moves LV0 into
                // x.
                if (!paseOneBlockArithmatic(compiler, blk,  operandT, operandS, arithOP , arithNy))
                {
                    return false;
                }

                return moveVarToVar(blk, tempVarT, arithNy);

            }

            // A compound assignment loads its target into LV0 first and computes the right side
            // in LV1, as for a bracketed operand, so the target is read before LV1 and up change.
            bool compound = mainSymbol == "+=" || mainSymbol == "-=" || mainSymbol == "*=" || mainSymbol == "/="
                || mainSymbol == "%=" || mainSymbol == "&=" || mainSymbol == "|=" || mainSymbol == "^=";
            // Reached by "=" or a compound operator when the right side is longer than one operand
            // and not one of the five-token forms above.
            if (compound && !moveVariablesToLocalX(blk.Codes, tempVarT, 0))
            {
                return false;
            }
            // The right side starts at token 2 and runs to the end of the token list.
            int p = 2;
            if (!parseAithmaticFullBlock(compiler, blk ,ref p , blk.FuncToken.Count , compound ? 1 : 0))
            {
                return false;
            }
            // Substring(0, 1) turns "+=" into "+", and likewise for the other compound symbols.
            // Example: x += a * b loads x into LV0, computes a * b in LV1, adds LV1 into LV0, then
            // stores LV0 into x.
            if (compound && !paseOneBlockArithmatic(compiler, blk, SerialVariables.parseVariable("LV#" + 0),
                SerialVariables.parseVariable("LV#" + 1), mainSymbol.Substring(0, 1), SerialVariables.parseVariable("LV#" + 0)))
            {
                return false;
            }

            // For "=", the result already sits in LV0 because wLV was 0.
            return moveVarToVar(blk, tempVarT, SerialVariables.parseVariable("LV#" + 0));


        }
    }
}
