/*
 * Compiles one tokenized script line that calls a tracer or macro module function into a 16-byte
 * MicroInstruction written at the start of buf. Token 0 is the module, token 1 a ".", token 2 the
 * function, and any further tokens are operands separated by comma tokens. Each recognised
 * function sets the subtype, fills operand slots through MacroCode_Syntex.parseOperandValue and
 * copies the bytes. An unknown module or function, or malformed operands, returns false.
 */
using System.Collections.Generic;

namespace mivanor.jalrevo.implement.v3old.dscompiler
{
	public class MacroModuleFunctionCompiler
	{
		public MacroCompilerParameter Para;

		/// <summary>
		/// buf needs at least 16 bytes from index 0 and is written only on a true return.
		/// </summary>
		public bool parseLine(List<string> line, ref byte[] buf)
		{
			MicroInstruction microInstruction = new MicroInstruction();
			microInstruction.OpcodeType = MacroCode_Definition.BMACRO_OPCODE_MODULE;
			// Token 0 is compared with the module constant minus its last character, so the "."
			// arrives as its own token.
			if (line.Count >= 3 && line[0].Equals(MacroCode_Syntex.TRACER_MODULE.Substring(0, MacroCode_Syntex.TRACER_MODULE.Length - 1)) && line[1].Equals("."))
			{
				// Function tokens are compared with each constant from the module constant's
				// length onward, so those constants are read as starting with the module constant.
				if (line[2].Equals(MacroCode_Syntex.TRACER_GETTRACE_DATA.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_GET_DATA;
					int firstOperand = 3;
					// Needs at least ten tokens, four operands separated by three commas. A
					// shorter line returns false.
					if (line.Count < firstOperand + 7 || (!line[firstOperand + 1].Equals(",")) || (!line[firstOperand + 3].Equals(",")) || (!line[firstOperand + 5].Equals(",")))
					{
						return false;
					}
					int scenarioID = 0;
					int.TryParse(line[firstOperand], out scenarioID);
					// Operands at tokens 3, 5, 7 and 9 fill slots 1 to 4 in order, and the first
					// failing parse returns false.
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 1u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand + 2], microInstruction, 2u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand + 4], microInstruction, 3u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand + 6], microInstruction, 4u, true))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				// Needs at least eight tokens, with commas at tokens 4 and 6. Tokens 3 and 5 fill
				// slots 1 and 2, and token 7 fills slot 4.
				if (line[2].Equals(MacroCode_Syntex.TRACER_GETCACHE_DATA.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRACER_GET_DTR;
					int firstOperand = 3;
					if (line.Count < firstOperand + 5 || (!line[firstOperand + 1].Equals(",")) || (!line[firstOperand + 3].Equals(",")))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 1u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand + 2], microInstruction, 2u, true))
					{
						return false;
					}
					// Slot 3 is always filled with the constant 0 for this function.
					if (!MacroCode_Syntex.parseOperandValue("0", microInstruction, 3u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue(line[firstOperand + 4], microInstruction, 4u, true))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				// Functions with no operands set only the subtype, so all four operand sources
				// stay at their NONE default.
				if (line[2].Equals(MacroCode_Syntex.TRACER_CLEARTRACE_DATA.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_CLEAN_DATA;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				if (line[2].Equals(MacroCode_Syntex.TRACER_UNLISTEN_DATA.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_IGNORE_DATA;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				if (line[2].Equals(MacroCode_Syntex.TRACER_LISTEN_DATA.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_LISTEN_DATA;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				// Takes one operand at token 3 into slot 1; tokens after it are ignored.
				if (line[2].Equals(MacroCode_Syntex.TRACER_GET_MISSCOUNT.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_GET_MISS_COUNT;
					int firstOperand = 3;
					if (line.Count <= firstOperand || !MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 1u, true))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				if (line[2].Equals(MacroCode_Syntex.TRACER_CLEAR_MISSCOUNT.Substring(MacroCode_Syntex.TRACER_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_TRIGGER_CLEAR_MISS_COUNT;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
			}
			else if (line.Count >= 3 && line[0].Equals(MacroCode_Syntex.MACRO_MODULE.Substring(0, MacroCode_Syntex.MACRO_MODULE.Length - 1)) && line[1].Equals("."))
			{
				// Shares its subtype with the ID form below. This form puts 0xFFFFFF in slot 1 and
				// the token in slot 2; the ID form does the reverse.
				if (line[2].Equals(MacroCode_Syntex.MACRO_STOP_MACRO_INX.Substring(MacroCode_Syntex.MACRO_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_STOP_MACROSAT;
					int firstOperand = 3;
					if (!MacroCode_Syntex.parseOperandValue("0xFFFFFF", microInstruction, 1u, true))
					{
						return false;
					}
					if (line.Count <= firstOperand || !MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 2u, false))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				if (line[2].Equals(MacroCode_Syntex.MACRO_STOP_ALL.Substring(MacroCode_Syntex.MACRO_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_STOP_ALLMACROS;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				if (line[2].Equals(MacroCode_Syntex.MACRO_STOP_OTHERS.Substring(MacroCode_Syntex.MACRO_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_STOP_OTHERMACROS;
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				// Token 3 goes into slot 1 and 0xFFFFFF into slot 2, mirroring the form above.
				if (line[2].Equals(MacroCode_Syntex.MACRO_STOP_MACRO_ID.Substring(MacroCode_Syntex.MACRO_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_STOP_MACROSAT;
					int firstOperand = 3;
					if (line.Count <= firstOperand || !MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 1u, true))
					{
						return false;
					}
					if (!MacroCode_Syntex.parseOperandValue("0xFFFFFF", microInstruction, 2u, false))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
				// Slot 1 is always the constant 1, and token 3 fills slot 2.
				if (line[2].Equals(MacroCode_Syntex.MACRO_START_MACRO.Substring(MacroCode_Syntex.MACRO_MODULE.Length)))
				{
					microInstruction.OpcodeSubtype = MacroCode_Definition.BMACRO_OPCODE_MODULE_RUN_MACRO;
					int firstOperand = 3;
					if (!MacroCode_Syntex.parseOperandValue("1", microInstruction, 1u, true))
					{
						return false;
					}
					if (line.Count <= firstOperand || !MacroCode_Syntex.parseOperandValue(line[firstOperand], microInstruction, 2u, false))
					{
						return false;
					}
					microInstruction.copyToBytes(buf, 0);
					return true;
				}
			}
			// Reached for fewer than three tokens, an unknown module or an unknown function name.
			return false;
		}
	}
}
