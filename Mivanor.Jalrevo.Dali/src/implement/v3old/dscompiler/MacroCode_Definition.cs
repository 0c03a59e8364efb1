namespace mivanor.jalrevo.implement.v3old.dscompiler
{
	/// <summary>
	/// Opcode types and subtypes of the 16-byte scene-script instructions (see MicroInstruction).
	/// The gateway's own numbers are not known here; each value is distinct within its type. A
	/// check subtype with BMACRO_NEGATE set jumps when the check fails.
	/// </summary>
	public static class MacroCode_Definition
	{
		public const byte BMACRO_NEGATE = 0x80;

		/// <summary>
		/// Jumps: operand 1 and 2 are compared, the target instruction index is the last operand.
		/// </summary>
		public const byte BMACRO_OPCODE_JUMP = 1;
		public const byte BMACRO_OPCODE_JUMP_ALWAYS = 0;
		public const byte BMACRO_OPCODE_JUMP_EQ = 1;
		public const byte BMACRO_OPCODE_JUMP_NE = 2;
		public const byte BMACRO_OPCODE_JUMP_LT = 3;
		public const byte BMACRO_OPCODE_JUMP_LE = 4;
		public const byte BMACRO_OPCODE_JUMP_GT = 5;
		public const byte BMACRO_OPCODE_JUMP_GE = 6;

		/// <summary>
		/// DALI checks: operand 1 is the trace value or channel, then the bracket arguments, then
		/// the target.
		/// </summary>
		public const byte BMACRO_OPCODE_CHECK = 2;
		public const byte BMACRO_OPCODE_CHECK_AVAILABLE = 1;
		public const byte BMACRO_OPCODE_CHECK_DIRECTION = 2;
		public const byte BMACRO_OPCODE_CHECK_SOURCE = 3;
		public const byte BMACRO_OPCODE_CHECK_2BADDR = 4;
		public const byte BMACRO_OPCODE_CHECK_3BEVENT2 = 5;
		public const byte BMACRO_OPCODE_CHECK_CACHE_ARC = 6;
		public const byte BMACRO_OPCODE_CHECK_CACHE_SCENE = 7;

		/// <summary>
		/// Arithmetic: operand 1 is the destination, operands 2 and 3 the sources.
		/// </summary>
		public const byte BMACRO_OPCODE_CALC = 3;
		public const byte BMACRO_OPCODE_CALC_MOVE = 0;
		public const byte BMACRO_OPCODE_CALC_ADD = 1;
		public const byte BMACRO_OPCODE_CALC_SUB = 2;
		public const byte BMACRO_OPCODE_CALC_MUL = 3;
		public const byte BMACRO_OPCODE_CALC_DIV = 4;
		public const byte BMACRO_OPCODE_CALC_MOD = 5;
		public const byte BMACRO_OPCODE_CALC_AND = 6;
		public const byte BMACRO_OPCODE_CALC_OR = 7;
		public const byte BMACRO_OPCODE_CALC_XOR = 8;
		public const byte BMACRO_OPCODE_CALC_SHL = 9;
		public const byte BMACRO_OPCODE_CALC_SHR = 10;
		public const byte BMACRO_OPCODE_CALC_SETBYTE = 11;
		public const byte BMACRO_OPCODE_CALC_GETBYTE = 12;
		public const byte BMACRO_OPCODE_CALC_GET_3EVALUE = 13;

		/// <summary>
		/// Waits operand 1 milliseconds; GetTime fills four variables with hour, minute, second and
		/// weekday.
		/// </summary>
		public const byte BMACRO_OPCODE_TIME = 4;
		public const byte BMACRO_OPCODE_TIME_WAIT = 0;
		public const byte BMACRO_OPCODE_TIME_GET = 1;

		/// <summary>
		/// DALI commands: operand 1 channel, operand 2 target (device n, group 64 + n) or frame
		/// size for Direct, operand 3 the value.
		/// </summary>
		public const byte BMACRO_OPCODE_DALI = 5;
		public const byte BMACRO_OPCODE_DALI_ARC = 0;
		public const byte BMACRO_OPCODE_DALI_ARCWAIT = 1;
		public const byte BMACRO_OPCODE_DALI_SCENE = 2;
		public const byte BMACRO_OPCODE_DALI_COLORTEMP = 3;
		public const byte BMACRO_OPCODE_DALI_RGB = 4;
		public const byte BMACRO_OPCODE_DALI_WAF = 5;
		public const byte BMACRO_OPCODE_DALI_DIRECT = 6;

		/// <summary>
		/// Module calls, compiled by MacroModuleFunctionCompiler.
		/// </summary>
		public const byte BMACRO_OPCODE_MODULE = 6;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_GET_DATA = 0;
		public const byte BMACRO_OPCODE_MODULE_TRACER_GET_DTR = 1;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_CLEAN_DATA = 2;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_IGNORE_DATA = 3;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_LISTEN_DATA = 4;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_GET_MISS_COUNT = 5;
		public const byte BMACRO_OPCODE_MODULE_TRIGGER_CLEAR_MISS_COUNT = 6;
		public const byte BMACRO_OPCODE_MODULE_STOP_MACROSAT = 16;
		public const byte BMACRO_OPCODE_MODULE_STOP_ALLMACROS = 17;
		public const byte BMACRO_OPCODE_MODULE_STOP_OTHERMACROS = 18;
		public const byte BMACRO_OPCODE_MODULE_RUN_MACRO = 19;
	}
}
