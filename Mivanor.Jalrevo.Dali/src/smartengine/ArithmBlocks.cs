/*
 * Builds a tree of ArithmBlocks from a flat run of script tokens, working in place on the list it
 * is given. Each block wraps one ScriptTokens and holds the blocks it has absorbed in SubTokens.
 * groupBracket folds each parenthesised span into the block of its opening '(' and repeats inside
 * that span. groupMultiplyDivid folds operators into the block on their left in four passes: unary
 * '!', then '*' and '/', then additive, bitwise and shift operators, then comparisons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.smartengine
{
    class ArithmBlocks
    {
        public ScriptTokens Token;
        /// <summary>
        /// Absorbed blocks in source order; for an operator chain this runs operator, operand,
        /// operator, operand.
        /// </summary>
        public List<ArithmBlocks> SubTokens = new List<ArithmBlocks>();

        /// <summary>
        /// Later passes see the groups built by earlier ones, which is how precedence comes out.
        /// </summary>
        static void groupMultiplyDivid(List<ArithmBlocks> blks)
        {
            // Each '!' takes only the one block right after it, and the index is not stepped back.
            for (int i = 0; i < blks.Count; i++)
            {
                if (blks[i].Token.Token == "!")
                {
                    if (i + 1 < blks.Count)
                    {
                        blks[i].SubTokens.Add(blks[i + 1]);
                        blks.RemoveAt(i + 1);
                    }
                }
            }

            // The operator sits at i + 1, so blks[i] is the left operand and absorbs the operator
            // and the right operand. Example: for a * b * c, at i = 0 a takes '*' and b, leaving
            // a, *, c. Then i-- makes the loop revisit 0, where a takes '*' and c, ending as one
            // block with SubTokens *, b, *, c.
            for (int i = 0; i + 1 < blks.Count; i++)
            {
                if (blks[i + 1].Token.Token == "*" || blks[i + 1].Token.Token == "/")
                {
                    // An operator with no right operand is left where it is.
                    if (i + 2 < blks.Count)
                    {
                        blks[i].SubTokens.Add(blks[i + 1]);
                        blks[i].SubTokens.Add(blks[i + 2]);
                        blks.RemoveAt(i + 1);
                        blks.RemoveAt(i + 1);
                        i--;
                    }
                }
            }


            // In a + b * c the block b already holds '*' and c, so it is absorbed whole as a's
            // right operand.
            for (int i = 0; i + 1 < blks.Count; i++)
            {
                if (blks[i + 1].Token.Token == "+" || blks[i + 1].Token.Token == "-" ||
                    blks[i + 1].Token.Token == "&" || blks[i + 1].Token.Token == "|" || blks[i + 1].Token.Token == "^" ||
                    blks[i + 1].Token.Token == "<<" || blks[i + 1].Token.Token == ">>")
                {
                    if (i + 2 < blks.Count)
                    {
                        blks[i].SubTokens.Add(blks[i + 1]);
                        blks[i].SubTokens.Add(blks[i + 2]);
                        blks.RemoveAt(i + 1);
                        blks.RemoveAt(i + 1);
                        i--;
                    }
                }
            }

            for (int i = 0; i + 1 < blks.Count; i++)
            {
                if (blks[i + 1].Token.Token == "==" || blks[i + 1].Token.Token == "!=" || blks[i + 1].Token.Token == ">=" || blks[i + 1].Token.Token == "<=" || blks[i + 1].Token.Token == ">" || blks[i + 1].Token.Token == "<")
                {
                    if (i + 2 < blks.Count)
                    {
                        blks[i].SubTokens.Add(blks[i + 1]);
                        blks[i].SubTokens.Add(blks[i + 2]);
                        blks.RemoveAt(i + 1);
                        blks.RemoveAt(i + 1);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Searches from fi for the first '(' and its matching ')' by counting depth. Every block
        /// after the '(' up to and including that ')' moves into the '(' block, and the search
        /// repeats inside it and on the rest of this list.
        /// </summary>
        static void groupBracket(List<ArithmBlocks> blks)
        {
            int fi = 0;
            while(true)
            {
                int fs = -1;
                int fe = -1;

                int cntp = 0;
                for (int i = fi; i < blks.Count; i++)
                {
                    if (blks[i].Token.Token == "(")
                    {
                        if (fs == -1)
                        {
                            fs = i;
                        }
                        cntp++;
                        continue;
                    }
                    if (blks[i].Token.Token == ")")
                    {
                        // A ')' met while no '(' is open ends the scan with fs still -1, and
                        // grouping stops for the rest of this list.
                        if (cntp == 0)
                        {
                            fe = i;
                            break;
                        }
                        cntp--;
                        if (cntp == 0)
                        {
                            fe = i;
                            break;
                        }
                    }
                }

                if (fs == -1 || fe == -1)
                {
                    return;
                }

                // Each move takes from fs + 1 because removal shifts the next block down. Example:
                // '(' at 2 and ')' at 5 moves the blocks at 3, 4 and 5, so the ')' becomes the
                // last sub-block.
                for (int i = 0; i < fe - fs; i++)
                {
                    blks[fs].SubTokens.Add(blks[fs + 1]);
                    blks.RemoveAt(fs + 1);
                }

                groupBracket(blks[fs].SubTokens);

                // The span has shrunk to the single block at fs, so the next search starts right
                // after it.
                fi = fs + 1;
            }
        }

        private static void parseBlocks(ScriptTokenBlock blk)
        {
            int dcount = blk.FuncToken.Count;
            List<ArithmBlocks> blks = new List<ArithmBlocks>();
            // Wraps each FuncToken of blk in its own ArithmBlocks, keeping their order.
            for (int i = 0; i < dcount; i++)
            {
                var arbk = new ArithmBlocks();
                arbk.Token = blk.FuncToken[i];
                blks.Add(arbk);
            }

            for (int i = 1; i < blks.Count; i++)
            {
                if (blks[i].Token.Token == "*" || blks[i].Token.Token == "/")
                {
                    if (i + 2 < blks.Count)
                    {
                        blks.RemoveAt(i);
                        blks.RemoveAt(i - 1);
                        i--;
                    }
                }
            }
        }
    }
}
