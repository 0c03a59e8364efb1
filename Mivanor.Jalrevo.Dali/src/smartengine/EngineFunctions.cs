/*
 * Compiles script function calls into controller bytecode. parseFunctionSubBlock matches the name
 * at token index from against a fixed set of long names and short aliases, reads the arguments
 * through compiler.getVariable, appends bytes to blk.Codes and moves from past the tokens it used.
 * Bus calls go through the insert emitters. When every operand is a compile-time constant, an
 * emitter writes a literal 16-bit or 24-bit frame. Otherwise it stages the operands in low local
 * slots and emits shift, merge and copy steps that build the same frame on the controller. Calls
 * that return a value end by copying the shared reply slot FUNCTION_REPLY_VAR into the target
 * local wLV, and a false result never undoes bytes an earlier step of the same call already
 * appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.smartengine
{
    /// <summary>
    /// Turns script function calls into controller bytecode. Every emitter appends to the given
    /// code list and returns false when the call cannot be encoded.
    /// </summary>
    public class EngineFunctions
    {
        /// <summary>
        /// A token ending in "%" becomes a constant arc level. Anything else is resolved as a
        /// compiler variable, which may be a constant, a local or a null result.
        /// </summary>
        static private SerialVariables getDimmingLevelByString(SerialSmartEngineCompiler compiler, string p)
        {
            // pd receives the number in front of the "%" and is only read when TryParse succeeds.
            // The parse follows the current culture's number format, as double.TryParse does
            // without a format provider.
            double pd;
            // Only a trailing "%" with a number in front of it takes the percentage path. A plain
            // number such as "128" is passed through as a raw level.
            if (p.EndsWith("%") && double.TryParse(p.Substring(0, p.Length - 1), out pd))
            {
                // The percentage goes to DALI102Gear.getDALIArcLevelByPercentage unchanged, and
                // this method applies no range check of its own, so "150%" reaches that conversion
                // as 150.0. The returned integer becomes a CONSTANT. When the other operands are
                // constants too, an emitter that receives it takes its inline path.
                int v = DALI102Gear.getDALIArcLevelByPercentage(pd);
                // The original token text is kept as the name so the constant can still be traced
                // back to the script.
                return new SerialVariables() { DefaultValue = v, VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.CONSTANT, VariableName = p };
            }
            else
            {
                // A lookup that finds nothing may come back as null. The DIM and SETSCENE callers
                // pass that value straight to inserDALI102ControlCodes or
                // inserDALI102DirectSendCodes, and the null checks at the top of those emitters
                // return false before anything is appended.
                return compiler.getVariable(p);
            }
        }
        // Send DALI command without any DALI protocol checking
        public static bool inserDALIDirectSendCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, bool twice = false)
        {
            // The two-operand form never looks at the region of op1 or op2, so constants and
            // variables both go through the local-variable staging.
            if (op3 == null)
            {
                // op1 is loaded into LV#0 and op2 into LV#1, and the send opcode further down
                // reads those two slots. The slot numbers here and that opcode therefore have to
                // change together.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                // If op2 cannot be staged, the method returns false, but the staging bytes for op1
                // are already in Codes. Nothing in this method removes them, and the callers in
                // this file do not trim them either.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                // The send-twice request sets flag 0x80 on LV#1 before the send opcode. The same
                // four bytes are used elsewhere to set the group bit.
                if (twice)
                {
                    // The flag step follows the load of op2, so it acts on the value just placed
                    // in LV#1. If it came first, that load would overwrite the flag. Without
                    // twice, the send follows the second load directly.
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x80);
                    Codes.Add(0x00);
                }
                // 09 01 carries no slot numbers, unlike the 91 00 01 02 tail of the three-operand
                // forms. It relies on the operands sitting in LV#0 and LV#1 exactly as loaded
                // above.
                Codes.Add(0x09);
                Codes.Add(0x01);

                return true;
            }
            else if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // From here on no local slot is touched, and the whole frame is written as literal
                // bytes. The address is cut to one byte by the cast below, so a constant address
                // of 0x1FF is emitted as 0xFF.
                int addr = op1.DefaultValue;
                int size = op2.DefaultValue;
                // The value is split into bytes by shifting and casting, so bits above the chosen
                // frame size are dropped without any error. For example, 0x1234 sent as 8 bits
                // emits only 34, and 0x123456 sent as 16 bits emits 00 34 56.
                int v = op3.DefaultValue;
                // Only frame sizes of 8, 16 and 24 bits are accepted. Any other size returns false
                // before anything is appended.
                if (size == 8)
                {
                    // Inline frame layout is 0x90, address, size with bit 7 as the twice flag,
                    // then the data bytes high first. For example, 16 bits, twice, value 0x1234
                    // gives 90 aa 90 00 12 34.
                    Codes.Add(0x90);
                    // The 8-bit form is the only inline frame with a single data byte. Address 3,
                    // value 0x7F, not twice gives 90 03 08 7F, four bytes in all.
                    Codes.Add((byte)addr);
                    // Bit 7 of the size byte carries the twice flag, so the same address and value
                    // sent twice gives 90 03 88 7F. The low bits still read 8.
                    Codes.Add((byte)(8 | (twice ? 0x80 : 0x00)));
                    Codes.Add((byte)(v));
                }
                else if (size == 16)
                {
                    Codes.Add(0x90);
                    Codes.Add((byte)addr);
                    // For example, address 1, value 0xA340, not twice gives 90 01 10 00 A3 40. The
                    // size byte is 0x10, or 0x90 when twice is set.
                    Codes.Add((byte)(16 | (twice ? 0x80 : 0x00)));
                    // A 16-bit frame still carries a leading zero byte, so every inline frame has
                    // three data bytes.
                    Codes.Add((byte)0x00);
                    Codes.Add((byte)(v >> 8));
                    Codes.Add((byte)(v));
                }
                else if (size == 24)
                {
                    // The 24-bit frame fills all three data bytes with no padding. For example,
                    // address 2, value 0xC13005, twice gives 90 02 98 C1 30 05.
                    Codes.Add(0x90);
                    Codes.Add((byte)addr);
                    Codes.Add((byte)(24 | (twice ? 0x80 : 0x00)));
                    Codes.Add((byte)(v >> 16));
                    Codes.Add((byte)(v >> 8));
                    Codes.Add((byte)(v));
                }
                else
                {
                    // An unsupported size appends nothing, so the caller's code list is left
                    // unchanged.
                    return false;
                }
                return true;
            }
            else
            {
                // Mixed or variable operands are loaded in a fixed order: address into LV#0, size
                // into LV#1, value into LV#2. The 0x91 opcode below reads them from those slots.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                // Here the size comes from LV#1 at run time, so the 8, 16 and 24 check of the
                // inline path does not apply. Whatever op2 holds when the code runs is what the
                // send reads as the size.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                // op3 is loaded last, into LV#2. Any of the three loads can return false, and then
                // the loads already emitted stay in Codes.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                if (twice)
                {
                    // The 0x80 lands on the size held in LV#1, the runtime counterpart of bit 7 in
                    // the inline size byte. A size of 16 in LV#1 becomes 0x90, the same byte the
                    // inline 16-bit path writes when twice is set.
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x80);
                    Codes.Add(0x00);
                }
                // The bytes after 0x91 name the local slots holding the address, the size and the
                // value.
                Codes.Add(0x91);
                Codes.Add(0x00);
                Codes.Add(0x01);
                Codes.Add(0x02);

                return true;
            }
        }
        // Send DALI command without any DALI protocol checking - IEC 62386 Version -102
        public static bool inserDALI102DirectSendCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, bool twice = false)
        {
            // All three operands are required in this form, whereas inserDALIDirectSendCodes
            // treats a null op3 as its two-slot send. A null from a failed lookup returns false
            // before anything is appended.
            if (op1 == null || op2 == null || op3 == null)
            {
                return false;
            }
            else if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // With all operands constant the frame is always 16 bits. op1 gives the address
                // byte, and op2 and op3 give the two data bytes.
                int addr = op1.DefaultValue;
                // Both halves are masked to 8 bits. For example, op2 = 0xA3 and op3 = 0x40 give v
                // = 0xA340.
                int v = ((op2.DefaultValue & 0xFF) << 8) | (op3.DefaultValue & 0xFF);
                // With address 0, op2 0xA3 and op3 0x40, the six bytes are 90 00 10 00 A3 40, or
                // 90 00 90 00 A3 40 when twice is set.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(16 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)0x00);
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // In the runtime path the two halves are combined on the controller. LV#1 is
                // shifted left by 8 and added into LV#2, and the result is then copied into the
                // frame buffer.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                // op1 goes to LV#0, op2 to LV#1 and op3 to LV#2, the slots the 91 00 01 02 tail
                // names. This order cannot change unless that tail changes with it.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                // 23 01 00 is a shift on LV#1, and the byte after it is the shift distance. The
                // 24-bit emitters use the same form with 0x10 and 0x01 as distances.
                Codes.Add(0x23);
                Codes.Add(0x01);
                Codes.Add(0x00);
                // The shift distance is 8 here. It is 9 in the control-code variants, where a
                // selector bit sits between the address and the opcode.
                Codes.Add(0x08); // (op2 & 0xFF) << 8) 
                // 0D 21 merges the shifted LV#1 with the other half. It comes before 0F A1, so the
                // copy below takes the combined 16-bit value and not the two halves separately.
                Codes.Add(0x0D);
                Codes.Add(0x21);
                // 0F A1 moves the built value into the frame buffer, and the size byte and a zero
                // follow it. No slot byte is given here, so it reads the slot the merge just
                // wrote.
                Codes.Add(0x0F);
                Codes.Add(0xA1);
                // The 0x10 or 0x90 byte is the frame size of 16 bits, with bit 7 as the send-twice
                // flag. This matches the inline frame encoding above.
                if (twice)
                {
                    Codes.Add(0x90);//file: source
                }
                else
                {
                    Codes.Add(0x10);//file: source
                }
                // The zero after the size byte closes this copy instruction. The 24-bit emitters
                // write the same two-byte pattern with 0x18 or 0x98 as the size.
                Codes.Add(0x00);
                // The send tail is the same as the one in inserDALIDirectSendCodes, so on both
                // paths the address byte comes from LV#0.
                Codes.Add(0x91);
                Codes.Add(0x00);
                Codes.Add(0x01);
                Codes.Add(0x02);

                return true;
            }
        }
        /// <summary>
        /// Builds a 16-bit forward frame from address byte op2 and opcode op3. CMD sets the
        /// selector bit and GRP turns the address into a group address.
        /// </summary>
        public static bool inserDALI102ControlCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, bool CMD, bool GRP, bool twice = false)
        {
            // DIM calls pass the output of getDimmingLevelByString as op3, so an unresolved level
            // is caught here and nothing is appended.
            if (op1 == null || op2 == null || op3 == null)
            {
                return false;
            }
            else if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // In the constant path, the address byte, selector bit and value are folded into
                // one 16-bit number before any byte is written.
                int addr = op1.DefaultValue;
                // The address is shifted by 9 to leave bit 8 free for the selector. For example,
                // op2 = 5 and op3 = 200 give 0x0AC8, and CMD makes it 0x0BC8.
                int v = ((op2.DefaultValue & 0xFF) << 9) | (op3.DefaultValue & 0xFF);
                // DIM passes CMD false, so for device 5 and level 200 the value stays 0x0AC8 and
                // its low byte is the level itself. The scene, group and save calls use the
                // four-operand overload with CMD true.
                if (CMD)
                {
                    v = v | 0x0100;
                }
                // Group addressing keeps only the low 13 bits and sets bit 15. For example, 0x0BC8
                // with GRP becomes 0x8BC8.
                if (GRP)
                {
                    // GRP is applied after CMD, so both flags can be set in one frame.
                    v = (v & 0x1FFF) | 0x8000;
                }
                // For example, address byte 0, device 5, level 200, no CMD, no GRP and not twice
                // give 90 00 10 00 0A C8. With GRP the data becomes 8A C8.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(16 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)0x00);
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // Any non-constant operand sends the call here. op1 goes to LV#0, op2 (the device
                // or group number) to LV#1, and op3 to LV#2.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                // The shift by 9 runs on LV#1 before the merge and before any flag step, so CMD
                // and GRP are applied to a value that already holds the shifted address.
                Codes.Add(0x23);
                Codes.Add(0x01);
                Codes.Add(0x00);
                // The runtime path uses the same shift by 9 as the inline computation above, so
                // constants and variables produce identical frames.
                Codes.Add(0x09); // (op2 & 0xFF) << 9) 
                Codes.Add(0x0D);
                Codes.Add(0x21);
                // The CMD and GRP bits are ORed into LV#1 as 0x01 and 0x80 in its high byte,
                // matching 0x0100 and 0x8000 in the inline path. Neither flag adds no bytes.
                if (CMD && GRP)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x81);
                    Codes.Add(0x00);
                }
                else if (CMD)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x01);
                    Codes.Add(0x00);
                }
                else if (GRP)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x80);
                    Codes.Add(0x00);
                }
                // When a flag step is present, it sits between the merge and this copy, so the
                // value copied into the frame buffer already carries both bits. With neither flag,
                // 0F A1 follows 0D 21 directly.
                Codes.Add(0x0F);
                Codes.Add(0xA1);
                if (twice)
                {
                    Codes.Add(0x90);//file: source
                }
                else
                {
                    Codes.Add(0x10);//file: source
                }
                Codes.Add(0x00);
                // The closing 91 00 01 02 names the same three slots that the loads at the top of
                // this branch filled.
                Codes.Add(0x91);
                Codes.Add(0x00);
                Codes.Add(0x01);
                Codes.Add(0x02);

                return true;
            }
        }
        /// <summary>
        /// Four-operand variant: the opcode is the high nibble of op3 ORed with the low nibble of
        /// op4. This lets a fixed command family be combined with a scene or group number.
        /// </summary>
        public static bool inserDALI102ControlCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, SerialVariables op4, bool CMD, bool GRP, bool twice = false)
        {
            // Unlike the three-operand overload, there is no null check here. Every operand must
            // be non-null.
            if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                int addr = op1.DefaultValue;
                // For example, op3 = 0x10 and op4 = 0x07 give opcode 0x17. With address 2 and CMD,
                // v = (2<<9) | 0x17 | 0x100 = 0x0517.
                int v = ((op2.DefaultValue & 0xFF) << 9) | (op3.DefaultValue & 0xF0) | (op4.DefaultValue & 0x0F);
                // CMD sets bit 8 after the opcode is assembled, and GRP is applied last, as in the
                // three-operand overload. For example, address 2 with opcode 0x17 gives 0x0517
                // with CMD, and 0x8517 with GRP as well.
                if (CMD)
                {
                    v = v | 0x0100;
                }
                if (GRP)
                {
                    // Only bits 9 to 12 of the shifted number survive the 0x1FFF mask, so group
                    // numbers wrap at 16. For example, group 17 gives 17 << 9 = 0x2200, which the
                    // mask turns into 0x0200, the same bits as group 1.
                    v = (v & 0x1FFF) | 0x8000;
                }
                // For example, RECALLSCENE on address byte 0 with device 4 and scene 3 gives 4 <<
                // 9 | 0x10 | 3 | 0x100 = 0x0913 and the bytes 90 00 10 00 09 13.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(16 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)0x00);
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // The command family in op3 is a fixed constant, so this path is taken whenever
                // op1, op2 or op4 is a variable. op3 is then staged in LV#2 like any other
                // operand.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                // The shift, merge and flag steps match the three-operand overload. Only the op4
                // step after them is new.
                Codes.Add(0x23);
                Codes.Add(0x01);
                Codes.Add(0x00);
                Codes.Add(0x09); // (op2 & 0xFF) << 9) 
                Codes.Add(0x0D);
                Codes.Add(0x21);
                if (CMD && GRP)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x81);
                    Codes.Add(0x00);
                }
                else if (CMD)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x01);
                    Codes.Add(0x00);
                }
                else if (GRP)
                {
                    Codes.Add(0x0F);
                    Codes.Add(0x31);
                    Codes.Add(0x80);
                    Codes.Add(0x00);
                }
                // op4 is reloaded into LV#1 after the address and flags have been folded into
                // LV#2. That keeps LV#1 free to carry the low opcode bits that are added next.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op4, 1)) return false;
                // The second 0D 21 merges the freshly loaded op4 using the same opcode as the
                // first merge. For scene 7 with family 0x10, the low byte is 0x17 before the copy.
                Codes.Add(0x0D);
                Codes.Add(0x21);
                Codes.Add(0x0F);
                Codes.Add(0xA1);
                if (twice)
                {
                    Codes.Add(0x90);//file: source
                }
                else
                {
                    Codes.Add(0x10);//file: source
                }
                Codes.Add(0x00);
                Codes.Add(0x91);
                Codes.Add(0x00);
                Codes.Add(0x01);
                Codes.Add(0x02);

                return true;
            }
        }

        // DALI Code with 10 bit addressing, supports both twice and 100ms-waiting
        static private SerialVariables opGrDTR2 = SerialVariables.parseVariable("0XC5");
        /// <summary>
        /// This is the high byte of the DTR1 frames sent by SET102DTR1 and by the first step of
        /// WRITE102BANK.
        /// </summary>
        static private SerialVariables opGrDTR1 = SerialVariables.parseVariable("0XC3");
        /// <summary>
        /// This is the high byte of every 16-bit DTR0 write. SET102DTR0, SETSCENE, SETFADETIME,
        /// SETGROUPFADETIME and WRITE102BANK put their level, fade value or data byte in the low
        /// byte after it.
        /// </summary>
        static private SerialVariables opGrDTR0 = SerialVariables.parseVariable("0XA3");
        /// <summary>
        /// WRITE102BANK passes this as both opcode halves, so (0x81 &amp; 0xF0) | (0x81 &amp; 0x0F)
        /// rebuilds the full 0x81 as the command byte.
        /// </summary>
        static private SerialVariables opGrEnWr = SerialVariables.parseVariable("0X81");  // 129
        static private SerialVariables opGrWrRP = SerialVariables.parseVariable("0XC7");// 199
        /// <summary>
        /// This is the high byte of the data frame in WRITE102BANK and WRITE102BANKNEXT, and the
        /// data byte follows it.
        /// </summary>
        static private SerialVariables opGrWrNR = SerialVariables.parseVariable("0XC9");//201
        /// <summary>
        /// DALI.102SAVE passes this as both opcode halves, which rebuilds 0x22 as the command byte.
        /// </summary>
        static private SerialVariables opGrSave = SerialVariables.parseVariable("0X22");//34

        // DALI Code with 12 bit addressing, supports both twice and 100ms-waiting
        static private SerialVariables opCtDevLv = SerialVariables.parseVariable("0XFE"); // 254

        /// <summary>
        /// This is the first byte of the opening 24-bit frame in WRITE103BANK, followed by two
        /// caller-supplied bytes.
        /// </summary>
        static private SerialVariables opCtDTR10 = SerialVariables.parseVariable("0XC7"); // 199
        /// <summary>
        /// This is the last byte of the device-level command that WRITE103BANK sends twice. It
        /// holds the same value as opCtIaBRT. The two frames still differ because the feedback
        /// calls go through inserDALI103ControlFeaturesCodes, which ORs 0x20 into the middle byte,
        /// while this frame has opCtDevLv there.
        /// </summary>
        static private SerialVariables opCtEnWr  = SerialVariables.parseVariable("0X15");  // 21
        
        /// <summary>
        /// This is the first byte of the 24-bit DTR0 and bank-data frames built with
        /// inserDALI103DirectSendCodes.
        /// </summary>
        static private SerialVariables opCtC1 = SerialVariables.parseVariable("0XC1"); // 193
        /// <summary>
        /// This is the middle byte after opCtC1 in the DTR0 frame that each feedback call writes
        /// before its command.
        /// </summary>
        static private SerialVariables opCtDTR0 = SerialVariables.parseVariable("0X30"); // 48
        static private SerialVariables opCtDTR1 = SerialVariables.parseVariable("0X31"); // 49
        static private SerialVariables opCtDTR2 = SerialVariables.parseVariable("0X32"); // 50
        /// <summary>
        /// This is the middle byte after opCtC1 in each bank-data frame of WRITE103BANK and
        /// WRITE103BANKNEXT, and the data byte comes last.
        /// </summary>
        static private SerialVariables opCtWrBk = SerialVariables.parseVariable("0X20"); // 32
        static private SerialVariables opCtWrBNP = SerialVariables.parseVariable("0X21"); // OX21 next page
        /// <summary>
        /// This is the last byte of ENABLE103APP, after opCtDevLv. It shares its value with
        /// opCtIaRGB, which reaches the bus through the feature encoding instead.
        /// </summary>
        static private SerialVariables opCtEnApp = SerialVariables.parseVariable("0X16"); // OX16 Enable Application
        /// <summary>
        /// This is the last byte of DISABLE103APP, in the same frame shape as opCtEnApp.
        /// </summary>
        static private SerialVariables opCtDsApp = SerialVariables.parseVariable("0X17"); // OX17 Disable Application
        /// <summary>
        /// This is the last byte of ENABLE103INST, placed after the caller's instance number.
        /// </summary>
        static private SerialVariables opCtEnInst = SerialVariables.parseVariable("0X62"); // OX62 Enable Instance
        /// <summary>
        /// This is the last byte of DISABLE103INST, in the same frame shape as opCtEnInst.
        /// </summary>
        static private SerialVariables opCtDsInst = SerialVariables.parseVariable("0X63"); // OX63 Disable Instance
        /// <summary>
        /// This is the last byte of DALI.103SAVE, placed after opCtDevLv.
        /// </summary>
        static private SerialVariables opCtSave = SerialVariables.parseVariable("0X21"); // DALI Code - Save
        /// <summary>
        /// This is the last byte of MUTEALL, placed after opCtDevLv.
        /// </summary>
        static private SerialVariables opCtMute = SerialVariables.parseVariable("0X1D"); // DALI Code - Mute
        /// <summary>
        /// This is the last byte of UNMUTEALL, placed after opCtDevLv.
        /// </summary>
        static private SerialVariables opCtUnMute = SerialVariables.parseVariable("0X1E"); // DALI Code - UnMute


        /// <summary>
        /// The feedback opcodes below are only sent through inserDALI103ControlFeaturesCodes, so
        /// their middle byte always has 0x20 set. opCtAcFDK ends the ACTIVATEFEEDBACK frame.
        /// </summary>
        static private SerialVariables opCtAcFDK = SerialVariables.parseVariable("0X10"); // DALI Code - Activate Feedback Code
        /// <summary>
        /// This is the last byte of DEACTIVATEFEEDBACK.
        /// </summary>
        static private SerialVariables opCtIaFDK = SerialVariables.parseVariable("0X11"); // DALI Code - Inactivate Feedback Code
        /// <summary>
        /// This is the last byte of FEEDBACKTIMING, sent after the timing value has been written to
        /// DTR0.
        /// </summary>
        static private SerialVariables opCtFDKTM = SerialVariables.parseVariable("0X12"); // DALI Code - Feedback timing

        /// <summary>
        /// This is the last byte of ACTFEEDBACKBRIGHT.
        /// </summary>
        static private SerialVariables opCtAcBRT = SerialVariables.parseVariable("0X13"); // DALI Code - Activate Brightness Feedback
        /// <summary>
        /// This is the last byte of ACTFEEDBACKRGB.
        /// </summary>
        static private SerialVariables opCtAcRGB = SerialVariables.parseVariable("0X14"); // DALI Code - Activate RGB Feedback
        /// <summary>
        /// This is the last byte of DEACTFEEDBACKBRIGHT.
        /// </summary>
        static private SerialVariables opCtIaBRT = SerialVariables.parseVariable("0X15"); // DALI Code - Inactivate Brightness Feedback
        /// <summary>
        /// This is the last byte of DEACTFEEDBACKRGB.
        /// </summary>
        static private SerialVariables opCtIaRGB = SerialVariables.parseVariable("0X16"); // DALI Code - Inactivate RGB Feedback

        /// <summary>
        /// Builds a 24-bit frame from three bytes in the order op2, op3, op4, high byte first.
        /// </summary>
        public static bool inserDALI103DirectSendCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, SerialVariables op4, bool twice = false)
        {
            // All four operands are dereferenced in this test, so each must be non-null. A
            // constant on every operand gives a literal 24-bit frame.
            if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // The address is cut to one byte when written, and each data byte is masked with
                // 0xFF before packing.
                int addr = op1.DefaultValue;

                // For example, op2 = 0xC1, op3 = 0x30 and op4 = 0x05 give 0xC13005.
                int v = ((op2.DefaultValue & 0xFF) << 16) | ((op3.DefaultValue & 0xFF) << 8) | ((op4.DefaultValue & 0xFF));
                // For example, address 1 with bytes 0xC1, 0x30 and 0x05 and no twice gives 90 01
                // 18 C1 30 05. Twice changes the 18 to 98.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(24 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)(v >> 16));
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // 3 NCS Bytes to send Ox903584;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                // op2 is staged in LV#1 and op3 in LV#2. op4 waits until LV#1 is free again,
                // because this path works with only three slots.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                Codes.Add(0x23);
                Codes.Add(0x01);// target file
                Codes.Add(0x00);// target byte 0
                // Shifting by 16 places the first byte at the top of the 24-bit value before the
                // next two bytes are merged in.
                Codes.Add(0x10); // LV 16

                // This second shift acts on LV#2, so op3 moves up by 8 while op2 in LV#1 has
                // already moved up by 16.
                Codes.Add(0x23);
                Codes.Add(0x02);  // source file
                Codes.Add(0x00);  // source byte 0
                // op3 is shifted by 8 and added, then op4 is added unshifted. The three bytes
                // therefore land in order without overlapping.
                Codes.Add(0x08); // LV 8


                Codes.Add(0x0D);   // LV#1+LV#0*256
                Codes.Add(0x21);   // target LV #1

                // op4 to LV#1
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op4, 1)) return false;
                // The second merge adds op4 unshifted and completes the three bytes. For C1, 30
                // and 05 the value becomes 0xC13005.
                Codes.Add(0x0D); // LV#1+LV#0*256
                Codes.Add(0x21);  // target LV #1

                Codes.Add(0x0F); // copy byte from LV 
                Codes.Add(0xA1);

                // 0x18 is 24 and 0x98 is 24 with bit 7 set, the same size bytes the constant path
                // writes.
                if (twice)
                {
                    Codes.Add(0x98); // NCS: 199 File:0
                }
                else
                {
                    Codes.Add(0x18); // NCS: 193 File:0
                }
                Codes.Add(0x00);

                //node, LV#2, outgoing=1
                Codes.Add(0x91); // NCS 
                Codes.Add(0x00); // target address is LV#2
                Codes.Add(0x01); // from original DALI Bus
                Codes.Add(0x02); // To MCU 

                return true;
            }
        }
        // DALI Code with 10 bit addressing, supports both twice and 100ms-waiting
        public static bool inserDALI103ControlCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, SerialVariables op4, bool GRP, bool twice = false)
        {
            if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // In the constant path, the address byte is built apart from the last two bytes,
                // because only it carries the flag bits.
                int addr = op1.DefaultValue;
                // For example, op2 = 3 gives a = 0x07. With GRP it becomes (0x07 & 0x3F) | 0x80 =
                // 0x87.
                int a = (op2.DefaultValue & 0xFF) << 1;
                // Bit 0 is set in both device and group mode. Without GRP, device 63 gives (63 <<
                // 1) | 1 = 0x7F.
                a = a | 0x01;
                if (GRP)
                {
                    // Group mode keeps only six bits of the shifted address, so group numbers
                    // above 31 lose their upper bits.
                    a = (a & 0x3F) | 0x80;
                }

                // The last two bytes are op3 then op4, each masked to 8 bits. For example, op3
                // 0xFE and op4 0x16 give 0xFE16.
                int v = ((op3.DefaultValue & 0xFF) << 8) | ((op4.DefaultValue & 0xFF));

                // For example, address byte 0, device 3, op3 0xFE, op4 0x16 and twice give 90 00
                // 98 07 FE 16. With GRP the 07 becomes 87.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(24 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)(a));
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // In the runtime path, op1 goes to LV#0, op2 to LV#1 and op3 to LV#2. op4 goes
                // into LV#1 later, once the first values have been merged.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;
                // 3 NCS Bytes to send Ox903584;
                Codes.Add(0x23);
                Codes.Add(0x01);// target file
                Codes.Add(0x00);// target byte 0
                // The runtime path shifts the address by 1 and then ORs in 0x01 or 0x81 to match
                // the inline path.
                Codes.Add(0x01); // LV 01

                // The flag OR runs after the shift by 1 and before the shift by 16 below, so the
                // 0x01 or 0x81 travels up with the address into the top byte. For example, device
                // 3 becomes 0x07, then 0x070000.
                Codes.Add(0x0F);
                Codes.Add(0x31);
                if (GRP)
                {
                    Codes.Add(0x81);
                }
                else
                {
                    Codes.Add(0x01);
                }
                Codes.Add(0x00);

                // op3, op4 target is LV#1
                Codes.Add(0x23);
                Codes.Add(0x01);// target file
                Codes.Add(0x00);// target byte 0
                Codes.Add(0x10); // LV 16

                Codes.Add(0x23);
                Codes.Add(0x02);  // source file
                Codes.Add(0x00);  // source byte 0
                Codes.Add(0x08); // LV 8


                Codes.Add(0x0D);   // LV#1+LV#0*256
                Codes.Add(0x21);   // target LV #1

                // op4 is constant or lv?, store to LV#1
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op4, 1)) return false;

                Codes.Add(0x0D); // LV#1+LV#0*256
                Codes.Add(0x21);  // target LV #1

                Codes.Add(0x0F); // copy byte from LV 
                Codes.Add(0xA1);

                if (twice)
                {
                    Codes.Add(0x98); // NCS: 199 File:0
                }
                else
                {
                    Codes.Add(0x18); // NCS: 193 File:0
                }
                Codes.Add(0x00);

                //node, LV#2, outgoing=1
                Codes.Add(0x91); // NCS 
                Codes.Add(0x00); // target address is LV#2
                Codes.Add(0x01); // from original DALI Bus
                Codes.Add(0x02); // To MCU 

                return true;
            }
        }
        /// <summary>
        /// Same as the 24-bit control codes, except that 0x20 is ORed into the op3 byte before the
        /// frame is built.
        /// </summary>
        public static bool inserDALI103ControlFeaturesCodes(List<byte> Codes, SerialVariables op1, SerialVariables op2, SerialVariables op3, SerialVariables op4, bool GRP, bool twice = false)
        {
            if (op1.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op2.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && op4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // The address byte is built exactly as in inserDALI103ControlCodes. Only the
                // middle byte differs.
                int addr = op1.DefaultValue;
                int a = (op2.DefaultValue & 0xFF) << 1;
                a = a | 0x01;
                if (GRP)
                {
                    a = (a & 0x3F) | 0x80;
                }

                // & binds tighter than |, so this evaluates as op3 | 0x20 with no mask. Only its
                // low byte reaches the frame, through the byte cast below. For example, instance 2
                // gives 0x22 in the middle byte, and instance 0x20 stays 0x20.
                int v = ((op3.DefaultValue | 0x20 & 0xFF) << 8) | ((op4.DefaultValue & 0xFF));

                // For example, address byte 0, device 1, instance 2, opCtAcFDK and twice give a =
                // 0x03 and the bytes 90 00 98 03 22 10.
                Codes.Add(0x90);
                Codes.Add((byte)addr);
                Codes.Add((byte)(24 | (twice ? 0x80 : 0x00)));
                Codes.Add((byte)(a));
                Codes.Add((byte)(v >> 8));
                Codes.Add((byte)(v));
                return true;
            }
            else
            {
                // The runtime sequence matches inserDALI103ControlCodes except for the 0F 32 20 00
                // step. That step has to run before LV#2 is shifted into the middle byte, or the
                // 0x20 would land one byte too low.
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op1, 0)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op2, 1)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op3, 2)) return false;

                // 3 NCS Bytes to send Ox903584;
                Codes.Add(0x23);
                Codes.Add(0x01);// target file
                Codes.Add(0x00);// target byte 0
                Codes.Add(0x01); // LV 01

                Codes.Add(0x0F);
                Codes.Add(0x31);
                if (GRP)
                {
                    Codes.Add(0x81);
                }
                else
                {
                    Codes.Add(0x01);
                }
                Codes.Add(0x00);

                // LV#2 = LV#2|0x20
                Codes.Add(0x0F);
                Codes.Add(0x32);
                Codes.Add(0x20);
                Codes.Add(0x00);

                // op3, op4 target is LV#1
                Codes.Add(0x23);
                Codes.Add(0x01);// target file
                Codes.Add(0x00);// target byte 0
                Codes.Add(0x10); // LV 16

                Codes.Add(0x23);
                Codes.Add(0x02);  // source file
                Codes.Add(0x00);  // source byte 0
                Codes.Add(0x08); // LV 8


                Codes.Add(0x0D);   // LV#1+LV#0*256
                Codes.Add(0x21);   // target LV #1

                // op4 is constant or lv?, store to LV#1
                if (!EngineArithmatic.moveVariablesToLocalX(Codes, op4, 1)) return false;

                Codes.Add(0x0D); // LV#1+LV#0*256
                Codes.Add(0x21);  // target LV #1

                Codes.Add(0x0F); // copy byte from LV 
                Codes.Add(0xA1);

                if (twice)
                {
                    Codes.Add(0x98); // NCS: 199 File:0
                }
                else
                {
                    Codes.Add(0x18); // NCS: 193 File:0
                }
                Codes.Add(0x00);

                //node, LV#2, outgoing=1
                Codes.Add(0x91); // NCS 
                Codes.Add(0x00); // target address is LV#2
                Codes.Add(0x01); // from original DALI Bus
                Codes.Add(0x02); // To MCU 

                return true;
            }
        }
        /// <summary>
        /// Reply slot shared with the compiler. After a function call, a reply that is to be kept
        /// is copied from this local into the target local wLV.
        /// </summary>
        public static int FUNCTION_REPLY_VAR = 12; // This is the IML/PDL Function reply shared with SMARTCOMPILER

        /// <summary>
        /// Parses one function call starting at token index from and appends its bytecode to blk.
        /// On success from is left on the last token consumed. wLV is the local to receive the
        /// reply, or a negative value for none.
        /// </summary>
        public static bool parseFunctionSubBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk, ref int from, int end, int wLV)
        {
            // Nothing is emitted and from is not moved when no token is left.
            if (blk.FuncToken.Count <= from)
            {
                return false;
            }
            // Names are compared with ==, which is ordinal and case-sensitive, so "wait" does not
            // match "WAIT". Each long name has a short alias that takes the same branch. The
            // branches are independent, so adding a name means adding one more else-if here.
            string token = blk.FuncToken[from].Token;
            // Both forms emit 00 00. The empty "()" is consumed only when it is present.
            if (token == "TERMINATE" || token == "K.TM")
            {
                // Count > from + 2 makes from + 1 and from + 2 valid indexes. Without the empty
                // parentheses the bare name is still accepted, and from stays on the name token.
                if (blk.FuncToken.Count > from + 2 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 2].Token == ")")
                {
                    blk.Codes.Add(0x00);
                    blk.Codes.Add(0x00);
                    // from moves to the ")", so the caller continues after it.
                    from += 2;
                }
                else
                {
                    blk.Codes.Add(0x00);
                    blk.Codes.Add(0x00);
                }
                return true;
            }
            else if (token == "RETURN" || token == "K.RT")
            {
                if (blk.FuncToken.Count > from + 2 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 2].Token == ")")
                {
                    // RETURN differs from TERMINATE only in its second byte, 01 instead of 00. The
                    // optional "()" is handled the same way.
                    blk.Codes.Add(0x00);
                    blk.Codes.Add(0x01);
                    from += 2;
                }
                else
                {
                    blk.Codes.Add(0x00);
                    blk.Codes.Add(0x01);
                }
                return true;
            }
            else if (token == "WAIT" || token == "K.WT")
            {
                // pl is the raw argument text. paramTokenCount is how many tokens after the name
                // it used: 3 for WAIT(x) and 1 for WAIT x.
                string pl = "";
                int paramTokenCount = 0;
                // Accepts WAIT(x) or WAIT x. The argument is either a number with an optional MS
                // or S suffix, or a variable.
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    pl = blk.FuncToken[from + 2].Token;
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    // If the parenthesised shape does not match, the next token is taken as a bare
                    // argument with no further check.
                    pl = blk.FuncToken[from + 1].Token;
                    paramTokenCount = 1;
                }
                else
                {
                    // A lone WAIT with no token after it returns false, and nothing is appended.
                    return false;
                }
                string plt = pl;
                Int64 plReal = 0;
                int multiplier = 1;
                // MS is tested before S because "MS" also ends in "S". For example, "500MS" gives
                // 500 and "2S" gives 2000.
                if (pl.EndsWith("MS"))
                {
                    // Only plt loses the suffix. pl keeps the full text for the variable lookup
                    // below.
                    plt = pl.Substring(0, pl.Length - 2);
                    multiplier = 1;
                }
                else if (pl.EndsWith("S"))
                {
                    plt = pl.Substring(0, pl.Length - 1);
                    multiplier = 1000;
                }
                // A suffix with nothing in front of it, such as "S" alone, leaves plt empty.
                // TryParse then fails and the full text goes to the variable lookup.
                if (Int64.TryParse(plt, out plReal))
                {
                    // The wait is emitted as 0x61 followed by 24-bit little-endian milliseconds.
                    // For example, 1500 gives 61 DC 05 00. Values above 0xFFFFFF lose their upper
                    // bits.
                    plReal = plReal * multiplier;
                    blk.Codes.Add(0x61);
                    blk.Codes.Add((byte)plReal);
                    blk.Codes.Add((byte)(plReal >> 8));
                    blk.Codes.Add((byte)(plReal >> 16));
                    // from moves by 3 or 1 and ends on the ")" or on the bare argument.
                    from += paramTokenCount;
                    return true;
                }
                else
                {
                    // The lookup uses pl, not plt, so a variable whose name ends in S, such as
                    // POS, is looked up as POS and not PO.
                    SerialVariables pRec = compiler.getVariable(pl);
                    // An unknown name returns false here, and nothing has been appended for this
                    // call yet.
                    if (pRec == null) return false;
                    else if (pRec.VariableRegion != SerialVariables.DATA_REGION.LOCAL || pRec.VariableAddress >= 0x0100)
                    {
                        // put param in memory first
                        EngineArithmatic.moveVariablesToLocalX(blk.Codes, pRec, 0);
                        // A value that cannot be named by one byte is first copied into LV#0, and
                        // 60 00 then waits on slot 0. A local at address 0x0100 or above lands
                        // here because the operand byte cannot hold its address.
                        blk.Codes.Add(0x60);
                        blk.Codes.Add(0x00);
                        from += paramTokenCount;
                        return true;
                    }
                    // A local below 0x100 is named directly with no copy, so a local at address 5
                    // gives 60 05.
                    blk.Codes.Add(0x60);
                    blk.Codes.Add((byte)pRec.VariableAddress);
                    from += paramTokenCount;
                    return true;
                }
            }
            else if (token == "TIMER.CREATE" || token == "K.TC")
            {
                // paramTokenCount is 5 for TIMER.CREATE(id, period) and 2 for the bare form.
                int paramTokenCount = 0;
                SerialVariables pTimerID;
                string plRegAdd;
                // Accepts TIMER.CREATE(id, period) or TIMER.CREATE id period. The timer id must be
                // a constant below 0x100.
                if (blk.FuncToken.Count >= from + 6)
                {
                    // Once six or more tokens remain, this shape is required and a mismatch
                    // returns false. The bare branch below is only reached when three to five
                    // tokens remain from from.
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    else
                    {
                        pTimerID = compiler.getVariable(blk.FuncToken[from + 2].Token);
                        plRegAdd = blk.FuncToken[from + 4].Token;
                    }
                    paramTokenCount = 5;
                }
                else if (blk.FuncToken.Count >= from + 3)
                {
                    // In the bare form, the next two tokens are the id and the period, and no
                    // punctuation is checked.
                    pTimerID = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    plRegAdd = blk.FuncToken[from + 2].Token;
                    paramTokenCount = 2;
                }
                else
                {
                    return false;
                }

                int timerID = -1;
                // The id is written as a literal byte into the opcode, so only a compile-time
                // constant is accepted. A variable id returns false.
                if (pTimerID.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    // Ids up to 255 pass, and 0x100 or above returns false before any code is
                    // emitted.
                    if (pTimerID.DefaultValue >= 0x100) return false;
                    else timerID = pTimerID.DefaultValue;
                }
                else
                {
                    return false;
                }

                string plt = plRegAdd;
                Int64 plReal;
                // -1 marks a period with no unit suffix, so the parse below can tell a bare number
                // from one with MS or S.
                int multiplier = -1;
                if (plRegAdd.EndsWith("MS"))
                {
                    plt = plRegAdd.Substring(0, plRegAdd.Length - 2);
                    multiplier = 1;
                }
                else if (plRegAdd.EndsWith("S"))
                {
                    plt = plRegAdd.Substring(0, plRegAdd.Length - 1);
                    multiplier = 1000;
                }
                // First we try to combie all into a constant
                if ((multiplier == -1 && !Int64.TryParse(plRegAdd, out plReal)) || (!Int64.TryParse(plt, out plReal)))
                {
                    // We cannot convert all into byte (relative and variable must be combined, to make add = time_in_byte)
                    SerialVariables pVariable = compiler.getVariable(plRegAdd);
                    // 0 here names LV#0, where the branch below stages a variable that cannot be
                    // named directly.
                    int plRegAdd_value = 0;

                    // Only use register lv#0 to lv#15 allowed to save code space
                    if (pVariable.VariableRegion != SerialVariables.DATA_REGION.LOCAL || pVariable.VariableAddress >= 0x0010)
                    {
                        // put param in memory first
                        EngineArithmatic.moveVariablesToLocalX(blk.Codes, pVariable, 0);
                    }
                    else
                    {
                        // A local at an address from 0 to 15 is named directly in the low nibble,
                        // so no copy code is emitted for it.
                        plRegAdd_value = pVariable.VariableAddress;
                    }

                    // 0x66 is the one-operand form for a period held in a local, and it carries no
                    // literal time bytes. Any LV#0 copy emitted just above comes before it.
                    blk.Codes.Add(0x66);
                    // For example, timer 5 with the period in LV#3 gives 0x53. The cast keeps only
                    // 8 bits, so only the low nibble of the timer id survives.
                    blk.Codes.Add((byte)(timerID << 4 | (plRegAdd_value)));
                    from += paramTokenCount;
                    return true;
                }

                // A number with no suffix left the multiplier at -1. It is treated as
                // milliseconds.
                if (multiplier <= 0)
                {
                    multiplier = 1;
                }
                // For example, TIMER.CREATE(1, 2S) gives 2 * 1000 = 2000 and the bytes 62 01 D0 07
                // 00 00. A bare 250 gives 62 01 FA 00 00 00.
                plReal = plReal * multiplier;
                // 0x62 carries the timer id followed by a 32-bit little-endian period in
                // milliseconds.
                blk.Codes.Add(0x62);
                // The id has passed the constant and range checks above, so the byte cast keeps it
                // intact.
                blk.Codes.Add((byte)timerID);
                blk.Codes.Add((byte)plReal);
                blk.Codes.Add((byte)(plReal >> 8));
                blk.Codes.Add((byte)(plReal >> 16));
                blk.Codes.Add((byte)(plReal >> 24));
                from += paramTokenCount;
                return true;
            }
            else if (token == "TIMER.WAIT" || token == "K.TW")
            {
                // timerID starts at 0, but every accepted path overwrites it with a checked
                // constant.
                int paramTokenCount = 0;
                int timerID = 0;
                // TIMER.WAIT, TIMER.CLEAR and TIMER.GETCOUNTER share the same argument rules: one
                // constant timer id below 0x100, with or without parentheses.
                if (blk.FuncToken.Count >= from + 4)
                {
                    // Once four tokens remain, only TIMER.WAIT(id) is accepted, and a mismatch
                    // returns false. The bare form below is used only when two or three tokens
                    // remain.
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != ")")
                    {
                        return false;
                    }
                    else
                    {
                        SerialVariables p = compiler.getVariable(blk.FuncToken[from + 2].Token);
                        // Only a constant id is accepted, because it is written as a literal byte
                        // after the opcode.
                        if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                        {
                            timerID = p.DefaultValue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // 0x100 and above are rejected, and ids 0 to 255 fit the operand byte.
                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    // In the bare form, exactly one token after the name is read as the id.
                    SerialVariables p = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        timerID = p.DefaultValue;
                    }
                    else
                    {
                        return false;
                    }

                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 1;
                }
                else
                {
                    return false;
                }

                // The reply copy follows the opcode, so it takes whatever the opcode left in the
                // reply slot. For example, TIMER.WAIT(2) assigned to a local at slot 4 gives 64 02
                // 07 4C.
                blk.Codes.Add(0x64);
                blk.Codes.Add((byte)timerID);
                // The reply is copied only when the target is a low local other than the reply
                // slot itself. The copy byte packs target and source, so wLV = 3 gives 0x3C.
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += paramTokenCount;
                return true;
            }
            else if (token == "TIMER.CLEAR" || token == "K.TR")
            {
                int paramTokenCount = 0;
                int timerID = 0;
                // The argument rules match TIMER.WAIT exactly, and only the opcode byte differs.
                if (blk.FuncToken.Count >= from + 4)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != ")")
                    {
                        return false;
                    }
                    else
                    {
                        SerialVariables p = compiler.getVariable(blk.FuncToken[from + 2].Token);
                        // Try to convert
                        if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                        {
                            timerID = p.DefaultValue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    // Try to convert
                    if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        timerID = p.DefaultValue;
                    }
                    else
                    {
                        return false;
                    }

                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 1;
                }
                else
                {
                    return false;
                }

                // TIMER.CLEAR(2) with no target gives just 63 02. With a target at slot 1 it adds
                // 07 1C.
                blk.Codes.Add(0x63);
                blk.Codes.Add((byte)timerID);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += paramTokenCount;
                return true;
            }
            else if (token == "TIMER.GETCOUNTER" || token == "K.TG")
            {
                int paramTokenCount = 0;
                int timerID = 0;
                // The same argument rules apply as for TIMER.WAIT and TIMER.CLEAR: a constant id
                // below 0x100, with or without parentheses.
                if (blk.FuncToken.Count >= from + 4)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != ")")
                    {
                        return false;
                    }
                    else
                    {
                        SerialVariables p = compiler.getVariable(blk.FuncToken[from + 2].Token);
                        // Try to convert
                        if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                        {
                            timerID = p.DefaultValue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    // Try to  convert
                    if (p.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        timerID = p.DefaultValue;
                    }
                    else
                    {
                        return false;
                    }

                    if (timerID >= 0x100)
                    {
                        return false;
                    }
                    paramTokenCount = 1;
                }
                else
                {
                    return false;
                }

                // TIMER.GETCOUNTER(2) with a target at slot 5 gives 65 02 07 5C. Without a
                // qualifying target only 65 02 is emitted, and the reply stays in slot 12.
                blk.Codes.Add(0x65);
                blk.Codes.Add((byte)timerID);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += paramTokenCount;
                return true;
            }

            else if (token == "DALI.SEND" || token == "DALI.SENDTWICE" || token == "D.SD" || token == "D.SDT")
            {
                // Three argument shapes are accepted: (addr, size, value), (addr, size), and three
                // bare tokens. They are tried from the longest down.
                if (blk.FuncToken.Count >= from + 8)
                {
                    // Once eight tokens remain, this branch alone decides the result. The
                    // two-argument and bare forms below are used only nearer the end of the token
                    // list.
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != "," || blk.FuncToken[from + 7].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // The twice flag comes from the token name: DALI.SENDTWICE and D.SDT set it,
                    // and DALI.SEND and D.SD leave it clear.
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, (token == "DALI.SENDTWICE" || token == "D.SDT")))
                    {
                        // A reply copy is added only after a successful encode, and only for wLV
                        // values 0 to 11 and 13 to 15. A negative wLV, 12 itself, or 16 and above
                        // get no copy.
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }

                        from += 7;
                        return true;
                    }
                    return false;
                }
                else if (blk.FuncToken.Count >= from + 6)
                {
                    // The two-argument form is not checked for "(" at from + 1. It passes null as
                    // op3, which selects the staged send with no inline frame.
                    if (blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    // p1 and p2 go to inserDALIDirectSendCodes with a null op3, so it takes its
                    // two-slot send and ends with 09 01.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, null, (token == "DALI.SENDTWICE" || token == "D.SDT")))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 5;
                        return true;
                    }
                    return false;
                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    // In the bare form, the three tokens after the name are the address, size and
                    // value, read with no punctuation check.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, (token == "DALI.SENDTWICE" || token == "D.SDT")))
                    {
                        // As in the parenthesised form, the copy is added only after the emitter
                        // succeeds, so a failed encode never leaves a reply copy behind.
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 3;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            else if (token == "DALI.SEND102" || token == "DALI.SEND102TWICE" || token == "D.S2" || token == "D.S2T")
            {
                // SEND102 requires at least four tokens, enough for the bare three-token form
                // below. Shorter input returns false.
                if (blk.FuncToken.Count < from + 4)
                {
                    return false;
                }
                // A failed encode here does not return. Control continues to the bare form below
                // with whatever bytes that attempt appended.
                if (blk.FuncToken.Count >= from + 8)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != "," || blk.FuncToken[from + 7].Token != ")")
                    {
                        return false;
                    }
                    // p1 is the address byte, p2 the high data byte and p3 the low data byte of
                    // the 16-bit frame.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, p2, p3, (token == "DALI.SEND102TWICE" || token == "D.S2T")))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 7;
                        return true;
                    }
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    // In the bare form, the three tokens after the name are taken in the same
                    // order as the parenthesised arguments.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, p2, p3, (token == "DALI.SEND102TWICE" || token == "D.S2T")))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 3;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            else if (token == "DALI.SEND103" || token == "DALI.SEND103TWICE" || token == "D.S3" || token == "D.S3T")
            {
                // When the parenthesised form fails to encode, control falls through to the bare
                // five-token form without restoring the code list.
                if (blk.FuncToken.Count >= from + 10)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != "," || blk.FuncToken[from + 7].Token != "," || blk.FuncToken[from + 9].Token != ")")
                    {
                        return false;
                    }
                    // p1 is the address byte, and p2, p3 and p4 are the three data bytes of the
                    // 24-bit frame, high first.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    if (inserDALI103DirectSendCodes(blk.Codes, p1, p2, p3, p4, (token == "DALI.SEND103TWICE" || token == "D.S3T")))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 9;
                        return true;
                    }
                }
                if (blk.FuncToken.Count >= from + 5)
                {
                    // In the bare form, the four tokens after the name are read with no
                    // punctuation check.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (inserDALI103DirectSendCodes(blk.Codes, p1, p2, p3, p4, (token == "DALI.SEND103TWICE" || token == "D.S3T")))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 4;
                        return true;
                    }
                    return false;
                }
                return false;
            }

            else if (token == "DALI.DIM" || token == "D.DM" || token == "DALI.DIMGROUP" || token == "D.DMG")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && (blk.FuncToken[from + 3].Token == ",") && (blk.FuncToken[from + 5].Token == ","))
                {
                    // skip is the number of tokens after the name: 7 for DIM(a, d, level) and 8
                    // when a separate "%" follows the level.
                    int skip = 7;
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3;
                    // A level followed directly by ")" is passed as is. A separate "%" token is
                    // joined back onto the number so that it is converted to an arc level.
                    if (blk.FuncToken[from + 7].Token == ")")
                    {
                        p3 = getDimmingLevelByString(compiler, blk.FuncToken[from + 6].Token);
                    }
                    else if ((blk.FuncToken.Count >= from + 9) && (blk.FuncToken[from + 8].Token == ")") && (blk.FuncToken[from + 7].Token == "%"))
                    {
                        // For example, DIM(0, 5, 50 %) joins "50" and "%" into "50%", which is
                        // converted to an arc level, and the call uses 8 tokens.
                        p3 = getDimmingLevelByString(compiler, blk.FuncToken[from + 6].Token + blk.FuncToken[from + 7].Token);
                        skip = 8;
                    }
                    else
                    {
                        return false;
                    }
                    // Dimming passes CMD = false, so the selector bit stays clear and the value
                    // byte is the arc level itself.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, false, token == "DALI.DIMGROUP" || token == "D.DMG"))
                    {
                        // If encoding fails, control leaves the else-if chain and reaches the
                        // final return false. The bare form is not tried.
                        from += skip;
                        return true;
                    }


                }
                else if (blk.FuncToken.Count >= from + 4)
                {

                    // The bare form is used when at least four tokens remain and the parenthesised
                    // shape did not match.
                    int skip = 3;
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3;
                    // In the bare form, a following "%" token is rejoined with the level and one
                    // more token is consumed.
                    if (blk.FuncToken.Count >= from + 5 && blk.FuncToken[from + 4].Token == "%")
                    {
                        p3 = getDimmingLevelByString(compiler, blk.FuncToken[from + 3].Token + blk.FuncToken[from + 4].Token);
                        skip = 4;
                    }
                    else
                    {
                        // A single token such as "50%" is still converted, because
                        // getDimmingLevelByString checks the suffix itself. "254" is sent as the
                        // raw level 254.
                        p3 = getDimmingLevelByString(compiler, blk.FuncToken[from + 3].Token);
                    }
                    // DIMGROUP and D.DMG set GRP, so device 5 at level 254 gives 0x8AFE instead of
                    // 0x0AFE.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, false, token == "DALI.DIMGROUP" || token == "D.DMG"))
                    {
                        from += skip;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.RECALLSCENE" || token == "D.RS" || token == "DALI.RECALLGROUPSCENE" || token == "D.RSG")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    // For example, address byte 0, device 4 and scene 3 give opcode 0x13 and, with
                    // CMD, 4 << 9 | 0x100 | 0x13 = 0x0913. The group variant gives 0x8913.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // 0x10 is the command family for recall scene. Its low nibble is replaced by
                    // the scene number in p4.
                    SerialVariables p3 = compiler.getVariable("0x10");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // No twice argument is passed, so the default false applies and the frame is
                    // sent once.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, token == "DALI.RECALLGROUPSCENE" || token == "D.RSG"))
                    {
                        from += 7;
                        return true;
                    }


                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    // In the bare form, the address byte, device and scene are three tokens after
                    // the name.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable("0x10");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, token == "DALI.RECALLGROUPSCENE" || token == "D.RSG"))
                    {
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SETSCENE" || token == "D.SS" || token == "DALI.SETGROUPSCENE" || token == "D.SSG")
            {
                // The closing ")" is not part of this check, because its position depends on
                // whether the level has a separate "%" token. It is tested just below.
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ",")
                {
                    // skip is 9 for SETSCENE(a, d, scene, level) and 10 when "%" follows the
                    // level.
                    int skip = 9;
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // 0x40 is the command family for set scene. It is preceded by a DTR0 write
                    // carrying the level, and the store itself is sent twice.
                    SerialVariables p3 = compiler.getVariable("0x40");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p5;
                    if (blk.FuncToken[from + 9].Token == ")")
                    {
                        p5 = getDimmingLevelByString(compiler, blk.FuncToken[from + 8].Token);
                    }
                    else if (blk.FuncToken.Count >= from + 11 && blk.FuncToken[from + 10].Token == ")" && blk.FuncToken[from + 9].Token == "%")
                    {
                        p5 = getDimmingLevelByString(compiler, blk.FuncToken[from + 8].Token + blk.FuncToken[from + 9].Token);
                        skip = 10;
                    }
                    else
                    {
                        return false;
                    }
                    // DTR0 Dimmer
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p5, false))
                    {
                        return false;
                    }
                    // For example, address byte 0, device 4, scene 2 and level 254 give the DTR0
                    // frame 90 00 10 00 A3 FE. The store follows as 4 << 9 | 0x40 | 2 | 0x100 =
                    // 0x0942, written as 90 00 90 00 09 42.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, token == "DALI.SETGROUPSCENE" || token == "D.SSG", true))
                    {
                        from += skip;
                        return true;
                    }
                }
                else if (blk.FuncToken.Count >= from + 5)
                {
                    // In the bare form, four tokens follow the name, or five when "%" follows the
                    // level.
                    int skip = 4;
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable("0x40");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p5;
                    if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 5].Token == "%")
                    {
                        p5 = getDimmingLevelByString(compiler, blk.FuncToken[from + 4].Token + blk.FuncToken[from + 5].Token);
                        skip = 5;
                    }
                    else
                    {
                        p5 = getDimmingLevelByString(compiler, blk.FuncToken[from + 4].Token);
                    }
                    // DTR0 Dimmer
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p5, false))
                    {
                        return false;
                    }
                    // If the store fails after the DTR0 frame succeeded, the DTR0 bytes stay in
                    // Codes and the final return false is reached.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, token == "DALI.SETGROUPSCENE" || token == "D.SSG", true))
                    {
                        from += skip;
                        return true;
                    }

                }
                return false;
            }
            else if (token == "DALI.102JOINGROUP" || token == "D.2JG")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // Join uses command family 0x60 and leave uses 0x70, with the group number in
                    // the low nibble. Both are sent twice.
                    SerialVariables p3 = compiler.getVariable("0x60");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // GRP is false here, because the group number travels in the low nibble of the
                    // opcode and not in the address. For example, device 1 and group 5 give 1 << 9
                    // | 0x100 | 0x65 = 0x0365, sent twice.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, false, true))
                    {
                        from += 7;
                        return true;
                    }
                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    // In the bare form, the address byte, device and group number are three tokens
                    // after the name.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable("0x60");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, false, true))
                    {
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.102LEAVEGROUP" || token == "D.2LG")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable("0x70");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // Device 1 and group 5 give 0x0375 here, which differs from the join frame
                    // only in the family nibble.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, false, true))
                    {
                        from += 7;
                        return true;
                    }
                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable("0x70");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p4, true, false, true))
                    {
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SETFADETIME" || token == "D.FT")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // 0x2E is passed as both op3 and op4, so the opcode is 0x2E whatever the low
                    // nibble. The fade value is loaded into DTR0 first.
                    SerialVariables p3 = compiler.getVariable("0x2E");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // The DTR0 frame is opGrDTR0 followed by the fade value and carries no device
                    // address. Only the store frame below uses p2.
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    // For device 3 the store is 3 << 9 | 0x100 | 0x2E = 0x072E, sent twice.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p3, true, false, true))
                    {
                        from += 7;
                        return true;
                    }
                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    // This emits the same two frames as the parenthesised form, from three bare
                    // tokens.
                    SerialVariables p3 = compiler.getVariable("0x2e");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p3, true, false, true))
                    {
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SETGROUPFADETIME" || token == "D.FTG")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable("0x2E");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    // The group variant differs only in setting GRP on the store command. The DTR0
                    // write before it still uses p1 alone.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p3, true, true, true))
                    {
                        from += 7;
                        return true;
                    }
                }
                else if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable("0x2e");
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    // For device 3 with GRP, the store becomes (0x072E & 0x1FFF) | 0x8000 =
                    // 0x872E.
                    if (inserDALI102ControlCodes(blk.Codes, p1, p2, p3, p3, true, true, true))
                    {
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SET102DTR0" || token == "D.2D0")
            {
                // DALI.SET102DTR0(0,0xFF,64);
                if (blk.FuncToken.Count >= from + 6)
                {
                    // With six or more tokens, the parenthesised shape is required. If it matches
                    // but encoding fails, control continues to the bare form below.
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // For address byte 0 and the value 64, the frame is 90 00 10 00 A3 40.
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p2, false))
                    {
                        from += 5;
                        return true;
                    }
                }
                // In the bare form, the address byte and the value are two tokens after the name.
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p2, false))
                    {
                        from += 2;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SET102DTR1" || token == "D.2D1")
            {
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // DTR1 uses 0xC3 as the high byte, so SET102DTR1(0, 1) gives 90 00 10 00 C3
                    // 01.
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR1, p2, false))
                    {
                        from += 5;
                        return true;
                    }
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR1, p2, false))
                    {
                        from += 2;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.SET102DTR2" || token == "D.2D2")
            {
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // DTR2 uses 0xC5 as the high byte, so SET102DTR2(0, 1) gives 90 00 10 00 C5
                    // 01.
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR2, p2, false))
                    {
                        from += 5;
                        return true;
                    }
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR2, p2, false))
                    {
                        from += 2;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.READ102BANK" || token == "DALI.READ102BANKX1")
            {
                // Bank read is recognised but never compiles. It always returns false.
                return false;
            }
            else if (token == "DALI.WRITE102BANK" || token == "D.2WB")
            {
                // DALI.WRITE102BANK(0, 0, 8, 8, 0): HA; 82; 82; NEXT(85 B9 B9); 80 80 80 ; ow
                if (blk.FuncToken.Count >= from + 12 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == "," && blk.FuncToken[from + 11].Token == ")")
                {
                    // Four frames go out in a fixed order: DTR1 = p3, DTR0 = p4, the enable opcode
                    // to device p2 sent twice, then the first data byte p5. p1 is the address byte
                    // of every frame.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 10].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR1, p3, false))
                    {
                        return false;
                    }
                    // DTR0 follows DTR1, so both are set before the enable frame.
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    // opGrEnWr is passed as both opcode halves, so the full 0x81 opcode is kept.
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrEnWr, opGrEnWr, true, false, true))
                    {
                        return false;
                    }
                    // The data frame comes last. WRITE102BANKNEXT repeats only this frame for
                    // further bytes.
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrWrNR, p5, false))
                    {
                        return false;
                    }
                    from += 11;
                    return true;
                }
                // If the parenthesised shape does not match, the five tokens after the name are
                // read bare in the same order.
                if (blk.FuncToken.Count >= from + 6)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 5].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR1, p3, false))
                    {
                        return false;
                    }
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrDTR0, p4, false))
                    {
                        return false;
                    }
                    // With address byte 0 and device 0, the enable frame is 0 << 9 | 0x100 | 0x81
                    // = 0x0181, sent twice.
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrEnWr, opGrEnWr, true, false, true))
                    {
                        return false;
                    }
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrWrNR, p5, false))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.WRITE102BANKNEXT" || token == "D.2WBN")
            {
                // Continues a bank write started by WRITE102BANK. Only the next data byte is sent.
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // Only one frame is sent: opGrWrNR, then the data byte. For example, data 0x2A
                    // at address byte 0 gives 90 00 10 00 C9 2A.
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrWrNR, p2, false))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI102DirectSendCodes(blk.Codes, p1, opGrWrNR, p2, false))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.102SAVE" || token == "D.2S")
            {
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // opGrSave passed as both halves keeps 0x22, so device 4 gives 4 << 9 | 0x100
                    // | 0x22 = 0x0922, sent twice.
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrSave, opGrSave, true, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                // With a single argument, the address defaults to 0xFF and p1 is only the bus
                // address. Shapes are tried from longest to shortest so that the one-argument form
                // is not taken for two bare tokens.
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    // With 0xFF as the device, the value is 0xFF << 9 | 0x100 | 0x22 = 0x1FF22.
                    // The byte casts keep FF and 22, so the frame data is 00 FF 22.
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrSave, opGrSave, true, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }

                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrSave, opGrSave, true, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                // This is reached only when exactly one token follows the name, and the device
                // again defaults to 0xFF.
                if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI102ControlCodes(blk.Codes, p1, p2, opGrSave, opGrSave, true, false, true))
                    {
                        return false;
                    }
                    from += 1;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.GET102STATUS" || token == "D.G2S")
            {
                // Once six or more tokens remain, the parenthesised two-argument shape is required
                // and a mismatch returns false.
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    // p1 is the address byte, and p2 is the constant 16, so the frame size is
                    // fixed.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    // The frame size is a constant 16. The query is then built as a full 16-bit
                    // value from the device address rather than from separate bytes.
                    SerialVariables p2 = compiler.getVariable("16");
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    { // make extention code directly
                        // For example, address 5 gives (5<<9) | 0x190 = 0x0B90. This writes into
                        // the constant variable returned by the compiler, so any other use of that
                        // same object sees the changed value.
                        p3.DefaultValue = (p3.DefaultValue << 9) | 0x190;
                    }
                    else
                    {
                        // For a variable address, the same value is built at run time in LV#2. The
                        // send then takes LV#2 as its third operand.
                        SerialVariables p1t = compiler.getVariable("LV#2");
                        // LV#2 is loaded with the device, then shifted and ORed in place. The load
                        // of op3 into LV#2 inside inserDALIDirectSendCodes then names the slot
                        // that already holds the built value.
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 2)) return false;
                        //  shift LV#2*512
                        EngineArithmatic.ShiftLocalX(blk.Codes, p1t, 9);
                        //  OR 0x190;
                        EngineArithmatic.ORLocalX(blk.Codes, p1t, 0x190);
                        p3 = p1t;
                    }
                    // For a constant device 5 and constant address byte 0, every operand is
                    // constant, so the inline 16-bit path writes 90 00 10 00 0B 90. If p1 is a
                    // variable, the mixed path stages all three operands instead.
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, false))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 5;
                        return true;
                    }
                    return false;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    // In the bare form, the address byte and device are two tokens after the name,
                    // with the same constant and runtime handling as above.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("16");
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    { // make extention code directly
                        p3.DefaultValue = (p3.DefaultValue << 9) | 0x190;
                    }
                    else
                    {
                        SerialVariables p1t = compiler.getVariable("LV#2");
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 2)) return false;
                        //  shift LV#2*512
                        EngineArithmatic.ShiftLocalX(blk.Codes, p1t, 9);
                        //  OR 0x190;
                        EngineArithmatic.ORLocalX(blk.Codes, p1t, 0x190);
                        p3 = p1t;
                    }

                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, false))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 2;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            else if (token == "DALI.GET102ARCLEVEL" || token == "D.G2AL")
            {
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable("16");
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    { // make extention code directly
                        // The same as the status query, but ORed with 0x1A0 instead of 0x190. For
                        // example, address 5 gives 0x0BA0.
                        p3.DefaultValue = (p3.DefaultValue << 9) | 0x1A0;
                    }
                    else
                    {
                        SerialVariables p1t = compiler.getVariable("LV#2");
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 2)) return false;
                        //  shift LV#2*512
                        EngineArithmatic.ShiftLocalX(blk.Codes, p1t, 9);
                        //  OR 0x1A0;
                        EngineArithmatic.ORLocalX(blk.Codes, p1t, 0x1A0);
                        // p3 now names LV#2, which is not a constant, so the send below takes its
                        // mixed path.
                        p3 = p1t;
                    }
                    // For device 2 with constant address byte 0, 2 << 9 | 0x1A0 = 0x05A0 gives the
                    // frame 90 00 10 00 05 A0.
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, false))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 5;
                        return true;
                    }
                    return false;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("16");
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    { // make extention code directly
                        p3.DefaultValue = (p3.DefaultValue << 9) | 0x1A0;
                    }
                    else
                    {
                        SerialVariables p1t = compiler.getVariable("LV#2");
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 2)) return false;
                        //  shift LV#2*512
                        EngineArithmatic.ShiftLocalX(blk.Codes, p1t, 9);
                        //  OR 0x1A0;
                        EngineArithmatic.ORLocalX(blk.Codes, p1t, 0x1A0);
                        p3 = p1t;
                    }
                    if (inserDALIDirectSendCodes(blk.Codes, p1, p2, p3, false))
                    {
                        if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                        {
                            blk.Codes.Add(0x07);//file: source
                            blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                        }
                        from += 2;
                        return true;
                    }
                    return false;
                }

                return false;
            }
            else if (token == "DALI.WRITE103BANK" || token == "D.3WB")
            {
                // DALI.WRITE103BANK(0, 0, 0, 8, 8, 0): HA; 82; 82; NEXT 82; 80; 60; 80 80; 80 80; ow
                if (blk.FuncToken.Count >= from + 12 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == "," && blk.FuncToken[from + 11].Token == ")")
                {
                    // p1 is the address byte of all three frames, and p2 is the device for the
                    // enable frame.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // p3 ignored
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 10].Token);
                    // The first frame is opCtDTR10, then p4 and p5. With p4 = 8 and p5 = 8, the
                    // value is 0xC70808.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtDTR10, p4, p5, false))
                    {
                        return false;
                    }
                    // The second frame, sent twice, is device p2 with bit 0 set, then opCtDevLv
                    // and opCtEnWr. Device 0 gives 01 FE 15.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtEnWr, false, true))
                    {
                        return false;
                    }
                    // opCtC1 and opCtWrBk form the first two frame bytes, with the data byte last.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtWrBk, p6, false))
                    {
                        return false;
                    }
                    from += 11;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 6)
                {
                    // The bare form has five arguments and none ignored. p3 and p4 take the places
                    // that p4 and p5 have in the parenthesised form, and p5 is the data byte.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 5].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtDTR10, p3, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtEnWr, false, true))
                    {
                        return false;
                    }
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtWrBk, p5, false))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }

                return false;
            }
            else if (token == "DALI.WRITE103BANKNEXT" || token == "D.3WBN")
            {
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);

                    // Only one frame is sent, C1 20 data, the same as the third frame of
                    // WRITE103BANK. For example, data 0x2A gives C1 20 2A.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtWrBk, p2, false))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtWrBk, p2, false))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.ENABLE103APP" || token == "D.3ENA")
            {
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    // For example, address byte 0 and device 3 give 90 00 98 07 FE 16.
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // Application enable and disable go to the device level (opCtDevLv) with a
                    // fixed instruction. Both are sent twice.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtEnApp, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtEnApp, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                return false;

            }
            else if (token == "DALI.DISABLE103APP" || token == "D.3DIA")
            {
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // This has the same frame shape as ENABLE103APP, with 0x17 as the last byte.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtDsApp, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtDsApp, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.ENABLE103INST" || token == "D.3ENI")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    // For example, device 2 and instance 1, all constant, give a = 0x05 and the
                    // frame data 05 01 62, sent twice.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // Instance commands put the instance number in the middle byte and the fixed
                    // instruction in the last byte.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, p3, opCtEnInst, false, true))
                    {
                        return false;
                    }
                    from += 7;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, p3, opCtEnInst, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.DISABLE103INST" || token == "D.3DII")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // Only the last byte differs from ENABLE103INST: 0x63 instead of 0x62.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, p3, opCtDsInst, false, true))
                    {
                        return false;
                    }
                    from += 7;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, p3, opCtDsInst, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.MUTEALL" || token == "D.MUT")
            {
                // DALI.MUTEALL(0, 0, 0xXX);
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // For device 0xFF, (0xFF << 1) | 1 = 0x1FF is cut to 0xFF by the byte cast, so
                    // the frame data is FF FE 1D.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtMute, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                // As with the 102 save, the single-argument form defaults the address to 0xFF.
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    // In the (x) form, the single argument is the address byte, and the device
                    // defaults to 0xFF.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtMute, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtMute, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                // This is reached only when exactly one token follows the name.
                if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtMute, false, true))
                    {
                        return false;
                    }
                    from += 1;
                    return true;
                }
                return false;

            }
            else if (token == "DALI.UNMUTEALL" || token == "D.UMT")
            {
                // DALI.UNMUTEALL(0, 0, 0xXX);
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // The shapes are the same as MUTEALL, with 0x1E as the last byte.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtUnMute, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtUnMute, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtUnMute, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtUnMute, false, true))
                    {
                        return false;
                    }
                    from += 1;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.103SAVE" || token == "D.3S")
            {
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    // For example, device 3 gives 07 FE 21, sent twice.
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtSave, false, true))
                    {
                        return false;
                    }
                    from += 5;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtSave, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 3)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtSave, false, true))
                    {
                        return false;
                    }
                    from += 2;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 2)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable("0XFF");
                    if (!inserDALI103ControlCodes(blk.Codes, p1, p2, opCtDevLv, opCtSave, false, true))
                    {
                        return false;
                    }
                    from += 1;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.ACTIVATEFEEDBACK" || token == "D.AFK")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    // p1 is the address byte, p2 the device, and p3 the instance number, which
                    // gets 0x20 ORed into the middle byte.
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // Feedback commands use the feature encoding, which sets 0x20 in the instance
                    // byte.
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcFDK, false, true))
                    {
                        return false;
                    }
                    from += 7;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcFDK, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.DEACTIVATEFEEDBACK" || token == "D.DFK")
            {
                if (blk.FuncToken.Count >= from + 8 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // This has the same shape as ACTIVATEFEEDBACK, with 0x11 as the last byte.
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaFDK, false, true))
                    {
                        return false;
                    }
                    from += 7;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaFDK, false, true))
                    {
                        return false;
                    }
                    from += 3;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.ACTFEEDBACKRGB" || token == "D.AFC")
            {
                // In the four-argument form, p4 is written to DTR0 as a single byte with no
                // packing.
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    // DTR0 carries the feedback parameter and must be written before the activate
                    // command that reads it.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        // For p4 0x4B at address byte 0, the DTR0 frame is 90 00 18 C1 30 4B, and
                        // the command frame follows it.
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcRGB, false, true))
                    {
                        return false;
                    }
                    from += 9;
                    return true;
                }
                // The six-argument form packs three 2-bit fields into DTR0. For example, 1, 2 and
                // 3 give 0x40 | 0x08 | 0x03 = 0x4B.
                if (blk.FuncToken.Count >= from + 14 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == "," && blk.FuncToken[from + 11].Token == "," && blk.FuncToken[from + 13].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 10].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 12].Token);
                    // Packing is done at compile time, so all three fields must be constants.
                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    // Bits 5 and 4 are never set, and each field keeps only its low two bits, so a
                    // value of 5 is read as 1.
                    d = ((p4.DefaultValue & 0x3) << 6) | ((p5.DefaultValue & 0x3) << 2) | ((p6.DefaultValue & 0x3));
                    // The packed value is written back into the constant object from the compiler
                    // before it is sent.
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcRGB, false, true))
                    {
                        return false;
                    }
                    from += 13;
                    return true;
                }
                // The bare six-token form is tested before the four-token form. Otherwise the
                // packed form would be read as a single DTR0 byte.
                if (blk.FuncToken.Count >= from + 7)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 5].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    d = ((p4.DefaultValue & 0x3) << 6) | ((p5.DefaultValue & 0x3) << 2) | ((p6.DefaultValue & 0x3));
                    // As in the parenthesised form, p4 is overwritten with the packed value before
                    // the DTR0 frame uses it.
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcRGB, false, true))
                    {
                        return false;
                    }
                    from += 6;
                    return true;
                }
                // This is reached only when four or five tokens follow the name, so the single
                // DTR0 byte is p4.
                if (blk.FuncToken.Count >= from + 5)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcRGB, false, true))
                    {
                        return false;
                    }
                    from += 4;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.DEACTFEEDBACKRGB" || token == "D.DFC")
            {
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    // The frames are the same as ACTFEEDBACKRGB, with opCtIaRGB as the last
                    // command byte.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaRGB, false, true))
                    {
                        return false;
                    }
                    from += 9;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 14 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == "," && blk.FuncToken[from + 11].Token == "," && blk.FuncToken[from + 13].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 10].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 12].Token);
                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    d = ((p4.DefaultValue & 0x3) << 6) | ((p5.DefaultValue & 0x3) << 2) | ((p6.DefaultValue & 0x3));
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaRGB, false, true))
                    {
                        return false;
                    }
                    from += 13;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 7)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 5].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    d = ((p4.DefaultValue & 0x3) << 6) | ((p5.DefaultValue & 0x3) << 2) | ((p6.DefaultValue & 0x3));
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaRGB, false, true))
                    {
                        return false;
                    }
                    from += 6;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 5)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaRGB, false, true))
                    {
                        return false;
                    }
                    from += 4;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.ACTFEEDBACKBRIGHT" || token == "D.AFB")
            {
                // Brightness feedback has only the single-byte DTR0 forms. There is no packed
                // six-argument shape.
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcBRT, false, true))
                    {
                        return false;
                    }
                    from += 9;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 5)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtAcBRT, false, true))
                    {
                        return false;
                    }
                    from += 4;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.DEACTFEEDBACKBRIGHT" || token == "D.DFB")
            {
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    // The frames are the same as ACTFEEDBACKBRIGHT, with opCtIaBRT as the last
                    // command byte.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaBRT, false, true))
                    {
                        return false;
                    }
                    from += 9;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 5)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtIaBRT, false, true))
                    {
                        return false;
                    }
                    from += 4;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.FEEDBACKTIMING" || token == "D.FKT")
            {
                if (blk.FuncToken.Count >= from + 10 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    // In the four-argument form, p4 is written to DTR0 unchanged, so the caller
                    // supplies an already packed timing byte.
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtFDKTM, false, true))
                    {
                        return false;
                    }
                    from += 9;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 14 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == "," && blk.FuncToken[from + 7].Token == "," && blk.FuncToken[from + 9].Token == "," && blk.FuncToken[from + 11].Token == "," && blk.FuncToken[from + 13].Token == ")")
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 8].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 10].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 12].Token);

                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    // Timing packs bit 1 of p4 at bit 7, three bits of p5 at bits 5..3 and three
                    // bits of p6 at bits 2..0. For example, 2, 5 and 3 give 0x80 | 0x28 | 0x03 =
                    // 0xAB.
                    d = ((p4.DefaultValue & 0x2) << 6) | ((p5.DefaultValue & 0x7) << 3) | ((p6.DefaultValue & 0x7));
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtFDKTM, false, true))
                    {
                        return false;
                    }
                    from += 13;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 7)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p5 = compiler.getVariable(blk.FuncToken[from + 5].Token);
                    SerialVariables p6 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    if ((p4.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p5.VariableRegion != SerialVariables.DATA_REGION.CONSTANT) || (p6.VariableRegion != SerialVariables.DATA_REGION.CONSTANT))
                    {
                        return false;
                    }
                    int d = 0;
                    // Bit 6 is never set, and bit 0 of p4 is dropped, so p4 = 1 adds nothing to
                    // the packed value.
                    d = ((p4.DefaultValue & 0x2) << 6) | ((p5.DefaultValue & 0x7) << 3) | ((p6.DefaultValue & 0x7));
                    p4.DefaultValue = d;
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtFDKTM, false, true))
                    {
                        return false;
                    }
                    from += 6;
                    return true;
                }
                if (blk.FuncToken.Count >= from + 5)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p2 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    if (!inserDALI103DirectSendCodes(blk.Codes, p1, opCtC1, opCtDTR0, p4, false))
                    {
                        return false;
                    }
                    if (!inserDALI103ControlFeaturesCodes(blk.Codes, p1, p2, p3, opCtFDKTM, false, true))
                    {
                        return false;
                    }
                    from += 4;
                    return true;
                }
                return false;
            }
            else if (token == "DALI.GETINSTVALUEX2" || token == "D.G3IV2")
            {
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != "," || blk.FuncToken[from + 7].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // The constant form uses opcode variant 0x03 with literal bytes. The variable
                    // form stages both values in LV#1 and LV#2 and uses variant 0x04. p1 is read
                    // but not encoded.
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && p4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        // For constants 3 and 4 the bytes are 93 03 00 03 04, and each value is
                        // cut to its low byte by the cast.
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x03);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add((byte)p3.DefaultValue);
                        blk.Codes.Add((byte)p4.DefaultValue);
                        from += 7;
                        return true;
                    }
                    else
                    {
                        // p3 goes to LV#1 and p4 to LV#2, and the last two bytes 01 02 name those
                        // slots instead of holding values. This call emits no reply copy, unlike
                        // the timer and trace queries.
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 1)) return false;
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p4, 2)) return false;
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x04);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add(0x01);
                        blk.Codes.Add(0x02);
                        from += 7;
                        return true;
                    }
                }
                // In the bare form, three tokens follow the name, with the same constant and
                // variable encodings.
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && p4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x03);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add((byte)p3.DefaultValue);
                        blk.Codes.Add((byte)p4.DefaultValue);
                        from += 3;
                        return true;
                    }
                    else
                    {
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 1)) return false;
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p4, 2)) return false;
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x04);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add(0x01);
                        blk.Codes.Add(0x02);
                        from += 3;
                        return true;
                    }
                }
                return false;
            }
            else if (token == "DALI.GETINSTVALUEX1" || token == "D.G3IV1")
            {
                if (blk.FuncToken.Count >= from + 6)
                {
                    if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 3].Token != "," || blk.FuncToken[from + 5].Token != "," || blk.FuncToken[from + 7].Token != ")")
                    {
                        return false;
                    }
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 6].Token);
                    // X1 uses variants 0x01 and 0x02, in the same layout as X2.
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && p4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        // For constants 3 and 4, X1 gives 93 01 00 03 04.
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x01);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add((byte)p3.DefaultValue);
                        blk.Codes.Add((byte)p4.DefaultValue);
                        from += 7;
                        return true;
                    }
                    else
                    {
                        // The variable form is 93 02 00 01 02, with the operands staged in LV#1
                        // and LV#2 as in X2.
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 1)) return false;
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p4, 2)) return false;
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x02);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add(0x01);
                        blk.Codes.Add(0x02);
                        from += 7;
                        return true;
                    }
                }
                if (blk.FuncToken.Count >= from + 4)
                {
                    SerialVariables p1 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    SerialVariables p3 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    SerialVariables p4 = compiler.getVariable(blk.FuncToken[from + 3].Token);
                    if (p3.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && p4.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                    {
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x01);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add((byte)p3.DefaultValue);
                        blk.Codes.Add((byte)p4.DefaultValue);
                        from += 3;
                        return true;
                    }
                    else
                    {
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p3, 1)) return false;
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, p4, 2)) return false;
                        blk.Codes.Add(0x93);
                        blk.Codes.Add(0x02);//file: source
                        blk.Codes.Add(0X00);
                        blk.Codes.Add(0x01);
                        blk.Codes.Add(0x02);
                        from += 3;
                        return true;
                    }
                }
                return false;
            }


            else if (token == "TRACE.ISMORE" || token == "R.IM")
            {
                // The trace queries take no arguments and must be written with an empty "()". They
                // emit 0x96 followed by a sub-function number.
                if (blk.FuncToken.Count <= from + 2)
                {
                    // Count <= from + 2 means from + 2 is not a valid index, so both parentheses
                    // must be present.
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                // Queries that return a value copy the reply into wLV. Clear-all and get-current
                // emit no copy.
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x00);
                // For example, TRACE.ISMORE assigned to a local at slot 2 gives 96 00 07 2C.
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.CLEARALL" || token == "R.CA")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                // This is sub-function 01, with no reply copy.
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x01);
                from += 2;
                return true;
            }
            else if (token == "TRACE.GETNEXT" || token == "R.GN")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                // This is sub-function 03. With a target at slot 1 it gives 96 03 07 1C.
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x03);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GETCURRENT" || token == "R.GC")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                // This is sub-function 02, with no reply copy even when a target slot is given.
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x02);
                from += 2;
                return true;
            }
            else if (token == "TRACE.IS102DIRECTDIM" || token == "R.?DD")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                // The remaining trace queries differ only in the sub-function byte, 04 to 09, and
                // each adds the reply copy when wLV qualifies.
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x04);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GET102RECALLSCENE" || token == "R.GRS")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x05);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GET102TARGETADDRESS" || token == "R.G2A")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                blk.Codes.Add(0x96);
                blk.Codes.Add(0x06);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GET102TARGETGROUP" || token == "R.G2G")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                blk.Codes.Add(0x96);// IMLFUNCTION_DALITRACEREPLY_GET103ADDRESS   DALITRACEREPLY_GET102GROUP
                blk.Codes.Add(0x07);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GET103TARGETADDRESS" || token == "R.G3A")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                blk.Codes.Add(0x96);// IMLFUNCTION_DALITRACEREPLY_GET103ADDRESS   DALITRACEREPLY_GET102GROUP
                blk.Codes.Add(0x08);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }
            else if (token == "TRACE.GET103TARGETGROUP" || token == "R.G3G")
            {
                if (blk.FuncToken.Count <= from + 2)
                {
                    return false;
                }
                if (blk.FuncToken[from + 1].Token != "(" || blk.FuncToken[from + 2].Token != ")")
                {
                    return false;
                }
                blk.Codes.Add(0x96);// IMLFUNCTION_DALITRACEREPLY_GET103ADDRESS   DALITRACEREPLY_GET102GROUP
                blk.Codes.Add(0x09);
                if (wLV >= 0 && wLV != FUNCTION_REPLY_VAR && wLV < 16)
                {
                    blk.Codes.Add(0x07);//file: source
                    blk.Codes.Add((byte)(wLV << 4 | FUNCTION_REPLY_VAR));
                }
                from += 2;
                return true;
            }


            else if (token == "SELF.BUSDOWN" || token == "K.BSD")
            {
                SerialVariables pt;
                int paramTokenCount = 0;
                // Bus events accept (x), (), a bare x, or nothing. Bare () is counted as the two
                // tokens it has.
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    // The (x) form uses three tokens: "(", the argument and ")".
                    pt = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 3 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 2].Token == ")")
                {
                    // An empty () resolves the constant 0, which selects the short form 81 01.
                    pt = compiler.getVariable("0X00");
                    paramTokenCount = 2;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    // In the bare form, the one token after the name is the argument.
                    pt = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    paramTokenCount = 1;
                }
                else if (blk.FuncToken.Count >= from)
                {
                    // With no tokens after the name, the value defaults to 0 and nothing more is
                    // used.
                    pt = compiler.getVariable("0X00");
                    paramTokenCount = 0;
                }
                else
                {
                    return false;
                }
                if (pt.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    // A constant 0 uses the short two-byte form. Any other constant goes in the
                    // last byte of the four-byte form. A variable is staged in LV#0 and its slot
                    // number 0 is emitted.
                    if (pt.DefaultValue == 0)
                    {
                        blk.Codes.Add(0x81);
                        blk.Codes.Add(0x01);
                    }
                    else
                    {
                        blk.Codes.Add(0x81);
                        blk.Codes.Add(0x07);
                        blk.Codes.Add(0xFF);
                        // For example, BUSDOWN(5) gives 81 07 FF 05. The cast keeps one byte, so a
                        // constant 0x100 passes the non-zero test but still emits 81 07 FF 00.
                        blk.Codes.Add((byte)pt.DefaultValue);
                    }
                }
                else
                {
                    // The final 0x00 names LV#0, where the variable was just staged.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, pt, 0)) return false;
                    blk.Codes.Add(0x81);
                    blk.Codes.Add(0x07);
                    blk.Codes.Add(0xFF);
                    blk.Codes.Add(0x00);
                }
                from += paramTokenCount;
                return true;
            }
            else if (token == "SELF.BUSUP" || token == "K.BSU")
            {

                SerialVariables pt;
                int paramTokenCount = 0;
                if (blk.FuncToken.Count >= from + 4 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == ")")
                {
                    pt = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    paramTokenCount = 3;
                }
                else if (blk.FuncToken.Count >= from + 3 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 2].Token == ")")
                {
                    pt = compiler.getVariable("0X00");
                    paramTokenCount = 2;
                }
                else if (blk.FuncToken.Count >= from + 2)
                {
                    pt = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    paramTokenCount = 1;
                }
                else if (blk.FuncToken.Count >= from)
                {
                    pt = compiler.getVariable("0X00");
                    paramTokenCount = 0;
                }
                else
                {
                    return false;
                }
                if (pt.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    // Bus up mirrors bus down, using sub-codes 0x00 and 0x06 where bus down uses
                    // 0x01 and 0x07.
                    if (pt.DefaultValue == 0)
                    {
                        // BUSUP() gives 81 00, and BUSUP(5) gives 81 06 FF 05.
                        blk.Codes.Add(0x81);
                        blk.Codes.Add(0x00);
                    }
                    else
                    {
                        blk.Codes.Add(0x81);
                        blk.Codes.Add(0x06);
                        blk.Codes.Add(0xFF);
                        blk.Codes.Add((byte)pt.DefaultValue);
                    }
                }
                else
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, pt, 0)) return false;
                    blk.Codes.Add(0x81);
                    blk.Codes.Add(0x06);
                    blk.Codes.Add(0xFF);
                    blk.Codes.Add(0x00);
                }
                from += paramTokenCount;
                return true;
            }
            else if (token == "SELF.EVENT" || token == "K.EV")
            {

                SerialVariables pt0, pt1;
                int paramTokenCount = 0;
                // The parenthesised form needs "(", a comma and ")". Otherwise the next two tokens
                // are taken bare.
                if (blk.FuncToken.Count >= from + 6 && blk.FuncToken[from + 1].Token == "(" && blk.FuncToken[from + 3].Token == "," && blk.FuncToken[from + 5].Token == ")")
                {
                    pt0 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    pt1 = compiler.getVariable(blk.FuncToken[from + 4].Token);
                    paramTokenCount = 5;
                }
                else if (blk.FuncToken.Count >= from + 3)
                {
                    pt0 = compiler.getVariable(blk.FuncToken[from + 1].Token);
                    pt1 = compiler.getVariable(blk.FuncToken[from + 2].Token);
                    paramTokenCount = 2;
                }
                else
                {
                    return false;
                }
                // Both event operands are always staged in locals, even when they are constants,
                // so the event opcode can refer to fixed slots 0 and 1.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, pt0, 0)) return false;
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, pt1, 1)) return false;
                // For example, SELF.EVENT(1, 2) stages both constants and ends with 81 08 00 01.
                blk.Codes.Add(0x81);
                blk.Codes.Add(0x08);
                blk.Codes.Add(0x00); // target is LV#0
                blk.Codes.Add(0x01); // sourcs is LV#1
                from += paramTokenCount;
                return true;
            }
            // An unknown function name returns false without consuming tokens or emitting code.
            return false;
        }
    }
}
