/*
 * Holds the token tree that a script is parsed into and the compiler that turns that tree into one
 * flat byte program. compileCodes upper-cases the source, builds the tree, resets all compiler
 * state and seeds the key variables. compileBlocksCodes then fills each block's Codes and uses
 * JumpToLabelCode to record either a label the block defines or a jump still to be resolved.
 * Linking walks the same tree twice: packAddressLevel1 concatenates every block's bytes to learn
 * label offsets, then the root's Codes is cleared and packAddressLevel2 concatenates again while
 * patching each jump. Variable slots come from four allocators that draw whole 32-bit words from a
 * common pool starting at word 16.
 */
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.IO;


namespace mivanor.jalrevo.smartengine
{
    public class ScriptTokens
    {
        public int LineNo;
        public int CharacterIndex;
        public String Token;
        public ScriptTokens SubToken;
    }
    /// <summary>
    /// A statement node. FuncToken holds its tokens, SubBlocks its nested statements, ElseBlock an
    /// optional alternative branch, and Codes the bytes compiled for this statement alone.
    /// </summary>
    public class ScriptTokenBlock
    {
        public List<ScriptTokens> FuncToken = new List<ScriptTokens>();
        public List<ScriptTokens> Parameters = new List<ScriptTokens>();
        public List<ScriptTokenBlock> SubBlocks = new List<ScriptTokenBlock>();
        public List<ScriptTokenBlock> SecondSubBlocks = new List<ScriptTokenBlock>();
        public List<byte> Codes = new List<byte>();
        public String DisplayToken;
        /// <summary>
        /// Empty when the block needs no linking. Without a '.', it names a label whose address is
        /// the block's first byte. With a '.', it has the form label.offset.kind.line and describes
        /// a jump at that offset in Codes, so a block can carry only one such jump.
        /// </summary>
        public String JumpToLabelCode = "";
        public ScriptTokenBlock ElseBlock;
        /// <summary>
        /// Packs Codes into words four bytes at a time, with the lowest-addressed byte in the low
        /// bits. A tail of one to three bytes is zero-filled at the top, so 01 02 03 04 05 gives
        /// 0x04030201 and 0x00000005.
        /// </summary>
        public List<uint> converCodesToInts()
        {
            List<uint> res = new List<uint>();
            int i = 0;
            while (i < (Codes.Count - 3))
            {
                uint cur = Codes[i + 3];
                cur = (cur << 8) | Codes[i + 2];
                cur = (cur << 8) | Codes[i + 1];
                cur = (cur << 8) | Codes[i + 0];
                res.Add(cur);
                i = i + 4;
            }
            if (i < Codes.Count)
            {
                uint cur = 0;
                if ((i + 3) < Codes.Count)
                {
                    cur = (cur << 8) | Codes[i + 3];
                }
                if ((i + 2) < Codes.Count)
                {
                    cur = (cur << 8) | Codes[i + 2];
                }
                if ((i + 1) < Codes.Count)
                {
                    cur = (cur << 8) | Codes[i + 1];
                }
                if ((i) < Codes.Count)
                {
                    cur = (cur << 8) | Codes[i];
                }
                res.Add(cur);
            }
            return res;
        }
        /// <summary>
        /// Rebuilds DisplayToken as the tokens joined with trailing spaces, then does the same for
        /// the else branch and every sub-block. SecondSubBlocks is not visited.
        /// </summary>
        public void packDisplayToken()
        {
            DisplayToken = "";
            for (int i = 0; i < this.FuncToken.Count; i++)
            {
                DisplayToken += this.FuncToken[i].Token + " ";
            }
            if (this.ElseBlock != null)
            {
                this.ElseBlock.packDisplayToken();
            }
            for (int j = 0; j < this.SubBlocks.Count; j++)
            {
                this.SubBlocks[j].packDisplayToken();
            }
        }
    }
    public class SerialSmartEngineCompiler
    {
        /// <summary>
        /// Last index handed out by each allocator, in its own unit: bit, byte, 16-bit half or
        /// word. A value of -1 means nothing has been allocated yet, and compileCodes resets all
        /// four.
        /// </summary>
        int lastBitIndex = -1;
        int lastByteIndex = -1;
        int lastShortIndex = -1;
        int lastIntIndex = -1;
        /// <summary>
        /// Counter behind AutoLabel. compileCodes never resets it, so labels stay unique across
        /// compilations that use the same instance.
        /// </summary>
        int LabelIndex;
        /// <summary>
        /// Prefixes of the built-in variables. compileCodes registers each bare prefix as a LOCAL
        /// INT at addresses 0 to 4, in this order.
        /// </summary>
        public static string[] KEYVARS = new string[] { "LV#", "RAM#", "GV#", "NVM#", "FLASH#" };
        public string AutoLabel()
        {
            LabelIndex++;
            return "___$AUTOLABEL_#" + LabelIndex.ToString();
        }
        /// <summary>
        /// True for a declared name or for a key prefix followed by an integer, so RAM#12 passes
        /// and RAM#X does not. Only the first matching prefix is tried.
        /// </summary>
        public bool containThisVariable(String name)
        {
            foreach (SerialVariables i in this.Variables)
            {
                if (i.VariableName == name)
                {
                    return true;
                }
            }

            for (int k = 0; k < SerialSmartEngineCompiler.KEYVARS.Length; k++)
            {
                if (name.StartsWith(SerialSmartEngineCompiler.KEYVARS[k]))
                {
                    int k2;
                    return Int32.TryParse(name.Substring(SerialSmartEngineCompiler.KEYVARS[k].Length), out k2);
                }
            }
            return false;
        }
        /// <summary>
        /// Same prefix-plus-integer test, but without checking declared variables.
        /// </summary>
        public bool isThisKeyVariable(String name)
        {
            for (int k = 0; k < SerialSmartEngineCompiler.KEYVARS.Length; k++)
            {
                if (name.StartsWith(SerialSmartEngineCompiler.KEYVARS[k]))
                {
                    int k2;
                    return Int32.TryParse(name.Substring(SerialSmartEngineCompiler.KEYVARS[k].Length), out k2);
                }
            }
            return false;
        }
        /// <summary>
        /// Lookup order is declared variables, then SerialVariables.parseVariable, then the suffix
        /// forms NAME.INT, NAME.SHORT and NAME.n.BYTE. A suffix form creates a new CODE-region
        /// variable on every call and does not add it to Variables.
        /// </summary>
        public SerialVariables getVariable(String name)
        {
            foreach (SerialVariables i in this.Variables)
            {
                if (i.VariableName == name)
                {
                    return i;
                }
            }
            SerialVariables ns = SerialVariables.parseVariable(name);
            if (ns != null)
            {
                return ns;
            }
            // Upper-casing makes the suffix test case-insensitive, and it also upper-cases the
            // returned name.
            name = name.ToUpper();
            if (name.EndsWith(".BYTE") || name.EndsWith(".SHORT") || name.EndsWith(".INT"))
            {
                SerialVariables nr = new SerialVariables();
                if (name.EndsWith(".INT"))
                {
                    nr.VariableDataType = SerialVariables.DATA_TYPE.INT;
                }
                if (name.EndsWith(".SHORT"))
                {
                    nr.VariableDataType = SerialVariables.DATA_TYPE.SHORT;
                }
                if (name.EndsWith(".BYTE"))
                {
                    // For BYTE the middle part picks the byte within the word, so TABLE.2.BYTE
                    // gives name TABLE with sub address 2. A middle part other than 0 to 3 leaves
                    // the sub address at its default.
                    String[] parts = name.Split('.');
                    if (parts.Length >= 3)
                    {
                        if (parts[1] == "0")
                        {
                            nr.VriableSubAddress = 0;
                        }
                        if (parts[1] == "1")
                        {
                            nr.VriableSubAddress = 1;
                        }
                        if (parts[1] == "2")
                        {
                            nr.VriableSubAddress = 2;
                        }
                        if (parts[1] == "3")
                        {
                            nr.VriableSubAddress = 3;
                        }
                    }
                    nr.VariableDataType = SerialVariables.DATA_TYPE.BYTE;
                }
                int pos = name.IndexOf('.');
                nr.VariableName = name.Substring(0, pos);
                nr.hasDefault = false;
                nr.VariableRegion = SerialVariables.DATA_REGION.CODE;
                return nr;
            }

            return null;
        }
        /// <summary>
        /// Returns the first word at or above 16 that no allocator has touched, converting each
        /// last index into the word that contains it. For example, lastByteIndex 69 lies in word
        /// 17, so the result is 18 unless another allocator has reached further.
        /// </summary>
        public int getNextAvailableINT()
        {
            int la = 16;
            if (lastIntIndex >= la)
            {
                la = lastIntIndex + 1;
            }
            if ((lastShortIndex >= 0) && ((lastShortIndex / 2) >= la))
            {
                la = (lastShortIndex / 2) + 1;
            }
            if ((lastByteIndex >= 0) &&
                ((lastByteIndex / 4) >= la))
            {
                la = (lastByteIndex / 4) + 1;
            }
            if ((lastBitIndex >= 0) &&
                ((lastBitIndex / 32) >= la))
            {
                la = (lastBitIndex / 32) + 1;
            }
            return la;
        }
        /// <summary>
        /// Uses the same scan as getNextAvailableINT and subtracts the base of 16, giving the
        /// number of words used beyond it.
        /// </summary>
        public int getExtendVariableSize()
        {
            int la = 16;
            if (lastIntIndex >= la)
            {
                la = lastIntIndex + 1;
            }
            if ((lastShortIndex >= 0) && ((lastShortIndex / 2) >= la))
            {
                la = (lastShortIndex / 2) + 1;
            }
            if ((lastByteIndex >= 0) &&
                ((lastByteIndex / 4) >= la))
            {
                la = (lastByteIndex / 4) + 1;
            }
            if ((lastBitIndex >= 0) &&
                ((lastBitIndex / 32) >= la))
            {
                la = (lastBitIndex / 32) + 1;
            }
            return la - 16;
        }
        /// <summary>
        /// Hands out consecutive bits within one word and opens a new word when the current one is
        /// full or none exists yet. With nothing allocated the first bit is 16*32 = 512; after 543
        /// (543 % 32 == 31) the next bit is 544. A new word always lies past every other
        /// allocator's words, so allocations of different sizes never share a word.
        /// </summary>
        public int getNextBitVariableIndex()
        {
            if (lastBitIndex < 0)
            {
                int la = getNextAvailableINT();
                lastBitIndex = la * 32;
                return lastBitIndex;
            }
            if ((lastBitIndex % 32) == 31)
            {
                int la = getNextAvailableINT();
                lastBitIndex = la * 32;
                return lastBitIndex;
            }
            lastBitIndex += 1;
            return lastBitIndex;
        }
        /// <summary>
        /// Same scheme with four bytes per word, where an index is word*4 + byte.
        /// </summary>
        public int getNextByteVariableIndex()
        {
            if (lastByteIndex < 0)
            {
                int la = getNextAvailableINT();
                lastByteIndex = la * 4;
                return lastByteIndex;
            }
            if ((lastByteIndex % 4) == 3)
            {
                int la = getNextAvailableINT();
                lastByteIndex = la * 4;
                return lastByteIndex;
            }
            lastByteIndex += 1;
            return lastByteIndex;
        }
        /// <summary>
        /// Same scheme with two halves per word, where an index is word*2 + half.
        /// </summary>
        public int getNextShortVariableIndex()
        {
            if (lastShortIndex < 0)
            {
                int la = getNextAvailableINT();
                lastShortIndex = la * 2;
                return lastShortIndex;
            }
            if ((lastShortIndex % 2) == 1)
            {
                int la = getNextAvailableINT();
                lastShortIndex = la * 2;
                return lastShortIndex;
            }
            lastShortIndex += 1;
            return lastShortIndex;
        }
        /// <summary>
        /// Always takes a whole fresh word and returns the word index itself.
        /// </summary>
        public int getNextLongVariableIndex()
        {
            int la = getNextAvailableINT();
            lastIntIndex = la;
            return lastIntIndex;
        }

