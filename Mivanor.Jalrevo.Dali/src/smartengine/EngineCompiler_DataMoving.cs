/*
 * Compiles a script statement that assigns one variable to another, writing the result as bytes
 * into the token block. compile first finds the "=" token, either right after the target name
 * (valpos 1) or after a bracketed index such as "A [ 1 ] =" (valpos 4). It then looks up the
 * target and source variables through the owner. A single right-hand token with a GLOBAL target
 * replaces blk.Codes with eight bytes and returns true. Every other path returns false.
 */
using System;

namespace mivanor.jalrevo.smartengine
{
    public class EngineCompiler_DataMoving
    {
        public EngineCompiler_DataMoving()
        {

        }
        public bool compile(SerialSmartEngineCompiler owner, ScriptTokenBlock blk) 
        {
            // The first token names the target variable. It is uppercased, as the source name is
            // later, so both are looked up in one case.
            string cmd = blk.FuncToken[0].Token.ToUpper();
            int token_sz = blk.FuncToken.Count;

            int valpos = -1;

            //check = signs position 
            if (token_sz >= 3 && blk.FuncToken[1].Token.Contains("=") ) 
            {
                valpos = 1;
            }
            else if ( token_sz >= 5 && blk.FuncToken[1].Token.Contains("[") && blk.FuncToken[3].Token.Contains("]") && blk.FuncToken[4].Token.Contains("="))
            {
                valpos = 4;
            }
            else
            {
                return false;
            }

            //check boundary
            if ( valpos + 1 >= blk.FuncToken.Count) 
            {
                // At least one token must follow the "=". For example, "A [ 1 ] =" has 5 tokens
                // and valpos 4, so 5 >= 5 returns false.
                return false;
            }

            SerialVariables my_var = owner.getVariable(cmd);
            //no such variable
            if (my_var == null) 
            {
                return false;
            }
            //no region error
            if (my_var.VariableRegion == SerialVariables.DATA_REGION.NONE) 
            {
                return false;
            }

            //datamoving(not chained)
            if( (valpos+2) == blk.FuncToken.Count)
            {
                // Exactly one token after "=" means a plain copy: for "A = B" the count is 3,
                // which equals valpos + 2.
                string rhs_var = blk.FuncToken[valpos + 1].Token.ToUpper();
                var arg_var = owner.getVariable(rhs_var);
                if( arg_var == null) 
                {
                    return false;
                }

                switch(my_var.VariableRegion) 
                {
                    case SerialVariables.DATA_REGION.GLOBAL:
                        // Clearing first keeps a recompiled block from appending to its earlier
                        // codes. The source variable is resolved only to reject unknown names.
                        blk.Codes.Clear();
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        blk.Codes.Add((byte)0);
                        return true;
                    case SerialVariables.DATA_REGION.NONE:
                    default:
                        return false;
                }
            }
            //datamoving(chained)
            for(int p = valpos+1; p < blk.FuncToken.Count; p++)
            {

            }
            return false;
        }
    }
}
