/*
 * Turns script source lines into a tree of ScriptTokenBlock objects in two stages. detokenize
 * splits each line into word, operator and single-character punctuation tokens, and ends each kept
 * line with a "\n" token. parseBlocks then walks that list, using groupOneBlock to cut out one
 * statement at a time and to nest brace bodies under their owner. regroupBlocks finally attaches
 * conditions, bodies and ELSE branches to IF, FOR and WHILE blocks that the first pass left as
 * lone keyword tokens. The static constructor fills the character tables that both stages use,
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.smartengine {
    public class SmartEngineScriptDetoken {
        /// <summary>
        /// Matched exactly and case-sensitively in parseBlocks and groupOneBlock, where a match
        /// becomes a block holding only that keyword; regroupBlocks compares IF, FOR and WHILE
        /// after ToUpper.
        /// </summary>
        public static string[] SpecialKeys = {
		"IF", "FOR", "WHILE", "ELSE"
	    };
        static char[] TRIMCHARS = { ' ', '\t', '\r', '\n' };

        /// <summary>
        /// Word characters (letters, digits and _ # $ @ : .); adjacent ones form one token, and a
        /// token whose first character is here starts a statement in groupOneBlock.
        /// </summary>
        static char[] Tokens1;
        /// <summary>
        /// Operator characters; consecutive ones join into one token, so "+=" or "==" stays whole.
        /// </summary>
        static char[] Tokens2;
        /// <summary>
        /// Brackets and comma, each emitted as a one-character token.
        /// </summary>
        static char[] Tokens3;
        /// <summary>
        /// Statement terminators, also emitted singly; the per-line "\n" token falls in this set.
        /// </summary>
        static char[] Tokens4;

        /// <summary>
        /// Expects the list from detokenize. Each pass of the loop consumes at least one token,
        /// because groupOneBlock always advances i, so the loop ends. Blocks returned as null
        /// (terminators, stray tokens) are dropped.
        /// </summary>
        public static ScriptTokenBlock parseBlocks(List<ScriptTokens> tokens) {
            ScriptTokenBlock res = new ScriptTokenBlock();

            int i = 0;
            while (i < tokens.Count) {
                ScriptTokens tok = tokens[i];
                // Only exact uppercase keywords land here; a lowercase "if" goes through
                // groupOneBlock as an ordinary statement, with its parentheses and braces folded
                // in.
                if (SpecialKeys.Contains(tok.Token)) {
                    // Not a valid block
                    ScriptTokenBlock skip = new ScriptTokenBlock();
                    skip.FuncToken.Add(tok);
                    skip.packDisplayToken();
                    res.SubBlocks.Add(skip);
                    i++;
                } else {
                    ScriptTokenBlock bl = groupOneBlock(tokens, ref i);
                    if (bl != null) {
                        bl.packDisplayToken();
                        res.SubBlocks.Add(bl);
                    }
                }
            }

            res.packDisplayToken();

            // Runs on the top-level list; it reaches nested bodies only through bare "{" blocks.
            regroupBlocks(res);

            res.packDisplayToken();
            return res;
        }

        /// <summary>
        /// Reads one block starting at tokens[i] and leaves i after it, with two exceptions: the
        /// "(" branch stops on the matching ")", and a "}" that ends a statement is left for the
        /// enclosing brace loop. Braces must be balanced; an unmatched "{" indexes past the end of
        /// the list, which throws ArgumentOutOfRangeException.
        /// </summary>
        public static ScriptTokenBlock groupOneBlock(List<ScriptTokens> tokens, ref int i) {
            ScriptTokens tok = tokens[i];
            if (Tokens1.Contains(tok.Token[0])) {
                ScriptTokenBlock bl = new ScriptTokenBlock();
                bl.FuncToken.Add(tok);

                if (SpecialKeys.Contains(tok.Token)) {
                    i++;
                    return bl;
                }

                // br counts open parentheses, so a newline or ';' inside an argument list does not
                // end the statement; such terminators are skipped rather than stored. E.g. a = f (
                // b , \n c ) ; gives FuncToken a = f ( b , c ) and stops after the ';'.
                int br = 0;
                i++;
                while (i < tokens.Count) {
                    tok = tokens[i];
                    if (tok.Token == "{") {
                        i++;
                        tok = tokens[i];
                        // Statements inside the braces become SubBlocks. The increment at the loop
                        // end then consumes the closing "}", and collection goes on until a
                        // terminator.
                        while (tok.Token != "}") {
                            ScriptTokenBlock tx = groupOneBlock(tokens, ref i);
                            if (tx != null) bl.SubBlocks.Add(tx);
                            tok = tokens[i];
                        }
                    } else if (tok.Token == "}") {
                        return bl;
                    } else {
                        if (tok.Token == "(") br++;
                        if (tok.Token == ")") br--;

                        if (Tokens4.Contains(tok.Token[0])) {
                            if (br <= 0) {
                                i++;
                                return bl;
                            }
                        } else {
                            bl.FuncToken.Add(tok);
                        }
                    }
                    i++;
                }
                return bl;
            }

            // A bare "{" block keeps "{" as its first token, which regroupBlocks uses to recognise
            // it. The closing "}" is consumed here, so an enclosing block goes on after it.
            if (tok.Token == "{") {
                ScriptTokenBlock bl = new ScriptTokenBlock();
                bl.FuncToken.Add(tok);

                i++;
                tok = tokens[i];
                while (tok.Token != "}") {
                    ScriptTokenBlock tx = groupOneBlock(tokens, ref i);
                    if (tx != null) bl.SubBlocks.Add(tx);
                    tok = tokens[i];
                }
                i++;
                return bl;
            }
            if (tok.Token == "(") {
                // Unknown brace
                ScriptTokenBlock bl = new ScriptTokenBlock();
                bl.FuncToken.Add(tok);

                i++;
                if (i < tokens.Count) {
                    tok = tokens[i];
                    // j tracks nesting depth. The loop copies tokens through the matching ")" and
                    // breaks without stepping past it, so ")" is read again later and dropped by
                    // the null path below.
                    int j = 1;
                    while (j > 0 && i < tokens.Count) {
                        tok = tokens[i];
                        bl.FuncToken.Add(tok);
                        if (tok.Token == ")") {
                            j--;
                            if (j == 0) break;
                        }
                        if (tok.Token == "(") j++;
                        i++;
                    }
                }
                return bl;
            }
            // Terminators, and any token matching none of the cases above, yield no block but are
            // still consumed.
            if (Tokens4.Contains(tok.Token[0])) {
                i++;
                return null;
            }

            i++;
            return null;
        }
        /// <summary>
        /// Works in place on one block's SubBlocks in three ordered steps: it recurses into bare
        /// "{" children so their contents are grouped first, attaches conditions and bodies to
        /// IF/FOR/WHILE, then attaches ELSE branches. The body step relies on the condition step
        /// having already removed the "(" block.
        /// </summary>
        static void regroupBlocks(ScriptTokenBlock result) {
            // Special keys rechecks
            for (int j = 0; j < result.SubBlocks.Count; j++) {
                if (result.SubBlocks[j].FuncToken[0].Token == "{") {
                    regroupBlocks(result.SubBlocks[j]);
                }
            }

            for (int i = 0; i < result.SubBlocks.Count; i++) {
                string tk = result.SubBlocks[i].FuncToken[0].Token.ToUpper();
                if (tk == "IF" || tk == "FOR" || tk == "WHILE") {
                    if (i + 1 < result.SubBlocks.Count) {
                        // A "(" block comes from groupOneBlock's parenthesis branch, and its
                        // tokens become the keyword's condition, e.g. IF ( x ) gives FuncToken IF
                        // ( x ).
                        if (result.SubBlocks[i + 1].FuncToken[0].Token == "(") {
                            result.SubBlocks[i].FuncToken.AddRange(result.SubBlocks[i + 1].FuncToken);
                        }
                        result.SubBlocks.RemoveAt(i + 1);
                    }
                }

                if (tk == "IF" || tk == "FOR" || tk == "WHILE") {
                    // A keyword that already holds SubBlocks, like a lowercase "if" whose braces
                    // groupOneBlock gathered, keeps them; otherwise the next block becomes its
                    // body, and a single statement is added whole.
                    if (result.SubBlocks[i].SubBlocks.Count == 0) {
                        if (i + 1 < result.SubBlocks.Count) {
                            if (result.SubBlocks[i + 1].FuncToken[0].Token == "{") {
                                // A braced body, already regrouped by the first loop, is
                                // flattened, so the keyword's SubBlocks hold the statements rather
                                // than the "{" block itself.
                                result.SubBlocks[i].SubBlocks.AddRange(result.SubBlocks[i + 1].SubBlocks);
                            } else {
                                result.SubBlocks[i].SubBlocks.Add(result.SubBlocks[i + 1]);
                            }
                            result.SubBlocks.RemoveAt(i + 1);
                        }
                    }
                }
            }

            for (int i = 0; i < result.SubBlocks.Count; i++) {
                string tk = result.SubBlocks[i].FuncToken[0].Token.ToUpper();
                if (tk == "IF") {
                    if (i + 1 < result.SubBlocks.Count) {
                        // Case-sensitive: only a lone uppercase ELSE block is taken. That ELSE
                        // block itself becomes ElseBlock and then receives the branch contents.
                        if (result.SubBlocks[i + 1].FuncToken[0].Token == "ELSE") {
                            result.SubBlocks[i].ElseBlock = result.SubBlocks[i + 1];
                            result.SubBlocks.RemoveAt(i + 1);
                        }
                    }
                }

                if (tk == "IF" && result.SubBlocks[i].ElseBlock != null) {
                    if (i + 1 < result.SubBlocks.Count) {
                        if (result.SubBlocks[i + 1].FuncToken[0].Token == "{") {
                            result.SubBlocks[i].ElseBlock.SubBlocks.AddRange(result.SubBlocks[i + 1].SubBlocks);
                            result.SubBlocks.RemoveAt(i + 1);
                        } else {
                            // A following "IF" stays in place, with the ElseBlock left empty, so
                            // the overload below can build else-if chains.
                            if (result.SubBlocks[i + 1].FuncToken[0].Token != "IF") {
                                result.SubBlocks[i].ElseBlock.SubBlocks.Add(result.SubBlocks[i + 1]);
                                result.SubBlocks.RemoveAt(i + 1);
                            }
                        }
                    }
                }
            }



            // Replace anything after "IF" to the ElseBlock of the IF Block
            regroupBlocks(result, 0);
        }

        /// <summary>
        /// Folds else-if chains: each IF with an empty ElseBlock takes the next block. When that
        /// block is itself an IF, it is folded first by recursing from i + 1, so it already holds
        /// its own else when moved. E.g. [IF a (else empty), IF b (else empty), IF c (else d)]: the
        /// call from 1 moves IF c into IF b, then IF b goes into IF a. Without the recursion, IF a
        /// would take IF b and the loop would pass IF c, leaving it outside the chain.
        /// </summary>
        static void regroupBlocks(ScriptTokenBlock result, int from) {
            for (int i = from; i < result.SubBlocks.Count; i++) {
                if (result.SubBlocks[i].FuncToken[0].Token.ToUpper() == "IF" &&
                    result.SubBlocks[i].ElseBlock != null &&
                    result.SubBlocks[i].ElseBlock.SubBlocks.Count == 0 &&
                    i + 1 < result.SubBlocks.Count) {
                    if (result.SubBlocks[i + 1].FuncToken[0].Token == "IF") {
                        regroupBlocks(result, i + 1);
                    }

                    result.SubBlocks[i].ElseBlock.SubBlocks.Add(result.SubBlocks[i + 1]);
                    result.SubBlocks.RemoveAt(i + 1);
                }
            }
        }

        /// <summary>
        /// Fills the character tables before any static member is used. Letters and digits are laid
        /// out by ASCII code: a–z, A–Z, then 0–9 from index 52.
        /// </summary>
        static SmartEngineScriptDetoken() {
            Tokens1 = new char[68];
            for (int i = 0; i < 26; i++) {
                Tokens1[0 + i] = (char)(97 + i);
                Tokens1[0 + i + 26] = (char)(65 + i);
            }
            for (int i = 0; i < 10; i++) {
                Tokens1[0 + i + 26 + 26] = (char)(48 + i);
            }
            Tokens1[62] = '_';
            Tokens1[63] = '#';
            Tokens1[64] = '$';
            Tokens1[65] = '@';
            Tokens1[66] = ':';
            Tokens1[67] = '.';

            Tokens2 = new char[13];
            Tokens2[0] = '+';
            Tokens2[1] = '-';
            Tokens2[2] = '*';
            Tokens2[3] = '/';
            Tokens2[4] = '|';
            Tokens2[5] = '&';
            Tokens2[6] = '!';
            Tokens2[7] = '~';
            Tokens2[8] = '^';
            Tokens2[9] = '=';
            Tokens2[10] = '>';
            Tokens2[11] = '<';
            Tokens2[12] = '%';

            Tokens3 = new char[9];
            Tokens3[0] = '[';
            Tokens3[1] = ']';
            Tokens3[2] = '{';
            Tokens3[3] = '}';
            Tokens3[4] = '(';
            Tokens3[5] = ')';
            Tokens3[6] = ',';

            Tokens4 = new char[3];
            Tokens4[0] = ';';
            Tokens4[1] = '\r';
            Tokens4[2] = '\n';
        }

        /// <summary>
        /// Adds the pending token from startindex up to, but not including, j when a run is open
        /// and its type differs from notType; type and startindex are passed by ref but left
        /// unchanged.
        /// </summary>
        static void packetToken(ref int type, ref int startindex, int i, int j, int notType, string line, List<ScriptTokens> res) {
            if (type != notType && startindex >= 0) {
                ScriptTokens tk = new ScriptTokens();
                tk.LineNo = i;
                tk.CharacterIndex = startindex;
                tk.Token = line.Substring(startindex, j - startindex);
                res.Add(tk);
            }
        }

        /// <summary>
        /// Clears res, then tokenizes each line on its own, so no token spans two lines. Lines are
        /// trimmed first, so CharacterIndex counts from the first non-blank character. A line
        /// starting with ' after trimming is skipped and gets no "\n" token. Always returns -1.
        /// </summary>
        public static int detokenize(List<string> lines, List<ScriptTokens> res) {
            res.Clear();
            for (int i = 0; i < lines.Count; i++) {
                string li = lines[i].Trim(TRIMCHARS);
                if (li.StartsWith("'")) continue;

                // type is the class of the open run (0 word, 1 operator, -1 none), and startindex
                // is its start, or -1 when no run is open.
                int type = -1;
                int startindex = -1;
                for (int j = 0; j < li.Length; j++) {
                    // Word characters extend an open word run, and a run of another kind is
                    // flushed first. E.g. "x+=y1;" yields x, +=, y1, ;.
                    if (Tokens1.Contains(li[j])) {
                        if (type != 0) {
                            if (startindex >= 0) {
                                ScriptTokens tk = new ScriptTokens();
                                tk.LineNo = i;
                                tk.CharacterIndex = startindex;
                                tk.Token = li.Substring(startindex, j - startindex);
                                res.Add(tk);
                            }
                            type = 0;
                            startindex = j;
                        }
                    } else if (Tokens2.Contains(li[j])) {
                        if (type != 1) {
                            if (startindex >= 0) {
                                ScriptTokens tk = new ScriptTokens();
                                tk.LineNo = i;
                                tk.CharacterIndex = startindex;
                                tk.Token = li.Substring(startindex, j - startindex);
                                res.Add(tk);
                            }
                            type = 1;
                            startindex = j;
                        }
                    } else if (Tokens3.Contains(li[j]) || Tokens4.Contains(li[j])) {
                        if (startindex >= 0) {
                            ScriptTokens tk = new ScriptTokens();
                            tk.LineNo = i;
                            tk.CharacterIndex = startindex;
                            tk.Token = li.Substring(startindex, j - startindex);
                            res.Add(tk);
                        }
                        ScriptTokens tk1 = new ScriptTokens();
                        tk1.LineNo = i;
                        tk1.CharacterIndex = j;
                        tk1.Token = li.Substring(j, 1);
                        res.Add(tk1);
                        type = -1;
                        startindex = -1;
                    } else {
                        if (startindex >= 0) {
                            ScriptTokens tk = new ScriptTokens();
                            tk.LineNo = i;
                            tk.CharacterIndex = startindex;
                            tk.Token = li.Substring(startindex, j - startindex);
                            res.Add(tk);
                        }
                        type = -1;
                        startindex = -1;
                    }
                }

                // Flushes a run still open at the end of the line.
                if (startindex >= 0) {
                    ScriptTokens tk = new ScriptTokens();
                    tk.LineNo = i;
                    tk.CharacterIndex = startindex;
                    tk.Token = li.Substring(startindex, li.Length - startindex);
                    res.Add(tk);
                }

                // Each kept line ends with a "\n" token at CharacterIndex -1, which groupOneBlock
                // treats as a statement terminator.
                ScriptTokens tk2 = new ScriptTokens();
                tk2.LineNo = i;
                tk2.CharacterIndex = -1;
                tk2.Token = "\n";
                res.Add(tk2);
            }

            return -1;
        }
    }
}
