/*
 * Builds instruction byte streams for a small interpreted engine by appending opcodes and operands
 * to a List<Byte> owned by the caller. The class keeps no state, so calls can be made in any
 * order, and each call only appends at the end of the list. Multi-byte operands are always written
 * low byte first. Most methods check their operand ranges and return false before appending
 * anything when a check fails, and return true otherwise. The DALI helpers build a command frame
 * as a byte array and pass it to sendDALICommand, which wraps it in one engine instruction.
 */
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.smartengine
{
    /// <summary>
    /// Each method appends one encoded instruction, except DALI102SetFadeTime, which appends two.
    /// The caller owns the list and must track positions and branch targets itself.
    /// </summary>
    public class EngineAssembler
    {
        /// <summary>
        /// Selects the comparison for the conditional jumps. The four And members are accepted only
        /// by the two ..._AndN methods; conditionJumpIfSmallLocal refuses them.
        /// </summary>
        public enum Conditions
        {
            Equal,                  // ==
            NotEqual,               // !=
            Greater,                // >
            GreaterEqual,           // >=
            Smaller,                // <
            SmallerEqual,           // <=
            AndNEqualZero,          // & == 0
            AndNNotZero,            // & != 0 (as 32bit value for unsigned)
            AndN16EqualZero,        // & == 0
            AndN16NotZero,          // & != 0 (as 16bit value for signeditem)
        }
        /// <summary>
        /// Selects the operation for the arithmetic encoders. Not and BitReverse are unary in
        /// arithmaticSmallLocals. AndNotZero and AndEqualZero get opcodes only in
        /// arithmaticSmallLocal_WithN.
        /// </summary>
        public enum Arithmatics
        {
            Equal,                  // =
            Add,                    // =+
            Sub,                    // =-
            Multiply,               // =*
            Divide,                 // =/
            And,                    // =&
            Or,                     // =|
            Xor,                    // =^
            Not,                    // = ~
            BitReverse,             // = ~bit
            AndNotZero, // & != V
            AndEqualZero, // & == V
        }
        /// <summary>
        /// Emits the two bytes 0, 0. returnFromFunction differs only in its second byte, 1, and the
        /// branch and conditional-jump encoders start with the same 0 byte.
        /// </summary>
        public bool terminateThread(List<Byte> codes)
        {
            codes.Add(0);
            codes.Add(0);
            return true;
        }
        public bool returnFromFunction(List<Byte> codes)
        {
            codes.Add(0);
            codes.Add(1);
            return true;
        }
        /// <summary>
        /// Encodes a branch by a signed offset, choosing one of three forms by sign and size: 0, 2
        /// plus a 16-bit forward offset; 0, 3 plus the 16-bit magnitude of a backward offset down
        /// to -65535; or, below that, the 0 byte followed by a 4-byte word. No input is refused, so
        /// it always returns true.
        /// </summary>
        public bool relativeBranch(List<Byte> codes, int addr)
        {
            codes.Add(0);
            if (addr >= 0)
            {
                // Only the low 16 bits of addr are written here; for example, 0x0120 gives 0, 2,
                // 0x20, 0x01.
                codes.Add(2);
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
            }
            else
            if (addr < -65535)
            {
                // A negative offset beyond 16 bits is written as a 4-byte little-endian word after
                // the leading 0, with the top nibble forced to 7.
                addr = (7 << 28) | (addr & 0x0FFFFFFF);
                // For addr = -70000 (0xFFFEEE90), the masked word is 0x7FFEEE90, written as 0x90,
                // 0xEE, 0xFE, 0x7F.
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
                codes.Add((byte)((addr >> 16) & 0xff));
                codes.Add((byte)((addr >> 24) & 0xff));
            }
            else
            {
                // The magnitude is stored, so -10 becomes 0, 3, 0x0A, 0x00, and -65535 still fits
                // here as 0xFF, 0xFF.
                addr = 0 - addr;
                codes.Add(3);
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
            }
            return true;
        }
        /// <summary>
        /// Encodes a jump to an absolute address. Addresses of 65536 and up use 0, 5 and a full
        /// 32-bit word, while smaller ones are folded into a single 4-byte word tagged with 0x78 in
        /// its top byte, with no leading 0.
        /// </summary>
        public bool absoluteBranch(List<Byte> codes, UInt32 addr)
        {
            if (addr >= 65536)
            {
                codes.Add(0);
                codes.Add(5);
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
                codes.Add((byte)((addr >> 16) & 0xff));
                codes.Add((byte)((addr >> 24) & 0xff));
            }
            else
            if (addr < 134217727)
            {
                // For addr 0x1234 this writes 0x34, 0x12, 0x00, 0x78. The 0x78 top byte, not a 0
                // prefix, marks the instruction, so it is four bytes long against six for the long
                // form.
                addr = 0x78000000u | addr;
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
                codes.Add((byte)((addr >> 16) & 0xff));
                codes.Add((byte)((addr >> 24) & 0xff));
            }
            else
            {
                codes.Add(0);
                codes.Add(4);
                codes.Add((byte)(addr & 0xff));
                codes.Add((byte)((addr >> 8) & 0xff));
            }
            return true;
        }
        /// <summary>
        /// Encodes a compare of local lvTg (0..15) with the 16-bit immediate nVal plus a 16-bit
        /// jump target, using the signed ordering opcodes 0x30 to 0x60. The target is written as
        /// given, unlike the unsigned variant, which adds 6.
        /// </summary>
        public bool conditionJumpIfSmallLocalAndN_Signed(List<Byte> codes, int lvTg, int nVal, int addr, Conditions func)
        {
            // This returns false when either value is out of range.
            if (lvTg >= 16 || nVal >= 65536)
                return false;
            if (addr > 65535)
                return false;
            codes.Add(0);
            // Comparing local 0 with 0 has a compact two-byte form, 0 plus one of 6 to 11, which
            // carries neither nVal nor addr. The And conditions skip this form and use the full
            // one.
            if (lvTg == 0 && nVal == 0)
            {
                if (func == Conditions.Equal)
                {
                    codes.Add(6);
                    return true;
                }
                if (func == Conditions.NotEqual)
                {
                    codes.Add(7);
                    return true;
                }
                if (func == Conditions.Greater)
                {
                    codes.Add(8);
                    return true;
                }
                if (func == Conditions.Smaller)
                {
                    codes.Add(9);
                    return true;
                }
                if (func == Conditions.GreaterEqual)
                {
                    codes.Add(10);
                    return true;
                }
                if (func == Conditions.SmallerEqual)
                {
                    codes.Add(11);
                    return true;
                }
            }
            // local
            if (func == Conditions.Equal)
                codes.Add((byte)(0x10 | (lvTg & 0x0f)));
            if (func == Conditions.NotEqual)
                codes.Add((byte)(0x20 | (lvTg & 0x0f)));
            if (func == Conditions.Greater)
                codes.Add((byte)(0x30 | (lvTg & 0x0f)));
            if (func == Conditions.GreaterEqual)
                codes.Add((byte)(0x40 | (lvTg & 0x0f)));
            if (func == Conditions.Smaller)
                codes.Add((byte)(0x50 | (lvTg & 0x0f)));
            if (func == Conditions.SmallerEqual)
                codes.Add((byte)(0x60 | (lvTg & 0x0f)));
            if (func == Conditions.AndNEqualZero)
                codes.Add((byte)(0xb0 | (lvTg & 0x0f)));
            if (func == Conditions.AndNNotZero)
                codes.Add((byte)(0xc0 | (lvTg & 0x0f)));
            if (func == Conditions.AndN16EqualZero)
                codes.Add((byte)(0xd0 | (lvTg & 0x0f)));
            if (func == Conditions.AndN16NotZero)
                codes.Add((byte)(0xe0 | (lvTg & 0x0f)));
            // The full form is six bytes: 0, the condition nibble with lvTg, nVal low and high,
            // then addr low and high. For lvTg 3, nVal 100, addr 0x0200 and Greater, the bytes are
            // 0, 0x33, 0x64, 0x00, 0x00, 0x02.
            codes.Add((byte)(nVal & 0x0ff));
            codes.Add((byte)((nVal >> 8) & 0x0ff));
            codes.Add((byte)(addr & 0x0ff));
            codes.Add((byte)((addr >> 8) & 0x0ff));
            return true;
        }
        /// <summary>
        /// Uses the same layout as the signed variant, but Greater to SmallerEqual map to 0x70 to
        /// 0xA0 instead of 0x30 to 0x60. Equal, NotEqual and the And tests share opcodes with the
        /// signed form, and there is no compact two-byte case.
        /// </summary>
        public bool conditionJumpIfSmallLocalAndN_Unsigned(List<Byte> codes, int lvTg, int nVal, int addr, Conditions func)
        {
            if (lvTg >= 16 || nVal >= 65536)
                return false;
            if (addr + 6 > 65535)
                return false;
            // The stored target is addr + 6, and 6 is this instruction's length in bytes. The
            // range check above runs on the adjusted value, so addr may be at most 65529. For addr
            // 0x0100, the target bytes written are 0x06, 0x01.
            addr += 6;
            codes.Add(0);
            // local
            if (func == Conditions.Equal)
                codes.Add((byte)(0x10 | (lvTg & 0x0f)));
            if (func == Conditions.NotEqual)
                codes.Add((byte)(0x20 | (lvTg & 0x0f)));
            if (func == Conditions.Greater)
                codes.Add((byte)(0x70 | (lvTg & 0x0f)));
            if (func == Conditions.GreaterEqual)
                codes.Add((byte)(0x80 | (lvTg & 0x0f)));
            if (func == Conditions.Smaller)
                codes.Add((byte)(0x90 | (lvTg & 0x0f)));
            if (func == Conditions.SmallerEqual)
                codes.Add((byte)(0xa0 | (lvTg & 0x0f)));
            if (func == Conditions.AndNEqualZero)
                codes.Add((byte)(0xb0 | (lvTg & 0x0f)));
            if (func == Conditions.AndNNotZero)
                codes.Add((byte)(0xc0 | (lvTg & 0x0f)));
            if (func == Conditions.AndN16EqualZero)
                codes.Add((byte)(0xd0 | (lvTg & 0x0f)));
            if (func == Conditions.AndN16NotZero)
                codes.Add((byte)(0xe0 | (lvTg & 0x0f)));
            codes.Add((byte)(nVal & 0x0ff));
            codes.Add((byte)((nVal >> 8) & 0x0ff));
            codes.Add((byte)(addr & 0x0ff));
            codes.Add((byte)((addr >> 8) & 0x0ff));
            return true;
        }
        /// <summary>
        /// Compares two locals, both 0..15, and jumps to a 16-bit target in four bytes with no 0
        /// prefix: opcode 1 to 6 for the six comparisons, one byte packing both locals, then the
        /// target.
        /// </summary>
        public bool conditionJumpIfSmallLocal(List<Byte> codes, int lvTg, int lvSrc, int addr, Conditions func)
        {
            if (lvTg >= 16 || lvSrc >= 16)
                return false;
            if (addr > 65535)
                return false;
            // The And conditions have no opcode in this form and are refused.
            if (func == Conditions.AndNEqualZero || func == Conditions.AndNNotZero
                || func == Conditions.AndN16EqualZero || func == Conditions.AndN16NotZero)
                return false;
            if (func == Conditions.Equal)
                codes.Add(0x01);
            if (func == Conditions.NotEqual)
                codes.Add(0x02);
            if (func == Conditions.Greater)
                codes.Add(0x03);
            if (func == Conditions.GreaterEqual)
                codes.Add(0x04);
            if (func == Conditions.Smaller)
                codes.Add(0x05);
            if (func == Conditions.SmallerEqual)
                codes.Add(0x06);
            // lvTg goes in the high nibble and lvSrc in the low nibble, so lvTg 2 with lvSrc 5
            // gives 0x25.
            codes.Add((byte)(((lvTg << 4) & 0xf0) | (lvSrc & 0x0f)));
            codes.Add((byte)(addr & 0x0ff));
            codes.Add((byte)((addr >> 8) & 0x0ff));
            return true;
        }
        /// <summary>
        /// Encodes a binary operation between two locals as opcode 7 to 14, followed by a byte with
        /// lvTg in the high nibble and lvSrc in the low nibble; for example, Add with lvTg 3 and
        /// lvSrc 4 gives 8, 0x34. Not and BitReverse use opcode 15 and encode only lvSrc.
        /// </summary>
        public bool arithmaticSmallLocals(List<Byte> codes, int lvTg, int lvSrc, Arithmatics func)
        {
            // The unary forms below do not encode lvTg, so only lvSrc limits them.
            if (lvSrc >= 16 || (lvTg >= 16 && func != Arithmatics.Not && func != Arithmatics.BitReverse))
                return false;
            if (func == Arithmatics.Equal)
                codes.Add(7);
            if (func == Arithmatics.Add)
                codes.Add(8);
            if (func == Arithmatics.Sub)
                codes.Add(9);
            if (func == Arithmatics.Multiply)
                codes.Add(10);
            if (func == Arithmatics.Divide)
                codes.Add(11);
            if (func == Arithmatics.And)
                codes.Add(12);
            if (func == Arithmatics.Or)
                codes.Add(13);
            if (func == Arithmatics.Xor)
                codes.Add(14);
            // Opcode 15 is the same 0x0F prefix that arithmaticSmallLocal_WithN uses. The second
            // byte's high nibble, 0 here and 1 for Not, keeps these unary forms apart from the
            // immediate forms, which use nibbles 2 and up.
            if (func == Arithmatics.BitReverse)
            {
                codes.Add(15);
                codes.Add((byte)((0x00) | (lvSrc & 0x0f)));
                return true;
            }
            if (func == Arithmatics.Not)
            {
                codes.Add(15);
                codes.Add((byte)((0x10) | (lvSrc & 0x0f)));
                return true;
            }
            codes.Add((byte)(((lvTg << 4) & 0xf0) | (lvSrc & 0x0f)));
            return true;
        }
        /// <summary>
        /// Encodes an operation between local lvTg (0..15) and the immediate Nval under the 0x0F
        /// prefix, with the operation in the high nibble of the second byte and lvTg in its low
        /// nibble. Add, Sub, Multiply and Divide accept only values below 65536 and return false
        /// for larger ones, while the bitwise forms switch to a 32-bit operand instead.
        /// </summary>
        public bool arithmaticSmallLocal_WithN(List<Byte> codes, int lvTg, int Nval, Arithmatics func)
        {
            if (lvTg >= 16)
                return false;
            if (func == Arithmatics.Add)
            {
                if (Nval >= 65536)
                    return false;
                // Adding 500 to local 2 gives 0x0F, 0xC2, 0xF4, 0x01. Sub, Multiply and Divide use
                // nibbles D, E and F with the same layout.
                codes.Add(0x0f);
                codes.Add((byte)((0xc0) | (lvTg & 0x0f)));
                codes.Add((byte)(Nval & 0x0ff));
                codes.Add((byte)((Nval >> 8) & 0x0ff));
                return true;
            }
            if (func == Arithmatics.Sub)
            {
                if (Nval >= 65536)
                    return false;
                codes.Add(0x0f);
                codes.Add((byte)(0xd0 | (lvTg & 0x0f)));
                codes.Add((byte)(Nval & 0x0ff));
                codes.Add((byte)((Nval >> 8) & 0x0ff));
                return true;
            }
            if (func == Arithmatics.Multiply)
            {
                if (Nval >= 65536)
                    return false;
                codes.Add(0x0f);
                codes.Add((byte)(0xe0 | (lvTg & 0x0f)));
                codes.Add((byte)(Nval & 0x0ff));
                codes.Add((byte)((Nval >> 8) & 0x0ff));
                return true;
            }
            if (func == Arithmatics.Divide)
            {
                if (Nval >= 65536)
                    return false;
                codes.Add(0x0f);
                codes.Add((byte)(0xf0 | (lvTg & 0x0f)));
                codes.Add((byte)(Nval & 0x0ff));
                codes.Add((byte)((Nval >> 8) & 0x0ff));
                return true;
            }
            if (func == Arithmatics.And)
            {
                // Values below 65536, negatives included, take the four-byte direct form with
                // nibble 2, keeping only the low 16 bits. Larger values take the six-byte pointed
                // form with nibble 6, carrying all 32 bits; for example, And with 0x12345 on local
                // 1 gives 0x0F, 0x61, 0x45, 0x23, 0x01, 0x00.
                if (Nval < 65536)
                {
                    // direct value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x20 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                }
                else
                {
                    // pointed value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x60 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                    codes.Add((byte)((Nval >> 16) & 0x0ff));
                    codes.Add((byte)((Nval >> 24) & 0x0ff));
                }
                return true;
            }
            if (func == Arithmatics.Or)
            {
                // Uses the same direct or pointed split as And, with nibble 3 for the direct form
                // and 7 for the pointed one.
                if (Nval < 65536)
                {
                    // direct value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x30 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                }
                else
                {
                    // pointed value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x70 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                    codes.Add((byte)((Nval >> 16) & 0x0ff));
                    codes.Add((byte)((Nval >> 24) & 0x0ff));
                }
                return true;
            }
            if (func == Arithmatics.AndNotZero)
            {
                // Uses the same split, with nibble 4 for the direct form and 8 for the pointed
                // one.
                if (Nval < 65536)
                {
                    // direct value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x40 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                }
                else
                {
                    // pointed value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x80 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                    codes.Add((byte)((Nval >> 16) & 0x0ff));
                    codes.Add((byte)((Nval >> 24) & 0x0ff));
                }
                return true;
            }
            if (func == Arithmatics.AndEqualZero)
            {
                // Uses the same split, with nibble 5 for the direct form and 9 for the pointed
                // one.
                if (Nval < 65536)
                {
                    // direct value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x50 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                }
                else
                {
                    // pointed value
                    codes.Add(0x0f);
                    codes.Add((byte)(0x90 | (lvTg & 0x0f)));

                    codes.Add((byte)(Nval & 0x0ff));
                    codes.Add((byte)((Nval >> 8) & 0x0ff));
                    codes.Add((byte)((Nval >> 16) & 0x0ff));
                    codes.Add((byte)((Nval >> 24) & 0x0ff));
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Copies one local into another in four bytes, choosing the form by which index needs 16
        /// bits: 0x11 takes an 8-bit target and a 16-bit source, and 0x12 takes a 16-bit target and
        /// an 8-bit source. It returns false only when both indexes are 256 or more.
        /// </summary>
        public bool setLocal_as_Local(List<Byte> codes, int lvTg, int lvSrc)
        {
            if (lvTg >= 256 && lvSrc >= 256)
                return false;
            if (lvTg >= 256)
            {
                // For lvTg 300 and lvSrc 5, the bytes are 0x12, 0x2C, 0x01, 0x05.
                codes.Add(0x12);
                codes.Add((byte)(lvTg & 0x0ff));
                codes.Add((byte)((lvTg >> 8) & 0x0ff));
                codes.Add((byte)(lvSrc & 0x0ff));
                return true;
            }
            // For lvTg 5 and lvSrc 300, the bytes are 0x11, 0x05, 0x2C, 0x01.
            codes.Add(0x11);
            codes.Add((byte)(lvTg & 0x0ff));
            codes.Add((byte)(lvSrc & 0x0ff));
            codes.Add((byte)((lvSrc >> 8) & 0x0ff));
            return true;
        }
        /// <summary>
        /// Writes six bytes with no range check: 0x13, a 16-bit local index, then a 24-bit global
        /// address, dropping any bits above those widths. setLocal_as_NVM (0x14) and
        /// setLocal_as_Flash (0x15) use the same layout.
        /// </summary>
        public bool setLocal_as_Global(List<Byte> codes, int lvTg, int glSrc)
        {
            {
                codes.Add(0x13);
                codes.Add((byte)(lvTg & 0x0ff));
                codes.Add((byte)((lvTg >> 8) & 0x0ff));
                codes.Add((byte)(glSrc & 0x0ff));
                codes.Add((byte)((glSrc >> 8) & 0x0ff));
                codes.Add((byte)((glSrc >> 16) & 0x0ff));
                return true;
            }
        }
        public bool setLocal_as_NVM(List<Byte> codes, int lvTg, int nlSrc)
        {
            {
                codes.Add(0x14);
                codes.Add((byte)(lvTg & 0x0ff));
                codes.Add((byte)((lvTg >> 8) & 0x0ff));
                codes.Add((byte)(nlSrc & 0x0ff));
                codes.Add((byte)((nlSrc >> 8) & 0x0ff));
                codes.Add((byte)((nlSrc >> 16) & 0x0ff));
                return true;
            }
        }
        public bool setLocal_as_Flash(List<Byte> codes, int lvTg, int flSrc)
        {
            {
                codes.Add(0x15);
                codes.Add((byte)(lvTg & 0x0ff));
                codes.Add((byte)((lvTg >> 8) & 0x0ff));
                codes.Add((byte)(flSrc & 0x0ff));
                codes.Add((byte)((flSrc >> 8) & 0x0ff));
                codes.Add((byte)((flSrc >> 16) & 0x0ff));
                return true;
            }
        }
        /// <summary>
        /// Copies in the reverse direction of setLocal_as_Global: 0x16, the 24-bit global target
        /// first, then the 16-bit local source. setNVM_as_Local uses 0x17 with the same order.
        /// </summary>
        public bool setGlobal_as_Local(List<Byte> codes, int glTg, int lvSrc)
        {
            {
                codes.Add(0x16);
                codes.Add((byte)(glTg & 0x0ff));
                codes.Add((byte)((glTg >> 8) & 0x0ff));
                codes.Add((byte)((glTg >> 16) & 0x0ff));
                codes.Add((byte)(lvSrc & 0x0ff));
                codes.Add((byte)((lvSrc >> 8) & 0x0ff));
                return true;
            }
        }
        public bool setNVM_as_Local(List<Byte> codes, int vlTg, int lvSrc)
        {
            {
                codes.Add(0x017);
                codes.Add((byte)(vlTg & 0x0ff));
                codes.Add((byte)((vlTg >> 8) & 0x0ff));
                codes.Add((byte)((vlTg >> 16) & 0x0ff));
                codes.Add((byte)(lvSrc & 0x0ff));
                codes.Add((byte)((lvSrc >> 8) & 0x0ff));
                return true;
            }
        }
        /// <summary>
        /// Loads an immediate into local lvInx (0..255). It uses opcode 28 with a 16-bit value when
        /// val is below 65536, negatives included, and opcode 29 with all 32 bits otherwise.
        /// </summary>
        public bool setLocal_as_N(List<Byte> codes, int lvInx, int val)
        {
            if (lvInx >= 256)
                return false;
            if (val < 65536)
            {
                codes.Add(28);
                codes.Add((byte)(lvInx & 0x0ff));
                codes.Add((byte)(val & 0x0ff));
                codes.Add((byte)((val >> 8) & 0x0ff));
            }
            else
            {
                // For val 70000 (0x11170), the bytes are 29, lvInx, 0x70, 0x11, 0x01, 0x00.
                codes.Add(29);
                codes.Add((byte)(lvInx & 0x0ff));
                codes.Add((byte)(val & 0x0ff));
                codes.Add((byte)((val >> 8) & 0x0ff));
                codes.Add((byte)((val >> 16) & 0x0ff));
                codes.Add((byte)((val >> 24) & 0x0ff));
            }
            return true;
        }
        /// <summary>
        /// Writes five bytes: opcode 47 and the 32-bit address, with no range check.
        /// </summary>
        public bool callFunction(List<Byte> codes, int addr)
        {
            {
                codes.Add(47);
                codes.Add((byte)(addr & 0x0ff));
                codes.Add((byte)((addr >> 8) & 0x0ff));
                codes.Add((byte)((addr >> 16) & 0x0ff));
                codes.Add((byte)((addr >> 24) & 0x0ff));
                return true;
            }
        }
        /// <summary>
        /// Wraps a 1- to 3-byte DALI frame in one instruction: 144, the channel byte, a length byte
        /// equal to 8 times cmd.Length plus 128 when twice is set, then the payload. Null, empty or
        /// longer input returns false before anything is appended.
        /// </summary>
        public bool sendDALICommand(List<Byte> codes, int chnl, byte[] cmd, bool twice)
        {
            if (cmd == null || cmd.Length < 1 || cmd.Length >= 4)
                return false;
            codes.Add(144);
            // The channel is cast to a byte, so only its low 8 bits are kept.
            codes.Add((byte)chnl);
            if (cmd.Length == 1)
            {
                codes.Add((byte)(8 + (twice ? 128 : 0)));
                codes.Add(cmd[0]);
            }
            if (cmd.Length == 2)
            {
                // Two-byte frames get a zero pad byte first, so the payload is three bytes for
                // both 16-bit and 24-bit frames but one byte for 8-bit ones. For cmd {0x05, 0x80}
                // with twice set, the bytes are 144, chnl, 0x90, 0x00, 0x05, 0x80.
                codes.Add((byte)(16 + (twice ? 128 : 0)));
                codes.Add((byte)0);
                codes.Add(cmd[0]);
                codes.Add(cmd[1]);
            }
            if (cmd.Length == 3)
            {
                codes.Add((byte)(24 + (twice ? 128 : 0)));
                codes.Add(cmd[0]);
                codes.Add(cmd[1]);
                codes.Add(cmd[2]);
            }
            return true;
        }
        /// <summary>
        /// Sends a 16-bit frame whose address byte is grNo shifted left with the low bit clear,
        /// which in a DALI 102 address byte marks the second byte as a direct arc power level. lv
        /// keeps only its low 8 bits and is not range-checked. The result of sendDALICommand is
        /// ignored, because a two-byte frame is always accepted.
        /// </summary>
        public bool DALI102DimLevel(List<Byte> codes, int chnl, int grNo, int lv)
        {
            byte[] cmd;

            if (grNo < 0 || grNo >= 64)
                return false;
            cmd = new byte[2] { (byte)(grNo * 2), (byte)lv };
            sendDALICommand(codes, chnl, cmd, false);

            return true;
        }
        public bool DALI102RecallScene(List<Byte> codes, int chnl, int grNo, int sce)
        {
            byte[] cmd;
            if (grNo < 0 || grNo >= 64)
                return false;
            if (sce < 0 || sce >= 16)
                return false;
            // Setting the low address bit marks a command frame, and 0x10 + sce gives the scene
            // recall commands 0x10 to 0x1F; grNo 5 and scene 3 give {0x0B, 0x13}.
            cmd = new byte[2] { (byte)(grNo * 2 + 1), (byte)(0x10 + sce) };
            sendDALICommand(codes, chnl, cmd, false);
            return true;
        }
        public bool DALI102SetFadeTime(List<Byte> codes, int chnl, int grNo, int sce)
        {
            byte[] cmd;
            if (grNo < 0 || grNo >= 64)
                return false;
            if (sce < 0 || sce >= 16)
                return false;
            // The data byte is first stored with special command 0xA3, which writes DTR0, and
            // command 46 then takes the fade time from DTR0, so the two frames must stay in this
            // order. The check above limits sce to 0..15.
            cmd = new byte[2] { 0xa3, (byte)(sce) };
            sendDALICommand(codes, chnl, cmd, false);
            cmd = new byte[2] { (byte)(grNo * 2 + 1), (byte)(46) };
            // This configuration frame is sent with twice set, because DALI requires configuration
            // commands to be repeated.
            sendDALICommand(codes, chnl, cmd, true);
            return true;
        }
        /// <summary>
        /// Builds a 24-bit DALI 103 frame: the command-mode address byte from grNo, 0xFE in the
        /// instance position for device-level commands, then 22 when enable is true and 23
        /// otherwise, sent with twice set.
        /// </summary>
        public bool DALI103SetApplicationController(List<Byte> codes, int chnl, int grNo, bool enable)
        {
            byte[] cmd;
            if (grNo < 0 || grNo >= 64)
                return false;
            cmd = new byte[3] { (byte)(grNo * 2 + 1), 0xfe, (byte)(enable ? 22 : 23) };
            sendDALICommand(codes, chnl, cmd, true);
            return true;
        }
        /// <summary>
        /// Uses the same frame layout as DALI103SetApplicationController, with command byte 29 when
        /// enable is true and 30 otherwise.
        /// </summary>
        public bool DALI103SetQuiescent(List<Byte> codes, int chnl, int grNo, bool enable)
        {
            byte[] cmd;
            if (grNo < 0 || grNo >= 64)
                return false;
            cmd = new byte[3] { (byte)(grNo * 2 + 1), 0xfe, (byte)(enable ? 29 : 30) };
            sendDALICommand(codes, chnl, cmd, true);
            return true;
        }
    }
}
