/*
 * Shows only a centered notice label; its text is localized with the MAINGeneral set when the
 * control is created.
 */
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	public partial class AG2CtrlInst_None : UserControl, util.LanguagChangable
	{
		public AG2CtrlInst_None()
		{
			InitializeComponent();
			changeLanguageTextAtPost();
		}

		public void changeLanguageTextAtPost()
		{
			util.ToolDisplayLanguage.roundDisplayTextByName(this, "MAINGeneral");
		}
	}
}
