/*
 * Adds a shared file-dialog filter string for text files to the partial options control.
 */
using mivanor.jalrevo.configurator.util;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {
	public partial class LORBETOR3GatewayOptions : UserControl, LanguagChangable {

		/// <summary>
		/// Alternating label|pattern pairs: text files first, then all files.
		/// </summary>
		static String FileOptions = "Text File (*.txt)|*.txt|All Files (*.*)|*.*";
	}
}
