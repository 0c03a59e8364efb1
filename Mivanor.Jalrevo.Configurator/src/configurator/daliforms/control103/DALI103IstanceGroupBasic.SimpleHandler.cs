/*
 * Adds a nested delegate type for methods that take no arguments and return nothing.
 */
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
	public partial class DALI103IstanceGroupBasic : UserControl, LanguagChangable
	{
        public delegate void SimpleHandler();
    }
}
