using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.implement.v3old.dscompiler
{
	/// <summary>
	/// State shared by one compile: label name to instruction index.
	/// </summary>
	public class MacroCompilerParameter
	{
		public Dictionary<string, int> Labels = new Dictionary<string, int>();
	}

	/// <summary>
	/// Compiles tokenized scene-script lines (MacroCode_Syntex.tokenParser) into 16-byte
	/// instructions, one per statement. Statements:
	///   #Label
	///   X = A | X = A op B (op: + - * / % &amp; | ^ &lt;&lt; &gt;&gt;) | X = SetByte(v, i) | X = GetByte(A, i)
	///   X = GETDALI.3EVALUE[A]
	///   Jump #Label | If (A rel B) Jump #Label (rel: == != &lt; &lt;= &gt; &gt;=)
	///   If (A IsDALI.Check[a, b]) Jump #Label, also IsNotDALI (Available, Direction, Source, 2BADDR, 3BEVENT2)
	///   If (IsCache.DALIArc[ch, n] == v) Jump #Label, also IsNotCache and DALIScene
	///   Wait 50 | Wait 1S (MS, S, M, H) | Wait LVn
	///   GetTime A, B, C, D
	///   Dali.Arc L[ch], E[addr] or G[group], value (also ArcWait, Scene, ColorTemp, RGB, WAF)
	///   Dali.Direct L[ch], frame size, code
	///   Trace.* and Macro.* module calls (MacroModuleFunctionCompiler)
	/// Words are matched without case, module names as written. X is LVn, GVn or NVMn.
	/// </summary>
	public class MacroCompiler
	{
		public MacroCompilerParameter Para = new MacroCompilerParameter();

		private static readonly string[] CALC_OPERATORS = new string[] { "", "+", "-", "*", "/", "%", "&", "|", "^", "<<", ">>" };
		private static readonly byte[] CALC_CODES = new byte[] {
			MacroCode_Definition.BMACRO_OPCODE_CALC_MOVE, MacroCode_Definition.BMACRO_OPCODE_CALC_ADD, MacroCode_Definition.BMACRO_OPCODE_CALC_SUB,
			MacroCode_Definition.BMACRO_OPCODE_CALC_MUL, MacroCode_Definition.BMACRO_OPCODE_CALC_DIV, MacroCode_Definition.BMACRO_OPCODE_CALC_MOD,
			MacroCode_Definition.BMACRO_OPCODE_CALC_AND, MacroCode_Definition.BMACRO_OPCODE_CALC_OR, MacroCode_Definition.BMACRO_OPCODE_CALC_XOR,
			MacroCode_Definition.BMACRO_OPCODE_CALC_SHL, MacroCode_Definition.BMACRO_OPCODE_CALC_SHR };
		private static readonly string[] RELATIONS = new string[] { "==", "!=", "<", "<=", ">", ">=" };
		private static readonly string[] CHECKS = new string[] { "AVAILABLE", "DIRECTION", "SOURCE", "2BADDR", "3BEVENT2", "DALIARC", "DALISCENE" };
		private static readonly string[] DALI_COMMANDS = new string[] { "ARC", "ARCWAIT", "SCENE", "COLORTEMP", "RGB", "WAF", "DIRECT" };

		/// <summary>
		/// Appends the instructions to code and each label with its instruction index to varMacro
		/// and varMacroVal. Returns the index of the first line that fails, or lines.Count when all
		/// compiled; a failing compile leaves code as it found it.
		/// </summary>
		public int compileMacro(List<List<string>> lines, List<byte> code, List<string> varMacro, List<string> varMacroVal)
		{
			Para.Labels.Clear();
			int count = 0;
			for (int i = 0; i < lines.Count; i++)
			{
				if (isLabel(lines[i]))
				{
					if (lines[i].Count != 1 || Para.Labels.ContainsKey(lines[i][0]))
					{
						return i;
					}
					Para.Labels[lines[i][0]] = count;
				}
				else if (lines[i].Count > 0)
				{
					count++;
				}
			}
			List<byte> res = new List<byte>();
			byte[] buf = new byte[16];
			for (int i = 0; i < lines.Count; i++)
			{
				if (lines[i].Count == 0 || isLabel(lines[i]))
				{
					continue;
				}
				if (!compileLine(lines[i], buf))
				{
					return i;
				}
				res.AddRange(buf);
			}
			code.AddRange(res);
			foreach (KeyValuePair<string, int> l in Para.Labels)
			{
				varMacro.Add(l.Key);
				varMacroVal.Add(l.Value.ToString());
			}
			return lines.Count;
		}

		private static bool isLabel(List<string> line)
		{
			return line.Count > 0 && line[0].StartsWith("#");
		}

		private static bool isWord(List<string> line, int i, string w)
		{
			return i < line.Count && string.Equals(line[i], w, StringComparison.OrdinalIgnoreCase);
		}

		private bool compileLine(List<string> line, byte[] buf)
		{
			MicroInstruction mi = new MicroInstruction();
			if (line[0] == "Trace" || line[0] == "Macro")
			{
				MacroModuleFunctionCompiler mc = new MacroModuleFunctionCompiler();
				mc.Para = Para;
				try
				{
					return mc.parseLine(line, ref buf);
				}
				catch (ArgumentOutOfRangeException)
				{
					return false;
				}
			}
			bool ok;
			if (isWord(line, 0, "Jump"))
			{
				mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_JUMP;
				mi.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_JUMP_ALWAYS;
				ok = line.Count == 2 && setTarget(line[1], mi, 1);
			}
			else if (isWord(line, 0, "If"))
			{
				ok = compileIf(line, mi);
			}
			else if (isWord(line, 0, "Wait"))
			{
				mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_TIME;
				mi.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_TIME_WAIT;
				ok = line.Count == 2 && parseWait(line[1], mi);
			}
			else if (isWord(line, 0, "GetTime"))
			{
				mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_TIME;
				mi.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_TIME_GET;
				ok = line.Count == 8 && line[2] == "," && line[4] == "," && line[6] == ",";
				for (int i = 0; ok && i < 4; i++)
				{
					ok = isVariable(line[1 + i * 2]) && MacroCode_Syntex.parseOperandValue(line[1 + i * 2], mi, (uint)(i + 1), true);
				}
			}
			else if (isWord(line, 0, "Dali") && isWord(line, 1, "."))
			{
				ok = compileDALI(line, mi);
			}
			else
			{
				ok = line.Count >= 3 && line[1] == "=" && compileAssign(line, mi);
			}
			if (ok)
			{
				mi.copyToBytes(buf, 0);
			}
			return ok;
		}

		private static bool isVariable(string s)
		{
			byte source, index;
			return MacroCode_Syntex.parseVariable(s, out source, out index);
		}

		/// <summary>
		/// The label's instruction index always goes in a wide value.
		/// </summary>
		private bool setTarget(string label, MicroInstruction mi, uint slot)
		{
			int target;
			return Para.Labels.TryGetValue(label, out target) && MacroCode_Syntex.parseOperandValue(target.ToString(), mi, slot, false);
		}

		/// <summary>
		/// "50" and "50MS" are milliseconds; S, M and H scale to seconds, minutes and hours.
		/// </summary>
		private static bool parseWait(string s, MicroInstruction mi)
		{
			if (isVariable(s))
			{
				return MacroCode_Syntex.parseOperandValue(s, mi, 1, true);
			}
			string[] units = new string[] { "MS", "S", "M", "H" };
			uint[] scales = new uint[] { 1, 1000, 60000, 3600000 };
			uint scale = 1;
			for (int i = 0; i < units.Length; i++)
			{
				if (s.EndsWith(units[i], StringComparison.OrdinalIgnoreCase) && !s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				{
					s = s.Substring(0, s.Length - units[i].Length);
					scale = scales[i];
					break;
				}
			}
			uint v;
			return MacroCode_Syntex.parseNumber(s, out v) && MacroCode_Syntex.parseOperandValue((v * scale).ToString(), mi, 1, false);
		}

		/// <summary>
		/// X = A, X = A op B, X = SetByte(v, i), X = GetByte(A, i), X = GETDALI.3EVALUE[A].
		/// </summary>
		private static bool compileAssign(List<string> line, MicroInstruction mi)
		{
			if (!isVariable(line[0]) || !MacroCode_Syntex.parseOperandValue(line[0], mi, 1, true))
			{
				return false;
			}
			mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_CALC;
			if (line.Count == 8 && (isWord(line, 2, "SetByte") || isWord(line, 2, "GetByte")) && line[3] == "(" && line[5] == "," && line[7] == ")")
			{
				mi.OpcodeSubtype = isWord(line, 2, "SetByte") ? MacroCode_Definition.BMACRO_OPCODE_CALC_SETBYTE : MacroCode_Definition.BMACRO_OPCODE_CALC_GETBYTE;
				return MacroCode_Syntex.parseOperandValue(line[4], mi, 2, true) && MacroCode_Syntex.parseOperandValue(line[6], mi, 3, true);
			}
			if (line.Count == 8 && isWord(line, 2, "GETDALI") && line[3] == "." && isWord(line, 4, "3EVALUE") && line[5] == "[" && line[7] == "]")
			{
				mi.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_CALC_GET_3EVALUE;
				return MacroCode_Syntex.parseOperandValue(line[6], mi, 2, true);
			}
			if (line.Count == 3)
			{
				mi.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_CALC_MOVE;
				return MacroCode_Syntex.parseOperandValue(line[2], mi, 2, true);
			}
			int op = Array.IndexOf(CALC_OPERATORS, line[3]);
			if (line.Count != 5 || op <= 0)
			{
				return false;
			}
			mi.OpcodeSubtype = CALC_CODES[op];
			return MacroCode_Syntex.parseOperandValue(line[2], mi, 2, true) && MacroCode_Syntex.parseOperandValue(line[4], mi, 3, true);
		}

		/// <summary>
		/// If ( condition ) Jump #Label.
		/// </summary>
		private bool compileIf(List<string> line, MicroInstruction mi)
		{
			int n = line.Count;
			if (n < 7 || line[1] != "(" || line[n - 3] != ")" || !isWord(line, n - 2, "Jump"))
			{
				return false;
			}
			List<string> cnd = line.GetRange(2, n - 5);
			int slot;
			if (cnd.Count == 3 && Array.IndexOf(RELATIONS, cnd[1]) >= 0)
			{
				mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_JUMP;
				mi.OpcodeSubtype = (byte)(MacroCode_Definition.BMACRO_OPCODE_JUMP_EQ + Array.IndexOf(RELATIONS, cnd[1]));
				if (!MacroCode_Syntex.parseOperandValue(cnd[0], mi, 1, true) || !MacroCode_Syntex.parseOperandValue(cnd[2], mi, 2, true))
				{
					return false;
				}
				slot = 3;
			}
			else
			{
				// A check on a value (A IsDALI.Name[a, b]) or on the channel cache
				// (IsCache.Name[ch, n] == v).
				int at = cnd[0].StartsWith("Is", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
				int close = cnd.IndexOf("]");
				if (cnd.Count < at + 6 || cnd[at + 1] != "." || cnd[at + 3] != "[" || close < 0)
				{
					return false;
				}
				string family = cnd[at].ToUpperInvariant();
				int check = Array.IndexOf(CHECKS, cnd[at + 2].ToUpperInvariant());
				bool cache = check >= 5;
				if (check < 0 || cache != (at == 0) || (family != "IS" + (cache ? "CACHE" : "DALI") && family != "ISNOT" + (cache ? "CACHE" : "DALI")))
				{
					return false;
				}
				mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_CHECK;
				mi.OpcodeSubtype = (byte)((MacroCode_Definition.BMACRO_OPCODE_CHECK_AVAILABLE + check) | (family.StartsWith("ISNOT") ? MacroCode_Definition.BMACRO_NEGATE : 0));
				List<string> operands = new List<string>();
				if (!cache)
				{
					operands.Add(cnd[0]);
				}
				for (int i = at + 4; i < close; i += 2)
				{
					if (i + 1 < close && cnd[i + 1] != ",")
					{
						return false;
					}
					operands.Add(cnd[i]);
				}
				if (cache)
				{
					if (close + 3 != cnd.Count || cnd[close + 1] != "==")
					{
						return false;
					}
					operands.Add(cnd[close + 2]);
				}
				else if (close + 1 != cnd.Count)
				{
					return false;
				}
				if (operands.Count != 3)
				{
					return false;
				}
				for (int i = 0; i < operands.Count; i++)
				{
					if (!MacroCode_Syntex.parseOperandValue(operands[i], mi, (uint)(i + 1), true))
					{
						return false;
					}
				}
				slot = 4;
			}
			return setTarget(line[n - 1], mi, (uint)slot);
		}

		/// <summary>
		/// Dali.Cmd L[ch], E[addr] or G[group], value and Dali.Direct L[ch], size, code.
		/// </summary>
		private static bool compileDALI(List<string> line, MicroInstruction mi)
		{
			int cmd = line.Count > 2 ? Array.IndexOf(DALI_COMMANDS, line[2].ToUpperInvariant()) : -1;
			if (cmd < 0 || line.Count < 10 || !isWord(line, 3, "L") || line[4] != "[" || line[6] != "]" || line[7] != ",")
			{
				return false;
			}
			mi.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_DALI;
			mi.OpcodeSubtype = (byte)(MacroCode_Definition.BMACRO_OPCODE_DALI_ARC + cmd);
			if (!MacroCode_Syntex.parseOperandValue(line[5], mi, 1, true))
			{
				return false;
			}
			string value;
			if (cmd == MacroCode_Definition.BMACRO_OPCODE_DALI_DIRECT)
			{
				if (line.Count != 11 || line[9] != "," || !MacroCode_Syntex.parseOperandValue(line[8], mi, 2, true))
				{
					return false;
				}
				value = line[10];
			}
			else
			{
				uint addr;
				bool group = isWord(line, 8, "G");
				if (line.Count != 14 || !(group || isWord(line, 8, "E")) || line[9] != "[" || line[11] != "]" || line[12] != ","
					|| !MacroCode_Syntex.parseNumber(line[10], out addr) || addr > (group ? 15u : 63u))
				{
					return false;
				}
				MacroCode_Syntex.parseOperandValue((group ? 64 + addr : addr).ToString(), mi, 2, true);
				value = line[13];
			}
			return MacroCode_Syntex.parseOperandValue(value, mi, 3, true);
		}
	}
}
