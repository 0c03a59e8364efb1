/*
 * Compiles an IF statement's condition into bytecode and links its branches with two generated
 * labels. The parentheses are checked for balance first. A test of the form ( variable op 0 )
 * becomes a single compare instruction on local slot 0. Any other condition goes through
 * EngineArithmatic's full-expression parser and is then tested with the same instruction the short
 * form uses for !=. A conditional jump with address 0 follows, tagged through JumpToLabelCode so
 * SerialSmartEngineCompiler.packAddressLevel2 can patch it. A GOTO block and two label blocks are
 * then appended to the tree, and compileBlocksCodes compiles them when it recurses into the IF's
 * sub-blocks.
 */
using System;
using System.IO.MemoryMappedFiles;


namespace mivanor.jalrevo.smartengine
{
    public class EngineIfElse
    {
        /// <summary>
        /// On success the linked layout is: condition, jump to label_8S1_, body, GOTO label_else_,
        /// label_8S1_, else body if any, label_else_. Unbalanced parentheses, an unknown variable
        /// in the short form, or a failed expression parse return false before anything is appended
        /// to SubBlocks.
        /// </summary>
        public static bool parseIfElseBlocks(SerialSmartEngineCompiler compiler, ScriptTokenBlock blk, ScriptTokenBlock ownerblk, int i)
        {
            String funcName = blk.FuncToken[0].Token.ToUpper();
            int paramCount = blk.FuncToken.Count;

            // Each label is unique because it comes from the compiler's shared counter. label_8S1_
            // marks the point just past the body's trailing GOTO, and label_else_ marks the end of
            // the whole statement.
            String label_8S1_ = compiler.AutoLabel();
            String label_else_ = compiler.AutoLabel();
            // checkpa is the parenthesis depth, msi_s is the index of the first '(' and checkends
            // is the index of the last ')'. The scan starts at 1 to skip the IF keyword.
            int checkpa = 0;
            int checkends = 0;
            int msi_s = 0;
            for (int j = 1; j < blk.FuncToken.Count; j++)
            {
                if (blk.FuncToken[j].Token == "(")
                {
                    if (msi_s == 0)
                    {
                        msi_s = j;
                    }
                    checkpa++;
                }
                if (blk.FuncToken[j].Token == ")")
                {
                    if (checkpa <= 0)
                    {
                        checkpa = -1;
                    }
                    else
                    {
                        checkpa--;
                    }
                    checkends = j;
                }
            }
            // Any depth left over means the parentheses do not balance, so a condition such as IF
            // ( A > 0 is rejected here.
            if (checkpa != 0)
            {
                return false;
            }

            // isAritmatic stays 1 unless the short form below matches and emits its compare. While
            // it is 1, the general expression path runs.
            int isAritmatic = 1;
            // The short form needs exactly three tokens between the first '(' and the last ')',
            // with the literal 0 on the right. For IF ( A > 0 ) this gives msi_s = 1 and checkends
            // = 5, a difference of 4.
            if ((checkends > msi_s) && ((checkends - msi_s) == 4))
            {
                String vearname = blk.FuncToken[msi_s + 1].Token;
                String simbolname = blk.FuncToken[msi_s + 2].Token;
                if (blk.FuncToken[msi_s + 3].Token == "0")
                {
                    SerialVariables variable = compiler.getVariable(vearname);
                    if (variable == null)
                    {
                        return false;
                    }
                    if (simbolname == ">")
                    {
                        // The compare reads local slot 0, so the variable is copied there first.
                        // The copy is skipped if the variable already sits at LOCAL address 0, as
                        // the seeded LV# key variable does.
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        // Only the second byte of this compare differs between operators: 08 for
                        // >, 0A for >=, 09 for <, 0B for <=, 07 for != and 06 for ==. Any other
                        // operator leaves isAritmatic at 1 and falls back to the general path.
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;

                    }
                    if (simbolname == ">=")
                    {
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x0A);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;

                    }
                    if (simbolname == "<")
                    {
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x09);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;

                    }
                    if (simbolname == "<=")
                    {
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x0B);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;

                    }
                    if (simbolname == "!=")
                    {
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x07);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;
                    }
                    if (simbolname == "==")
                    {
                        if ((variable.VariableRegion != SerialVariables.DATA_REGION.LOCAL) || (variable.VariableAddress != 0))
                        {
                            EngineArithmatic.moveVariablesToLocalX(blk.Codes, variable, 0);
                        }
                        blk.Codes.Add(0x00);
                        blk.Codes.Add(0x06);
                        blk.Codes.Add(0x08);
                        blk.Codes.Add(0x00);
                        isAritmatic = 0;
                    }
                }
            }

            if (isAritmatic == 1)
            {
                // The whole token list, IF keyword included, is handed to the expression parser.
                if (EngineArithmatic.parseAithmaticFullBlock(compiler, blk, ref isAritmatic, blk.FuncToken.Count, 0) == false)
                {
                    return false;
                }
                blk.Codes.Add(0x00);
                blk.Codes.Add(0x07);
                blk.Codes.Add(0x08);
                blk.Codes.Add(0x00);

            }

            // jumpcode_position is the jump's byte offset inside blk.Codes. packAddressLevel2
            // copies that many bytes unchanged before it rewrites the jump.
            int jumpcode_position = blk.Codes.Count;
            UInt32 Cjumpcode = 0x78000000;

            blk.Codes.Add((byte)((Cjumpcode >> 24) & 0xff));
            blk.Codes.Add((byte)((Cjumpcode >> 16) & 0xff));
            blk.Codes.Add((byte)((Cjumpcode >> 8) & 0xff));
            blk.Codes.Add((byte)((Cjumpcode >> 0) & 0xff));
            // The tag has the form label.offset.kind.line and is later split on '.'. The auto
            // label contains no '.', so the four fields keep their positions. The line number is
            // what gets reported if the label is never found.
            blk.JumpToLabelCode = label_8S1_ + "." + jumpcode_position.ToString() + ".78JUMP." + blk.FuncToken[0].LineNo.ToString();
            ScriptTokenBlock subb = null;

            // This block is appended after the existing body, so the body falls through into the
            // GOTO and skips the else part.
            subb = new ScriptTokenBlock();
            ScriptTokens tk = new ScriptTokens();
            tk.Token = "GOTO";
            subb.FuncToken.Add(tk);
            tk = new ScriptTokens();
            tk.Token = label_else_;
            subb.FuncToken.Add(tk);
            blk.SubBlocks.Add(subb);

            // Target of the conditional jump, just past the GOTO, where the else body starts when
            // there is one.
            subb = new ScriptTokenBlock();
            tk = new ScriptTokens();
            tk.Token = label_8S1_ + ":";
            subb.FuncToken.Add(tk);
            blk.SubBlocks.Add(subb);

            // With an else branch, this end label goes after the else body, because packing emits
            // ElseBlock after all SubBlocks. Without one, it directly follows label_8S1_.
            subb = new ScriptTokenBlock();
            tk = new ScriptTokens();
            tk.Token = label_else_ + ":";
            subb.FuncToken.Add(tk);
            if (blk.ElseBlock == null)
            {
                blk.SubBlocks.Add(subb);
            }
            else
            {
                blk.ElseBlock.SubBlocks.Add(subb);
            }


            return true;
        }

    }
}
