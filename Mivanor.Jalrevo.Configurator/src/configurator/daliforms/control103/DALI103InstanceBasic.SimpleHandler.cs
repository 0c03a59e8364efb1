/*
 * Declares a parameterless, void delegate type nested in the DALI103InstanceBasic user control.
 */
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103 {
    public partial class DALI103InstanceBasic : UserControl, LanguagChangable {
        public delegate void SimpleHandler();
    }
}
