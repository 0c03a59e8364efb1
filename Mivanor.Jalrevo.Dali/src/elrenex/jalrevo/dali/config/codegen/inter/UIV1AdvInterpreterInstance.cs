using mivanor.jalrevo.dali;
using System;

namespace elrenex.jalrevo.dali.config.codegen.inter
{
    /// <summary>
    /// Holds one interpreter entry. The text fields start as empty strings rather than null.
    /// </summary>
    public class UIV1AdvInterpreterInstance
    {

        public string SourceData = "";
        public string Target = "";
        public string Repeat = "";
        public string Variable = "";
        public string Color = "";
        public int Type = 0;
        public bool ScaneCache = false; //scan at cache instead of reading one by one
        /// <summary>
        /// Left null until it is assigned.
        /// </summary>
        public MivanorGateway OwnerServer;

    }
}