        /// <summary>
        /// Parallel lists filled by packAddressLevel1, holding each label name and its byte offset
        /// in the flattened program. IndexOf returns the first match, so a duplicate label resolves
        /// to its first definition.
        /// </summary>
        List<String> labelName = new List<String>();
        List<int> labelAddr = new List<int>();

        /// <summary>
        /// Appends, depth first, each block's Codes, then its sub-blocks, then its else branch.
        /// This order must match packAddressLevel2 exactly, or the recorded offsets point at the
        /// wrong bytes. A label is recorded at the length before its block's bytes, so a label-only
        /// block gets the address of the next byte emitted.
        /// </summary>
        private bool packAddressLevel1(ScriptTokenBlock blocks, ScriptTokenBlock subblks)
        {
            for (int j = 0; j < subblks.SubBlocks.Count; j++)
            {
                ScriptTokenBlock bk = subblks.SubBlocks[j];
                if ((bk.JumpToLabelCode != null) && (bk.JumpToLabelCode.Length > 0) && (bk.JumpToLabelCode.IndexOf('.') < 0))
                {
                    this.labelName.Add(bk.JumpToLabelCode);
                    this.labelAddr.Add(blocks.Codes.Count);
                }
                blocks.Codes.AddRange(bk.Codes);
                if (packAddressLevel1(blocks, bk) == false)
                {
                    return false;
                }
                if (bk.ElseBlock != null)
                {
                    blocks.Codes.AddRange(bk.ElseBlock.Codes);
                    if (packAddressLevel1(blocks, bk.ElseBlock) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the flattened program in the same order, copying each block unchanged apart
        /// from its one jump placeholder. Every kind writes exactly as many bytes as it skips (6
        /// for 42JUMP and A24JUMP, 4 for the others), so the offsets found in the first pass stay
        /// valid.
        /// </summary>
        private bool packAddressLevel2(ScriptTokenBlock blocks, ScriptTokenBlock subblks)
        {
            for (int j = 0; j < subblks.SubBlocks.Count; j++)
            {
                ScriptTokenBlock bk = subblks.SubBlocks[j];
                if ((bk.JumpToLabelCode != null) && (bk.JumpToLabelCode.Length > 0) && (bk.JumpToLabelCode.IndexOf('.') >= 0))
                {
                    String[] lj = bk.JumpToLabelCode.Split('.');
                    if (lj.Length < 4)
                    {
                        return false;
                    }
                    // An unknown label reports the line number from the tag's fourth field and
                    // stops the walk, so the remaining blocks are not emitted.
                    int fi = this.labelName.IndexOf(lj[0]);
                    if (fi < 0)
                    {
                        int errLine;
                        if (int.TryParse(lj[3], out errLine))
                        {
                            this.CompileErrorLines.Add(errLine);
                        }
                        return false;
                    }
                    int jumpBkAddr = labelAddr[fi];
                    int srcPos = 0;
                    if (!int.TryParse(lj[1], out srcPos))
                    {
                        return false;
                    }

                    int cpdc = 0;
                    while (cpdc < srcPos)
                    {
                        blocks.Codes.Add(bk.Codes[cpdc]);
                        cpdc++;
                    }

                    // Keeps the four instruction bytes and writes a 16-bit offset, low byte first,
                    // measured from the start of this instruction. A target of 100 with the
                    // instruction at 40 stores 60 as 3C 00.
                    if (lj[2] == "42JUMP")
                    {
                        int ou = blocks.Codes.Count;
                        jumpBkAddr -= ou;
                        blocks.Codes.Add(bk.Codes[cpdc]);
                        blocks.Codes.Add(bk.Codes[cpdc+1]);
                        blocks.Codes.Add(bk.Codes[cpdc+2]);
                        blocks.Codes.Add(bk.Codes[cpdc+3]);
                        blocks.Codes.Add((byte)(jumpBkAddr & 0xff));
                        blocks.Codes.Add((byte)((jumpBkAddr >> 8) & 0xff));
                        cpdc+=6;
                    }
                    else if (lj[2] == "A24JUMP")
                    {
                        // Keeps two bytes and writes the absolute address as 32 bits, low byte
                        // first.
                        blocks.Codes.Add(bk.Codes[cpdc]);
                        blocks.Codes.Add(bk.Codes[cpdc + 1]);
                        blocks.Codes.Add((byte)(jumpBkAddr & 0xff));
                        blocks.Codes.Add((byte)((jumpBkAddr >> 8) & 0xff));
                        blocks.Codes.Add((byte)((jumpBkAddr >> 16) & 0xff));
                        blocks.Codes.Add((byte)((jumpBkAddr >> 24) & 0xff));
                        cpdc += 6;
                    }
                    else if (lj[2] == "22JUMP")
                    {
                        // Keeps two bytes and writes a 16-bit offset relative to the start of the
                        // instruction.
                        int ou = blocks.Codes.Count;
                        jumpBkAddr -= ou;
                        blocks.Codes.Add(bk.Codes[cpdc]);
                        blocks.Codes.Add(bk.Codes[cpdc + 1]);
                        blocks.Codes.Add((byte)(jumpBkAddr & 0xff));
                        blocks.Codes.Add((byte)((jumpBkAddr >> 8) & 0xff));
                        cpdc += 4;
                    }
                    else if (lj[2] == "78JUMP")
                    {
                        // Rebuilds the whole word with the opcode in the top byte and the absolute
                        // address masked to 27 bits, high byte first as in the placeholder. A
                        // target of 0x1234 gives 78 00 12 34; the 70CALL branch does the same with
                        // 70.
                        UInt32 com = 0x78000000 | ((UInt32)((jumpBkAddr) & 0x7ffffff));
                        blocks.Codes.Add((byte)((com >> 24) & 0xff));
                        blocks.Codes.Add((byte)((com >> 16) & 0xff));
                        blocks.Codes.Add((byte)((com >> 8) & 0xff));
                        blocks.Codes.Add((byte)((com >> 0) & 0xff));
                        cpdc += 4;
                    }
                    else if (lj[2] == "70CALL")
                    {
                        UInt32 com = 0x70000000 | ((UInt32)((jumpBkAddr) & 0x7ffffff));
                        blocks.Codes.Add((byte)((com >> 24) & 0xff));
                        blocks.Codes.Add((byte)((com >> 16) & 0xff));
                        blocks.Codes.Add((byte)((com >> 8) & 0xff));
                        blocks.Codes.Add((byte)((com >> 0) & 0xff));
                        cpdc += 4;
                    }
                    else
                    {
                        return false;
                    }

                    // Any bytes after the jump in this block are copied unchanged.
                    while (cpdc < bk.Codes.Count)
                    {
                        blocks.Codes.Add(bk.Codes[cpdc]);
                        cpdc++;
                    }
                }
                else
                {
                    blocks.Codes.AddRange(bk.Codes);
                }
                if (packAddressLevel2(blocks, bk) == false)
                {
                    return false;
                }
                if (bk.ElseBlock != null)
                {
                    blocks.Codes.AddRange(bk.ElseBlock.Codes);
                    if (packAddressLevel2(blocks, bk.ElseBlock) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Compiles each statement into its own Codes and records labels and jump placeholders. A
        /// failure adds the statement's line to errolines and compiling moves on to the next
        /// statement. Test order matters: a second token containing '=' wins over any keyword, and
        /// the #@ directives must be tested before the catch-all '#' branch.
        /// </summary>
        private void compileBlocksCodes(ScriptTokenBlock blocks, List<int> errolines)
        {
            bool isDeclaration = false;

            for (int j = 0; j < blocks.SubBlocks.Count; j++)
            {
                blocks.SubBlocks[j].Codes.Clear();
                if (blocks.ElseBlock != null)
                {
                    blocks.ElseBlock.Codes.Clear();
                }
            }
            //	compiele normal
            for (int j = 0; j < blocks.SubBlocks.Count; j++)
            {
                ScriptTokenBlock subb = blocks.SubBlocks[j];
                String funcName = subb.FuncToken[0].Token.ToUpper();
                int paramCount = subb.FuncToken.Count;
                // Between #@DECLARATION and #@END each statement is first tried as a declaration.
                // If it does not parse as one, it falls through to the normal cases.
                if (isDeclaration)
                {
                    SerialVariables nvar = SerialVariables.parseVariableDeclaration(subb, this);
                    if (nvar != null)
                    {
                        this.Variables.Add(nvar);
                        continue;
                    }
                }
                // Matches plain and compound assignments such as A = B + 1 or A += 2, and any
                // other second token that contains '='.
                if ((paramCount >= 3) && (subb.FuncToken[1].Token.Contains("=")))
                {
                    if (EngineArithmatic.parseAithmaticEqualBlock(this, subb) == false)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                        continue;
                    }
                }
                else if ((paramCount >= 2) && ((subb.FuncToken[1].Token == "++") || (subb.FuncToken[1].Token == "--")))
                {
                    if (EngineArithmatic.parseAithmaticEqualBlock(this, subb) == false)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                        continue;
                    }
                }
                else if (funcName == "IF")
                {
                    if (EngineIfElse.parseIfElseBlocks(this, subb, blocks, j) == false)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                }
                else if (funcName == "ELSE")
                {
                }
                else if (funcName == "FOR")
                {
                }
                else if (funcName == "WHILE")
                {
                }
                else if (funcName == "#@DECLARATION")
                {
                    isDeclaration = true;
                }
                else if (funcName == "#@END")
                {
                    isDeclaration = false;
                }
                else if (funcName == "GOTO")
                {
                    if (subb.FuncToken.Count < 2)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                    else
                    {
                        // A numeric target is encoded directly, so GOTO 100 emits 78 00 00 64. A
                        // name leaves the address at 0 and tags the block for linking. Targets are
                        // used as written while label definitions are upper-cased, and
                        // compileCodes(String) upper-cases the whole source, so the two agree
                        // there.
                        int re_code = 0;
                        if (!Int32.TryParse(subb.FuncToken[1].Token, out re_code))
                        {
                            String jumptolabel = subb.FuncToken[1].Token + "." + subb.Codes.Count.ToString() + ".78JUMP." + subb.FuncToken[0].LineNo.ToString();
                            subb.JumpToLabelCode = jumptolabel;
                        }
                        re_code = 0x78000000 + (re_code & 0x7ffffff);
                        subb.Codes.Add((byte)((re_code >> 24) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 16) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 8) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 0) & 0xff));
                    }
                }
                else if (funcName.StartsWith("#@DATA::"))
                {
                    // The data block's name becomes a plain label, so a GOTO or CALL with that
                    // name resolves to the start of its bytes.
                    String dtname = funcName.Substring("#@DATA::".Length);
                    subb.JumpToLabelCode = dtname;
                    if (!EngineAssemblerScript.parseConstantDATABlock(this, subb))
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                }
                else if ((funcName == "CALL")||(funcName=="K.CL"))
                {
                    if (subb.FuncToken.Count < 2)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                    else
                    {
                        // Same encoding as GOTO, with opcode 0x70 and tag kind 70CALL.
                        int re_code = 0;
                        if (!Int32.TryParse(subb.FuncToken[1].Token, out re_code))
                        {
                            String jumptolabel = subb.FuncToken[1].Token + "." + subb.Codes.Count.ToString() + ".70CALL." + subb.FuncToken[0].LineNo.ToString();
                            subb.JumpToLabelCode = jumptolabel;
                        }
                        re_code = 0x70000000 + (re_code & 0x7ffffff);
                        subb.Codes.Add((byte)((re_code >> 24) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 16) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 8) & 0xff));
                        subb.Codes.Add((byte)((re_code >> 0) & 0xff));
                    }
                }
                else if ((funcName == "RETURN") || (funcName == "K.RT"))
                {

                    subb.Codes.Add(0x00);
                    subb.Codes.Add(0x01);
                }
                else if (funcName.StartsWith("#"))
                {
                }
                else if (funcName.StartsWith("MC#."))
                {
                    if (EngineAssemblerScript.parseAssemblyBlock(this, subb) == false)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                }
                else if ((paramCount == 1) && funcName.EndsWith(":"))
                {
                    // A lone NAME: defines a label with no bytes. Its address becomes the offset
                    // of whatever is emitted next.
                    String jumptolabel = funcName.Substring(0, funcName.Length - 1);
                    subb.JumpToLabelCode = jumptolabel;
                }
                else
                {
                    int fstpa = 0;
                    if (EngineFunctions.parseFunctionSubBlock(this, subb, ref fstpa, subb.FuncToken.Count, 0) == false)
                    {
                        errolines.Add(subb.FuncToken[0].LineNo);
                    }
                }

                // Children are compiled after their parent, which lets an IF append its GOTO and
                // label blocks before they are compiled.
                if ((subb.SubBlocks != null) && (subb.SubBlocks.Count > 0))
                {
                    compileBlocksCodes(subb, errolines);
                }

            }
            // An else branch is compiled only here, through the recursive call on the block that
            // owns it.
            if (blocks.ElseBlock != null)
            {
                compileBlocksCodes(blocks.ElseBlock, errolines);
            }

        }
        /// <summary>
        /// Rebuilt on every compileCodes, with the key variables first and then the declarations in
        /// source order.
        /// </summary>
        public List<SerialVariables> Variables = new List<SerialVariables>();
        public EngineAssembler assemblerCoder = new EngineAssembler();
        /// <summary>
        /// Source line numbers of failed statements and of unresolved labels.
        /// </summary>
        public List<int> CompileErrorLines = new List<int>();
        /// <summary>
        /// Every line is upper-cased before tokenizing, so keywords, identifiers and labels are all
        /// matched in upper case.
        /// </summary>
        public ScriptTokenBlock compileCodes(String codes)
        {
            List<String> lscr = new List<String>();
            StringReader scr = new StringReader(codes);
            String buf = scr.ReadLine();
            while (buf != null)
            {
                lscr.Add(buf.ToUpper());
                buf = scr.ReadLine();
            }

            List<ScriptTokens> tks = new List<ScriptTokens>();
            SmartEngineScriptDetoken.detokenize(lscr, tks);
            ScriptTokenBlock rtb = SmartEngineScriptDetoken.parseBlocks(tks);

            this.compileCodes(rtb);
            return rtb;
        }
        /// <summary>
        /// The final program ends up in blocks.Codes. The root's earlier bytes are discarded
        /// because the root serves as the accumulator for both linking passes.
        /// </summary>
        public void compileCodes(ScriptTokenBlock blocks)
        {
            this.CompileErrorLines.Clear();
            this.Variables.Clear();
            this.lastBitIndex = -1;
            this.lastByteIndex = -1;
            this.lastShortIndex = -1;
            this.lastIntIndex = -1;
            //	初始化关键变量区
            for (int j = 0; j < KEYVARS.Length; j++)
            {
                SerialVariables k = new SerialVariables();
                k.VariableAddress = j;
                k.hasDefault = false;
                k.VariableRegion = SerialVariables.DATA_REGION.LOCAL;
                k.VariableDataType = SerialVariables.DATA_TYPE.INT;
                k.VariableName = KEYVARS[j];
                this.Variables.Add(k);
            }
            // Clears bytes left from an earlier run.
            for (int j = 0; j < blocks.SubBlocks.Count; j++)
            {
                blocks.SubBlocks[j].Codes.Clear();
            }
            this.compileBlocksCodes(blocks, this.CompileErrorLines);

            this.labelName.Clear();
            this.labelAddr.Clear();
            // The first pass only collects label offsets, and the Clear that follows throws its
            // bytes away.
            this.packAddressLevel1(blocks, blocks);
            blocks.Codes.Clear();
            this.packAddressLevel2(blocks, blocks);
        }
    }
}
