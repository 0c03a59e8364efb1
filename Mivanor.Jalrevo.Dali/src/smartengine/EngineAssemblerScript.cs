namespace mivanor.jalrevo.smartengine
{
    using System;


    /// <summary>
    /// The class has no fields and every method is static, so each call works only on the compiler
    /// and the block passed to it.
    /// </summary>
    public class EngineAssemblerScript
    {
        /// <summary>
        /// Handles "MC#.STORE dest x src", copying the source value into the destination. Exactly
        /// four tokens are required: token 1 is the destination, token 3 the source, and token 2 is
        /// never inspected. The encoding is chosen first by whether the source is a constant, then
        /// by the destination region, and then by whether either side has a non-INT data type,
        /// which adds a type code. Bytes are appended to blk.Codes, never cleared.
        /// </summary>
        private static bool parseAssemblyStoreBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // check the block is a STORE command block
            if (blk.FuncToken.Count <= 0) return false;
            string str = blk.FuncToken[0].Token;
            // Every assembler token starts with "MC#."; the length test makes sure something
            // follows the prefix before it is cut off.
            if (!(str.StartsWith("MC#.")) || str.Length < 5) return false;
            // Removing the four-character "MC#." prefix leaves the bare command, so "MC#.STORE"
            // becomes "STORE". The comparison that follows is exact and case-sensitive, so "store"
            // is refused.
            str = str.Substring(4);
            if (str != "STORE") return false;
            // The size on entry is the base for every byte count passed to packDataTypeCode below,
            // so those counts cover only the bytes this call appended, even when blk.Codes already
            // held code from earlier statements.
            int nOldCodeSize = blk.Codes.Count;

            // try to find matched variables
            if (blk.FuncToken.Count != 4) return false;
            // A null result means the name is not a declared variable. Only the raw-address forms
            // handled below are accepted in that case.
            SerialVariables svDest = compiler.getVariable(blk.FuncToken[1].Token);
            // Both lookups run before either null check. The raw address forms below are tried
            // only when getVariable returns null, so a declared variable is used even when its
            // name looks like one of those forms.
            SerialVariables svSour = compiler.getVariable(blk.FuncToken[3].Token);
            if (svDest==null)
            {
                // An undeclared destination may be written as LV#n or GV#n, meaning a local or
                // global INT at address n. A number that fails to parse rejects the block.
                if (blk.FuncToken[1].Token.StartsWith("LV#"))
                {
                    int addr = 0;
                    // For "LV#12", Substring(3) leaves "12", so the destination becomes an INT
                    // local at address 12. A text such as "LV#x" fails TryParse and rejects the
                    // whole block before any byte is emitted.
                    if (!int.TryParse(blk.FuncToken[1].Token.Substring(3), out addr)) return false;
                    svDest = new SerialVariables{ VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion= SerialVariables.DATA_REGION.LOCAL, VariableAddress = addr};
                }
                else if (blk.FuncToken[1].Token.StartsWith("GV#"))
                {
                    int addr = 0;
                    if (!int.TryParse(blk.FuncToken[1].Token.Substring(3), out addr)) return false;
                    // The same parse as the local form, but the result lives in the global region,
                    // so "GV#7" gives a global INT at address 7.
                    svDest = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.GLOBAL, VariableAddress = addr };
                }
                else
                {
                    // Raw NVM# and FLA# names are accepted only on the source side. An undeclared
                    // destination in any form other than LV# or GV# fails here, still with nothing
                    // emitted.
                    return false;
                }
            }

            // The source side accepts more raw forms than the destination: LV#, GV#, NVM#, FLA#
            // and finally a bare integer, tried in that order.
            if (svSour == null)
            {
                if (blk.FuncToken[3].Token.StartsWith("LV#"))
                {
                    int addr = 0;
                    if (!int.TryParse(blk.FuncToken[3].Token.Substring(3), out addr)) return false;
                    svSour = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.LOCAL, VariableAddress = addr };
                }
                else if (blk.FuncToken[3].Token.StartsWith("GV#"))
                {
                    int addr = 0;
                    if (!int.TryParse(blk.FuncToken[3].Token.Substring(3), out addr)) return false;
                    svSour = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.GLOBAL, VariableAddress = addr };
                }
                else if (blk.FuncToken[3].Token.StartsWith("NVM#"))
                {
                    int addr = 0;
                    // The "NVM#" and "FLA#" prefixes are four characters long, so Substring(4) is
                    // used here instead of the Substring(3) used for LV# and GV#; "NVM#5" gives
                    // address 5.
                    if (!int.TryParse(blk.FuncToken[3].Token.Substring(4), out addr)) return false;
                    svSour = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.NVM, VariableAddress = addr};
                }
                else if (blk.FuncToken[3].Token.StartsWith("FLA#"))
                {
                    int addr = 0;
                    if (!int.TryParse(blk.FuncToken[3].Token.Substring(4), out addr)) return false;
                    // A raw FLA# source gets the FLASH region. Below, a FLASH source never goes
                    // through the constant path and is only handed to moveVariablesToLocalX, so
                    // whether such a store encodes depends on what that helper accepts.
                    svSour = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.FLASH, VariableAddress = addr};
                }
                else
                {
                    // A bare integer becomes a constant. Both its address and its default value
                    // hold the number, and the default value is what gets emitted.
                    int cval = 0;
                    // int.TryParse with its default settings accepts a leading sign and
                    // surrounding white space but no 0x prefix, so "-5" becomes the constant -5,
                    // while "0x10" fails and rejects the block.
                    if (!int.TryParse(blk.FuncToken[3].Token, out cval)) return false;
                    svSour = new SerialVariables { VariableDataType = SerialVariables.DATA_TYPE.INT, VariableRegion = SerialVariables.DATA_REGION.CONSTANT,  VariableAddress = cval, DefaultValue = cval };
                }
            }

            // A destination must be writable storage. Constants, unknown regions and ADDRESS-typed
            // variables are refused.
            if (svDest.VariableRegion == SerialVariables.DATA_REGION.CONSTANT || svDest.VariableRegion == SerialVariables.DATA_REGION.UNKNOWN || svDest.VariableDataType == SerialVariables.DATA_TYPE.ADDRESS ) return false;

            // matching the commands
            
            if (svSour.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // A constant into a local is done in up to three steps: a 0x1C or 0x1D load, a
                // 0x12 move when the address needs 16 bits, and a typed 0x21 store when the local
                // is not a plain INT.
                if (svDest.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
                {
                    // This stays 0 for a typed destination or for an address of 256 or more, so in
                    // both of those cases the constant is loaded into local 0 first and moved
                    // afterwards.
                    int nRighLocal = 0;
                    // An INT local below 256 fits the one-byte register field and is loaded
                    // directly. Any other destination is built in local 0 first.
                    if (svDest.VariableAddress < 256 && svDest.VariableDataType == SerialVariables.DATA_TYPE.INT) 
                        nRighLocal = svDest.VariableAddress;

                    // Values below 65536 use the 16-bit load, low byte first. For example, 300
                    // gives 1C r 2C 01. Negative constants also pass this test and take the
                    // two-byte form.
                    if (svSour.DefaultValue < 65536)
                    {
                        blk.Codes.Add((byte)0x1C);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                    }
                    else
                    {
                        // The 32-bit load writes all four bytes, low byte first. 70000 is 0x11170,
                        // so loading it into local r gives 1D r 70 11 01 00.
                        blk.Codes.Add((byte)0x1D);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 16));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 24));
                    }

                    // A local at address 256 or above does not fit the one-byte register field.
                    // The value was loaded into local 0 above, and 0x12 copies local 0 to the
                    // 16-bit address.
                    if (svDest.VariableAddress >= 256 && svDest.VariableDataType == SerialVariables.DATA_TYPE.INT)
                    {
                        // shifting the value to its destination
                        blk.Codes.Add((byte)0x12);
                        // Address 300 gives 12 2C 01 00: the two destination bytes, low byte
                        // first, then the one-byte source register 0, which is where the constant
                        // was loaded.
                        blk.Codes.Add((byte)(svDest.VariableAddress));
                        blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                        blk.Codes.Add((byte)(0));
                    }

                    // A plain INT needs nothing more. A typed local also gets a 0x21 store that
                    // carries its data-type code.
                    if (svDest.VariableDataType == SerialVariables.DATA_TYPE.INT) return true;

                    // Only a non-INT local reaches this store. Its constant is already in local 0,
                    // because nRighLocal stayed 0 for a typed destination, and 0x21 writes local 0
                    // into the typed local.
                    blk.Codes.Add((byte)0x21);
                    blk.Codes.Add((byte)(svDest.VariableAddress));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 8));

                    // The last argument is the number of bytes this block has emitted so far. It
                    // is measured from the size the block had on entry, not from zero.
                    if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                    // These two zero bytes are the 16-bit source address, local 0, placed after
                    // the type code in the same order as the 0x21 store between locals further
                    // down.
                    blk.Codes.Add((byte)0x00);
                    blk.Codes.Add((byte)0x00);
                    return true;
                }
                else if (svDest.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
                {
                    // For a global destination the constant is staged in local 0. 0x1A then writes
                    // it to the 24-bit global address, and the trailing byte names the source
                    // register.
                    int nRighLocal = 0;

                    if (svSour.DefaultValue < 65536)
                    {
                        blk.Codes.Add((byte)0x1C);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                    }
                    else
                    {
                        blk.Codes.Add((byte)0x1D);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 16));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 24));
                    }
                    // The 24-bit global address follows, low byte first, so global address
                    // 0x012345 gives 1A 45 23 01 before the type code and the register byte.
                    blk.Codes.Add((byte)0x1A);
                    blk.Codes.Add((byte)(svDest.VariableAddress));
                    blk.Codes.Add((byte)(svDest.VariableAddress >>8));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 16));
                    // The count passed here covers the load and the four 0x1A bytes, so it is 8
                    // after a 0x1C load and 10 after a 0x1D load.
                    if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                    blk.Codes.Add((byte)nRighLocal);
                    return true;
                }
                else if (svDest.VariableRegion == SerialVariables.DATA_REGION.NVM)
                {
                    // NVM destinations follow the global pattern but use opcode 0x18.
                    int nRighLocal = 0;

                    if (svSour.DefaultValue < 65536)
                    {
                        blk.Codes.Add((byte)0x1C);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                    }
                    else
                    {
                        blk.Codes.Add((byte)0x1D);
                        blk.Codes.Add((byte)(nRighLocal));
                        blk.Codes.Add((byte)(svSour.DefaultValue));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 8));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 16));
                        blk.Codes.Add((byte)(svSour.DefaultValue >> 24));
                    }
                    // 0x18 takes the same 24-bit address, type code and register byte as 0x1A in
                    // the global branch above; only the opcode differs, selecting the NVM region.
                    blk.Codes.Add((byte)0x18);
                    blk.Codes.Add((byte)(svDest.VariableAddress));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 16));
                    if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                    blk.Codes.Add((byte)nRighLocal);
                    return true;
                }
                // A constant into any other destination region, such as FLASH, is refused. No byte
                // has been appended on this path, because the loads above sit inside the region
                // branches.
                return false;
            }

            // both of them are not constant
            if (svSour.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svDest.VariableRegion == SerialVariables.DATA_REGION.LOCAL )
            {
                // Two INT locals are copied with one move and no type codes, and the opcode is
                // picked by which of the two addresses fits in one byte.
                if (svSour.VariableDataType == SerialVariables.DATA_TYPE.INT && svDest.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    // Between INT locals the opcode depends on which address needs 16 bits. 0x11
                    // takes a one-byte destination and a two-byte source, 0x12 takes a two-byte
                    // destination and a one-byte source, and 0x20 takes two bytes for both.
                    if (svDest.VariableAddress < 256)
                    {
                        // Destination 5 and source 300 give 11 05 2C 01. This form is taken
                        // whenever the destination is below 256, whatever the source address.
                        blk.Codes.Add((byte)0x11);
                        blk.Codes.Add((byte)(svDest.VariableAddress));
                        blk.Codes.Add((byte)(svSour.VariableAddress));
                        blk.Codes.Add((byte)(svSour.VariableAddress >> 8));
                    }
                    else if (svSour.VariableAddress < 256)
                    {
                        // Reached only with a destination of 256 or more. Destination 300 and
                        // source 5 give 12 2C 01 05.
                        blk.Codes.Add((byte)0x12);
                        blk.Codes.Add((byte)(svDest.VariableAddress));
                        blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svSour.VariableAddress));
                    }
                    else
                    {
                        // Both addresses need 16 bits, so destination 300 and source 400 give 20
                        // 2C 01 90 01 00. The final 0 sits where the typed 0x20 form below appends
                        // the source type code.
                        blk.Codes.Add((byte)0x20);
                        blk.Codes.Add((byte)(svDest.VariableAddress));
                        blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                        blk.Codes.Add((byte)(svSour.VariableAddress));
                        blk.Codes.Add((byte)(svSour.VariableAddress >> 8));
                        blk.Codes.Add((byte)(0));
                    }
                    return true;
                }
                // Only the source carries a type, so its type code follows the 0x20 copy and tells
                // the controller how to read it.
                if (svDest.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    blk.Codes.Add((byte)0x20);
                    blk.Codes.Add((byte)(svDest.VariableAddress));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                    blk.Codes.Add((byte)(svSour.VariableAddress));
                    blk.Codes.Add((byte)(svSour.VariableAddress >> 8));
                    // The result of packDataTypeCode is returned directly, so in this form nothing
                    // follows the type code. Its count is 5 here, since nothing else was emitted
                    // on this path.
                    return EngineArithmatic.packDataTypeCode(blk.Codes, svSour, blk.Codes.Count - nOldCodeSize);
                }
                // Only the destination carries a type. The 0x21 store puts the destination type
                // code between the destination and source addresses.
                if (svSour.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    blk.Codes.Add((byte)0x21);
                    blk.Codes.Add((byte)(svDest.VariableAddress));
                    blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                    // The count passed here is 3, the opcode and the two address bytes, since this
                    // branch emits nothing before the 0x21 store.
                    if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                    blk.Codes.Add((byte)(svSour.VariableAddress));
                    blk.Codes.Add((byte)(svSour.VariableAddress >> 8));
                    return true;
                }

                // Both operands are typed, so the value goes through local 0: first a typed load
                // from the source, then a typed store into the destination.
                blk.Codes.Add((byte)0x20);
                // The destination address is 0, low byte then high byte, which is local 0. The
                // value is parked there between the typed load and the typed store.
                blk.Codes.Add((byte)(0));
                blk.Codes.Add((byte)(0));
                blk.Codes.Add((byte)(svSour.VariableAddress));
                blk.Codes.Add((byte)(svSour.VariableAddress >> 8));
                // This first count is 5 plus nothing else, the opcode and both addresses. The
                // second call, after the 0x21 store, gets a count that also includes the first
                // type code.
                if (!EngineArithmatic.packDataTypeCode(blk.Codes, svSour, blk.Codes.Count - nOldCodeSize)) return false;
                blk.Codes.Add((byte)0x21);
                blk.Codes.Add((byte)(svDest.VariableAddress));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                // Source address 0 for the 0x21 store, reading back the value parked in local 0 by
                // the typed load above.
                blk.Codes.Add((byte)0x00);
                blk.Codes.Add((byte)0x00);
                return true;
            }

            // other variables to local
            if (svDest.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // An INT local destination can receive the value straight from the helper at its
                // own address, with no staging.
                if (svDest.VariableDataType == SerialVariables.DATA_TYPE.INT)
                {
                    // Here the destination is a local and the source is neither a constant nor a
                    // local, so it is a global, NVM, FLASH or other region. The helper is given
                    // the destination's own address as the target register.
                    return EngineArithmatic.moveVariablesToLocalX(blk.Codes, svSour , svDest.VariableAddress );
                }

                // A typed local is loaded through local 0, then stored with 0x21 so its type code
                // is applied.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svSour, 0)) return false;

                // The value is now in local 0. The 0x21 store writes it into the typed local with
                // its type code and then source address 00 00.
                blk.Codes.Add((byte)0x21);
                blk.Codes.Add((byte)(svDest.VariableAddress));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 8));

                if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                blk.Codes.Add((byte)0x00);
                blk.Codes.Add((byte)0x00);
                return true;
            }
            
            // dest is not a local
            if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svSour, 0)) return false;

            // now move local to other
            if (svDest.VariableRegion == SerialVariables.DATA_REGION.GLOBAL)
            {
                // Reached for a non-constant source and a global destination. The source was
                // loaded into local 0 just above, and 0x1A writes it to the 24-bit address, low
                // byte first.
                blk.Codes.Add((byte)0x1A);
                blk.Codes.Add((byte)(svDest.VariableAddress));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 16));
                if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                // The trailing register byte is 0, the local that the source was just loaded into.
                blk.Codes.Add((byte)0x00);
                return true;
            }
            else if (svDest.VariableRegion == SerialVariables.DATA_REGION.NVM)
            {
                // The same layout as the global store, with opcode 0x18 selecting NVM.
                blk.Codes.Add((byte)0x18);
                blk.Codes.Add((byte)(svDest.VariableAddress));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 8));
                blk.Codes.Add((byte)(svDest.VariableAddress >> 16));
                if (!EngineArithmatic.packDataTypeCode(blk.Codes, svDest, blk.Codes.Count - nOldCodeSize)) return false;
                blk.Codes.Add((byte)0x00);
                return true;

            }

            // A destination of another region, such as FLASH, is refused here, but the load into
            // local 0 emitted above stays in blk.Codes.
            return false;
        }


        /// <summary>
        /// Handles "MC#.CJUMP a rel b x target": tokens 1 and 3 are the operands, token 2 the
        /// relation, token 5 a numeric target or a label, and token 4 is not inspected. Both
        /// operands must be declared, since no raw LV# forms are tried here. Forms are tried from
        /// the most compact down: a local below 16 against a constant below 65536 as six bytes
        /// starting 00, two locals below 16 as a four-byte register compare, global or NVM operands
        /// loaded into locals 0 and 1, and finally a general path through locals 0 and 1.
        /// </summary>
        private static bool parseConditionJumpBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // check the block is a CJUMP command block
            if (blk.FuncToken.Count <= 0) return false;
            string str = blk.FuncToken[0].Token;
            if (!(str.StartsWith("MC#.")) || str.Length < 5) return false;
            str = str.Substring(4);
            if (str != "CJUMP") return false;
            // Six tokens is the minimum because the target is read from token 5. Further tokens
            // are allowed and ignored.
            if (blk.FuncToken.Count < 6) return false;

            SerialVariables svLeft = compiler.getVariable(blk.FuncToken[1].Token);
            SerialVariables svRight = compiler.getVariable(blk.FuncToken[3].Token);
            // If either operand does not resolve, the block is rejected before any byte is
            // emitted.
            if (svLeft == null || svRight == null) return false;
            string  strComp = blk.FuncToken[2].Token;
            // A numeric target is used as it is. Only its low 16 bits reach the code, so a target
            // of 300 gives 2C 01 in the last two bytes.
            string strLaber = blk.FuncToken[5].Token;
            // 0x0FFF0000 marks a label target that is still unresolved. Its low 16 bits are zero,
            // so the two target bytes emitted below are 00 00 until they are patched.
            int nCommandUID = 0x0FFF0000;
            // TryParse writes 0 into the out value when it fails, so the marker has to be put back
            // here. Without this, an unresolved label would look like a numeric jump to 0.
            if (!Int32.TryParse(strLaber, out nCommandUID))
            {
                // Only when the target is not a number does the marker survive, and only then is a
                // label code recorded by the branches below.
                nCommandUID = 0x0FFF0000;
            }            

            // first condition, simple condition
            if (svLeft.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svLeft.VariableAddress < 16)
            {
                // Only constants below 65536 fit the two-byte immediate of this form. Larger
                // constants fall through to the general path, which loads them into a register
                // with the 32-bit load.
                if (svRight.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svRight.DefaultValue < 65536)
                {
                    if (strComp == "==")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            // The offset is taken before the instruction bytes are appended, so it
                            // points at the first byte of this jump. The ".42JUMP." tag marks the
                            // six-byte form that compares against a constant; ".22JUMP." marks the
                            // four-byte form that compares two registers.
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // The second byte packs the condition in the high nibble and the register
                        // in the low nibble. That is why the register must be below 16. For
                        // example, ">" on local 3 gives 0x73. The constant follows as two bytes,
                        // low byte first, and then the 16-bit target, low byte first.
                        blk.Codes.Add((byte)(0x10 + svLeft.VariableAddress));
                        // The constant follows low byte first. A negative constant also passes the
                        // 65536 test and is written as its low 16 bits, so -1 gives FF FF.
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        // With a label these two bytes are 00 00, taken from the marker. With a
                        // numeric target they are its low 16 bits.
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "!=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // Condition nibble 2 encodes "!="; local 3 != 5 gives 00 23 05 00 followed
                        // by the two target bytes.
                        blk.Codes.Add((byte)(0x20 + svLeft.VariableAddress));
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == ">")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // Nibble 7 encodes ">" with the register on the left, so local 2 > 10
                        // gives 00 72 0A 00 and then the target.
                        blk.Codes.Add((byte)(0x70 + svLeft.VariableAddress));
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "<")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // Nibble 9 encodes "<". With local 6 and 100 this gives 00 96 64 00.
                        blk.Codes.Add((byte)(0x90 + svLeft.VariableAddress));
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == ">=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // Nibble 8 encodes ">=".
                        blk.Codes.Add((byte)(0x80 + svLeft.VariableAddress));
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "<=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // Nibble A encodes "<="; local 1 <= 4 gives 00 A1 04 00.
                        blk.Codes.Add((byte)(0xA0 + svLeft.VariableAddress));
                        blk.Codes.Add((byte)(svRight.DefaultValue));
                        blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    // A relation outside the six gives false. Nothing has been emitted on this
                    // path yet, so the block is left as it was.
                    return false;
                }
            }
            // This is the mirrored case, with the constant on the left and a low local on the
            // right. The register still goes in the low nibble, so each comparison is emitted with
            // a different condition nibble than in the block above.
            if (svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svRight.VariableAddress < 16)
            {
                if (svLeft.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svLeft.DefaultValue < 65536)
                {
                    if (strComp == "==")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // "==" and "!=" read the same either way round, so in the mirrored case
                        // they keep nibbles 1 and 2 from the block above.
                        blk.Codes.Add((byte)(0x10 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "!=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        blk.Codes.Add((byte)(0x20 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == ">")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // With the constant on the left, ">" is emitted with the first block's "<"
                        // nibble 9. So 5 > local 3 gives 0x93, the same byte as local 3 < 5.
                        blk.Codes.Add((byte)(0x90 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "<")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // "c < r" is the same test as "r > c", so it takes nibble 7.
                        blk.Codes.Add((byte)(0x70 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == ">=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // "c >= r" is the same test as "r <= c", so it takes nibble A.
                        blk.Codes.Add((byte)(0xA0 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    else if (strComp == "<=")
                    {
                        if (nCommandUID == 0x0FFF0000)
                        {
                            blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                        }
                        blk.Codes.Add((byte)(0x00));
                        // "c <= r" is the same test as "r >= c", so it takes nibble 8.
                        blk.Codes.Add((byte)(0x80 + svRight.VariableAddress));
                        blk.Codes.Add((byte)(svLeft.DefaultValue));
                        blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                        blk.Codes.Add((byte)(nCommandUID));
                        blk.Codes.Add((byte)(nCommandUID >> 8));
                        return true;
                    }
                    // An unknown relation gives false with nothing emitted on this path.
                    return false;
                }
            }
            // both of them are local variables
            if(svLeft.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svLeft.VariableAddress < 16 && svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svRight.VariableAddress<16)
            {
                // Both operands fit in a nibble, so they share one byte, left register high and
                // right register low, and no loading into scratch locals is needed.
                if (strComp == "==")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 01 encodes "=="; local 2 == local 7 gives 01 27 followed by the two
                    // target bytes.
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)((svLeft.VariableAddress<<4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "!=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 02 encodes "!=".
                    blk.Codes.Add((byte)(0x02));
                    blk.Codes.Add((byte)((svLeft.VariableAddress << 4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 03 encodes ">".
                    blk.Codes.Add((byte)(0x03));
                    blk.Codes.Add((byte)((svLeft.VariableAddress << 4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 05 encodes "<". The opcodes do not follow the order of the branches:
                    // ">=" is 04 and "<" is 05.
                    blk.Codes.Add((byte)(0x05));
                    blk.Codes.Add((byte)((svLeft.VariableAddress << 4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 04 encodes ">=".
                    blk.Codes.Add((byte)(0x04));
                    blk.Codes.Add((byte)((svLeft.VariableAddress << 4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // Opcode 06 encodes "<=".
                    blk.Codes.Add((byte)(0x06));
                    blk.Codes.Add((byte)((svLeft.VariableAddress << 4) | svRight.VariableAddress));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                // A relation outside the six gives false, with nothing emitted.
                return false;
            }
            else if((svLeft.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svLeft.VariableRegion == SerialVariables.DATA_REGION.NVM) && svRight.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svRight.DefaultValue < 65536)
            {
                // A global or NVM operand cannot be named in the compare byte. It is first copied
                // into local 0, which is why the condition nibble is paired with register 0 in the
                // bytes below.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svLeft, 0)) return false;
                // The variable stays on the left, so the relation nibbles match the first block,
                // but the register nibble is always 0, where the value has just been loaded.
                if (strComp == "==")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        // blk.Codes.Count is read after the load into local 0 was appended, so the
                        // offset in the label code points at this compare and not at the load
                        // before it.
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    // "==" against local 0 gives 0x10. For example, G5 == 3 becomes a load of G5
                    // into local 0 followed by 00 10 03 00 and the target.
                    blk.Codes.Add((byte)(0x10));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "!=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x20));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x70));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x90));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x80));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0xA0));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                // An unknown relation returns false after the load into local 0 is already in
                // blk.Codes.
                return false;
            }
            else if ((svRight.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svRight.VariableRegion == SerialVariables.DATA_REGION.NVM) && svLeft.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svLeft.DefaultValue < 65536)
            {
                // This is the mirrored case of the block above. The variable on the right is
                // loaded into local 0, and the relation nibbles are swapped as in the
                // constant-on-the-left block for locals.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                if (strComp == "==")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x10));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "!=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x20));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    // "5 > G" is emitted as local 0 < 5, with nibble 9.
                    blk.Codes.Add((byte)(0x90));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    // "5 < G" is emitted as local 0 > 5, with nibble 7.
                    blk.Codes.Add((byte)(0x70));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0xA0));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".42JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(0x80));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                // An unknown relation returns false after the load into local 0 is already in
                // blk.Codes.
                return false;
            }
            else if ((svRight.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svRight.VariableRegion == SerialVariables.DATA_REGION.NVM) &&
                (svLeft.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svLeft.VariableRegion == SerialVariables.DATA_REGION.NVM))
            {
                // The left operand goes to local 0 and the right to local 1. The register byte
                // 0x01 is then (0 << 4) | 1.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svLeft, 0)) return false;
                // The left operand is loaded first, so local 0 already holds it when the right
                // value lands in local 1. Register byte 0x01 then names 0 as left and 1 as right.
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 1)) return false;
                if (strComp == "==")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "!=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x02));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    // G1 > G2 therefore ends with 03 01 and the two target bytes.
                    blk.Codes.Add((byte)(0x03));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x05));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == ">=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x04));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                else if (strComp == "<=")
                {
                    if (nCommandUID == 0x0FFF0000)
                    {
                        blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                    }
                    blk.Codes.Add((byte)(0x06));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(nCommandUID));
                    blk.Codes.Add((byte)(nCommandUID >> 8));
                    return true;
                }
                // An unknown relation returns false after both loads are already in blk.Codes.
                return false;
            }
            else if ((svLeft.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svLeft.VariableAddress < 2) ||
                (svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svRight.VariableAddress < 2))
            {
                // Locals 0 and 1 are the scratch registers of the general path below, so an
                // operand already held in either is refused here instead of being loaded through
                // them. For example, local 1 > local 20 would copy local 20 into local 1 before
                // local 1 is read.
                return false;
            }

            // General path: the right operand is placed in local 1 first, then the left in local
            // 0, and then a register-to-register compare of 0 against 1 is emitted.
            if (svRight.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svRight.VariableRegion == SerialVariables.DATA_REGION.NVM )
            {
                // move it to local 1
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 1)) return false;
            }
            else if (svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL )
            {
                // move it to local 1
                blk.Codes.Add((byte)(0x11));
                // The source address is two bytes, so any local can be copied. Local 300 gives 11
                // 01 2C 01.
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(svRight.VariableAddress));
                blk.Codes.Add((byte)(svRight.VariableAddress >>8 ));
            }
            else if (svRight.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // move it to local 1
                if (svRight.DefaultValue < 65536)
                {
                    // Constants below 65536 use the four-byte 0x1C load with a 16-bit value, low
                    // byte first. Larger ones use the six-byte 0x1D load with all 32 bits.
                    blk.Codes.Add((byte)(0x1C));
                    // For example, 1000 into local 1 gives 1C 01 E8 03.
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                }
                else
                {
                    // Only constants of 65536 or more take the 32-bit load into local 1. Negative
                    // ones already took the two-byte form above.
                    blk.Codes.Add((byte)(0x1D));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(svRight.DefaultValue));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 16));
                    blk.Codes.Add((byte)(svRight.DefaultValue >> 24));
                }
            }
            else
            {
                // A right operand of any other region, such as FLASH, fails here before this path
                // has emitted anything.
                return false;
            }

            if ((svLeft.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svLeft.VariableAddress < 2) ||
               (svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svRight.VariableAddress < 2))
            {
                return false;
            }

            if (svLeft.VariableRegion == SerialVariables.DATA_REGION.GLOBAL || svLeft.VariableRegion == SerialVariables.DATA_REGION.NVM)
            {
                // move it to local 0 register
                if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svLeft, 0)) return false;
            }
            else if (svLeft.VariableRegion == SerialVariables.DATA_REGION.LOCAL)
            {
                // move it to local 0
                blk.Codes.Add((byte)(0x11));
                // The left value goes to local 0 after the right one is already in local 1, so the
                // register pair 0x01 compares left against right.
                blk.Codes.Add((byte)(0x00));
                blk.Codes.Add((byte)(svLeft.VariableAddress));
                blk.Codes.Add((byte)(svLeft.VariableAddress >> 8));
            }
            else if (svLeft.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
            {
                // move it to local 0
                if (svLeft.DefaultValue < 65536)
                {
                    blk.Codes.Add((byte)(0x1C));
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                }
                else
                {
                    blk.Codes.Add((byte)(0x1D));
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(svLeft.DefaultValue));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 8));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 16));
                    blk.Codes.Add((byte)(svLeft.DefaultValue >> 24));
                }
            }
            else
            {
                // A left operand of another region fails here, after the right operand's load is
                // already in blk.Codes.
                return false;
            }

            // append the masters
            if (strComp == "==")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    // On this path all six relations use register byte 0x01, local 0 on the left
                    // and local 1 on the right. Only the opcode changes with the relation.
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            else if (strComp == "!=")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x02));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            else if (strComp == ">")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x03));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            else if (strComp == "<")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x05));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            else if (strComp == ">=")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x04));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            else if (strComp == "<=")
            {
                if (nCommandUID == 0x0FFF0000)
                {
                    blk.JumpToLabelCode = strLaber + "." + blk.Codes.Count + ".22JUMP." + blk.FuncToken[0].LineNo;
                }
                blk.Codes.Add((byte)(0x06));
                blk.Codes.Add((byte)(0x01));
                blk.Codes.Add((byte)(nCommandUID));
                blk.Codes.Add((byte)(nCommandUID >> 8));
                return true;
            }
            // An unknown relation fails here after both loads have been emitted.
            return false;

        }


        /// <summary>
        /// Handles "MC#.ARITH". Three tokens are x ++ or x --, four tokens are x op= y, and six or
        /// more are x = a op b, with a in token 3, op in token 4, b in token 5 and token 2 not
        /// inspected. Locals 0 to 15 fit in a nibble and are used in place. Anything else is loaded
        /// into a scratch local, worked on there and stored back. Opcode 0x0F with a register in
        /// the low nibble takes a 16-bit immediate (add C, subtract D, multiply E, divide F, AND 2,
        /// OR 3), while 08 to 0E and 30 work on a register pair.
        /// </summary>
        private static bool parseArithmeticBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // check the block is an ARITH command block
            if (blk.FuncToken.Count <= 0) return false;
            string str = blk.FuncToken[0].Token;
            if (!(str.StartsWith("MC#.")) || str.Length < 5) return false;
            str = str.Substring(4);
            if (str != "ARITH") return false;
            // Three tokens is the shortest form, the ++ and -- case.
            if (blk.FuncToken.Count < 3) return false;


            SerialVariables svLeft = null;
            SerialVariables svRight = null;
            SerialVariables svThird = null;
            string strOper = null;

            // seatch for the possible combination
            svLeft = compiler.getVariable(blk.FuncToken[1].Token);
            // The left name must be declared. No raw LV# forms are parsed in this method.
            if (svLeft == null) return false;
            // For the short forms the operator is token 2. The long form replaces it with token 4
            // further down.
            strOper = blk.FuncToken[2].Token;
            
            // With three tokens the operation is unary (++ or --). It uses the immediate add or
            // subtract with a value of 1.
            if(blk.FuncToken.Count == 3)
            {
                // few mastches, 
                int nLeftLocal = svLeft.VariableAddress;
                // Only locals 0 to 15 fit in a nibble. Anything else is worked on in local 0 and
                // written back afterwards.
                if (svLeft.VariableRegion != SerialVariables.DATA_REGION.LOCAL || svLeft.VariableAddress > 15)
                {
                    // A global, NVM or local above 15 is worked on in local 0. For example, G3 ++
                    // loads G3 into local 0, emits 0F C0 01 00 and stores local 0 back to G3.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svLeft, 0)) return false;
                    nLeftLocal = 0;
                }

                // "--" subtracts 1 using nibble D, so on local 4 it gives 0F D4 01 00.
                if (strOper == "--")
                {
                    blk.Codes.Add((byte)(0x0F));
                    // The 0x0F immediate form packs the operation in the high nibble and the
                    // register in the low nibble, followed by a 16-bit operand, low byte first.
                    // For example, ++ on local 4 gives 0F C4 01 00.
                    blk.Codes.Add((byte)(0xD0 + nLeftLocal));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(0x00));
                }
                if (strOper == "++")
                {
                    blk.Codes.Add((byte)(0x0F));
                    blk.Codes.Add((byte)(0xC0 + nLeftLocal));
                    blk.Codes.Add((byte)(0x01));
                    blk.Codes.Add((byte)(0x00));
                }

                if (svLeft.VariableRegion != SerialVariables.DATA_REGION.LOCAL || svLeft.VariableAddress > 15)
                {
                    // This uses the same condition as the load above, so an operand that was
                    // loaded is written back from local 0.
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                return true;
            }

            // Four tokens is x op= y, with y read from token 3.
            if (blk.FuncToken.Count < 4) return false;
            svRight = compiler.getVariable(blk.FuncToken[3].Token);
            if (svRight == null) return false;
            if (blk.FuncToken.Count == 4)
            {
                int nLeftLocal = svLeft.VariableAddress;
                // -1 means no register: the right operand stays a 16-bit immediate inside the
                // instruction.
                int nRightLocal = -1;
                if (svLeft.VariableRegion != SerialVariables.DATA_REGION.LOCAL || svLeft.VariableAddress > 15)
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svLeft, 0)) return false;
                    nLeftLocal = 0;
                }
                if (strOper == "!=")
                {
                    // For "!=" the right value is first loaded into the left operand's own
                    // register, then the two-byte 0F form with nibble 1 works on that register.
                    // For example, local 3 != G5 loads G5 into local 3 and emits 0F 13.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, nLeftLocal)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    blk.Codes.Add((byte)(0x10 + nLeftLocal));
                }
                else if (strOper == "~=" || strOper == "=~")
                {
                    // "~=" and "=~" do the same with nibble 0, so on local 3 the last two bytes
                    // are 0F 03.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, nLeftLocal)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    blk.Codes.Add((byte)(0x00 + nLeftLocal));
                }
                else 
                {
                    // A low local on the right is used as a register as it is. A constant below
                    // 65536 stays an immediate, leaving nRightLocal at -1. Anything else is loaded
                    // into a scratch register.
                    if (svRight.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svRight.VariableAddress < 16)
                    {
                        // A low local needs no load; only its register number goes into the pair
                        // byte.
                        nRightLocal = svRight.VariableAddress;
                    }
                    else if(svRight.VariableRegion != SerialVariables.DATA_REGION.CONSTANT || svRight.DefaultValue >= 65536  )
                    {
                        // The scratch register must differ from the one holding the left operand,
                        // otherwise loading the right value would overwrite it.
                        if (nLeftLocal == 1) nRightLocal = 0; else nRightLocal = 1;
                        // For example, local 1 += G2 loads G2 into local 0 and then emits 08 10.
                        if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, nRightLocal)) return false;
                    }

                    if (strOper == "+=")
                    {
                        // As an immediate, local 4 += 10 gives 0F C4 0A 00. A negative constant
                        // below 65536 is written as its low 16 bits.
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0xC0 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            // The register form packs the left register in the high nibble and the
                            // right register in the low nibble. The result goes to the left
                            // register.
                            blk.Codes.Add((byte)(0x08));
                            // Local 2 += local 7 gives 08 27, and the sum is left in local 2.
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // Subtraction uses nibble D with an immediate and 09 with a register pair.
                    if (strOper == "-=")
                    {
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0xD0 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x09));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // Multiplication uses nibble E with an immediate and 0A with a register pair.
                    if (strOper == "*=")
                    {
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0xE0 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x0A));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // Division uses nibble F with an immediate and 0B with a register pair.
                    if (strOper == "/=")
                    {
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0xF0 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x0B));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // AND uses nibble 2 with an immediate and 0C with a register pair.
                    if (strOper == "&=")
                    {
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0x20 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x0C));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // OR uses nibble 3 with an immediate and 0D with a register pair, so local 5
                    // |= 1 gives 0F 35 01 00.
                    if (strOper == "|=")
                    {
                        if (nRightLocal < 0)
                        {
                            blk.Codes.Add((byte)(0x0F));
                            blk.Codes.Add((byte)(0x30 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x0D));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                    // For "^=" on local 4 with constant 3, the constant is loaded into local 1 and
                    // the bytes end with 0E 41.
                    if (strOper == "^=")
                    {
                        if (nRightLocal < 0)
                        {
                            // XOR has no immediate form here, so even a constant operand is loaded
                            // into a scratch register first.
                            if (nLeftLocal == 1) nRightLocal = 0; else nRightLocal = 1;
                            if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, nRightLocal)) return false;
                        }
                        blk.Codes.Add((byte)(0x0E));
                        blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                    }
                    // Local 4 %= 10 gives 38 04 0A 00. Unlike the 0x0F forms, the register here
                    // fills a whole byte. With a register operand the pair opcode 30 is used.
                    if (strOper == "%=")
                    {
                        if (nRightLocal < 0)
                        {
                            // Modulo uses its own opcodes: 0x38 takes a register and a 16-bit
                            // immediate, and 0x30 takes a register pair.
                            blk.Codes.Add((byte)(0x38));
                            blk.Codes.Add((byte)(0x00 + nLeftLocal));
                            blk.Codes.Add((byte)(svRight.DefaultValue));
                            blk.Codes.Add((byte)(svRight.DefaultValue >> 8));
                        }
                        else
                        {
                            blk.Codes.Add((byte)(0x30));
                            blk.Codes.Add((byte)((nLeftLocal << 4) | nRightLocal));
                        }
                    }
                }
                // When the left operand was loaded, nLeftLocal is 0, so the result is stored back
                // from local 0 into the operand's own region.
                if (svLeft.VariableRegion != SerialVariables.DATA_REGION.LOCAL || svLeft.VariableAddress > 15)
                {
                    return EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, nLeftLocal);
                }
                return true;
            }

            // With six tokens the form is "dest = a op b". a is loaded into local 0, combined with
            // b, and the result in local 0 is moved to dest.
            if (blk.FuncToken.Count < 6) return false;
            // b is read from token 5. a, held in svRight, was already resolved from token 3 above.
            svThird = compiler.getVariable(blk.FuncToken[5].Token);
            if (svThird == null) return false;
            // The long form's operator is token 4. Token 2 is never checked.
            strOper = blk.FuncToken[4].Token;
            // Only a constant b below 65536, including a negative one, can be an immediate. Any
            // other b, and XOR in every case, goes through local 1.
            if (svThird.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svThird.DefaultValue < 65536)
            {
                // try to find a matches
                if (strOper == "+")
                {
                    // For example, G1 = local 20 + 5 loads local 20 into local 0, emits 0F C0 05
                    // 00 and stores local 0 into G1. The destination is written from local 0
                    // through moveLocalVarToVariables, even when it is a low local.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    blk.Codes.Add((byte)(0xC0));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "-")
                {

                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    // Nibble D with register 0: subtracting 2 gives 0F D0 02 00.
                    blk.Codes.Add((byte)(0xD0));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "*")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    // Nibble E with register 0 for multiply.
                    blk.Codes.Add((byte)(0xE0));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "/")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    // Nibble F with register 0 for divide.
                    blk.Codes.Add((byte)(0xF0));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "&")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    // Nibble 2 with register 0 for AND.
                    blk.Codes.Add((byte)(0x20));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "|")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x0F));
                    // Nibble 3 with register 0 for OR.
                    blk.Codes.Add((byte)(0x30));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "^")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    // XOR still needs b in a register, so b goes to local 1 and the register pair
                    // byte is 0x01.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Pair byte 0x01 XORs local 1 into local 0.
                    blk.Codes.Add((byte)(0x0E));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "%")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    blk.Codes.Add((byte)(0x38));
                    blk.Codes.Add((byte)(0x00));
                    blk.Codes.Add((byte)(svThird.DefaultValue));
                    blk.Codes.Add((byte)(svThird.DefaultValue >> 8));
                    // % returns the store helper's result directly instead of falling through to
                    // the final true.
                    return EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0);
                }
            }
            else
            {
                // try to find a matches
                if (strOper == "+")
                {
                    // Neither operand fits an immediate, so a goes to local 0 and b to local 1,
                    // and the register-pair opcode works on 0 and 1.
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // For example, x = G1 + G2 loads G1 into local 0 and G2 into local 1, then
                    // emits 08 01 before the store from local 0.
                    blk.Codes.Add((byte)(0x08));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "-")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair subtract; the result in local 0 is a - b.
                    blk.Codes.Add((byte)(0x09));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "*")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair multiply on locals 0 and 1.
                    blk.Codes.Add((byte)(0x0A));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "/")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair divide; a is in local 0 and b in local 1.
                    blk.Codes.Add((byte)(0x0B));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "&")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair AND on locals 0 and 1.
                    blk.Codes.Add((byte)(0x0C));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "|")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair OR on locals 0 and 1.
                    blk.Codes.Add((byte)(0x0D));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "^")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // Register-pair XOR on locals 0 and 1, the same bytes as the constant case
                    // above.
                    blk.Codes.Add((byte)(0x0E));
                    blk.Codes.Add((byte)(0x01));
                    if (!EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0)) return false;
                }
                if (strOper == "%")
                {
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svRight, 0)) return false;
                    if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svThird, 1)) return false;
                    // 30 01 takes the modulo of local 0 by local 1.
                    blk.Codes.Add((byte)(0x30));
                    blk.Codes.Add((byte)(0x01));
                    return EngineArithmatic.moveLocalVarToVariables(blk.Codes, svLeft, 0);
                }
            }
            // Each long-form operator handled above, other than %, ends here with true once its
            // store to x has succeeded.
            return true;
        }

        /// <summary>
        /// Handles "MC#.DALI.SEND" and "MC#.DALI.SENDTWICE". Token 1 is the address, token 3 the
        /// bit count, and an optional token 5 the data value. With fewer than five tokens, the
        /// short 0x92 form sends address and bit-count registers packed into one byte. With data,
        /// three constants are emitted inline after 0x90, and anything else is loaded into
        /// registers for 0x91. SENDTWICE uses the same encodings and sets bit 7 of the bit count.
        /// </summary>
        private static bool parseDALICommandBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // check the block is a DALI command block
            if (blk.FuncToken.Count <= 0) return false;
            string str = blk.FuncToken[0].Token;
            if (!(str.StartsWith("MC#.")) || str.Length < 5) return false;
            str = str.Substring(4);

            // DALI commands are written "MC#.DALI.<verb>". The length test makes sure a verb
            // follows before it is cut off.
            if (!(str.StartsWith("DALI.")) || str.Length < 6) return false;
            // "DALI.SEND" becomes "SEND". Any other verb falls through to the final false.
            str = str.Substring(5);

            // The verb must match exactly, in upper case.
            if (str == "SEND")
            {
                SerialVariables svAdrs =null;
                SerialVariables svAbit = null;
                SerialVariables svData = null;
                // These are the default scratch locals used when an operand has to be loaded:
                // local 0 for the address, local 1 for the bit count and local 2 for the data.
                int nRegAdr = 0;
                int nRegBit = 1;
                int nRegData = 2;

                svAdrs= compiler.getVariable(blk.FuncToken[1].Token);
                svAbit = compiler.getVariable(blk.FuncToken[3].Token);
                if (svAdrs == null || svAbit == null) return false;
                // The short SEND form has no data token. The registers holding the address and the
                // bit count are packed as two nibbles after 0x92, so both must be below 16 or
                // first be loaded into locals 0 and 1.
                if (blk.FuncToken.Count < 5)
                {
                    if(svAdrs.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAdrs.VariableAddress <16)
                    {
                        // A low local is used in place, and its number is packed into the high
                        // nibble below.
                        nRegAdr = svAdrs.VariableAddress;
                    }
                    else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAdrs, nRegAdr)) return false;

                    if (svAbit.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAbit.VariableAddress < 16)
                    {
                        nRegBit = svAbit.VariableAddress;
                    }
                    else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAbit, nRegBit)) return false;
                    
                    // For example, an address in local 2 and a bit count in local 5 give 92 25.
                    blk.Codes.Add((byte)(0x92));
                    blk.Codes.Add((byte)((nRegAdr << 4) | (nRegBit & 0xf)));
                    return true;
                }

                // The data value comes from token 5 and must be declared.
                svData  = compiler.getVariable(blk.FuncToken[5].Token);
                if (svData == null) return false;

                // When all three operands are constants they are emitted inline after 0x90:
                // address, bit count, then the data most significant byte first. 8 bits use one
                // data byte, and 16 bits use a zero byte followed by two data bytes. For example,
                // 16 bits of 0x1234 give 90 a 10 00 12 34. Any other bit count is rejected.
                if (svAdrs.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svAbit.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svData.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    // The three numbers are parsed again from the token text, not taken from the
                    // constants' DefaultValue.
                    int cAdrs = 0;
                    int cAbit = 0;
                    int cData = 0;

                    // A token that does not parse leaves its value at 0.
                    Int32.TryParse(blk.FuncToken[1].Token,out cAdrs);
                    Int32.TryParse(blk.FuncToken[3].Token,out cAbit);
                    Int32.TryParse(blk.FuncToken[5].Token, out cData);

                    if (cAbit == 8)
                    {
                        // With 8 bits the data is one byte, so address 5 and data 200 give 90 05
                        // 08 C8.
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        blk.Codes.Add((byte)(cAbit));
                        blk.Codes.Add((byte)(cData));
                    }
                    else if (cAbit == 16)
                    {
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        blk.Codes.Add((byte)(cAbit));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(cData>>8 ));
                        blk.Codes.Add((byte)(cData ));
                    }
                    else if (cAbit == 24)
                    {
                        // With 24 bits the data takes three bytes, most significant first, so
                        // 0x123456 gives 90 a 18 12 34 56.
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        blk.Codes.Add((byte)(cAbit));
                        blk.Codes.Add((byte)(cData>>16 ));
                        blk.Codes.Add((byte)(cData>>8 ));
                        blk.Codes.Add((byte)(cData ));
                    }
                    else
                    {
                        // Any other bit count is refused with nothing emitted.
                        return false;
                    }
                    return true;
                }

                // In the register form, each operand is either used as a local below 256 or loaded
                // into its default scratch register (0, 1 or 2). The three register numbers follow
                // 0x91 as one byte each.
                if (svAdrs.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAdrs.VariableAddress < 256)
                {
                    // Here each register number fills a whole byte, so locals up to 255 are used
                    // in place, unlike the nibble-packed short form.
                    nRegAdr = svAdrs.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAdrs, nRegAdr)) return false;

                if (svAbit.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAbit.VariableAddress < 256)
                {
                    nRegBit = svAbit.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAbit, nRegBit)) return false;

                if (svData.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svData.VariableAddress < 256)
                {
                    nRegData = svData.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svData, nRegData)) return false;
                // For example, address local 10, bit count local 11 and a global data value give a
                // load of the global into local 2 followed by 91 0A 0B 02.
                blk.Codes.Add((byte)(0x91));
                blk.Codes.Add((byte)(nRegAdr));
                blk.Codes.Add((byte)(nRegBit));
                blk.Codes.Add((byte)(nRegData));
                return true;

            }
            else if (str == "SENDTWICE")
            { 
                // Follows SEND step by step. Only the bit-7 marking of the bit count differs.
                SerialVariables svAdrs =null;
                SerialVariables svAbit = null;
                SerialVariables svData = null;
                int nRegAdr = 0;
                int nRegBit = 1;
                int nRegData = 2;

                svAdrs= compiler.getVariable(blk.FuncToken[1].Token);
                svAbit = compiler.getVariable(blk.FuncToken[3].Token);
                if (svAdrs == null || svAbit == null) return false;
                if (blk.FuncToken.Count < 5)
                {
                    if(svAdrs.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAdrs.VariableAddress <16)
                    {
                        nRegAdr = svAdrs.VariableAddress;
                    }
                    else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAdrs, nRegAdr)) return false;

                    if (svAbit.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAbit.VariableAddress < 16)
                    {
                        nRegBit = svAbit.VariableAddress;
                    }
                    else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAbit, nRegBit)) return false;

                    // SENDTWICE reuses the SEND encodings. Before sending, it ORs 0x80 into the
                    // bit-count register (immediate bytes 80 00, low byte first) using the 0x0F
                    // 0x3n OR form, as the long form does, so the bit count carries the same
                    // send-twice bit 7 as in the constant form.
                    blk.Codes.Add((byte)(0x0F));
                    // With the bit count in local 1 this gives 0F 31 80 00. The 0x0F OR form is
                    // the one |= uses, so it changes the register in place: a user local below 16
                    // that holds the bit count keeps bit 7 set after this block.
                    blk.Codes.Add((byte)(0x30 + nRegBit));
                    blk.Codes.Add((byte)(0x80));
                    blk.Codes.Add((byte)(0x00));
                    // The short send then packs both registers as in SEND, so address local 2 and
                    // bit count local 1 give 92 21.
                    blk.Codes.Add((byte)(0x92));
                    blk.Codes.Add((byte)((nRegAdr << 4) | (nRegBit & 0xf)));
                    return true;
                }

                svData  = compiler.getVariable(blk.FuncToken[5].Token);
                if (svData == null) return false;

                if (svAdrs.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svAbit.VariableRegion == SerialVariables.DATA_REGION.CONSTANT && svData.VariableRegion == SerialVariables.DATA_REGION.CONSTANT)
                {
                    int cAdrs = 0;
                    int cAbit = 0;
                    int cData = 0;

                    Int32.TryParse(blk.FuncToken[1].Token,out cAdrs);
                    Int32.TryParse(blk.FuncToken[3].Token,out cAbit);
                    Int32.TryParse(blk.FuncToken[5].Token, out cData);

                    if (cAbit == 8)
                    {
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        // In the constant form, "send twice" is marked by setting bit 7 of the
                        // bit-count byte. For example, 16 becomes 0x90.
                        blk.Codes.Add((byte)(cAbit | 0x80));
                        blk.Codes.Add((byte)(cData));
                    }
                    else if (cAbit == 16)
                    {
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        // With 16 bits of 0x1234 the bytes are 90 a 90 00 12 34.
                        blk.Codes.Add((byte)(cAbit | 0x80));
                        blk.Codes.Add((byte)(0));
                        blk.Codes.Add((byte)(cData>>8 ));
                        blk.Codes.Add((byte)(cData ));
                    }
                    else if (cAbit == 24)
                    {
                        blk.Codes.Add((byte)(0x90));
                        blk.Codes.Add((byte)(cAdrs));
                        // With 24 bits the bit-count byte is 0x98.
                        blk.Codes.Add((byte)(cAbit | 0x80));
                        blk.Codes.Add((byte)(cData>>16 ));
                        blk.Codes.Add((byte)(cData>>8 ));
                        blk.Codes.Add((byte)(cData ));
                    }
                    else
                    {
                        // Any other bit count is refused with nothing emitted.
                        return false;
                    }
                    return true;
                }

                // The address register may be any local up to 255, as in SEND.
                if (svAdrs.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAdrs.VariableAddress < 256)
                {
                    nRegAdr = svAdrs.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAdrs, nRegAdr)) return false;

                // The bit-count register must be below 16 here, not 256 as in SEND, because 0x30 +
                // nRegBit has to keep it in the low nibble of the OR opcode byte.
                if (svAbit.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svAbit.VariableAddress < 16)
                {
                    nRegBit = svAbit.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svAbit, nRegBit)) return false;

                if (svData.VariableRegion == SerialVariables.DATA_REGION.LOCAL && svData.VariableAddress < 256)
                {
                    nRegData = svData.VariableAddress;
                }
                else if (!EngineArithmatic.moveVariablesToLocalX(blk.Codes, svData, nRegData)) return false;

                // Bit 7 is ORed into the bit-count register before the 0x91 send, with the same
                // in-place effect as in the short form.
                blk.Codes.Add((byte)(0x0F));
                blk.Codes.Add((byte)(0x30 + nRegBit));
                blk.Codes.Add((byte)(0x80));
                blk.Codes.Add((byte)(0x00));
                blk.Codes.Add((byte)(0x91));
                blk.Codes.Add((byte)(nRegAdr));
                blk.Codes.Add((byte)(nRegBit));
                blk.Codes.Add((byte)(nRegData));
                return true;
            }
            // Any other DALI verb fails without emitting bytes.
            return false;
        }

        /// <summary>
        /// Rebuilds the block's bytes from the numeric tokens of all its sub-blocks, in order.
        /// Tokens that are not numbers are skipped. Any bytes already present are cleared first.
        /// </summary>
        public static bool parseConstantDATABlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // Only the sub-blocks' tokens are read. The block's own tokens, including its MC#.DATA
            // token, add nothing.
            int nScriptBlockSize = blk.SubBlocks.Count;
            // Because the list is cleared first, the result depends only on the sub-blocks, and
            // running this again on the same block gives the same bytes instead of a second copy.
            blk.Codes.Clear();
            for (int i = 0; i < nScriptBlockSize; i++)
            {
                ScriptTokenBlock otherBlk = blk.SubBlocks[i];
                for (int j = 0; j < otherBlk.FuncToken.Count; j++)
                {
                    // this will find all the possible numbers
                    string otherTokenStr = otherBlk.FuncToken[j].Token;
                    // A hex token becomes bytes, most significant first. With an odd number of
                    // digits the leading digit forms its own byte, so 0xABC gives 0A BC. An
                    // invalid digit makes the whole block fail.
                    if (otherTokenStr.StartsWith("0X") || otherTokenStr.StartsWith("0x"))
                    {
                        try
                        {
                            // For "0xABC" this leaves "ABC". "0x" alone leaves an empty string and
                            // adds no bytes.
                            string strHex = otherTokenStr.Substring(2);
                            int color = 0;
                            // Halving and then doubling rounds the length down to even, so 3 gives
                            // 2, and the mismatch below marks an odd length.
                            int rest = strHex.Length / 2;
                            rest *= 2;
                            if (strHex.Length != rest)
                            {
                                // The lone leading digit becomes a byte of its own, so "A" gives
                                // 0x0A.
                                color = int.Parse(strHex.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                                blk.Codes.Add((byte)color );
                            }
                            // The loop starts at 1 after a lone digit and at 0 otherwise, so
                            // "1234" gives 12 34 and "ABC" continues with BC.
                            for (int k = strHex.Length % 2; k < strHex.Length; k += 2)
                            {
                                color = int.Parse(strHex.Substring(k, 2), System.Globalization.NumberStyles.HexNumber);
                                blk.Codes.Add((byte)color );
                            }
                        }
                        catch (Exception)
                        {
                            // A bad digit makes int.Parse throw. Bytes already added from earlier
                            // tokens, or from earlier digits of this token, stay in blk.Codes.
                            return false;
                        }
                    }
                    else
                    {
                        int val = 0;
                        // A decimal token keeps only its low byte. For example, 300 is stored as
                        // 0x2C.
                        if (Int32.TryParse(otherTokenStr, out val))
                        {
                            // A negative number also keeps its low byte, so -1 becomes 0xFF.
                            // Tokens such as commas fail TryParse and are skipped.
                            blk.Codes.Add((byte)(val));
                        }
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Entry point for one assembler line. It returns false when the command is not recognised
        /// or its operands cannot be encoded.
        /// </summary>
        public static bool parseAssemblyBlock(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk)
        {
            // check the block is an assembly command block
            if (blk.FuncToken.Count <= 0) return false;
            string str = blk.FuncToken[0].Token;
            if (!(str.StartsWith("MC#.")) || str.Length < 5) return false;
            str = str.Substring(4);
            // After the prefix, commands are matched exactly and in upper case.
            if (str == "DATA")
            {
                return parseConstantDATABlock(compiler, blk);
            }
            if (str == "TERMINATE")
            {
                // TERMINATE and RETURN take no operands. They encode as 00 00 and 00 01.
                if (blk.FuncToken.Count > 1) return false;
                // "MC#.TERMINATE" alone gives 00 00. Any extra token rejects it.
                blk.Codes.Add((byte)(0x00));
                blk.Codes.Add((byte)(0x00));
                return true;
            }
            if (str == "RETURN")
            {
                if (blk.FuncToken.Count > 1) return false;
                blk.Codes.Add((byte)(0x00));
                // "MC#.RETURN" alone gives 00 01.
                blk.Codes.Add((byte)(0x01));
                return true;
            }
            
            if (str == "JUMP")
            {
                SerialVariables svVariable = compiler.getVariable(blk.FuncToken[1].Token);
                int addr = 0;
                // A numeric target, such as 4660, goes straight into the jump. Anything that does
                // not parse is taken as a label.
                if (!int.TryParse(blk.FuncToken[1].Token, out addr))
                {
                    // A target that is not a number is treated as a label. The recorded code holds
                    // the label, the byte offset where this instruction starts in the block, the
                    // ".78JUMP." tag for the four-byte jump form, and the script line number, so
                    // the jump can be patched and reported later.
                    string jump2Lbls = blk.FuncToken[1].Token + "." + blk.Codes.Count + ".78JUMP." + blk.FuncToken[0].LineNo  ;
                    // This assignment replaces any label code already on the block.
                    blk.JumpToLabelCode = jump2Lbls;
                }

                // A plain jump is four bytes, most significant first: the top byte is the 0x78
                // marker and the low 27 bits carry the target. For example, target 0x1234 becomes
                // 78 00 12 34. If the target was a label, TryParse has left addr at 0, so the
                // placeholder is 78 00 00 00 until the label is resolved.
                addr = 0x78000000 + (addr & 0x07FFFFFF);
                blk.Codes.Add((byte)((addr >> 24) & 0xFF));
                blk.Codes.Add((byte)((addr >> 16) & 0xFF));
                blk.Codes.Add((byte)((addr >> 8) & 0xFF));
                blk.Codes.Add((byte)((addr >> 0) & 0xFF));
                return true;
            }

            if (str == "TIMER")
            {
                int multiples = 1;
                long cTimer = 0;
                // The timer register comes from token 1 and the time value from token 3.
                string var = blk.FuncToken[1].Token;
                SerialVariables svVariable = compiler.getVariable(var);
                if (svVariable == null) return false;
                // The timer register must be an INT local below 256, because it is written as a
                // single byte.
                if (svVariable.VariableDataType != SerialVariables.DATA_TYPE.INT) return false;
                if (svVariable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) return false;
                if (svVariable.VariableAddress >= 256) return false;

                string tmrVal = blk.FuncToken[3].Token;
                // "MS" is tested before "S" because "500MS" also ends in S. Testing S first would
                // leave "500M", which fails to parse.
                if (tmrVal.EndsWith("MS"))
                {
                    tmrVal = tmrVal.Substring(0, tmrVal.Length - (2));
                }
                else if (tmrVal.EndsWith("S"))
                {
                    // A value in seconds is counted in milliseconds, as WAIT does.
                    tmrVal = tmrVal.Substring(0, tmrVal.Length - (1));
                    multiples = 1000;
                }
                // A value with no suffix is in milliseconds. A value that does not parse after the
                // suffix is stripped rejects the block.
                if (!long.TryParse(tmrVal, out cTimer)) return false;
                cTimer *= multiples;

                // A whole number of seconds goes to the seconds timer 0x63, which takes the count
                // in seconds.
                if ((cTimer % 1000) == 0)
                {
                    // The count in seconds must be below 65536 to fit the two timer bytes.
                    if ((cTimer / 1000) >= 65536 ) return false;
                    cTimer /= 1000;
                    // Together with the check above, the count in seconds must be below 65280,
                    // since 65280 >> 8 is 255.
                    if ((cTimer>>8) >= 255 ) return false;
                    // "5S" is 5000 ms, a whole number of seconds, and gives 63 r 05 00. A bare
                    // "2000" also lands here, as 2 seconds.
                    blk.Codes.Add(0x63);
                    blk.Codes.Add((byte)(svVariable.VariableAddress));
                    blk.Codes.Add((byte)(cTimer));
                    blk.Codes.Add((byte)(cTimer>>8));
                }
                else
                {
                    // The millisecond timer 0x62 takes a 16-bit count, low byte first. Values of
                    // 65536 or more are rejected.
                    if (cTimer >= 65536) return false;
                    // "1500" is not a whole number of seconds and gives 62 r DC 05.
                    blk.Codes.Add(0x62);
                    blk.Codes.Add((byte)(svVariable.VariableAddress));
                    blk.Codes.Add((byte)(cTimer));
                    blk.Codes.Add((byte)(cTimer >> 8));
                }
                return true;
            }
            if (str == "WAIT")
            {
                // find the registers in the compiler
                int multiples = 1;
                long cWait = 0;
                // The wait value comes from token 1, and an optional unit token from token 2.
                string var = blk.FuncToken[1].Token;
                // A separate unit token ("MS" or "S") sets the scale. A suffix attached to the
                // value itself, checked next, overrides it.
                if (blk.FuncToken.Count >= 3)
                {
                    // The unit token is compared exactly, in upper case. Any other token leaves
                    // the scale at 1, so tokens "5" and "S" give 5000 ms, encoded as 61 88 13 00.
                    if (blk.FuncToken[2].Token == "MS")
                    {
                        multiples = 1;
                    }
                    else if(blk.FuncToken[2].Token == "S")
                    {
                        multiples = 1000;
                    }
                }

                if (var.EndsWith("MS"))
                {
                    var = var.Substring(0, var.Length - (2));
                    multiples = 1;
                }
                else if (var.EndsWith("S"))
                {
                    var = var.Substring(0, var.Length - (1));
                    multiples = 1000;
                }

                // A wait that is not a number names a local below 256, and 0x60 waits on that
                // register's value.
                if (!long.TryParse(var, out cWait))
                {
                    // The lookup uses the name after any suffix was stripped.
                    SerialVariables svVariable = compiler.getVariable(var);

                    // A register wait needs a local below 256, because its number is written as
                    // one byte.
                    if (svVariable == null || svVariable.VariableRegion != SerialVariables.DATA_REGION.LOCAL || svVariable.VariableAddress >= 256) return false;
                    // The register form is two bytes and carries no unit, so any scale chosen
                    // above is not emitted.
                    blk.Codes.Add(0x60);
                    blk.Codes.Add((byte)(svVariable.VariableAddress));
                }
                else
                {
                    // A literal wait is stored in milliseconds as three bytes, low byte first. For
                    // example, "2S" becomes 2000, giving 61 D0 07 00.
                    cWait *= multiples;
                    // Three bytes hold up to 16777215 ms, about 4.6 hours.
                    blk.Codes.Add(0x61);
                    blk.Codes.Add((byte)(cWait));
                    blk.Codes.Add((byte)(cWait >> 8));
                    blk.Codes.Add((byte)(cWait >> 16));
                }
                return true;

            }
            if (str == "STORE")
            {
                // The STORE helper checks the prefix and the command again before it encodes.
                return parseAssemblyStoreBlock(compiler, blk);
            }
            if (str == "ARITH")
            {
                return parseArithmeticBlock(compiler, blk);
            }
            if (str == "CJUMP")
            {
                return parseConditionJumpBlock(compiler, blk);
            }

            // Every "DALI." command goes to the DALI helper, which accepts only SEND and
            // SENDTWICE.
            if (str.StartsWith("DALI."))
            {
                return parseDALICommandBlock(compiler, blk);
            }


            // An unknown command returns false with nothing emitted.
            return false;
        }

    }


}
