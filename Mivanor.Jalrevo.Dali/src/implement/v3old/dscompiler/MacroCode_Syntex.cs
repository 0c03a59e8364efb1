using System;
using System.Collections.Generic;
using System.Globalization;

namespace mivanor.jalrevo.implement.v3old.dscompiler
{
	/// <summary>
	/// Words and token rules of the scene-script language. A line is one statement, a "#Name"
	/// label, or a comment ("# text" or "##text").
	/// </summary>
	public static class MacroCode_Syntex
	{
		public const string TRACER_MODULE = "Trace.";
		public const string TRACER_GETTRACE_DATA = "Trace.GetData";
		public const string TRACER_GETCACHE_DATA = "Trace.GetCache";
		public const string TRACER_CLEARTRACE_DATA = "Trace.Clear";
		public const string TRACER_UNLISTEN_DATA = "Trace.Unlisten";
		public const string TRACER_LISTEN_DATA = "Trace.Listen";
		public const string TRACER_GET_MISSCOUNT = "Trace.GetMissCount";
		public const string TRACER_CLEAR_MISSCOUNT = "Trace.ClearMissCount";

		public const string MACRO_MODULE = "Macro.";
		public const string MACRO_START_MACRO = "Macro.Start";
		public const string MACRO_STOP_MACRO_ID = "Macro.Stop";
		public const string MACRO_STOP_MACRO_INX = "Macro.StopIndex";
		public const string MACRO_STOP_ALL = "Macro.StopAll";
		public const string MACRO_STOP_OTHERS = "Macro.StopOthers";

		/// <summary>
		/// Values of the words inside check brackets such as IsDALI.Available[3B, NEW]; Send and
		/// Receive are the direction bits of a trace record.
		/// </summary>
		private static readonly Dictionary<string, uint> KEYWORDS = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase)
		{
			{ "ANY", 0xFF }, { "NEW", 1 }, { "OLD", 0 }, { "1B", 1 }, { "2B", 2 }, { "3B", 3 },
			{ "SEND", 0x10 }, { "RECEIVE", 0x20 }, { "PASS", 0 }, { "COLLISION", 1 },
			{ "LOCAL", 0 }, { "REMOTE", 1 }, { "DEVICE", 0 }, { "GROUP", 1 },
		};

		private static readonly string[] OPERATORS = new string[] { "==", "!=", "<=", ">=", "<<", ">>" };

		/// <summary>
		/// Splits a line into words (letters, digits, '_' and a leading '#') and operator tokens, so
		/// "if (GV0==3) JUMP #L" gives if ( GV0 == 3 ) JUMP #L. Blank and comment lines give an
		/// empty list.
		/// </summary>
		public static List<string> tokenParser(string line)
		{
			List<string> res = new List<string>();
			if (line == null)
			{
				return res;
			}
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("##") || line == "#" || line.StartsWith("# "))
			{
				return res;
			}
			int i = 0;
			while (i < line.Length)
			{
				char c = line[i];
				if (char.IsWhiteSpace(c))
				{
					i++;
					continue;
				}
				int st = i;
				if (char.IsLetterOrDigit(c) || c == '_' || c == '#')
				{
					i++;
					while (i < line.Length && (char.IsLetterOrDigit(line[i]) || line[i] == '_'))
					{
						i++;
					}
				}
				else if (i + 1 < line.Length && Array.IndexOf(OPERATORS, line.Substring(i, 2)) >= 0)
				{
					i += 2;
				}
				else
				{
					i++;
				}
				res.Add(line.Substring(st, i - st));
			}
			return res;
		}

		/// <summary>
		/// Decimal or 0x-prefixed hexadecimal.
		/// </summary>
		public static bool parseNumber(string s, out uint v)
		{
			if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				return uint.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v);
			}
			return uint.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out v);
		}

		/// <summary>
		/// A bracket argument: a keyword or a number.
		/// </summary>
		public static bool parseArgument(string s, out uint v)
		{
			return KEYWORDS.TryGetValue(s, out v) || parseNumber(s, out v);
		}

		/// <summary>
		/// Reads a variable (LVn local, GVn shared 32-bit, NVMn non-volatile; n up to 255).
		/// </summary>
		public static bool parseVariable(string s, out byte source, out byte index)
		{
			string[] prefix = new string[] { "NVM", "LV", "GV" };
			byte[] sources = new byte[] { MicroInstruction.OPERAND_AS_NVMVARIABLE, MicroInstruction.OPERAND_AS_LOCALVARIABLE, MicroInstruction.OPERAND_AS_SHARE32BITVARIABLE };
			for (int i = 0; i < prefix.Length; i++)
			{
				uint n;
				if (s.StartsWith(prefix[i], StringComparison.OrdinalIgnoreCase) && s.Length > prefix[i].Length
					&& uint.TryParse(s.Substring(prefix[i].Length), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n <= 255)
				{
					source = sources[i];
					index = (byte)n;
					return true;
				}
			}
			source = MicroInstruction.OPERAND_AS_NONE;
			index = 0;
			return false;
		}

		/// <summary>
		/// Puts operand s into slot 1-4 of mi. A variable keeps its index in the slot's byte. A
		/// constant up to 255 goes there too as code data when byteValue allows it; any other
		/// constant takes Value5, or Value6 when Value5 is in use. False when s is no operand or
		/// both wide values are taken.
		/// </summary>
		public static bool parseOperandValue(string s, MicroInstruction mi, uint slot, bool byteValue)
		{
			byte source;
			byte index;
			uint v;
			if (!parseVariable(s, out source, out index))
			{
				if (!parseArgument(s, out v))
				{
					return false;
				}
				if (byteValue && v <= 255)
				{
					source = MicroInstruction.OPERAND_AS_CODEDATA;
					index = (byte)v;
				}
				else if (!usesSource(mi, MicroInstruction.OPERAND_AS_VALUE5))
				{
					source = MicroInstruction.OPERAND_AS_VALUE5;
					mi.Value5 = v;
				}
				else if (!usesSource(mi, MicroInstruction.OPERAND_AS_VALUE6))
				{
					source = MicroInstruction.OPERAND_AS_VALUE6;
					mi.Value6 = v;
				}
				else
				{
					return false;
				}
			}
			switch (slot)
			{
				case 1: mi.OperandSource1 = source; mi.Value1 = index; break;
				case 2: mi.OperandSource2 = source; mi.Value2 = index; break;
				case 3: mi.OperandSource3 = source; mi.Value3 = index; break;
				case 4: mi.OperandSource4 = source; mi.Value4 = index; break;
				default: return false;
			}
			return true;
		}

		private static bool usesSource(MicroInstruction mi, byte source)
		{
			return mi.OperandSource1 == source || mi.OperandSource2 == source || mi.OperandSource3 == source || mi.OperandSource4 == source;
		}
	}
}
