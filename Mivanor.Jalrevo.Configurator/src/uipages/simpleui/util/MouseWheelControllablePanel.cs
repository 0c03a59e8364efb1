/*
 * Panel whose wheel scrolling can be skipped: a positive IngoreMouseWheel absorbs that many
 * events, a negative value absorbs all.
 */
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
	public class MouseWheelControllablePanel: Panel
	{

		public int IngoreMouseWheel = 0;
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if( IngoreMouseWheel == 0)
			{
				base.OnMouseWheel(e);
			}
			else if( IngoreMouseWheel > 0)
			{
				IngoreMouseWheel--;
			}
		}

	}

}
